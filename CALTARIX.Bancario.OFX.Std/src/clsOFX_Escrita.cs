/*
 * Builds an OFX 1.02 SGML bank statement as one string: a fixed header block, a sign-on response,
 * then a single statement with the account, the transactions between dInicio and dFim and a ledger
 * balance dated at dFim. Gerar writes every element through Linha, one per CRLF line. Marca
 * escapes the text of leaf elements, and Data and Valor give culture-invariant dates and amounts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALTARIX.Bancario.OFX.Std
{
    /// <summary>
    /// Escreve um extrato bancário no formato OFX 1.02 (SGML), uma marca por linha, como o leitor clsOFX o lê.
    /// </summary>
    public static class clsOFX_Escrita
    {
        public static string Gerar(clsBANKACCTFROM objConta, string sAgencia, DateTime dInicio, DateTime dFim, List<clsSTMTTRN> listMovimentos, decimal dSaldo)
        {
            StringBuilder sb = new StringBuilder();
            // The header ends with an empty line, which separates it from the SGML body.
            sb.Append("OFXHEADER:100\r\nDATA:OFXSGML\r\nVERSION:102\r\nSECURITY:NONE\r\nENCODING:USASCII\r\nCHARSET:1252\r\nCOMPRESSION:NONE\r\nOLDFILEUID:NONE\r\nNEWFILEUID:NONE\r\n\r\n");
            Linha(sb, "<OFX>");
            Linha(sb, "<SIGNONMSGSRSV1>", "<SONRS>", "<STATUS>", "<CODE>0</CODE>", "<SEVERITY>INFO</SEVERITY>", "</STATUS>");
            // DTSERVER comes from the local clock, so two runs over the same data differ here.
            Linha(sb, Marca("DTSERVER", Data(DateTime.Now)), "<LANGUAGE>POR</LANGUAGE>", "</SONRS>", "</SIGNONMSGSRSV1>");
            Linha(sb, "<BANKMSGSRSV1>", "<STMTTRNRS>", "<TRNUID>1</TRNUID>", "<STATUS>", "<CODE>0</CODE>", "<SEVERITY>INFO</SEVERITY>", "</STATUS>");
            Linha(sb, "<STMTRS>", "<CURDEF>BRL</CURDEF>", "<BANKACCTFROM>");
            Linha(sb, Marca("BANKID", objConta.BANKID), Marca("BRANCHID", sAgencia), Marca("ACCTID", objConta.ACCTID));
            // DESCONHECIDO is replaced by CHECKING; any other member is written by its enum name,
            // so the member names are what the file carries.
            Linha(sb, Marca("ACCTTYPE", objConta.ACCTTYPE == clsBANKACCTFROM.eACCTTYPE.DESCONHECIDO ? "CHECKING" : objConta.ACCTTYPE.ToString()), "</BANKACCTFROM>");
            Linha(sb, "<BANKTRANLIST>", Marca("DTSTART", Data(dInicio)), Marca("DTEND", Data(dFim)));
            foreach (clsSTMTTRN objMovimento in listMovimentos)
            {
                Linha(sb, "<STMTTRN>");
                // Same fallback as the account type: DESCONHECIDO becomes OTHER.
                Linha(sb, Marca("TRNTYPE", objMovimento.TRNTYPE == clsSTMTTRN.eTRNTYPE.DESCONHECIDO ? "OTHER" : objMovimento.TRNTYPE.ToString()));
                Linha(sb, Marca("DTPOSTED", Data(objMovimento.DTPOSTED)), Marca("TRNAMT", Valor(objMovimento.TRNAMT)), Marca("FITID", objMovimento.FITID));
                // CHECKNUM is the only optional element; MEMO and FITID are written even when
                // empty.
                if (!string.IsNullOrEmpty(objMovimento.CHECKNUM)) Linha(sb, Marca("CHECKNUM", objMovimento.CHECKNUM));
                Linha(sb, Marca("MEMO", objMovimento.MEMO), "</STMTTRN>");
            }
            // The balance date reuses dFim, the end of the listed period.
            Linha(sb, "</BANKTRANLIST>", "<LEDGERBAL>", Marca("BALAMT", Valor(dSaldo)), Marca("DTASOF", Data(dFim)), "</LEDGERBAL>");
            Linha(sb, "</STMTRS>", "</STMTTRNRS>", "</BANKMSGSRSV1>", "</OFX>");
            return sb.ToString();
        }

        private static void Linha(StringBuilder sb, params string[] aMarcas)
        {
            // Every element, opening or closing, gets its own CRLF line with no indentation.
            foreach (string sMarca in aMarcas) sb.Append(sMarca).Append("\r\n");
        }

        /// <summary>
        /// Uma marca com o seu texto, sem os caracteres que o SGML reserva.
        /// </summary>
        private static string Marca(string sNome, string sTexto)
        {
            // The & is replaced first so the entities added by the later replacements are not
            // escaped twice. Null becomes an empty element, and line breaks become spaces, so
            // "A&B\r\nC" gives "A&amp;B  C".
            sTexto = (sTexto ?? string.Empty).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\r", " ").Replace("\n", " ").Trim();
            return "<" + sNome + ">" + sTexto + "</" + sNome + ">";
        }

        /// <summary>
        /// Only the date part is kept; the time of day is dropped.
        /// </summary>
        private static string Data(DateTime dData) => dData.ToString("yyyyMMdd", CultureInfo.InvariantCulture);

        /// <summary>
        /// Always uses a dot and two decimals, whatever the machine culture, so -12.5 gives -12.50.
        /// </summary>
        private static string Valor(decimal dValor) => dValor.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
