/*
 * Checks that DANFSe_Html.Gerar turns an authorised national NFS-e XML, together with a
 * clsDANFSe_Complemento, into an HTML string, and that it throws an Exception instead of producing
 * output for blank input or a rejection reply. The first test passes one fixed note and searches
 * the HTML for each formatted value: the key, the CNPJ and CPF masks, the date, the service code,
 * money, the rate, the phone, the registration and PIS from the complement, the history, and the
 * QR image. No value is parsed back out of the HTML; every check is a plain substring search.
 */
using System;
using BriveVan.Componentes.Util.DANFSe;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The DANFSe (NFS-e document) as Faturamento.DFe_NFSe_Gerar_DANFSe renders it: the note's XML and its
    /// complement record into the table-layout HTML that DANFSe_Pdf turns into the PDF.</summary>
    public class DANFSeHtmlTests
    {
        /// <summary>
        /// The customer's cMun equals the issuer's, which is what makes the customer local. vISSQN
        /// has three decimals so the rate has to be derived rather than read.
        /// </summary>
        private const string cntXml = @"<NFSe xmlns=""http://www.sped.fazenda.gov.br/nfse"" versao=""1.00"">
  <infNFSe Id=""NFS35503081212345678000195000000000004224010000000001"">
    <xLocEmi>São Paulo</xLocEmi><nNFSe>42</nNFSe><cStat>100</cStat><dhProc>2024-03-05T14:30:00-03:00</dhProc><ambGer>2</ambGer>
    <emit><CNPJ>12345678000195</CNPJ><IM>998877</IM><xNome>Oficina Alfa Ltda</xNome>
      <enderNac><xLgr>Rua A</xLgr><nro>10</nro><xBairro>Centro</xBairro><cMun>3550308</cMun><UF>SP</UF><CEP>01310100</CEP></enderNac></emit>
    <valores><vBC>1234.50</vBC><vISSQN>61.725</vISSQN><vLiq>1234.50</vLiq></valores>
    <DPS><infDPS Id=""DPS1""><tpAmb>1</tpAmb><dhEmi>2024-03-05T14:00:00-03:00</dhEmi><serie>1</serie><nDPS>7</nDPS><dCompet>2024-03-05</dCompet><tpEmit>1</tpEmit>
      <toma><CPF>12345678909</CPF><xNome>Bruno Souza</xNome><end><endNac><cMun>3550308</cMun><CEP>04001000</CEP></endNac><xLgr>Rua B</xLgr><nro>5</nro></end></toma>
      <serv><cServ><cTribNac>010701</cTribNac><xDescServ>Conserto do portão da garagem, conforme o pedido 123</xDescServ></cServ></serv>
      <valores><vServPrest><vServ>1234.50</vServ></vServPrest></valores>
    </infDPS></DPS>
  </infNFSe>
</NFSe>";

        [Fact]
        public void The_note_and_its_complement_fill_the_document_in_the_table_layout()
        {
            var objComplemento = new clsDANFSe_Complemento
            {
                Telefone_Tomador = "011 3333-4444",
                IM_Tomador = "55443",
                PIS_Apuracao = 8.025m,
                Historico_Nota = "conforme o pedido 123"
            };

            // Only the complement is filled here. The null and true arguments are passed through
            // exactly as the rejection test passes them.
            string sHtml = DANFSe_Html.Gerar(cntXml, null, objComplemento, true);

            Assert.Contains("35503081212345678000195000000000004224010000000001", sHtml);   // key without "NFS"
            Assert.Contains("12.345.678/0001-95", sHtml);
            Assert.Contains("123.456.789-09", sHtml);
            // The processing time appears day first with its clock time exactly as written in
            // dhProc, so the -03:00 offset is not converted to the machine's zone.
            Assert.Contains("05/03/2024 14:30:00", sHtml);
            // The six-digit cTribNac is split into pairs joined by dots.
            Assert.Contains("01.07.01", sHtml);
            Assert.Contains("R$ 1.234,50", sHtml);
            // 61.725 / 1234.50 = 0.05, which is shown with four decimals as 5,0000 %.
            Assert.Contains("5,0000 %", sHtml);               // rate derived from vISSQN / vBC
            // The leading zero of the area code is dropped and the code is wrapped in parentheses.
            Assert.Contains("(11) 3333-4444", sHtml);         // the customer's phone from the complement
            Assert.Contains("55443", sHtml);                  // local customer: registration from the complement
            // The complement holds 8.025, and the test fixes that it is printed as 8,02 rather
            // than 8,03.
            Assert.Contains("R$ 8,02", sHtml);                // PIS from the complement
            Assert.Contains("<strong class=\"hist\">conforme o pedido 123</strong>", sHtml);
            Assert.Contains("data:image/png;base64,", sHtml); // QR code of the public query
            Assert.DoesNotContain("§", sHtml);                // every column weight became a width
            Assert.DoesNotContain("<style>", sHtml);
        }

        [Fact]
        public void A_blank_xml_or_a_rejection_gives_no_document()
        {
            // The exact type Exception is required, because Assert.Throws does not accept
            // subclasses. Whitespace counts as blank.
            Exception ex = Assert.Throws<Exception>(() => DANFSe_Html.Gerar("  ", null, null, true));
            Assert.Equal("XML da NFS-e não informado.", ex.Message);

            // A retDPS error reply is well-formed XML but is not an NFS-e, so it is refused by
            // message prefix.
            ex = Assert.Throws<Exception>(() => DANFSe_Html.Gerar("<retDPS><erro><Codigo>E001</Codigo></erro></retDPS>", null, null, true));
            Assert.StartsWith("O XML informado não é de uma NFS-e nacional autorizada", ex.Message);
        }
    }
}
