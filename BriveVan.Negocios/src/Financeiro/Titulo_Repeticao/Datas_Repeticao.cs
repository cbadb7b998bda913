/*
 * Computes the dates of repeated titles. Deslocar moves a date by a count of days, weeks, months
 * or years, and Emissao and Vencimento use it for the k-th repetition. Vencimento then applies an
 * optional fixed day of the month and finally Ajustar_Dia_Util, which moves a date off
 * non-business days using a test supplied by the caller.
 */
using System;

namespace BriveVan.Negocios.Financeiro.Titulo_Repeticao
{
    public static class Datas_Repeticao
    {
        public enum eUnidade
        {
            Mes,
            Semana,
            Dia,
            Ano
        }


        public enum eDia_Util
        {
            Manter,
            Antecipar,
            Prorrogar
        }



        /// <summary>
        /// Mes, and any value not listed, fall to AddMonths, which clamps to the last day of the
        /// month, so a date on the 31st moved one month into a 30-day month lands on the 30th.
        /// </summary>
        public static DateTime Deslocar(DateTime dData, eUnidade Unidade, int iQuantidade)
        {
            switch (Unidade)
            {
                case eUnidade.Semana:
                    return dData.AddDays(7 * iQuantidade);
                case eUnidade.Dia:
                    return dData.AddDays(iQuantidade);
                case eUnidade.Ano:
                    return dData.AddYears(iQuantidade);
                default:
                    return dData.AddMonths(iQuantidade);
            }
        } // Deslocar



        /// <summary>
        /// Calcula o vencimento da repetição de número k com base no vencimento de origem.
        /// Mês e ano: o dia fixo troca só o dia, sem rolar o mês seguinte.
        /// </summary>
        public static DateTime Vencimento(DateTime dVencimento_Origem, eUnidade Unidade, int iIntervalo, int k, int iDia_Fixo, eDia_Util Dia_Util, Func<DateTime, bool> Eh_Dia_Util)
        {
            // The offset is interval times k, counted from the origin and not from the previous
            // repetition, so clamping never builds up: every repetition of a due date on the 31st
            // starts again from day 31.
            DateTime dData = Deslocar(dVencimento_Origem.Date, Unidade, iIntervalo * k);

            if (iDia_Fixo > 0 && (Unidade == eUnidade.Mes || Unidade == eUnidade.Ano))
            {
                // A day past the end of the month is clamped, so fixed day 31 in a 30-day month
                // gives the 30th. The Dia and Semana units ignore the fixed day.
                dData = new DateTime(dData.Year, dData.Month, Math.Min(iDia_Fixo, DateTime.DaysInMonth(dData.Year, dData.Month)));
            }

            return Ajustar_Dia_Util(dData, Dia_Util, Eh_Dia_Util);
        } // Vencimento



        public static DateTime Emissao(DateTime dEmissao_Origem, bool bFixa, DateTime dEmissao_Fixa, eUnidade Unidade, int iIntervalo, int k)
        {
            if (bFixa)
            {
                return dEmissao_Fixa.Date;
            }

            return Deslocar(dEmissao_Origem.Date, Unidade, iIntervalo * k);
        } // Emissao



        public static DateTime Ajustar_Dia_Util(DateTime dData, eDia_Util Dia_Util, Func<DateTime, bool> Eh_Dia_Util)
        {
            if (Dia_Util == eDia_Util.Manter || Eh_Dia_Util == null)
            {
                return dData;
            }

            // Prorrogar steps forward one day at a time, and Antecipar steps backward.
            int iPasso = (Dia_Util == eDia_Util.Prorrogar) ? 1 : -1;
            DateTime dAjustado = dData;
            int i = 0;

            // The search stops after 60 steps, and if no business day has been found by then the
            // date 60 days away is returned as it is.
            while (i < 60 && !Eh_Dia_Util(dAjustado))
            {
                dAjustado = dAjustado.AddDays(iPasso);
                i = checked(i + 1);
            }

            return dAjustado;
        } // Ajustar_Dia_Util
    } // Datas_Repeticao
} // BriveVan.Negocios.Financeiro.Titulo_Repeticao
