/*
 * Builds an NF-e 3.10 typed data set by hand, has clsNFe.Gerar_XML_v310_pl_008h2 write it to a
 * temporary file, and reads the XML back with XPath. Each row is created from its table, linked to
 * its parent through the typed parent property, then added. The writer follows those links to nest
 * ide, emit, dest, each det, total, transp and pag under infNFe. The assertions check that
 * nesting, that each item keeps only its own rows, and that fields never assigned are left out.
 */
using System.IO;
using System.Xml;
using BriveVan.Objetos.NFe;
using Xunit;
using NewDataSet = pl_008h2.NewDataSet;

namespace BriveVan.Objetos.Tests
{
    public class NFe_310_XMLTests
    {
        /// <summary>
        /// The written elements are in this namespace, so XPath needs it bound to a prefix before
        /// any node can be selected.
        /// </summary>
        private const string Ns = "http://www.portalfiscal.inf.br/nfe";

        /// <summary>
        /// The NF-e 3.10 set filled the way Gerar_Dataset_NFe_v310_pl_008h2 fills it (that method reads its stored procedure
        /// first, so the rows are added here through the same typed calls): a model 55 note of two items, one reference to a
        /// model 1 note, no exit date and no IE ST (both left unset, as the filler leaves them).
        /// </summary>
        private static NewDataSet Nota_310()
        {
            var ds = new NewDataSet();
            NewDataSet.NFeRow objNFe = ds.NFe.NewNFeRow();
            // The root NFe row has no parent; every row below points at the row it nests under
            // before it is added.
            ds.NFe.AddNFeRow(objNFe);
            NewDataSet.infNFeRow objinfNFe = ds.infNFe.NewinfNFeRow();
            objinfNFe.versao = "3.10";
            // The Id is checked later against the written attribute, character for character.
            objinfNFe.Id = "NFe35240312345678000195550010000012341000045219";
            objinfNFe.NFeRow = objNFe;
            ds.infNFe.AddinfNFeRow(objinfNFe);

            NewDataSet.ideRow objide = ds.ide.NewideRow();
            // Every field of the typed set is a string, numbers included; the asserted ones come
            // back exactly as set.
            objide.cUF = "35"; objide.cNF = "00004521"; objide.natOp = "VENDA"; objide.indPag = "0"; objide.mod = "55";
            objide.serie = "1"; objide.nNF = "1234"; objide.dhEmi = "2024-03-15T10:00:00-03:00"; objide.tpNF = "1";
            objide.idDest = "1"; objide.cMunFG = "3550308"; objide.tpImp = "1"; objide.tpEmis = "1"; objide.cDV = "9";
            objide.tpAmb = "2"; objide.finNFe = "1"; objide.indFinal = "0"; objide.indPres = "1"; objide.procEmi = "0";
            // dhSaiEnt is never assigned on this row, which the absent-node assertion for it
            // relies on.
            objide.verProc = "EVRANO ATMOS 1.00"; objide.dhCont = string.Empty; objide.xJust = string.Empty;
            objide.infNFeRow = objinfNFe;
            ds.ide.AddideRow(objide);

            // NFref hangs under ide and refNF under NFref, giving the ide/NFref/refNF path
            // asserted for the referenced model 01 note.
            NewDataSet.NFrefRow objNFref = ds.NFref.NewNFrefRow();
            objNFref.refNFe = string.Empty; objNFref.refCTe = string.Empty;
            objNFref.ideRow = objide;
            ds.NFref.AddNFrefRow(objNFref);
            NewDataSet.refNFRow objrefNF = ds.refNF.NewrefNFRow();
            objrefNF.cUF = "35"; objrefNF.CNPJ = "11222333000181"; objrefNF.AAMM = "2402"; objrefNF.mod = "01";
            objrefNF.serie = "5"; objrefNF.nNF = "77";
            objrefNF.NFrefRow = objNFref;
            ds.refNF.AddrefNFRow(objrefNF);

            // IEST is never assigned on emit, so the writer has nothing to put there.
            NewDataSet.emitRow objemit = ds.emit.NewemitRow();
            objemit.CNPJ = "12345678000195"; objemit.xNome = "EMITENTE LTDA"; objemit.xFant = "EMITENTE"; objemit.CPF = string.Empty;
            objemit.IM = string.Empty; objemit.CNAE = string.Empty; objemit.IE = "111111111111"; objemit.CRT = "3";
            objemit.infNFeRow = objinfNFe;
            ds.emit.AddemitRow(objemit);
            NewDataSet.enderEmitRow objenderEmit = ds.enderEmit.NewenderEmitRow();
            objenderEmit.xLgr = "RUA A"; objenderEmit.nro = "10"; objenderEmit.xCpl = string.Empty; objenderEmit.xBairro = "CENTRO";
            objenderEmit.cMun = "3550308"; objenderEmit.xMun = "SAO PAULO"; objenderEmit.UF = "SP"; objenderEmit.CEP = "01001000";
            objenderEmit.cPais = "1058"; objenderEmit.xPais = "BRASIL"; objenderEmit.fone = string.Empty;
            objenderEmit.emitRow = objemit;
            ds.enderEmit.AddenderEmitRow(objenderEmit);

            NewDataSet.destRow objdest = ds.dest.NewdestRow();
            objdest.CNPJ = "99999999000191"; objdest.CPF = string.Empty; objdest.idEstrangeiro = string.Empty;
            objdest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL"; objdest.indIEDest = "9";
            objdest.IE = string.Empty; objdest.ISUF = string.Empty; objdest.IM = string.Empty; objdest.email = string.Empty;
            objdest.infNFeRow = objinfNFe;
            ds.dest.AdddestRow(objdest);

            // Two items, each with its own det row and its own prod, imposto, ICMS/ICMS00,
            // PIS/PISNT and COFINS/COFINSNT chain linked to that det only.
            for (int i = 1; i <= 2; i++)
            {
                NewDataSet.detRow objdet = ds.det.NewdetRow();
                // nItem becomes the det element's attribute, which the [@nItem='1'] and
                // [@nItem='2'] filters select on.
                objdet.nItem = i.ToString();
                objdet.infAdProd = string.Empty;
                objdet.infNFeRow = objinfNFe;
                ds.det.AdddetRow(objdet);

                NewDataSet.prodRow objprod = ds.prod.NewprodRow();
                // The product name differs per item, so a row written under the wrong det would
                // show up.
                objprod.cProd = "P" + i; objprod.cEAN = string.Empty; objprod.xProd = i == 1 ? "PARAFUSO" : "PORCA";
                objprod.NCM = "73181500"; objprod.NVE = string.Empty; objprod.EXTIPI = string.Empty; objprod.CFOP = "5102";
                // 2.0000 units × 5.0000000000 gives the vProd of 10.00.
                objprod.uCom = "UN"; objprod.qCom = "2.0000"; objprod.vUnCom = "5.0000000000"; objprod.vProd = "10.00";
                objprod.CEST = string.Empty; objprod.cEANTrib = string.Empty; objprod.uTrib = "UN"; objprod.qTrib = "2.0000";
                objprod.vUnTrib = "5.0000000000"; objprod.indTot = "1"; objprod.xPed = string.Empty; objprod.nItemPed = string.Empty;
                objprod.nFCI = string.Empty; objprod.nRECOPI = string.Empty; objprod.vFrete = "0.00"; objprod.vSeg = "0.00";
                objprod.vDesc = "0.00"; objprod.vOutro = "0.00";
                objprod.detRow = objdet;
                ds.prod.AddprodRow(objprod);

                NewDataSet.impostoRow objimposto = ds.imposto.NewimpostoRow();
                objimposto.vTotTrib = "0.00";
                objimposto.detRow = objdet;
                ds.imposto.AddimpostoRow(objimposto);
                NewDataSet.ICMSRow objICMS = ds.ICMS.NewICMSRow();
                objICMS.impostoRow = objimposto;
                ds.ICMS.AddICMSRow(objICMS);
                NewDataSet.ICMS00Row objICMS00 = ds.ICMS00.NewICMS00Row();
                objICMS00.orig = "0"; objICMS00.CST = "00"; objICMS00.modBC = "0"; objICMS00.vBC = "10.00";
                // The ICMS differs by a cent between items, so swapped tax rows would fail the
                // per-item checks.
                objICMS00.pICMS = "18.00"; objICMS00.vICMS = i == 1 ? "1.80" : "1.81";
                objICMS00.ICMSRow = objICMS;
                ds.ICMS00.AddICMS00Row(objICMS00);
                NewDataSet.PISRow objPIS = ds.PIS.NewPISRow();
                objPIS.impostoRow = objimposto;
                ds.PIS.AddPISRow(objPIS);
                NewDataSet.PISNTRow objPISNT = ds.PISNT.NewPISNTRow();
                // CST 08 in the non-taxed PIS and COFINS groups, read back for item 2.
                objPISNT.CST = "08";
                objPISNT.PISRow = objPIS;
                ds.PISNT.AddPISNTRow(objPISNT);
                NewDataSet.COFINSRow objCOFINS = ds.COFINS.NewCOFINSRow();
                objCOFINS.impostoRow = objimposto;
                ds.COFINS.AddCOFINSRow(objCOFINS);
                NewDataSet.COFINSNTRow objCOFINSNT = ds.COFINSNT.NewCOFINSNTRow();
                objCOFINSNT.CST = "08";
                objCOFINSNT.COFINSRow = objCOFINS;
                ds.COFINSNT.AddCOFINSNTRow(objCOFINSNT);
            }

            NewDataSet.totalRow objtotal = ds.total.NewtotalRow();
            objtotal.infNFeRow = objinfNFe;
            ds.total.AddtotalRow(objtotal);
            NewDataSet.ICMSTotRow objICMSTot = ds.ICMSTot.NewICMSTotRow();
            // The totals agree with the items: vBC and vProd are 2 × 10.00 = 20.00, vICMS is 1.80
            // + 1.81 = 3.61, and vNF is 20.00.
            objICMSTot.vBC = "20.00"; objICMSTot.vICMS = "3.61"; objICMSTot.vICMSDeson = "0.00"; objICMSTot.vBCST = "0.00";
            objICMSTot.vST = "0.00"; objICMSTot.vProd = "20.00"; objICMSTot.vFrete = "0.00"; objICMSTot.vSeg = "0.00";
            objICMSTot.vDesc = "0.00"; objICMSTot.vII = "0.00"; objICMSTot.vIPI = "0.00"; objICMSTot.vPIS = "0.00";
            objICMSTot.vCOFINS = "0.00"; objICMSTot.vOutro = "0.00"; objICMSTot.vNF = "20.00"; objICMSTot.vTotTrib = "0.00";
            objICMSTot.vFCPUFDest = "0.00"; objICMSTot.vICMSUFDest = "0.00"; objICMSTot.vICMSUFRemet = "0.00";
            objICMSTot.totalRow = objtotal;
            ds.ICMSTot.AddICMSTotRow(objICMSTot);

            NewDataSet.transpRow objtransp = ds.transp.NewtranspRow();
            objtransp.modFrete = "9"; objtransp.vagao = string.Empty; objtransp.balsa = string.Empty;
            objtransp.infNFeRow = objinfNFe;
            ds.transp.AddtranspRow(objtransp);

            NewDataSet.pagRow objpag = ds.pag.NewpagRow();
            // The payment row carries tPag 99 and the full 20.00 of vNF.
            objpag.tPag = "99"; objpag.vPag = "20.00";
            objpag.infNFeRow = objinfNFe;
            ds.pag.AddpagRow(objpag);
            return ds;
        }

        [Fact]
        public void Gerar_XML_310_escreve_a_nota_do_DataSet()
        {
            NewDataSet objDados = Nota_310();
            // GetTempFileName creates the file, and the finally block deletes it whether or not an
            // assertion fails.
            string sArquivo = Path.GetTempFileName();
            try
            {
                // The note object gets a null first argument and the never-opened connection, so
                // writing runs without the server.
                var objNFe = new clsNFe(null, ChaveAcessoTests.Conexao);
                // The set is passed by ref, and the call must return true after writing the file.
                Assert.True(objNFe.Gerar_XML_v310_pl_008h2(ref objDados, sArquivo));

                var xml = new XmlDocument();
                xml.Load(sArquivo);
                var ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("n", Ns);
                // Attributes of infNFe are reached with @ in the path.
                Assert.Equal("3.10", xml.SelectSingleNode("/n:NFe/n:infNFe/@versao", ns).Value);
                Assert.Equal("NFe35240312345678000195550010000012341000045219", xml.SelectSingleNode("/n:NFe/n:infNFe/@Id", ns).Value);
                Assert.Equal("1234", xml.SelectSingleNode("//n:ide/n:nNF", ns).InnerText);
                // An exit date and an IE ST the filler never set are left out, not written empty.
                Assert.Null(xml.SelectSingleNode("//n:ide/n:dhSaiEnt", ns));
                Assert.Null(xml.SelectSingleNode("//n:emit/n:IEST", ns));
                // The reference sits under ide with its model 1 note.
                Assert.Equal("77", xml.SelectSingleNode("//n:ide/n:NFref/n:refNF/n:nNF", ns).InnerText);
                Assert.Equal("01", xml.SelectSingleNode("//n:ide/n:NFref/n:refNF/n:mod", ns).InnerText);
                // Each item carries its own product and tax rows, none of the other item's.
                Assert.Equal(2, xml.SelectNodes("//n:det", ns).Count);
                // Exactly one prod under item 2 shows that item 1's product was not nested there
                // as well.
                Assert.Equal(1, xml.SelectNodes("//n:det[@nItem='2']/n:prod", ns).Count);
                Assert.Equal("PORCA", xml.SelectSingleNode("//n:det[@nItem='2']/n:prod/n:xProd", ns).InnerText);
                Assert.Equal("1.80", xml.SelectSingleNode("//n:det[@nItem='1']/n:imposto/n:ICMS/n:ICMS00/n:vICMS", ns).InnerText);
                Assert.Equal("1.81", xml.SelectSingleNode("//n:det[@nItem='2']/n:imposto/n:ICMS/n:ICMS00/n:vICMS", ns).InnerText);
                // Item 2's PIS group holds its own PISNT row with CST 08.
                Assert.Equal("08", xml.SelectSingleNode("//n:det[@nItem='2']/n:imposto/n:PIS/n:PISNT/n:CST", ns).InnerText);
                Assert.Equal("20.00", xml.SelectSingleNode("//n:total/n:ICMSTot/n:vNF", ns).InnerText);
                // tPag is read from the single pag row under infNFe.
                Assert.Equal("99", xml.SelectSingleNode("//n:pag/n:tPag", ns).InnerText);
            }
            finally { File.Delete(sArquivo); }
        }
    }
}
