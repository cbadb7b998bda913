/*
 * Reads an authorized NF-e with its protocol through Desserializador.Desserializar and checks how
 * the schema classes expose it. Choice elements land in Item or Items with an element-name enum,
 * optional values carry Specified flags, and enum members are named Item plus the code.
 * Desserializar returns an exception and a null document instead of throwing. The Pre-DF-e
 * importer is checked to skip a note meant for another branch. Each test writes the XML to a temp
 * file and deletes it in finally.
 */
using System.IO;
using BriveVan.Negocios.DFe;
using BriveVan.Negocios.DFe.Pre_DFe;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using CALTARIX.NFe.Schemas.Std.PL_010f_v1_04;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Reading an authorized NF-e file (nfeProc) the way the Pre-DF-e import and the document entry
    /// read it: the note, its items and taxes, and the SEFAZ protocol.
    /// </summary>
    public class DFe_DesserializadorTests
    {
        /// <summary>
        /// One item with ICMS90, IPI at 5%, PIS by quantity, untaxed COFINS and IBS/CBS with a rate
        /// reduction, plus totals, two installments and a protocol for the test environment (tpAmb
        /// 2). The issuer is identified by CPF and the recipient by CNPJ, and neither address gives
        /// cPais.
        /// </summary>
        private const string cntNFeProc =
            "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<nfeProc xmlns=\"http://www.portalfiscal.inf.br/nfe\" versao=\"4.00\"><NFe><infNFe Id=\"NFe35250100000000000191550010000001231000001234\" versao=\"4.00\">" +
            "<ide><cUF>35</cUF><cNF>00000123</cNF><natOp>Venda</natOp><mod>55</mod><serie>1</serie><nNF>123</nNF><dhEmi>2025-01-10T10:00:00-03:00</dhEmi>" +
            "<tpNF>1</tpNF><idDest>1</idDest><cMunFG>3550308</cMunFG><tpImp>1</tpImp><tpEmis>1</tpEmis><cDV>4</cDV><tpAmb>2</tpAmb><finNFe>1</finNFe>" +
            "<tpNFDebito>01</tpNFDebito><indFinal>0</indFinal><indPres>1</indPres><procEmi>0</procEmi><verProc>1.0</verProc></ide>" +
            "<emit><CPF>12345678909</CPF><xNome>Emitente</xNome><enderEmit><xLgr>Rua A</xLgr><nro>1</nro><xBairro>Centro</xBairro><cMun>3550308</cMun><xMun>Sao Paulo</xMun><UF>SP</UF><CEP>01001000</CEP></enderEmit><IE>111</IE><CRT>3</CRT></emit>" +
            "<dest><CNPJ>00000000000272</CNPJ><xNome>Destinatario</xNome><enderDest><xLgr>Rua B</xLgr><nro>2</nro><xBairro>Centro</xBairro><cMun>3304557</cMun><xMun>Rio</xMun><UF>RJ</UF></enderDest><indIEDest>9</indIEDest></dest>" +
            "<det nItem=\"1\"><prod><cProd>A1</cProd><cEAN>SEM GTIN</cEAN><xProd>Parafuso</xProd><NCM>73181500</NCM><NVE>AA0001</NVE><NVE>AB0002</NVE><CFOP>6102</CFOP><uCom>UN</uCom><qCom>10.0000</qCom>" +
            "<vUnCom>10.00</vUnCom><vProd>100.00</vProd><cEANTrib>SEM GTIN</cEANTrib><uTrib>UN</uTrib><qTrib>10.0000</qTrib><vUnTrib>10.00</vUnTrib><indTot>1</indTot></prod>" +
            "<imposto><ICMS><ICMS90><orig>0</orig><CST>90</CST></ICMS90></ICMS>" +
            "<IPI><cEnq>999</cEnq><IPITrib><CST>50</CST><vBC>100.00</vBC><pIPI>5.00</pIPI><vIPI>5.00</vIPI></IPITrib></IPI>" +
            "<PIS><PISOutr><CST>99</CST><qBCProd>10.0000</qBCProd><vAliqProd>0.1000</vAliqProd><vPIS>1.00</vPIS></PISOutr></PIS>" +
            "<COFINS><COFINSNT><CST>07</CST></COFINSNT></COFINS>" +
            "<IBSCBS><CST>000</CST><cClassTrib>000001</cClassTrib><gIBSCBS><vBC>100.00</vBC><gIBSUF><pIBSUF>0.10</pIBSUF><gRed><pRedAliq>50.00</pRedAliq><pAliqEfet>0.05</pAliqEfet></gRed><vIBSUF>0.05</vIBSUF></gIBSUF>" +
            "<gIBSMun><pIBSMun>0.00</pIBSMun><vIBSMun>0.00</vIBSMun></gIBSMun><vIBS>0.05</vIBS><gCBS><pCBS>0.90</pCBS><vCBS>0.90</vCBS></gCBS></gIBSCBS></IBSCBS></imposto></det>" +
            "<total><ICMSTot><vBC>0.00</vBC><vICMS>0.00</vICMS><vProd>100.00</vProd><vNF>105.00</vNF></ICMSTot>" +
            "<IBSCBSTot><vBCIBSCBS>100.00</vBCIBSCBS><gIBS><gIBSUF><vIBSUF>0.05</vIBSUF></gIBSUF><gIBSMun><vIBSMun>0.00</vIBSMun></gIBSMun><vIBS>0.05</vIBS></gIBS><gCBS><vCBS>0.90</vCBS></gCBS></IBSCBSTot><vNFTot>105.95</vNFTot></total>" +
            "<transp><modFrete>9</modFrete></transp><cobr><dup><nDup>001</nDup><dVenc>2025-02-10</dVenc><vDup>52.50</vDup></dup><dup><nDup>002</nDup><dVenc>2025-03-10</dVenc><vDup>52.50</vDup></dup></cobr>" +
            "<infAdic><infCpl>Pedido 55</infCpl></infAdic></infNFe></NFe>" +
            "<protNFe versao=\"4.00\"><infProt><tpAmb>2</tpAmb><verAplic>SP_NFE_PL_010</verAplic><chNFe>35250100000000000191550010000001231000001234</chNFe>" +
            "<dhRecbto>2025-01-10T10:01:00-03:00</dhRecbto><nProt>135250000000001</nProt><digVal>AQID</digVal><cStat>100</cStat><xMotivo>Autorizado o uso da NF-e</xMotivo></infProt></protNFe></nfeProc>";

        [Fact]
        public void Authorized_NFe_file_is_read_with_items_taxes_and_protocol()
        {
            string sArquivo = Path.GetTempFileName();
            try
            {
                File.WriteAllText(sArquivo, cntNFeProc);
                Assert.Null(Desserializador.Desserializar(sArquivo, out TNfeProc objNFeProc));

                Assert.Equal("35250100000000000191550010000001231000001234", objNFeProc.protNFe.infProt.chNFe);
                // tpAmb 2 maps to TAmb.Item2, the enum member named Item plus the code.
                Assert.Equal(TAmb.Item2, objNFeProc.protNFe.infProt.tpAmb);
                // digVal is a base64 element, so it is read as bytes, not as text.
                Assert.Equal(new byte[] { 1, 2, 3 }, objNFeProc.protNFe.infProt.digVal);

                TNFeInfNFe objInf = objNFeProc.NFe.infNFe;
                Assert.Equal(TNFeInfNFeIdeTpNF.Item1, objInf.ide.tpNF);
                // tpNFDebito is present, so its Specified flag is set; tpNFCredito is absent, so
                // its flag stays false and its value must not be used.
                Assert.True(objInf.ide.tpNFDebitoSpecified);
                Assert.False(objInf.ide.tpNFCreditoSpecified);
                // The issuer's CPF-or-CNPJ choice lands in Item, and ItemElementName says which of
                // the two was read.
                Assert.Equal(ItemChoiceType2.CPF, objInf.emit.ItemElementName);
                Assert.Equal("12345678909", objInf.emit.Item);
                // Neither address has cPais, yet the issuer's reads as 1058 once the Item prefix
                // is removed, while the recipient's reads as empty text: the two address types
                // treat an absent country differently.
                Assert.Equal("1058", objInf.emit.enderEmit.cPais.ToString().Replace("Item", string.Empty));
                Assert.Equal(ItemChoiceType3.CNPJ, objInf.dest.ItemElementName);
                Assert.Equal(string.Empty, objInf.dest.enderDest.cPais.ToString());

                TNFeInfNFeDet objDet = Assert.Single(objInf.det);
                // Repeated NVE elements collect into one string array in document order.
                Assert.Equal(new[] { "AA0001", "AB0002" }, objDet.prod.NVE);
                // imposto.Items holds only the ICMS and IPI choices; PIS, COFINS and IBSCBS have
                // their own properties.
                Assert.Equal(2, objDet.imposto.Items.Length);
                var objICMS90 = Assert.IsType<TNFeInfNFeDetImpostoICMSICMS90>(Assert.IsType<TNFeInfNFeDetImpostoICMS>(objDet.imposto.Items[0]).Item);
                Assert.Equal(string.Empty, objICMS90.motDesICMS.ToString());

                var objIPI = Assert.IsType<TIpiIPITrib>(Assert.IsType<TIpi>(objDet.imposto.Items[1]).Item);
                // ItemsElementName[i] names Items[i], and the values stay strings exactly as
                // written.
                Assert.Equal(new[] { ItemsChoiceType.vBC, ItemsChoiceType.pIPI }, objIPI.ItemsElementName);
                Assert.Equal(new[] { "100.00", "5.00" }, objIPI.Items);

                var objPIS = Assert.IsType<TNFeInfNFeDetImpostoPISPISOutr>(objDet.imposto.PIS.Item);
                // PIS by quantity records qBCProd and vAliqProd in its choice arrays.
                Assert.Equal(new[] { ItemsChoiceType1.qBCProd, ItemsChoiceType1.vAliqProd }, objPIS.ItemsElementName);
                Assert.IsType<TNFeInfNFeDetImpostoCOFINSCOFINSNT>(objDet.imposto.COFINS.Item);

                var objIBSCBS = Assert.IsType<TCIBS_NFe>(objDet.imposto.IBSCBS.Item);
                Assert.Equal("0.05", objIBSCBS.gIBSUF.gRed.pAliqEfet);
                // The reduced-rate group gRed is read, while the absent deferral group gDif stays
                // null.
                Assert.Null(objIBSCBS.gIBSUF.gDif);
                Assert.Equal("0.90", objIBSCBS.gCBS.vCBS);

                Assert.Equal("105.00", objInf.total.ICMSTot.vNF);
                Assert.Equal("0.90", objInf.total.IBSCBSTot.gCBS.vCBS);
                // Money values stay strings. vNF is 105.00, and vNFTot is 105.95: it adds the 0.05
                // IBS and 0.90 CBS.
                Assert.Equal("105.95", objInf.total.vNFTot);
                Assert.Equal(2, objInf.cobr.dup.Length);
                Assert.Equal("2025-03-10", objInf.cobr.dup[1].dVenc);
                Assert.Equal("Pedido 55", objInf.infAdic.infCpl);
            }
            finally { File.Delete(sArquivo); }
        }

        [Fact]
        public void A_file_that_is_no_nfeProc_or_does_not_exist_returns_the_error_and_no_note()
        {
            string sArquivo = Path.GetTempFileName();
            try
            {
                File.WriteAllText(sArquivo, "<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe/></NFe>");
                // A bare NFe without the nfeProc wrapper and its protocol is returned as an error.
                Assert.NotNull(Desserializador.Desserializar(sArquivo, out TNfeProc objNFeProc));
                Assert.Null(objNFeProc);

                // A missing file gives a FileNotFoundException as the returned error, and the out
                // note is set back to null.
                Assert.IsType<FileNotFoundException>(Desserializador.Desserializar(sArquivo + ".nao_existe", out objNFeProc));
                Assert.Null(objNFeProc);
            }
            finally { File.Delete(sArquivo); }
        }

        [Fact]
        public void Import_skips_a_note_not_addressed_to_the_branch()
        {
            string sArquivo = Path.GetTempFileName();
            try
            {
                File.WriteAllText(sArquivo, cntNFeProc);
                Assert.Null(Desserializador.Desserializar(sArquivo, out TNfeProc objNFeProc));
                var objImportador = new Pre_DFe_NFe_Importador((clsSessao)null);

                // Neither the recipient (00000000000272) nor, on an outgoing note, the issuer: skipped
                // before the database is asked anything.
                var objOutra_Filial = new clsFilial((clsSessao)null) { CNPJ = "11111111000191" };
                // A skipped note is not an error: Importar_NFe returns null and the out record
                // stays null.
                Assert.Null(objImportador.Importar_NFe(objNFeProc, objOutra_Filial, out clsPre_DFe_NFe objPre_NFe));
                Assert.Null(objPre_NFe);
            }
            finally { File.Delete(sArquivo); }
        }
    }
}
