/*
 * Feeds the OFX reader hand-written files and checks what lands in the account, the period and the
 * transactions. The files mix the SGML form, where a value tag is never closed, with the XML form
 * that closes it, often inside one file. Each test writes a temporary file, loads it with
 * Carregar_Arquivo and deletes it in finally.
 */
using System;
using System.IO;
using CALTARIX.Bancario.OFX;
using Xunit;

namespace CALTARIX.Bancario.OFX.Tests
{
    public class OFXTests
    {
        // One statement read into its account, period and transactions; a block of an unknown type is left out,
        // and the amount's decimal separator is taken from the file (point or comma).
        [Fact]
        public void Extrato_Lido_Nas_Transacoes()
        {
            string sArquivo = Path.GetTempFileName();
            // Some dates carry a time and a bracketed zone suffix, and others carry only the date;
            // both are expected to read as midnight of that day.
            File.WriteAllText(sArquivo, string.Join("\r\n",
                "OFXHEADER:100", "", "<OFX>", "<BANKACCTFROM>", "\t<BANKID>0341</BANKID>", "\t<ACCTID>1234-5</ACCTID>", "\t<ACCTTYPE>savings</ACCTTYPE>", "</BANKACCTFROM>",
                "<BANKTRANLIST>", "<DTSTART>20260301100000[-3:BRT]", "<DTEND>20260331</DTEND>",
                "<STMTTRN>", "\t<TRNTYPE>DEBIT", "\t<DTPOSTED>20260305120000[-3:BRT]", "\t<TRNAMT>-1234.56", "\t<FITID>A1", "\t<CHECKNUM>77", "\t<MEMO>TARIFA", "</STMTTRN>",
                "<STMTTRN>", "<TRNTYPE>XPTO</TRNTYPE>", "<TRNAMT>5.00</TRNAMT>", "</STMTTRN>",
                "<STMTTRN>", "<TRNTYPE>CREDIT</TRNTYPE>", "<DTPOSTED>20260310</DTPOSTED>", "<TRNAMT>2500,10</TRNAMT>", "<FITID>A2</FITID>", "<MEMO>PIX RECEBIDO</MEMO>", "</STMTTRN>",
                "</BANKTRANLIST>", "</OFX>"));
            try
            {
                var objOFX = new clsOFX();
                objOFX.Carregar_Arquivo(sArquivo);

                Assert.Equal("0341", objOFX.Conta_Corrente.BANKID);
                Assert.Equal("1234-5", objOFX.Conta_Corrente.ACCTID);
                // The file gives the account type in lower case, and it still maps to the enum
                // value.
                Assert.Equal(clsBANKACCTFROM.eACCTTYPE.SAVINGS, objOFX.Conta_Corrente.ACCTTYPE);
                Assert.Equal(new DateTime(2026, 3, 1), objOFX.DTSTART);
                Assert.Equal(new DateTime(2026, 3, 31), objOFX.DTEND);
                // Three STMTTRN blocks give two results, so the credit, written third, sits at
                // index 1.
                Assert.Equal(2, objOFX.Transacoes.Count);
                clsSTMTTRN objDebito = objOFX.Transacoes[0], objCredito = objOFX.Transacoes[1];
                Assert.Equal(clsSTMTTRN.eTRNTYPE.DEBIT, objDebito.TRNTYPE);
                Assert.Equal(new DateTime(2026, 3, 5), objDebito.DTPOSTED);
                Assert.Equal(-1234.56, objDebito.TRNAMT, 2);
                Assert.Equal("A1", objDebito.FITID);
                Assert.Equal("77", objDebito.CHECKNUM);
                Assert.Equal("TARIFA", objDebito.MEMO);
                Assert.Equal(clsSTMTTRN.eTRNTYPE.CREDIT, objCredito.TRNTYPE);
                // Written as 2500,10 and read as 2500.1: the comma is taken as the decimal
                // separator, not as a thousands separator that would give 250010.
                Assert.Equal(2500.10, objCredito.TRNAMT, 2);
                Assert.Equal("PIX RECEBIDO", objCredito.MEMO);
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }

        // An amount written with a comma and a single decimal digit is read in the pt-BR culture.
        [Fact]
        public void Valor_Com_Virgula_E_Uma_Casa_Decimal()
        {
            string sArquivo = Path.GetTempFileName();
            // There is no account block and there are no period tags here; loading must still
            // succeed with the transaction alone.
            File.WriteAllText(sArquivo, string.Join("\r\n",
                "OFXHEADER:100", "", "<OFX>", "<BANKTRANLIST>",
                "<STMTTRN>", "<TRNTYPE>DEBIT</TRNTYPE>", "<DTPOSTED>20260305</DTPOSTED>", "<TRNAMT>-1234,5</TRNAMT>", "<FITID>A1</FITID>", "</STMTTRN>",
                "</BANKTRANLIST>", "</OFX>"));
            try
            {
                var objOFX = new clsOFX();
                objOFX.Carregar_Arquivo(sArquivo);

                Assert.Single(objOFX.Transacoes);
                // A single digit after the comma still reads as tenths: -1234,5 is -1234.5.
                Assert.Equal(-1234.5, objOFX.Transacoes[0].TRNAMT, 2);
            }
            finally
            {
                File.Delete(sArquivo);
            }
        }
    }
}
