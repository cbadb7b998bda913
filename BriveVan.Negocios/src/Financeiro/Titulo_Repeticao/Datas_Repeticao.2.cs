/*
 * Computes the dates of a repeated title. Deslocar moves a date by a count of days, weeks, months
 * or years. Vencimento applies that shift, then an optional fixed day of month, then the
 * business-day adjustment. Emissao either shifts the source emission date the same way or returns
 * the fixed date.
 */
using System;
using System.Linq;

namespace BriveVan.Negocios.Financeiro.Titulo_Repeticao
{
    public static class Datas_Repeticao
    {
        public enum eUnidade { Mes, Semana, Dia, Ano}
        public enum eDia_Util { Manter, Antecipar, Prorrogar }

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
        }

        public static DateTime Vencimento(DateTime dVencimento_Origem, eUnidade Unidade, int iIntervalo, int k, int iDia_Fixo, eDia_Util Dia_Util, Func<DateTime, bool> Eh_Dia_Util)
        {
            DateTime dData = Deslocar(dVencimento_Origem.Date, Unidade, iIntervalo * k);
            // The fixed day is used only with Mes or Ano, and Math.Min clamps it to the month's
            // length: Dia_Fixo 31 in a 30-day month gives day 30.
            if (iDia_Fixo > 0 && (Unidade == eUnidade.Mes || Unidade == eUnidade.Ano))
                dData = new DateTime(dData.Year, dData.Month, Math.Min(iDia_Fixo, DateTime.DaysInMonth(dData.Year, dData.Month)));
            return Ajustar_Dia_Util(dData, Dia_Util, Eh_Dia_Util);
        }

        public static DateTime Emissao(DateTime dEmissao_Origem, bool bFixa, DateTime dEmissao_Fixa, eUnidade Unidade, int iIntervalo, int k)
        {
            if (bFixa) return dEmissao_Fixa.Date;
            return Deslocar(dEmissao_Origem.Date, Unidade, iIntervalo * k);
        }

        public static DateTime Ajustar_Dia_Util(DateTime dData, eDia_Util Dia_Util, Func<DateTime, bool> Eh_Dia_Util)
        {
            // Without a calendar predicate, the date is not moved even when Antecipar or Prorrogar
            // was asked.
            if (Dia_Util == eDia_Util.Manter || Eh_Dia_Util == null)
                return dData;

            int iSentido = (Dia_Util == eDia_Util.Prorrogar ? 1 : -1);
            DateTime dAjustado = dData;
            // Steps one day at a time in the chosen direction and stops at the first business day.
            // After 60 steps it returns the date reached, 60 days away.
            for (int i = 0; i < 60; i++)
            {
                if (Eh_Dia_Util(dAjustado)) break;
                dAjustado = dAjustado.AddDays(iSentido);
            }
            return dAjustado;
        }
    }
}
