/*
 * Reads a fixed, filled NF-e into the typed DataSets of two schema layouts, writes each through a
 * clsNFe generator to a temporary file, and reads the file back with XPath to check chosen values.
 * Before each generation every null text cell is set to an empty string, so the rows reach the
 * generator in the shape Gerar_Dataset gives them. The second test adds the IBS/CBS totals to the
 * same note by string replacement. It then fills the UF, municipal and CBS values through the gIBS
 * row's complement object before writing. Each temporary file is deleted in a finally block, even
 * when an assertion fails.
 */
using System.IO;
using System.Xml;
using BriveVan.Objetos.NFe;
using Xunit;
using NFe400 = CALTARIX.NFe.Schemas.Std.PL_009c_V4_00_NT_2020_006_v1_20;
using NFe010e = CALTARIX.NFe.Schemas.Std.PL_010e_v1_02;

namespace BriveVan.Objetos.Tests
{
    public class NFe_XMLTests
    {
        /// <summary>
        /// Every NF-e element is in this namespace, and the queries bind it to the prefix n. In
        /// XPath 1.0 an unprefixed name matches only elements with no namespace, so without the
        /// prefix every SelectSingleNode below would return null.
        /// </summary>
        private const string Ns = "http://www.portalfiscal.inf.br/nfe";

        /// <summary>A filled NF-e 4.00 (one item, ICMS 00) as the DataSet reads it back from the layout.</summary>
        private const string NFe_Preenchida =
@"<NFe xmlns=""http://www.portalfiscal.inf.br/nfe""><infNFe versao=""4.00"" Id=""NFe35240312345678000195550010000012341000045219"">
<ide><cUF>35</cUF><cNF>00004521</cNF><natOp>VENDA</natOp><mod>55</mod><serie>1</serie><nNF>1234</nNF><dhEmi>2024-03-15T10:00:00-03:00</dhEmi><tpNF>1</tpNF><idDest>1</idDest><cMunFG>3550308</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>9</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe><indFinal>0</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>1.0</verProc></ide>
<emit><CNPJ>12345678000195</CNPJ><xNome>EMITENTE LTDA</xNome><enderEmit><xLgr>RUA A</xLgr><nro>10</nro><xBairro>CENTRO</xBairro><cMun>3550308</cMun><xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01001000</CEP><cPais>1058</cPais><xPais>BRASIL</xPais></enderEmit><IE>111111111111</IE><CRT>3</CRT></emit>
<dest><CNPJ>98765432000198</CNPJ><xNome>CLIENTE SA</xNome><enderDest><xLgr>RUA B</xLgr><nro>20</nro><xBairro>BAIRRO</xBairro><cMun>3550308</cMun><xMun>SAO PAULO</xMun><UF>SP</UF><CEP>01002000</CEP><cPais>1058</cPais><xPais>BRASIL</xPais></enderDest><indIEDest>1</indIEDest><IE>222222222222</IE></dest>
<det nItem=""1""><prod><cProd>P1</cProd><cEAN>SEM GTIN</cEAN><xProd>PARAFUSO</xProd><NCM>73181500</NCM><CFOP>5102</CFOP><uCom>UN</uCom><qCom>2.0000</qCom><vUnCom>5.0000000000</vUnCom><vProd>10.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>2.0000</qTrib><vUnTrib>5.0000000000</vUnTrib><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vOutro>0.00</vOutro><indTot>1</indTot></prod>
<imposto><vTotTrib>0.00</vTotTrib><ICMS><ICMS00><orig>0</orig><CST>00</CST><modBC>3</modBC><vBC>10.00</vBC><pICMS>18.00</pICMS><vICMS>1.80</vICMS><pFCP>0.00</pFCP><vFCP>0.00</vFCP></ICMS00></ICMS><PIS><PISAliq><CST>01</CST><vBC>10.00</vBC><pPIS>1.65</pPIS><vPIS>0.17</vPIS></PISAliq></PIS><COFINS><COFINSAliq><CST>01</CST><vBC>10.00</vBC><pCOFINS>7.60</pCOFINS><vCOFINS>0.76</vCOFINS></COFINSAliq></COFINS></imposto></det>
<total><ICMSTot><vBC>10.00</vBC><vICMS>1.80</vICMS><vICMSDeson>0.00</vICMSDeson><vFCP>0.00</vFCP><vBCST>0.00</vBCST><vST>0.00</vST><vFCPST>0.00</vFCPST><vFCPSTRet>0.00</vFCPSTRet><vProd>10.00</vProd><vFrete>0.00</vFrete><vSeg>0.00</vSeg><vDesc>0.00</vDesc><vII>0.00</vII><vIPI>0.00</vIPI><vIPIDevol>0.00</vIPIDevol><vPIS>0.17</vPIS><vCOFINS>0.76</vCOFINS><vOutro>0.00</vOutro><vNF>10.00</vNF><vTotTrib>0.00</vTotTrib><vICMSUFDest>0.00</vICMSUFDest><vICMSUFRemet>0.00</vICMSUFRemet></ICMSTot></total>
<transp><modFrete>9</modFrete></transp><pag><detPag><tPag>01</tPag><vPag>10.00</vPag></detPag><vTroco>0.00</vTroco></pag><infAdic><infCpl>PEDIDO 77</infCpl></infAdic></infNFe></NFe>";

        [Fact]
        public void Gerar_XML_400_escreve_a_nota_do_DataSet()
        {
            var objDados = new NFe400.NewDataSet();
            objDados.ReadXml(new StringReader(NFe_Preenchida));
            // Gerar_Dataset fills every text column of the rows it adds; the groups absent here stay empty.
            foreach (System.Data.DataTable objTabela in objDados.Tables)
                foreach (System.Data.DataRow objLinha in objTabela.Rows)
                    foreach (System.Data.DataColumn objColuna in objTabela.Columns)
                        if (objColuna.DataType == typeof(string) && objLinha.IsNull(objColuna)) objLinha[objColuna] = string.Empty;
            // GetTempFileName creates an empty file and returns its path; the generator writes
            // over it, and the finally block removes it whether or not the assertions pass.
            string sArquivo = Path.GetTempFileName();
            try
            {
                var objNFe = new clsNFe(null, ChaveAcessoTests.Conexao);
                // The test requires a true return before it parses the file; the DataSet goes by
                // ref because the method's signature demands it.
                Assert.True(objNFe.Gerar_XML_v400_pl_009c_V4_00_NT_2020_006_v1_20(ref objDados, sArquivo));

                var xml = new XmlDocument();
                xml.Load(sArquivo);
                var ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("n", Ns);
                // Id must come through unchanged. The other asserts each pick one field from a
                // different group (ide, dest, det, imposto, total), so a dropped group shows as a
                // null node and a NullReferenceException.
                Assert.Equal("NFe35240312345678000195550010000012341000045219", xml.SelectSingleNode("/n:NFe/n:infNFe/@Id", ns).Value);
                Assert.Equal("1234", xml.SelectSingleNode("//n:ide/n:nNF", ns).InnerText);
                Assert.Equal("CLIENTE SA", xml.SelectSingleNode("//n:dest/n:xNome", ns).InnerText);
                Assert.Equal("PARAFUSO", xml.SelectSingleNode("//n:det[@nItem='1']/n:prod/n:xProd", ns).InnerText);
                // The comparison is on text: the writer must emit 1.80 as the note has it, not
                // 1.8.
                Assert.Equal("1.80", xml.SelectSingleNode("//n:det/n:imposto/n:ICMS/n:ICMS00/n:vICMS", ns).InnerText);
                Assert.Equal("10.00", xml.SelectSingleNode("//n:total/n:ICMSTot/n:vNF", ns).InnerText);
            }
            finally { File.Delete(sArquivo); }
        }

        [Fact]
        public void Gerar_XML_010e_escreve_os_totais_de_IBS_e_CBS_da_reforma()
        {
            var objDados = new NFe010e.NewDataSet();
            // The replaced fragment occurs once in the note, so exactly one IBSCBSTot group is
            // added inside total, right after ICMSTot, and gIBS gets a single row.
            objDados.ReadXml(new StringReader(NFe_Preenchida.Replace("</ICMSTot></total>",
                "</ICMSTot><IBSCBSTot><vBCIBSCBS>10.00</vBCIBSCBS><gIBS><vIBS>0.10</vIBS><vCredPres>0.00</vCredPres><vCredPresCondSus>0.00</vCredPresCondSus></gIBS></IBSCBSTot></total>")));
            foreach (System.Data.DataTable objTabela in objDados.Tables)
                foreach (System.Data.DataRow objLinha in objTabela.Rows)
                    foreach (System.Data.DataColumn objColuna in objTabela.Columns)
                        if (objColuna.DataType == typeof(string) && objLinha.IsNull(objColuna)) objLinha[objColuna] = string.Empty;
            // Gerar_Dataset puts the UF, municipal and CBS totals beside the gIBS row.
            NFe010e.NewDataSet.gIBSRow objgIBS = objDados.gIBS[0];
            // These three values are not in the XML read. vIBSUF 0.09 plus vIBSMun 0.01 equals the
            // vIBS of 0.10 that was read, so the totals written stay consistent.
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSUF.vIBSUF = "0.09";
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gIBS.gIBSMun.vIBSMun = "0.01";
            objgIBS.IBS_CBS_Schema_Complemento.IBSCBSTot.gCBS.vCBS = "0.90";
            string sArquivo = Path.GetTempFileName();
            try
            {
                var objNFe = new clsNFe(null, ChaveAcessoTests.Conexao);
                Assert.True(objNFe.Gerar_XML_v400_pl_010e_v1_02_XML(ref objDados, sArquivo));

                var xml = new XmlDocument();
                xml.Load(sArquivo);
                var ns = new XmlNamespaceManager(xml.NameTable);
                ns.AddNamespace("n", Ns);
                Assert.Equal("1234", xml.SelectSingleNode("//n:ide/n:nNF", ns).InnerText);
                Assert.Equal("0.09", xml.SelectSingleNode("//n:IBSCBSTot/n:gIBS/n:gIBSUF/n:vIBSUF", ns).InnerText);
                Assert.Equal("0.01", xml.SelectSingleNode("//n:IBSCBSTot/n:gIBS/n:gIBSMun/n:vIBSMun", ns).InnerText);
                // vIBS comes from the XML read, while the UF, municipal and CBS values come from
                // the complement, so these asserts cover both routes into the file.
                Assert.Equal("0.10", xml.SelectSingleNode("//n:IBSCBSTot/n:gIBS/n:vIBS", ns).InnerText);
                Assert.Equal("0.90", xml.SelectSingleNode("//n:IBSCBSTot/n:gCBS/n:vCBS", ns).InnerText);
            }
            finally { File.Delete(sArquivo); }
        }
    }
}
