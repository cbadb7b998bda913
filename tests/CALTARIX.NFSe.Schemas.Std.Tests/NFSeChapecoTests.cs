/*
 * Checks that clsLoteRps writes a Chapeco batch file named from the CNPJ and batch number. The
 * tests read the XML back in the ABRASF namespace and check the RPS number padding, two-place
 * decimals with a dot, the foreign-customer address, the IBS/CBS group with unset elements left
 * out, and the Cnpj or Cpf element chosen for the customer document.
 */
using System;
using System.IO;
using System.Xml;
using Xunit;

namespace CALTARIX.NFSe.Schemas.Std.Tests
{
    // Inside the namespace, so that the Chapeco classes win over names elsewhere in the assembly.
    using CALTARIX.NFSe.Schemas.Std.Chapeco;

    public class NFSeChapecoTests : IDisposable
    {
        /// <summary>
        /// There is a trailing separator because the file name is appended directly.
        /// </summary>
        private readonly string mPasta = Path.Combine(Path.GetTempPath(), "nfsechapeco_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public NFSeChapecoTests() { Directory.CreateDirectory(mPasta); }
        public void Dispose() { Directory.Delete(mPasta, true); }

        // Objetos' clsNFSe_Chapeco fills one RPS with a foreign customer and the IBS/CBS group, then
        // calls Gerar_Xml_Envio_Lote.
        [Fact]
        public void Batch_carries_the_foreign_customer_and_the_IBSCBS_group()
        {
            // The file name is the CNPJ, the batch number padded to six digits, and
            // "-env-loterps.xml". Batch 7 therefore gives 11222333000181000007-env-loterps.xml.
            var xEnvioLote = new clsLoteRps(mPasta) { NumeroLote = 7, Cnpj = "11222333000181", InscricaoMunicipal = "1234", QuantidadeRps = 1 };
            var oRps = new clsListaRps { Numero_Rps = 15, Serie = "A", DataEmissao = new DateTime(2026, 1, 10) };
            oRps.Servico.Add(new clsServico { ValorServicos = 1000, Aliquota = 2, ItemListaServico = "01.01", Discriminacao = "SUPORTE", CodigoMunicipio = "4204202" });
            // With UF "EX", the country and city go into an EnderecoExterior block under
            // TomadorServico.
            oRps.Tomador.Uf = "EX";
            oRps.Tomador.RazaoSocial = "FOREIGN INC";
            oRps.Tomador.CodigoPaisISO = "US";
            oRps.Tomador.CidadeExterior = "MIAMI";
            oRps.IBSCBS.CLocalidadeIncid = "4204202";
            oRps.IBSCBS.Valores.VBC = 1000m;
            oRps.IBSCBS.Valores.Uf.PIBSUF = 0.1m;
            oRps.IBSCBS.TotCIBS.GIBS.GIBSUFTot.VIBSUF = 1m;
            oRps.IBSCBS.TotCIBS.GCBS.VCBS = 9m;
            xEnvioLote.ListaRps.Add(oRps);

            xEnvioLote.Gerar_Xml_Envio_Lote();

            var oXml = new XmlDocument();
            oXml.Load(mPasta + "11222333000181000007-env-loterps.xml");
            var ns = new XmlNamespaceManager(oXml.NameTable);
            ns.AddNamespace("a", "http://www.abrasf.org.br/nfse.xsd");
            XmlNode inf = oXml.SelectSingleNode("//a:InfDeclaracaoPrestacaoServico", ns);
            // The RPS number is padded to nine digits: 15 becomes 000000015.
            Assert.Equal("000000015", inf.SelectSingleNode("a:Rps/a:IdentificacaoRps/a:Numero", ns).InnerText);
            Assert.Equal("1000.00", inf.SelectSingleNode("a:Servico/a:Valores/a:ValorServicos", ns).InnerText);
            Assert.Equal("US", inf.SelectSingleNode("a:TomadorServico/a:EnderecoExterior/a:CodigoPais", ns).InnerText);
            Assert.Equal("MIAMI", inf.SelectSingleNode("a:TomadorServico/a:EnderecoExterior/a:Cidade", ns).InnerText);
            Assert.Equal("4204202", inf.SelectSingleNode("a:IBSCBS/a:cLocalidadeIncid", ns).InnerText);
            // pRedutor was never set, so the element is left out instead of written empty.
            Assert.Null(inf.SelectSingleNode("a:IBSCBS/a:pRedutor", ns));
            Assert.Equal("1000.00", inf.SelectSingleNode("a:IBSCBS/a:valores/a:vBC", ns).InnerText);
            // Decimals use a dot and two places whatever the culture: 0.1m becomes 0.10 and 9m
            // becomes 9.00.
            Assert.Equal("0.10", inf.SelectSingleNode("a:IBSCBS/a:valores/a:uf/a:pIBSUF", ns).InnerText);
            Assert.Equal("1.00", inf.SelectSingleNode("a:IBSCBS/a:totCIBS/a:gIBS/a:gIBSUFTot/a:vIBSUF", ns).InnerText);
            Assert.Equal("9.00", inf.SelectSingleNode("a:IBSCBS/a:totCIBS/a:gCBS/a:vCBS", ns).InnerText);
        }

        // A batch of two RPS, the second for an individual customer with a CPF.
        [Fact]
        public void Batch_of_two_RPS_lists_them_side_by_side_and_sends_a_CPF_as_Cpf()
        {
            var xEnvioLote = new clsLoteRps(mPasta) { NumeroLote = 8, Cnpj = "11222333000181", InscricaoMunicipal = "1234", QuantidadeRps = 2 };
            // The same number and series are used twice, so the two RPS differ only in the
            // customer document.
            foreach (string sDocumento in new[] { "11222333000181", "52998224725" })
            {
                var oRps = new clsListaRps { Numero_Rps = 15, Serie = "A", DataEmissao = new DateTime(2026, 1, 10) };
                oRps.Servico.Add(new clsServico { ValorServicos = 1000, ItemListaServico = "01.01", CodigoMunicipio = "4204202" });
                oRps.Tomador.CpfCnpj = sDocumento;
                xEnvioLote.ListaRps.Add(oRps);
            }

            xEnvioLote.Gerar_Xml_Envio_Lote();

            var oXml = new XmlDocument();
            oXml.Load(mPasta + "11222333000181000008-env-loterps.xml");
            var ns = new XmlNamespaceManager(oXml.NameTable);
            ns.AddNamespace("a", "http://www.abrasf.org.br/nfse.xsd");
            // The absolute path shows the two Rps elements side by side under a single ListaRps.
            XmlNodeList rps = oXml.SelectNodes("/a:EnviarLoteRpsEnvio/a:LoteRps/a:ListaRps/a:Rps", ns);
            Assert.Equal(2, rps.Count);
            const string sDoc = "a:InfDeclaracaoPrestacaoServico/a:TomadorServico/a:IdentificacaoTomador/a:CpfCnpj/";
            Assert.Equal("11222333000181", rps[0].SelectSingleNode(sDoc + "a:Cnpj", ns).InnerText);
            // The 14-digit document is written as Cnpj and the 11-digit one as Cpf.
            Assert.Equal("52998224725", rps[1].SelectSingleNode(sDoc + "a:Cpf", ns).InnerText);
        }
    }
}
