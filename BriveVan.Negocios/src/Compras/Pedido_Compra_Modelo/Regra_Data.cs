using System;
using System.Text.RegularExpressions;


namespace BriveVan.Negocios.Compras.Pedido_Compra_Modelo
{
    /// <summary>
    /// A regra de data de um campo do modelo: HOJE+5, DIA(10)+1, FIM_MES, UTIL(5)+1...
    /// </summary>
    public static class Regra_Data
    {
        public enum eTipo
        {
            /// <summary>Hoje mais o deslocamento em dias.</summary>
            Hoje,
            /// <summary>O dia d do mês da referência mais o deslocamento em meses.</summary>
            Dia,
            /// <summary>O último dia do mês da referência mais o deslocamento em meses.</summary>
            Fim_Mes,
            /// <summary>O enésimo dia útil do mês da referência mais o deslocamento em meses.</summary>
            Dia_Util
        }

        public class Regra
        {
            public eTipo Tipo { get; set; }
            /// <summary>O dia de DIA(), ou o enésimo de UTIL(). Zero nos outros tipos.</summary>
            public int Numero { get; set; }
            /// <summary>Dias em HOJE, meses nos outros tipos. Zero quando não tem "+" nem "-".</summary>
            public int Deslocamento { get; set; }
        }

        /// <summary>
        /// Anchored, case-insensitive, blanks allowed around parts. Day and nth take 1 or 2 digits
        /// and the offset up to 3, so the offset is at most ±999.
        /// </summary>
        private static readonly Regex myRegex = new Regex(
            @"^\s*(?:(?<hoje>HOJE)|(?<fim>FIM_MES)|DIA\s*\(\s*(?<dia>\d{1,2})\s*\)|UTIL\s*\(\s*(?<util>\d{1,2})\s*\))\s*(?:(?<sinal>[+-])\s*(?<desl>\d{1,3}))?\s*$",
            RegexOptions.IgnoreCase);

        /// <summary>
        /// Interpreta o texto da regra. Falso se o texto não bate com nenhuma das quatro formas.
        /// </summary>
        public static bool Interpretar(string sTexto, out Regra regra, out string sErro)
        {
            regra = null;
            sErro = string.Empty;

            if (string.IsNullOrWhiteSpace(sTexto))
            {
                sErro = "Informe a regra da data. Exemplos: HOJE+5, DIA(10)+1, FIM_MES, UTIL(5)+1.";
                return false;
            }

            var match = myRegex.Match(sTexto);
            if (!match.Success)
            {
                sErro = "A regra \"" + sTexto.Trim() + "\" não foi reconhecida. Use HOJE+N, DIA(d)+M, FIM_MES+M ou UTIL(n)+M, por exemplo DIA(10)+1.";
                return false;
            }

            var objRegra = new Regra();

            if (match.Groups["hoje"].Success)
            {
                objRegra.Tipo = eTipo.Hoje;
            }
            else if (match.Groups["fim"].Success)
            {
                objRegra.Tipo = eTipo.Fim_Mes;
            }
            else if (match.Groups["dia"].Success)
            {
                objRegra.Tipo = eTipo.Dia;
                // Cannot fail: the pattern allows only 1 or 2 digits. DIA(0) and DIA(45) still
                // match the pattern and are stopped by the range check.
                objRegra.Numero = int.Parse(match.Groups["dia"].Value);
                if (objRegra.Numero < 1 || objRegra.Numero > 31)
                {
                    sErro = "O dia da regra \"" + sTexto.Trim() + "\" precisa ficar entre 1 e 31.";
                    return false;
                }
            }
            else
            {
                // nenhum mês tem mais de 23 dias úteis
                objRegra.Tipo = eTipo.Dia_Util;
                objRegra.Numero = int.Parse(match.Groups["util"].Value);
                if (objRegra.Numero < 1 || objRegra.Numero > 23)
                {
                    sErro = "O dia útil da regra \"" + sTexto.Trim() + "\" precisa ficar entre 1 e 23.";
                    return false;
                }
            }

            // Without a sign and number the offset stays 0, e.g. FIM_MES alone means the reference
            // month itself.
            if (match.Groups["desl"].Success)
            {
                objRegra.Deslocamento = int.Parse(match.Groups["desl"].Value);
                if (match.Groups["sinal"].Value == "-")
                {
                    objRegra.Deslocamento = -objRegra.Deslocamento;
                }
            }

            regra = objRegra;
            return true;
        }

        /// <summary>
        /// Calcula a data de um campo para a cópia iCopia das repetições mensais.
        /// Eh_Dia_Util diz se uma data é dia útil.
        /// </summary>
        public static DateTime Calcular(Regra regra, DateTime dHoje, DateTime dReferencia, int iCopia, Func<DateTime, bool> Eh_Dia_Util)
        {
            // HOJE uses dHoje and ignores dReferencia.
            if (regra.Tipo == eTipo.Hoje)
            {
                // Days first, then copies in months. If the shifted day is past the end of the
                // target month, AddMonths moves it back to that month's last day.
                return dHoje.Date.AddDays(regra.Deslocamento).AddMonths(iCopia);
            }

            // nos outros tipos o deslocamento e a cópia das repetições andam em meses
            var dBase = new DateTime(dReferencia.Year, dReferencia.Month, 1).AddMonths(regra.Deslocamento + iCopia);

            switch (regra.Tipo)
            {
                case eTipo.Fim_Mes:
                    // First of the next month minus one day gives the last day of dBase's month,
                    // 28 to 31.
                    return dBase.AddMonths(1).AddDays(-1);

                case eTipo.Dia_Util:
                    return BriveVan.Negocios.Financeiro.Titulo_Modelo.Modelo_Titulo.Vencimento(dBase, "U", regra.Numero, false, Eh_Dia_Util);

                default:
                    // Numero goes as typed, so DIA(31) in a shorter month is resolved by
                    // Vencimento.
                    return BriveVan.Negocios.Financeiro.Titulo_Modelo.Modelo_Titulo.Vencimento(dBase, "D", regra.Numero, false, Eh_Dia_Util);
            }
        }
    }
}
