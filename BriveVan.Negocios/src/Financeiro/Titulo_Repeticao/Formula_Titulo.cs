/*
 * Replaces date tokens and installment tokens in the templates for description and document.
 * Resolver with a date swaps each @DD, @MM, @MMM, @MMMM, @AA, @AAAA, @DIA or @ANO, with an
 * optional signed month offset, for a part of the reference date. The overload with installment
 * numbers runs that first and then swaps @P, @PP and @T. Listar_Legendas and
 * Listar_Legendas_Parcela build their example column by running each sample formula through the
 * same Resolver, so the examples show the real output.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Financeiro.Titulo_Repeticao
{
    /// <summary>
    /// Resolve fórmulas de data para descrição e documento dos títulos gerados por repetição.
    /// Aceita os tokens oficiais (@DD, @MM, @AAAA, ...), os antigos do sistema anterior (@DIA e @ANO) e meses por extenso.
    /// </summary>
    public static class Formula_Titulo
    {
        /// <summary>
        /// Month names are stored in lowercase. _Caixa derives the uppercase and capitalized forms,
        /// and MMM takes the first three letters.
        /// </summary>
        private static readonly string[] myMeses = { "janeiro", "fevereiro", "março", "abril", "maio", "junho", "julho", "agosto", "setembro", "outubro", "novembro", "dezembro" };
        private static readonly Regex myRegex = new Regex(@"@(MMMM|MMM|MM|AAAA|AA|DD|DIA|ANO)([+-]\d{1,3})?(?![A-Za-zÀ-ÿ])", RegexOptions.IgnoreCase);
        private static readonly Regex myRegex_Parcela = new Regex(@"@(PP|P|T)(?![A-Za-zÀ-ÿ])", RegexOptions.IgnoreCase);

        public static string Resolver(string sTexto, DateTime dReferencia)
        {
            if (string.IsNullOrEmpty(sTexto))
            {
                return string.Empty;
            }

            return myRegex.Replace(sTexto, delegate (Match m)
            {
                // The offset always counts months, whatever the token. @AAAA-12 gives the previous
                // year. @DD+1 gives the day one month later, clamped by AddMonths, so a reference
                // on the 31st followed by a 30-day month gives 30.
                int iDeslocamento = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
                DateTime dBase = dReferencia.AddMonths(iDeslocamento);
                // The token keeps the casing the user typed, and _Caixa uses it for month names.
                // The switch itself ignores case.
                string sToken = m.Groups[1].Value;

                switch (sToken.ToUpperInvariant())
                {
                    case "DD":
                    case "DIA":
                        return dBase.Day.ToString("00");

                    case "MM":
                        return dBase.Month.ToString("00");

                    case "MMM":
                        return _Caixa(myMeses[dBase.Month - 1].Substring(0, 3), sToken);

                    case "MMMM":
                        return _Caixa(myMeses[dBase.Month - 1], sToken);

                    case "AA":
                        return (dBase.Year % 100).ToString("00");

                    // AAAA and ANO both reach this branch and give the four-digit year.
                    default:
                        return dBase.Year.ToString("0000");
                }
            });
        } // Resolver



        public static string Resolver(string sTexto, DateTime dReferencia, int iParcela, int iTotal)
        {
            // Date tokens are resolved first, and installment tokens are resolved in the result.
            string sTexto_Resolvido = Resolver(sTexto, dReferencia);

            if (string.IsNullOrEmpty(sTexto_Resolvido))
            {
                return string.Empty;
            }

            return myRegex_Parcela.Replace(sTexto_Resolvido, delegate (Match m)
            {
                switch (m.Groups[1].Value.ToUpperInvariant())
                {
                    case "PP":
                        // The number is padded to two digits: installment 3 gives 03, while 123
                        // stays 123.
                        return iParcela.ToString("00");

                    case "P":
                        return iParcela.ToString();

                    default:
                        return iTotal.ToString();
                }
            });
        } // Resolver



        public static List<Legenda> Listar_Legendas_Parcela(DateTime dReferencia, int iTotal)
        {
            int iExemplo_Total = Math.Max(iTotal, 2);                           // Com uma parcela só não tem parcela nenhuma, então o exemplo usa dois títulos mesmo
            List<Legenda> listLegendas = new List<Legenda>();
            // Every example shows installment 2 of iExemplo_Total, so with iTotal of 1 or less,
            // @P/@T shows 2/2.
            Action<string, string> legenda = delegate (string sFormula, string sSignificado)
            {
                listLegendas.Add(new Legenda
                {
                    Formula = sFormula,
                    Significado = sSignificado,
                    Exemplo = Resolver(sFormula, dReferencia, 2, iExemplo_Total)
                });
            };

            legenda("@P", "Número da parcela (exemplo na segunda)");
            legenda("@PP", "Número da parcela com dois dígitos");
            legenda("@T", "Total de parcelas");
            legenda("@P/@T", "Parcela e total");
            // The date legends follow the installment legends and use the same reference date.
            listLegendas.AddRange(Listar_Legendas(dReferencia));

            return listLegendas;
        } // Listar_Legendas_Parcela



        public static bool Tem_Formula(string sTexto)
        {
            return !string.IsNullOrEmpty(sTexto) && myRegex.IsMatch(sTexto);
        } // Tem_Formula



        /// <summary>
        /// Legendas das fórmulas, resolvidas com a data de referência.
        /// </summary>
        public static List<Legenda> Listar_Legendas(DateTime dReferencia)
        {
            DateTime dJaneiro = new DateTime(dReferencia.Year + (dReferencia.Month == 1 ? 0 : 1), 1, 1);                                 // Exemplo com mês =1 fica redundante
            List<Legenda> listLegendas = new List<Legenda>();
            Action<string, string, DateTime> legenda = delegate (string sFormula, string sSignificado, DateTime dData)
            {
                listLegendas.Add(new Legenda
                {
                    Formula = sFormula,
                    Significado = sSignificado,
                    Exemplo = Resolver(sFormula, dData)
                });
            };

            legenda("@DD", "Dia da emissão", dReferencia);
            legenda("@MM", "Mês da emissão, com dois dígitos", dReferencia);
            legenda("@MMM", "Mês abreviado, em maiúsculas", dReferencia);
            // @Mmm and @mmm match the same regex branch as @MMM because of IgnoreCase, and only
            // _Caixa tells them apart.
            legenda("@Mmm", "Mês abreviado, só a primeira maiúscula", dReferencia);
            legenda("@mmm", "Mês abreviado, em minúsculas", dReferencia);
            legenda("@MMMM", "Mês por extenso, em maiúsculas", dReferencia);
            legenda("@Mmmm", "Mês por extenso, só a primeira maiúscula", dReferencia);
            legenda("@mmmm", "Mês por extenso, em minúsculas", dReferencia);
            legenda("@AA", "Ano com dois dígitos", dReferencia);
            legenda("@AAAA", "Ano com quatro dígitos", dReferencia);
            legenda("@MM/@AAAA", "Mês e ano da emissão", dReferencia);
            legenda("@MM-1/@AAAA-1", "Mês anterior e o ano dele", dReferencia);
            // This example uses dJaneiro, so the month before falls in the prior year. A reference
            // in any month of year Y other than January gives January of Y+1, and the example
            // shows 12/Y.
            legenda("@MM-1/@AAAA-1", string.Format("Mês anterior e o ano dele, numa emissão em janeiro de {0}", dJaneiro.Year), dJaneiro);
            legenda("@MM+1/@AAAA+1", "Mês seguinte e o ano dele", dReferencia);
            legenda("@Mmmm-1 de @AAAA-1", "Mês anterior por extenso", dReferencia);
            legenda("@AAAA-12", "Ano anterior", dReferencia);
            legenda("@DIA", "Igual a @DD (nome do sistema antigo)", dReferencia);
            legenda("@ANO", "Igual a @AAAA (nome do sistema antigo)", dReferencia);

            return listLegendas;
        } // Listar_Legendas


        private static string _Caixa(string sNome, string sToken)
        {
            // An all-uppercase token gives the uppercase name and an all-lowercase token gives the
            // stored lowercase name. A mixed-case token such as Mmmm capitalizes only the first
            // letter, giving Janeiro.
            if (sToken == sToken.ToUpperInvariant())
            {
                return sNome.ToUpperInvariant();
            }
            if (sToken == sToken.ToLowerInvariant())
            {
                return sNome;
            }

            return char.ToUpperInvariant(sNome[0]) + sNome.Substring(1);
        } // _Caixa



        /// <summary>
        /// One row of the legend list: the formula text, what it means and the example produced by
        /// resolving it.
        /// </summary>
        public class Legenda
        {
            public string Formula { get; set; } = string.Empty;
            public string Significado { get; set; } = string.Empty;
            public string Exemplo { get; set; } = string.Empty;
        } // Legenda
    } // Formula_Titulo
} // BriveVan.Negocios.Financeiro.Titulo_Repeticao
