/*
 * Tests the generated NF-e DataSets of three layout versions. One test builds NFe, infNFe and ide
 * rows by hand, then checks the parent links, the null check on an unset column and the XML that
 * GetXml writes. The other two write a small nfeProc document to a temp file and read it through
 * the infNFe table, so each nested group appears as a child row. Each temp file is deleted in a
 * finally block whatever the assertions do.
 */
using System.Data;
using CALTARIX.NFe.Schemas.Std.PL_010e_v1_02;
using System.IO;
using Xunit;

namespace CALTARIX.Tests
{
    public class NFeDataSetTests
    {
        [Fact]
        public void Rows_link_to_their_parents_and_unset_columns_throw_as_typed_rows_do()
        {
            // As 030 clsNFe fills the layout: each parent is added before the child that points to it.
            var ds = new NewDataSet();
            NewDataSet.NFeRow nfe = ds.NFe.NewNFeRow();
            ds.NFe.AddNFeRow(nfe);
            NewDataSet.infNFeRow inf = ds.infNFe.NewinfNFeRow();
            inf.versao = "4.00";
            inf.Id = "NFe35240112345678000195550010000001231000001234";
            // Setting the parent-row property fills the relation key, and that is what lets
            // nfe.GetinfNFeRows find this row after it is added.
            inf.NFeRow = nfe;
            ds.infNFe.AddinfNFeRow(inf);
            NewDataSet.ideRow ide = ds.ide.NewideRow();
            ide.cUF = "35";
            ide.infNFeRow = inf;
            ds.ide.AddideRow(ide);

            Assert.Equal("35", ds.infNFe[0].GetideRows()[0].cUF);
            Assert.Same(inf, nfe.GetinfNFeRows()[0]);
            // dhSaiEnt was never assigned, so its column holds DBNull: the Is...Null check reports
            // it, and the typed getter throws StrongTypingException instead of returning a value.
            Assert.True(ide.IsdhSaiEntNull());
            Assert.Throws<StrongTypingException>(() => ide.dhSaiEnt);

            // Id and versao are attributes of infNFe in the layout's namespace.
            string xml = ds.GetXml();
            Assert.Contains("<infNFe versao=\"4.00\" Id=\"NFe35240112345678000195550010000001231000001234\">", xml);
            Assert.Contains("http://www.portalfiscal.inf.br/nfe", xml);
        }

        [Fact]
        public void Importing_an_NFe_file_fills_the_nested_tables()
        {
            // As 030 clsImportar_XML reads a received NF-e: the file goes into infNFe and its groups are read through Get...Rows.
            string arquivo = Path.GetTempFileName();
            // The document keeps the nfeProc and NFe wrappers around infNFe, as a received file
            // does. Reading it through ds.infNFe still gives one infNFe row with ide and emit as
            // child rows.
            File.WriteAllText(arquivo, "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><NFe><infNFe versao=\"4.00\" Id=\"NFe35\">" +
                "<ide><cUF>35</cUF><nNF>123</nNF></ide><emit><CNPJ>11222333000181</CNPJ><enderEmit><UF>SP</UF></enderEmit></emit></infNFe></NFe></nfeProc>");
            try
            {
                var ds = new CALTARIX.NFe.Schemas.Std.PL_009k_NT2023_001_v120.NewDataSet();
                ds.infNFe.ReadXml(arquivo);
                var inf = ds.infNFe[0];
                Assert.Equal("NFe35", inf.Id);
                Assert.Equal("123", inf.GetideRows()[0].nNF);
                // enderEmit sits two levels down: infNFe to emit to enderEmit, each step taken
                // through the parent's generated Get...Rows.
                Assert.Equal("SP", inf.GetemitRows()[0].GetenderEmitRows()[0].UF);
            }
            finally { File.Delete(arquivo); }
        }

        [Fact]
        public void Importing_an_item_links_its_gIBSMun_and_gCBS_to_its_gIBSCBS()
        {
            // As 030 clsImportar_XML.4 reads an item's IBS/CBS: the municipal IBS and the CBS are reached from the item's gIBSCBS.
            string arquivo = Path.GetTempFileName();
            File.WriteAllText(arquivo, "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><NFe><infNFe versao=\"4.00\" Id=\"NFe35\">" +
                "<det nItem=\"1\"><imposto><IBSCBS><CST>000</CST><gIBSCBS><vBC>100.00</vBC><gIBSUF><pIBSUF>0.10</pIBSUF><vIBSUF>0.10</vIBSUF></gIBSUF>" +
                "<gIBSMun><pIBSMun>0.05</pIBSMun><vIBSMun>0.05</vIBSMun></gIBSMun><vIBS>0.15</vIBS><gCBS><pCBS>0.90</pCBS><vCBS>0.90</vCBS></gCBS>" +
                "</gIBSCBS></IBSCBS></imposto></det></infNFe></NFe></nfeProc>");
            try
            {
                var ds = new CALTARIX.NFe.Schemas.Std.PL_010b_NT2025_002_v1_20.NewDataSet();
                // With EnforceConstraints off, ReadXml loads the rows without checking the
                // DataSet's keys and relations during the read.
                ds.EnforceConstraints = false;
                ds.infNFe.ReadXml(arquivo);
                var gIBSCBS = ds.gIBSCBS[0];
                // gIBSUF, gIBSMun and gCBS are all children of the same gIBSCBS row. In the file
                // vIBS lies between gIBSMun and gCBS, and gCBS must still link to gIBSCBS.
                Assert.Equal("0.10", gIBSCBS.GetgIBSUFRows()[0].vIBSUF);
                Assert.Equal("0.05", gIBSCBS.GetgIBSMunRows()[0].vIBSMun);
                Assert.Equal("0.90", gIBSCBS.GetgCBSRows()[0].vCBS);
            }
            finally { File.Delete(arquivo); }
        }
    }
}
