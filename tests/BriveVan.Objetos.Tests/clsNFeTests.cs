/*
 * Reuses the filled note from NFe_XMLTests, read by reflection from its private static constant,
 * and inserts an ISSQN group before PIS in the only item's imposto. After generating the 4.00 XML
 * to a temporary file, the test checks element order. PIS must be a following sibling of ISSQN;
 * the query returns null if ISSQN is dropped or written after PIS.
 */
using System.IO;
using System.Reflection;
using System.Xml;
using BriveVan.Objetos.NFe;
using Xunit;
using NFe400 = CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20;

namespace BriveVan.Objetos.Tests
{
    public class clsNFeTests
    {
        [Fact]
        public void Gerar_XML_400_escreve_ISSQN_antes_de_PIS()
        {
            string sNota = (string)typeof(NFe_XMLTests).GetField("NFe_Preenchida", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var objDados = new NFe400.NewDataSet();
            objDados.ReadXml(new StringReader(sNota.Replace("<PIS><PISAliq>",
                "<ISSQN><vBC>10.00</vBC><vAliq>5.00</vAliq><vISSQN>0.50</vISSQN><cMunFG>3550308</cMunFG><cListServ>14.01</cListServ><vDeducao>0.00</vDeducao><vOutro>0.00</vOutro><vDescIncond>0.00</vDescIncond><vISSRet>0.00</vISSRet><indISS>1</indISS><indIncentivo>2</indIncentivo></ISSQN><PIS><PISAliq>")));
            // As in NFe_XMLTests, null text cells become empty strings before generation; cells of
            // other types keep DBNull.
            foreach (System.Data.DataTable objTabela in objDados.Tables)
                foreach (System.Data.DataRow objLinha in objTabela.Rows)
                    foreach (System.Data.DataColumn objColuna in objTabela.Columns)
                        if (objColuna.DataType == typeof(string) && objLinha.IsNull(objColuna)) objLinha[objColuna] = string.Empty;
            string sArquivo = Path.GetTempFileName();
            try
            {
                Assert.True(new clsNFe(null, ChaveAcessoTests.Conexao).Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref objDados, sArquivo));

                var xml = new XmlDocument();
                xml.Load(sArquivo);
                var ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("n", "http://www.portalfiscal.inf.br/nfe");
                Assert.NotNull(xml.SelectSingleNode("//n:imposto/n:ISSQN/following-sibling::n:PIS", ns));
            }
            finally { File.Delete(sArquivo); }
        }
    }
}
