using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ValroZa.Release
{
    /// <summary>
    /// Nome do pacote: ATMOS_NET48_DEV{Versao_Dev}_{Data_Ano}_{Data_Mes}_{Data_Dia}_{Data_Hora}{Data_Minuto}{Sufixo}.
    /// O sufixo varia: .zip (leve), _FULL.zip (com a pasta de dev), _FULL_Stored_Procedure.zip (procedures)
    /// e _Conferencia.txt (o relatório).
    /// </summary>
    internal static class clsRelease_Nome
    {
        public const string cntPrefixo = "ATMOS_NET48_DEV";

        public const string cntSufixo_Leve  = ".zip";
        public const string cntSufixo_Full  = "_FULL.zip";
        public const string cntSufixo_Procedures  = "_FULL_Stored_Procedure.zip";
        public const string cntSufixo_Conferencia  = "_Conferencia.txt";

        /// <summary>
        /// The hour and minute group is optional so names without a time still match, and the end
        /// anchor means only names ending in the procedures suffix, in any case, match.
        /// </summary>
        private static readonly Regex myData_Procedures =
            new Regex("_(\\d{4})_(\\d{2})_(\\d{2})(?:_(\\d{2})(\\d{2}))?" + Regex.Escape(cntSufixo_Procedures) + "$",
                      RegexOptions.IgnoreCase);

        /// <summary>Monta a parte do nome comum aos pacotes.</summary>
        public static string Montar_Base(string sVersao_Dev, DateTime dData)
        {
            // Minute precision: two runs in the same minute produce the same base, which is why
            // Definir_Nome refuses to reuse it. The invariant culture keeps the digits and
            // separators fixed.
            return cntPrefixo + sVersao_Dev + "_" + dData.ToString("yyyy_MM_dd_HHmm", CultureInfo.InvariantCulture);
        }

        /// <summary>Data e hora embutidas no nome de um pacote de procedures (ao minuto; sem hora, meia-noite).</summary>
        public static DateTime? Pegar_Data_Procedures(string sNome)
        {
            if (string.IsNullOrWhiteSpace(sNome)) { return null; }

            Match tMatch = myData_Procedures.Match(sNome);
            if (!tMatch.Success) { return null; }

            // A name without the time group counts as midnight.
            string sHora = tMatch.Groups[4].Success ? tMatch.Groups[4].Value + ":" + tMatch.Groups[5].Value : "00:00";

            // The pattern accepts any digits, so impossible values such as month 13 or hour 25
            // fail here and return null.
            if (DateTime.TryParseExact(tMatch.Groups[1].Value + "-" + tMatch.Groups[2].Value + "-" + tMatch.Groups[3].Value + " " + sHora,
                                       "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dData))
            {
                return dData;
            }

            return null;
        }
    }
}
