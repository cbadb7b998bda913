/*
 * Derives month boundaries and time quantities from DateTime values: the first and last instant of
 * a month, optionally shifted by whole months, the last day of a month, the non-negative minutes
 * between two instants, and the time elapsed since midnight. The methods are stateless and do not
 * call each other.
 */
using System;

namespace CALTARIX.Funcoes
{
    public class Datas
    {
        public static void Pegar_Periodo(DateTime dData_Referencia, int iDesvio_Mes, out DateTime dRET_Data_Inicial, out DateTime dRET_Data_Final)
        {
            #region Busca o primeiro dia (inicial) do período de apuração
            // Shifting before snapping to day 1 means a reference of 15 March with offset -1 gives
            // a period from 1 February 00:00:00 through the last day of February at 23:59:59.
            dRET_Data_Inicial = dData_Referencia.AddMonths(iDesvio_Mes);
            dRET_Data_Inicial = new DateTime(dRET_Data_Inicial.Year, dRET_Data_Inicial.Month, 1, 0, 0, 0);
            #endregion

            #region Busca o último dia (final) do período de apuração
            // Day 1 plus one month minus one day is the month's last day, whatever the month's
            // length; the rebuilt value carries no milliseconds.
            dRET_Data_Final = dRET_Data_Inicial.AddMonths(1).AddDays(-1);
            dRET_Data_Final = new DateTime(dRET_Data_Final.Year, dRET_Data_Final.Month, dRET_Data_Final.Day, 23, 59, 59);
            #endregion
        }

        public static int Pegar_Minutos_Entre_Horarios(DateTime dHora_Inicio, DateTime dHora_Fim)
        {
            TimeSpan dDiferenca = dHora_Fim - dHora_Inicio;
            // An end before the start returns 0, and the cast truncates, so 90.9 minutes gives 90;
            // the dates count too, since full DateTime values are subtracted.
            return dDiferenca.TotalMinutes < 0 ? 0 : (int)dDiferenca.TotalMinutes;
        }

        public static DateTime Pegar_Periodo_Inicial(DateTime dData_Referencia)
        {
            return new DateTime(dData_Referencia.Year, dData_Referencia.Month, 1, 0, 0, 0);
        }

        public static DateTime Pegar_Periodo_Final(DateTime dData_Referencia)
        {
            DateTime dRet;

            DateTime dtInicial = new DateTime(dData_Referencia.Year, dData_Referencia.Month, 1);

            dtInicial = dtInicial.AddMonths(1);

            dRet = dtInicial.AddDays(-1);

            return new DateTime(dRet.Year, dRet.Month, dRet.Day, 23, 59, 59);
        }

        public static double Pegar_Segundos(DateTime dDia)
        {
            // Milliseconds are ignored; 01:02:03 gives 3600 + 120 + 3 = 3723.
            return TimeSpan.FromHours(dDia.Hour).TotalSeconds + TimeSpan.FromMinutes(dDia.Minute).TotalSeconds + dDia.Second;
        }

        public static double Pegar_Minutos(DateTime dDia)
        {
            return TimeSpan.FromHours(dDia.Hour).TotalMinutes + (dDia.Minute) + ((dDia.Second / 60d));
        }

        /// <summary>
        /// Função que pega o último dia do mês
        /// </summary>
        public static int Pegar_Dia_Final(int iMes, int iAno)
        {
            DateTime dtClasse;

            // The text is parsed with the current culture; text that fails to parse yields 0
            // rather than an exception.
            if (DateTime.TryParse($"{iAno}-{iMes}-01", out dtClasse))
            {
                dtClasse = dtClasse.AddMonths(1).AddDays(-1);

                return dtClasse.Day;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// Função que pega o último dia do mês
        /// </summary>
        public static DateTime Pegar_Dia_Final(DateTime dData)
        {
            DateTime dtClasse;

            if (DateTime.TryParse($"{dData.Year}-{dData.Month}-01", out dtClasse))
            {
                dtClasse = dtClasse.AddMonths(1).AddDays(-1);
            }

            // Returns midnight of the last day, not 23:59:59 as Pegar_Periodo_Final does; after a
            // failed parse TryParse has left DateTime.MinValue.
            return dtClasse;
        }
    }
}
