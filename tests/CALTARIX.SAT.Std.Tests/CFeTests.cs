/*
 * Checks the tax groups and the full sale document built by the clsSAT classes brought in by the
 * namespace using below. The constructor creates a temporary folder, makes it the current
 * directory and creates C:/Sat/Envio inside it, so the sale file written by EnvioElgin lands
 * there. Dispose first restores the previous current directory, which is process-wide and affects
 * every other test, then deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Xunit;

namespace CALTARIX.SAT.Std.Tests
{
    // Inside the namespace, so that the Elgin classes win over the same names in CALTARIX.SAT.Std.
    using CALTARIX.SAT.Std.Elgin;

    public class CFeTests : IDisposable
    {
        /// <summary>
        /// Captured at construction so that Dispose can put the process back where it was.
        /// </summary>
        private readonly string mPastaAnterior = Directory.GetCurrentDirectory();
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "sat_" + Guid.NewGuid().ToString("N"));

        public CFeTests()
        {
            // clsSAT writes under C:\Sat\... (the installation provides C:\Sat\Envio); under Mono
            // that path lands inside this folder (as C:/Sat/Envio with MONO_IOMAP=all, as CI runs).
            Directory.CreateDirectory(mPasta);
            Directory.SetCurrentDirectory(mPasta);
            // This is a relative path, so it resolves under mPasta now that mPasta is the current
            // directory.
            Directory.CreateDirectory("C:/Sat/Envio");
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(mPastaAnterior);
            // Names holding a backslash are not always removable under MONO_IOMAP; the folder is temporary.
            try { Directory.Delete(mPasta, true); } catch (IOException) { }
        }

        /// <summary>
        /// Builds an item with vProd = quantity × unit and vICMS = quantity × unit × 0.18. For
        /// Item(1, "P1", 2m, 10.5m) that gives 21 and 3.78, and each item adds a fixed 1.5 in
        /// vItem12741.
        /// </summary>
        private static clsXML_Item Item(int nItem, string sCodigo, decimal dQuantidade, decimal dUnitario)
        {
            var oImpostos = new clsXML_Impostos { vItem12741 = 1.5m, ICMS00Orig = "0", ICMS00CST = "00", ICMS00pICMS = 18m, ICMS00vICMS = dQuantidade * dUnitario * 0.18m };
            return new clsXML_Item
            {
                ProdnItem = nItem, ProdcProd = sCodigo, ProdxProd = "PRODUTO " + sCodigo, ProdcEAN = "", ProdNCM = "73181500",
                ProdCFOP = "5.102", ProduCom = "UN", ProdvUnCom = "UN", ProdqCom = dQuantidade, ProdvItem = dUnitario,
                ProdUnitario = dUnitario, ProdvProd = dQuantidade * dUnitario, ProdindRegra = "A", Imposto = oImpostos,
            };
        }

        // ClsSatElgin sends PIS and COFINS CST 99 through the "other" groups with base and rate.
        [Fact]
        public void Elgin_item_with_PIS_and_COFINS_99_goes_out_under_Outr_with_its_CST()
        {
            // Rates keep four decimals (0.0165) while bases use two (100.00).
            var oImpostos = new clsXML_Impostos { PISOutrCST = "99", PISOutrvBC = 100m, PISOutrpPIS = 0.0165m, COFINSOutrCST = "99", COFINSOutrvBC = 100m, COFINSOutrpCOFINS = 0.076m };
            var oXml = new XmlDocument();
            oXml.LoadXml(oImpostos.ToString());
            Assert.Equal("99", oXml.SelectSingleNode("imposto/PIS/PISOutr/CST").InnerText);
            Assert.Equal("0.0165", oXml.SelectSingleNode("imposto/PIS/PISOutr/pPIS").InnerText);
            Assert.Equal("99", oXml.SelectSingleNode("imposto/COFINS/COFINSOutr/CST").InnerText);
            Assert.Equal("100.00", oXml.SelectSingleNode("imposto/COFINS/COFINSOutr/vBC").InnerText);
        }

        // ClsSatElgin (Objetos) fills these parts from an invoice and calls EnvioElgin; the sale
        // document is written before the device is called, and with no device the call fails.
        [Fact]
        public void EnvioElgin_builds_the_sale_with_two_items_and_reports_the_missing_device()
        {
            // Totals are given directly, not summed from the items: 21 + 4 = 25 matches
            // TotaisvProd, and a payment of 30 with change of 5 matches the 25 total.
            var oSAT = new clsSAT
            {
                XML_Inicio = new clsXML_Inicio { Versao_XML = "0.08", CNPJEmpresa = "11222333000181", CNPJSoftHouse = "11444777000161", IEEmpresa = "110042490114", SigAcSat = "ASSINATURA" },
                XML_Cabecalho = new clsXML_Cabecalho { CPF = "52998224725", Nome = "José" },
                XMLItems = new List<clsXML_Item> { Item(1, "P1", 2m, 10.5m), Item(2, "P2", 1m, 4m) },
                XML_Totais = new clsXML_Totais { TotaisvProd = 25m, TotaisvCFe = 25m, TotaisvCFelei12741 = 3m },
                XML_Pagamento = new clsXML_Pagamento { MPcMP = "01", MPvMP = 30m, MPvTroco = 5m },
                XML_Inf_Adicionais_CFe = new clsXML_Inf_Adicionais_CFe { InfCpl = "OBRIGADO" },
                XML_Fim = new clsXML_Fim(),
            };

            // Failure comes back through the return value and objEx rather than a throw, and the
            // key and coupon number stay empty.
            bool bEnviado = oSAT.EnvioElgin(out Exception objEx, out string sChave, out string sNumeroCupom, out string sArquivoXml, "ELGIN", out string sPastaCfe, out string sSerieSat, "TESTE");

            Assert.False(bEnviado);
            Assert.NotNull(objEx);
            Assert.Equal("", sChave);
            Assert.Equal("", sNumeroCupom);

            var oXml = new XmlDocument();
            // The sale is read from Cfe_Nao_Autorizado, which exists even though sending failed,
            // so it is written before the device is called.
            oXml.Load(@"C:\Sat\Envio\Cfe_Nao_Autorizado.xml");
            XmlNode infCFe = oXml.SelectSingleNode("/CFe/infCFe");
            Assert.Equal("0.08", infCFe.Attributes["versaoDadosEnt"].Value);
            Assert.Equal("11222333000181", infCFe.SelectSingleNode("emit/CNPJ").InnerText);
            Assert.Equal("52998224725", infCFe.SelectSingleNode("dest/CPF").InnerText);
            // The accent is removed from the buyer's name on its way into xNome.
            Assert.Equal("Jose", infCFe.SelectSingleNode("dest/xNome").InnerText);

            XmlNodeList dets = infCFe.SelectNodes("det");
            Assert.Equal(2, dets.Count);
            Assert.Equal("1", dets[0].Attributes["nItem"].Value);
            Assert.Equal("2", dets[1].Attributes["nItem"].Value);
            Assert.Equal("P1", dets[0].SelectSingleNode("prod/cProd").InnerText);
            // As with the general classes, the dot in 5.102 is removed.
            Assert.Equal("5102", dets[0].SelectSingleNode("prod/CFOP").InnerText);
            Assert.Equal("2.0000", dets[0].SelectSingleNode("prod/qCom").InnerText);
            Assert.Equal("10.50", dets[0].SelectSingleNode("prod/vUnCom").InnerText);
            Assert.Equal("18.00", dets[1].SelectSingleNode("imposto/ICMS/ICMS00/pICMS").InnerText);
            // vMP is the amount handed over, 30, not the net 25 after change.
            Assert.Equal("30.00", infCFe.SelectSingleNode("pgto/MP/vMP").InnerText);
            Assert.Equal("OBRIGADO", infCFe.SelectSingleNode("infAdic/infCpl").InnerText);
        }
    }
}
