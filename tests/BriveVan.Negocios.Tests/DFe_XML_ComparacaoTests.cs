/*
 * Runs DFe_XML_Comparacao.Comparar on two NF-e documents built from one template and checks the
 * change list it returns. Each entry carries a dotted path, a kind, the locked and sensitive flags
 * and a before/after text. The path rules Eh_Sensivel and Eh_Travada are also called directly. A
 * second document that cannot be read must raise an XmlException.
 */
using System.Collections.Generic;
using System.Linq;
using BriveVan.Negocios.DFe;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Review of an NF-e XML edited before transmission: every change is listed, and the ones that
    /// cannot change (identification, issuer) or that change taxes and totals are flagged.
    /// </summary>
    public class DFe_XML_ComparacaoTests
    {
        /// <summary>
        /// Four things vary: the number, the first item's value, whether a second item is present,
        /// and the infCpl text. Everything else stays fixed, including the totals, so every listed
        /// change comes from these four arguments. A null sInfCpl leaves out the whole infAdic
        /// group.
        /// </summary>
        private static string NFe(string sNumero, string sVProd_Item1, bool bSegundo_Item, string sInfCpl)
        {
            return "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe35240100000000000191550010000001231000001234\" versao=\"4.00\">" +
                "<ide><cUF>35</cUF><mod>55</mod><serie>1</serie><nNF>" + sNumero + "</nNF><tpNF>1</tpNF></ide>" +
                "<emit><CNPJ>00000000000191</CNPJ><xNome>Emitente</xNome></emit>" +
                "<det nItem=\"1\"><prod><cProd>A1</cProd><xProd>Parafuso</xProd><CFOP>5102</CFOP><qCom>10.0000</qCom><vProd>" + sVProd_Item1 + "</vProd></prod>" +
                "<imposto><ICMS><ICMS00><orig>0</orig><CST>00</CST><vBC>100.00</vBC><pICMS>18.00</pICMS><vICMS>18.00</vICMS></ICMS00></ICMS></imposto></det>" +
                (bSegundo_Item ? "<det nItem=\"2\"><prod><cProd>B2</cProd><xProd>Porca</xProd><CFOP>5102</CFOP><qCom>5.0000</qCom><vProd>20.00</vProd></prod></det>" : "") +
                "<total><ICMSTot><vProd>120.00</vProd><vNF>120.00</vNF></ICMSTot></total>" +
                (sInfCpl == null ? "" : "<infAdic><infCpl>" + sInfCpl + "</infCpl></infAdic>") +
                "</infNFe></NFe>";
        }

        [Fact]
        public void Edited_NFe_changes_are_listed_and_classified()
        {
            // Before and after differ in four ways: nNF goes from 123 to 124, the first vProd from
            // 100.00 to 90.00, the second det is removed and infCpl is added.
            List<DFe_XML_Comparacao.Mudanca> listMudancas = DFe_XML_Comparacao.Comparar(
                NFe("123", "100.00", true, null),
                NFe("124", "90.00", false, "Pedido 55"));

            // Paths start at infNFe and carry neither the NFe root nor the namespace. Single also
            // proves that each path is listed only once.
            DFe_XML_Comparacao.Mudanca objNumero = listMudancas.Single(m => m.Caminho == "infNFe.ide.nNF");
            Assert.Equal(DFe_XML_Comparacao.eTipo_Mudanca.Alterada, objNumero.Tipo);
            Assert.True(objNumero.Travada);

            // The first det keeps the plain name det; only a repeated sibling gets a numbered
            // suffix, as det_2 shows below.
            DFe_XML_Comparacao.Mudanca objValor = listMudancas.Single(m => m.Caminho == "infNFe.det.prod.vProd");
            Assert.False(objValor.Travada);
            Assert.True(objValor.Sensivel);
            Assert.Equal("100.00 → 90.00", objValor.Antes_Depois);

            DFe_XML_Comparacao.Mudanca objObs = listMudancas.Single(m => m.Caminho == "infNFe.infAdic.infCpl");
            Assert.Equal(DFe_XML_Comparacao.eTipo_Mudanca.Incluida, objObs.Tipo);
            Assert.False(objObs.Sensivel);
            // An absent element is shown as cntSem_Tag on its side of the arrow.
            Assert.Equal(DFe_XML_Comparacao.cntSem_Tag + " → Pedido 55", objObs.Antes_Depois);

            // The second item is gone: each of its leaves is an exclusion, and its CFOP is sensitive.
            DFe_XML_Comparacao.Mudanca objCFOP = listMudancas.Single(m => m.Caminho == "infNFe.det_2.prod.CFOP");
            Assert.Equal(DFe_XML_Comparacao.eTipo_Mudanca.Excluida, objCFOP.Tipo);
            Assert.True(objCFOP.Sensivel);
            Assert.Contains(listMudancas, m => m.Caminho == "infNFe.det_2.atributo_nItem" && m.Tipo == DFe_XML_Comparacao.eTipo_Mudanca.Excluida);

            // What did not change is not listed.
            Assert.DoesNotContain(listMudancas, m => m.Caminho == "infNFe.emit.CNPJ" || m.Caminho == "infNFe.det.prod.CFOP");
        }

        [Fact]
        public void Sensitive_groups_count_at_any_depth_and_attributes_outside_them_do_not()
        {
            // orig sits four levels under imposto and is still sensitive, and det_3 shows that a
            // numbered item path is matched as well.
            Assert.True(DFe_XML_Comparacao.Eh_Sensivel("infNFe.det_3.imposto.ICMS.ICMS00.orig"));
            Assert.True(DFe_XML_Comparacao.Eh_Sensivel("infNFe.cobr.dup_2.dVenc"));
            Assert.True(DFe_XML_Comparacao.Eh_Sensivel("infNFe.det.prod.pDevol"));
            Assert.False(DFe_XML_Comparacao.Eh_Sensivel("infNFe.det.prod.xProd"));
            Assert.False(DFe_XML_Comparacao.Eh_Sensivel("infNFe.det.atributo_nItem"));
            Assert.True(DFe_XML_Comparacao.Eh_Travada("infNFe.emit.CNPJ"));
            Assert.False(DFe_XML_Comparacao.Eh_Travada("infNFe.emit.xNome"));
        }

        [Fact]
        public void A_malformed_xml_is_refused()
        {
            // ThrowsAny also accepts exceptions derived from XmlException. The first argument is
            // well formed, so the refusal comes from the truncated second one.
            Assert.ThrowsAny<System.Xml.XmlException>(() => DFe_XML_Comparacao.Comparar(NFe("1", "1.00", false, null), "<NFe><infNFe>"));
        }
    }
}
