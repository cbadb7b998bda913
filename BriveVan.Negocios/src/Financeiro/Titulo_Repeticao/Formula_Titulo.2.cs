/*
 * Replaces date tokens in document and description templates with parts of a reference date.
 * Tokens include @MM, @AAAA and @Mmmm, and each may carry a signed month offset. Tem_Formula tells
 * whether a text holds any token. Listar_Legendas builds help rows whose examples are produced by
 * Resolver itself, so the help matches the real output.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BriveVan.Negocios.Financeiro.Titulo_Repeticao
{
    public static class Formula_Titulo
    {
        //@DIA e @ANO são siglas do sistema antigo.
        private static readonly Regex myRegex = new Regex(@"@(MMMM|MMM|MM|AAAA|AA|DD|DIA|ANO)([+-]\d{1,3})?(?![A-Za-zÀ-ÿ])", RegexOptions.IgnoreCase);
        /// <summary>
        /// Names are stored in lowercase, so Aplicar_Caixa can return them unchanged for a
        /// lowercase token.
        /// </summary>
        private static readonly string[] myMeses = new[] { "janeiro", "fevereiro", "março", "abril", "maio", "junho", "julho", "agosto", "setembro", "outubro", "novembro", "dezembro" };

        public static string Resolver(string sTexto, DateTime dReferencia)
        {
            if (string.IsNullOrEmpty(sTexto))
                return string.Empty;

            // Longer alternatives come first in the pattern, and the lookahead rejects a token
            // followed by a letter. So @MMMM is read whole, while @MMx stays plain text. Matching
            // ignores case.
            return myRegex.Replace(sTexto, m =>
            {
                // The offset always counts months, whatever the token. @AAAA-12 is the previous
                // year, and on a January reference @MM-1 gives 12 while @AAAA-1 gives the previous
                // year.
                int iDeslocamento = (m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0);
                // AddMonths clamps the day, so @DD+1 on day 31 gives 30 when the next month has 30
                // days.
                DateTime dAlvo = dReferencia.AddMonths(iDeslocamento);

                string sToken = m.Groups[1].Value;
                // Compared in uppercase so @mm and @Mmmm fall into the same cases, while sToken
                // keeps its original case for Aplicar_Caixa.
                switch (sToken.ToUpperInvariant())
                {
                    case "DD": case "DIA":
                        return dAlvo.Day.ToString("00");

                    case "MM":
                        return dAlvo.Month.ToString("00");

                    case "MMM":
                        return Aplicar_Caixa(myMeses[dAlvo.Month - 1].Substring(0, 3), sToken);

                    case "MMMM":
                        return Aplicar_Caixa(myMeses[dAlvo.Month - 1], sToken);

                    case "AA":
                        // Year modulo 100, zero-padded, so a year ending in 05 gives "05".
                        return (dAlvo.Year % 100).ToString("00");

                    default: // @AAAA e @ANO
                        return dAlvo.Year.ToString("0000");
                }
            });
        }

        //O token traz a caixa das letras, e a saída segue a mesma
        //@mmmm pede em minúsculas, @MMMM em maiúsculas, @Mmmm com a primeira maiúscula
        private static string Aplicar_Caixa(string sNome, string sToken)
        {
            if (sToken == sToken.ToUpperInvariant()) return sNome.ToUpperInvariant();
            if (sToken == sToken.ToLowerInvariant()) return sNome;
            // Any mixed case, such as @Mmm or @mMMM, capitalizes only the first letter: "Mar".
            return char.ToUpperInvariant(sNome[0]) + sNome.Substring(1);
        }

        public static bool Tem_Formula(string sTexto)
        {
            return !string.IsNullOrEmpty(sTexto) && myRegex.IsMatch(sTexto);
        }

        //Legendas para a ajuda da tela, com o exemplo já calculado na data da operação.
        //Uma das linhas mostra a virada de ano no mês anterior, numa emissão em janeiro.
        public static List<Legenda> Listar_Legendas(DateTime dReferencia)
        {
            // January of the next year, or of the current year when the reference is already
            // January. This way the @MM-1/@AAAA-1 example always crosses a year boundary.
            DateTime dNegara = new DateTime(dReferencia.Year + (dReferencia.Month == 1 ? 0 : 1), 1, 1);
            var listLegendas = new List<Legenda>();
            // Each row's example is the formula resolved against the given date.
            Action<string, string, DateTime> Criar = (sFormula, sSignificado, dData) => listLegendas.Add(new Legenda { Formula = sFormula, Significado = sSignificado, Exemplo = Resolver(sFormula, dData) });

            Criar("@DD", "Dia da emissão", dReferencia);
            Criar("@MM", "Mês da emissão, com dois dígitos", dReferencia);
            Criar("@MMM", "Mês abreviado, em maiúsculas", dReferencia);
            Criar("@Mmm", "Mês abreviado, só a primeira maiúscula", dReferencia);
            Criar("@mmm", "Mês abreviado, em minúsculas", dReferencia);
            Criar("@MMMM", "Mês por extenso, em maiúsculas", dReferencia);
            Criar("@Mmmm", "Mês por extenso, só a primeira maiúscula", dReferencia);
            Criar("@mmmm", "Mês por extenso, em minúsculas", dReferencia);
            Criar("@AA", "Ano com dois dígitos", dReferencia);

            Criar("@AAAA", "Ano com quatro dígitos", dReferencia);
            Criar("@MM/@AAAA", "Mês e ano da emissão", dReferencia);
            Criar("@MM-1/@AAAA-1", "Mês anterior e o ano dele", dReferencia);
            Criar("@MM-1/@AAAA-1", $"Mês anterior e o ano dele, numa emissão em janeiro de {dNegara.Year}", dNegara);
            Criar("@MM+1/@AAAA+1", "Mês seguinte e o ano dele", dReferencia);
            Criar("@Mmmm-1 de @AAAA-1", "Mês anterior por extenso", dReferencia);
            Criar("@AAAA-12", "Ano anterior", dReferencia);
            Criar("@DIA", "Igual a @DD (nome do sistema antigo)", dReferencia);
            Criar("@ANO", "Igual a @AAAA (nome do sistema antigo)", dReferencia);

            return listLegendas;
        }

        /// <summary>
        /// One help row: the formula text, its meaning and its resolved example. All three start
        /// empty rather than null.
        /// </summary>
        public class Legenda
        {
            public string Formula { get; set; } = string.Empty;
            public string Significado { get; set; } = string.Empty;
            public string Exemplo { get; set; } = string.Empty;
        }
    }
}
