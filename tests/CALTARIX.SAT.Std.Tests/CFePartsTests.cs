/*
 * Checks the XML fragments that the CFe part classes return from ToString, by wrapping each
 * fragment in one root element and querying it with XPath. The tests cover the buyer, items with
 * taxes, totals, payment and the nested-namespace variants, plus a clsSAT run against a device
 * that refuses. Linq is used only to count xNome nodes.
 */
using System.Linq;
using System.Xml;
using Xunit;

namespace CALTARIX.SAT.Std.Tests
{
    // 030 SAT/clsSAT fills these parts from an invoice; clsSAT.Envio hands each ToString to the
    // fiscal device in turn (buyer, each item with its taxes, totals, payment).
    public class CFePartsTests
    {
        /// <summary>
        /// A part can hold several sibling elements, such as an item followed by its taxes, so a
        /// &lt;parte&gt; root turns it into a loadable document; a fragment that is not well-formed
        /// makes LoadXml throw and the test fail.
        /// </summary>
        private static XmlElement Xml(string sParte)
        {
            var oXml = new XmlDocument();
            oXml.LoadXml("<parte>" + sParte + "</parte>");
            return oXml.DocumentElement;
        }

        [Fact]
        public void Sale_parts_carry_the_buyer_the_two_items_and_the_totals()
        {
            var oCabecalho = new clsXML_Cabecalho { CPF = "52998224725", Nome = "CONSUMIDOR TESTE" };
            var oItem1 = new clsXML_Item { ProdcProd = "P1", ProdxProd = "PARAFUSO", ProdNCM = "73181500", ProdCFOP = "5.102", ProduCom = "UN", ProdqCom = 2m, ProdvItem = 10.5m, ProdvRatDesc = 1.5m, Imposto = new clsXML_Impostos { vItem12741 = 2m, ICMS00Orig = "0", ICMS00CST = "00", ICMS00pICMS = 18m } };
            var oItem2 = new clsXML_Item { ProdcProd = "P2", ProdxProd = "PORCA", ProdNCM = "73181600", ProdCFOP = "5102", ProduCom = "UN", ProdqCom = 1m, ProdvItem = 4m, Imposto = new clsXML_Impostos() };
            var oTotais = new clsXML_Totais { vDescSubtot = 1.5m, TotaisvCFelei12741 = 2m };
            var oPagamento = new clsXML_Pagamento { MPcMP = "01", MPvMP = 25m };

            XmlElement dest = Xml(oCabecalho.ToString());
            Assert.Equal("52998224725", dest.SelectSingleNode("dest/CPF").InnerText);

            XmlElement item1 = Xml(oItem1.ToString() + oItem1.Imposto.ToString());
            // Item 1 gives CFOP as 5.102, and the expected 5102 shows that the dot is dropped on
            // output.
            Assert.Equal("5102", item1.SelectSingleNode("prod/CFOP").InnerText);
            // Quantity is written with four decimals and unit value with two, so 2 becomes 2.0000
            // and 10.5 becomes 10.50.
            Assert.Equal("2.0000", item1.SelectSingleNode("prod/qCom").InnerText);
            Assert.Equal("10.50", item1.SelectSingleNode("prod/vUnCom").InnerText);
            // The apportioned discount goes out as the item's vDesc.
            Assert.Equal("1.50", item1.SelectSingleNode("prod/vDesc").InnerText);
            Assert.Equal("18.00", item1.SelectSingleNode("imposto/ICMS/ICMS00/pICMS").InnerText);

            XmlElement item2 = Xml(oItem2.ToString() + oItem2.Imposto.ToString());
            // Item 2 sets no ProdvRatDesc, so no vDesc element is written at all, rather than a
            // zero.
            Assert.Null(item2.SelectSingleNode("prod/vDesc"));
            // With no ICMS group set the item goes out under Simples Nacional CSOSN 102.
            Assert.Equal("102", item2.SelectSingleNode("imposto/ICMS/ICMSSN102/CSOSN").InnerText);

            // The Law 12741 tax estimate, set through TotaisvCFelei12741, is written as
            // vCFeLei12741 with two decimals.
            XmlElement total = Xml(oTotais.ToString());
            Assert.Equal("1.50", total.SelectSingleNode("total/DescAcrEntr/vDescSubtot").InnerText);
            Assert.Equal("2.00", total.SelectSingleNode("total/vCFeLei12741").InnerText);
            Assert.Equal("25.00", Xml(oPagamento.ToString()).SelectSingleNode("MP/vMP").InnerText);
        }

        [Fact]
        public void Buyer_documents_that_fail_their_check_are_left_out()
        {
            var oCabecalho = new clsXML_Cabecalho { CNPJ = "11222333000100", CPF = "11111111112", Nome = "X" };
            // Both documents fail their check digits, so neither is written, and the name is left
            // out as well, even though Nome is set.
            Assert.Equal("<dest></dest>", oCabecalho.ToString());
        }

        // Elgin's buyer with both documents valid: one dest, the CNPJ and its name, as ClsSatElgin sends.
        [Fact]
        public void Elgin_buyer_with_a_CNPJ_and_a_CPF_gets_one_dest()
        {
            var oCabecalho = new Elgin.clsXML_Cabecalho { CNPJ = "11222333000181", CPF = "52998224725", Nome = "EMPRESA" };
            XmlElement dest = Xml(oCabecalho.ToString());
            Assert.Equal("11222333000181", dest.SelectSingleNode("dest/CNPJ").InnerText);
            Assert.Null(dest.SelectSingleNode("dest/CPF"));
            // Single fails if xNome is written twice, so a name emitted once per document is
            // caught as well as a missing one.
            Assert.Single(dest.SelectNodes("dest/xNome").Cast<XmlNode>());
        }

        // Invoice item descriptions reach both item classes as typed (the Elgin setter keeps '&').
        [Fact]
        public void Item_descriptions_with_an_ampersand_stay_well_formed()
        {
            var oItem = new clsXML_Item { ProdcProd = "P1", ProdxProd = "PORCA & ARRUELA", ProdNCM = "73181600", ProdCFOP = "5102", ProduCom = "UN", ProdqCom = 1m, ProdvItem = 4m };
            // Reading the InnerText after LoadXml shows that the ampersand was escaped on output;
            // a bare & would make the load throw.
            Assert.Equal("PORCA & ARRUELA", Xml(oItem.ToString()).SelectSingleNode("prod/xProd").InnerText);
            // This item class takes the unit value through ProdUnitario instead of ProdvItem.
            var oItemElgin = new Elgin.clsXML_Item { ProdcProd = "P1", ProdxProd = "PORCA & ARRUELA", ProdNCM = "73181600", ProdCFOP = "5102", ProduCom = "UN", ProdqCom = 1m, ProdUnitario = 4m };
            Assert.Equal("PORCA & ARRUELA", Xml(oItemElgin.ToString()).SelectSingleNode("prod/xProd").InnerText);
        }

        [Fact]
        public void Subtotal_surcharge_goes_out_in_DescAcrEntr()
        {
            var oTotais = new clsXML_Totais { vAcresSubTot = 2.5m, TotaisvCFelei12741 = 1m };
            // The property vAcresSubTot is written as the element vAcresSubtot, in the same
            // DescAcrEntr group as the subtotal discount.
            Assert.Equal("2.50", Xml(oTotais.ToString()).SelectSingleNode("total/DescAcrEntr/vAcresSubtot").InnerText);
        }

        [Fact]
        public void Service_item_ISSQN_group_carries_indIncFisc()
        {
            var oImpostos = new clsXML_Impostos { ISSQNvBC = 100m, ISSQNvAliq = 5m, ISSQNcNatOp = "01", ISSQNindIncFisc = 2m };
            // indIncFisc is a decimal property but is written as a whole number, 2 rather than
            // 2.00.
            Assert.Equal("2", Xml(oImpostos.ToString()).SelectSingleNode("imposto/ISSQN/indIncFisc").InnerText);
        }

        // clsSAT (the general fiscal device) stops at the first refused call and reports it; with no
        // device connected the sale is not sent and no key or number is taken.
        [Fact]
        public void Envio_and_Cancelar_report_a_device_that_refuses()
        {
            // All six part properties get empty instances, so only the device's answer is left to
            // make the calls fail.
            var oSAT = new clsSAT
            {
                XML_Cabecalho = new clsXML_Cabecalho(),
                XMLItems = new System.Collections.Generic.List<clsXML_Item>(),
                XML_Totais = new clsXML_Totais(),
                XML_Pagamento = new clsXML_Pagamento(),
                XML_Inf_Adicionais_CFe = new clsXML_Inf_Adicionais_CFe(),
                XMLCancelar_Sat = new clsXML_Cancelar_Sat(),
            };

            Assert.False(oSAT.Envio("SERVIDOR", "10.00", out System.Exception objEx));
            Assert.NotNull(objEx);
            // After a failed send, ChaveAcesso and NumeroCupom hold empty strings, not null.
            Assert.Equal("", oSAT.ChaveAcesso);
            Assert.Equal("", oSAT.NumeroCupom);
            // Cancelar reports its failure through the returned message, not through an exception.
            Assert.Equal("Ocorreu erro no registro Do CANCELAMENTO!", oSAT.Cancelar());
            // The refusing device also makes the printer check return false, and objEx is replaced
            // with the new error.
            Assert.False(oSAT.Verificar_Impressora_CFE(out objEx));
        }
    }
}
