/*
 * Round-trips a statement: clsOFX_Escrita.Gerar builds the OFX text and a few tags are checked in
 * it. The text is then saved to a temporary file and read back by the reader in the parent
 * namespace. The two namespaces have classes of the same names, so the reading side is written
 * fully qualified.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CALTARIX.Bancario.OFX.Std;
using Xunit;

namespace CALTARIX.Bancario.OFX.Std.Tests
{
    public class OFX_EscritaTests
    {
        // The statement export: what the writer makes, the OFX reader reads back into the same account and transactions.
        [Fact]
        public void Extrato_Escrito_E_Lido_De_Volta()
        {
            var objConta = new clsBANKACCTFROM { BANKID = "001", ACCTID = "99738672", ACCTTYPE = clsBANKACCTFROM.eACCTTYPE.CHECKING };
            var listMovimentos = new List<clsSTMTTRN>
            {
                new clsSTMTTRN { TRNTYPE = clsSTMTTRN.eTRNTYPE.DEBIT, DTPOSTED = new DateTime(2026, 4, 2), TRNAMT = -150.5m, FITID = "10", CHECKNUM = "123", MEMO = "PAGTO <FORNECEDOR> & CIA" },
                new clsSTMTTRN { TRNTYPE = clsSTMTTRN.eTRNTYPE.CREDIT, DTPOSTED = new DateTime(2026, 4, 3), TRNAMT = 2000m, FITID = "11", MEMO = "RECEBIMENTO" }
            };
            // After the account come the branch, the period start and end, the transactions and
            // the closing balance. The branch comes out as BRANCHID, and the balance is written
            // with a point and two decimals.
            string sTexto = clsOFX_Escrita.Gerar(objConta, "1234", new DateTime(2026, 4, 1), new DateTime(2026, 4, 30), listMovimentos, 1849.5m);
            Assert.StartsWith("OFXHEADER:100", sTexto);
            Assert.Contains("<BRANCHID>1234</BRANCHID>", sTexto);
            Assert.Contains("<BALAMT>1849.50</BALAMT>", sTexto);

            string sArquivo = Path.GetTempFileName();
            File.WriteAllText(sArquivo, sTexto);
            try
            {
                var objLido = new CALTARIX.Bancario.OFX.clsOFX();
                objLido.Carregar_Arquivo(sArquivo);
                Assert.Equal("001", objLido.Conta_Corrente.BANKID);
                Assert.Equal("99738672", objLido.Conta_Corrente.ACCTID);
                Assert.Equal(new DateTime(2026, 4, 30), objLido.DTEND);
                Assert.Equal(2, objLido.Transacoes.Count);
                // The reader's amount is a double and is compared to two places, while the writer
                // took a decimal.
                Assert.Equal(-150.5, objLido.Transacoes[0].TRNAMT, 2);
                Assert.Equal("123", objLido.Transacoes[0].CHECKNUM);
                // The writer escapes <, > and & as entities and the reader keeps them escaped, so
                // the memo does not come back as it was written.
                Assert.Equal("PAGTO &lt;FORNECEDOR&gt; &amp; CIA", objLido.Transacoes[0].MEMO);
                Assert.Equal(CALTARIX.Bancario.OFX.clsSTMTTRN.eTRNTYPE.CREDIT, objLido.Transacoes[1].TRNTYPE);
                Assert.Equal(new DateTime(2026, 4, 3), objLido.Transacoes[1].DTPOSTED);
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }
    }
}
