using System;
using System.Collections.Generic;
using System.Linq;

namespace CALTARIX.Extensions
{
    /// <summary>
    /// Extensões úteis para tipos utilizados em <see cref="DateTime"/>.
    /// </summary>
    public static class ExtDateTime
    {
        #region CALTARIX_Adicionar_Dias_Uteis
        /// <summary>
        /// Adiciona dias úteis apenas, nessa função o sábado e domingo não são considerados.
        /// </summary>
        /// <param name="dData_Inicial">Data a ser considerada.</param>
        /// <param name="iDias">Dias úteis que devem ser considerados.</param>
        /// <returns>Retorne a data com o período.</returns>
        public static DateTime CALTARIX_Adicionar_Dias_Uteis(this DateTime dData_Inicial, int iDias)
        {
            DateTime dtTemp = dData_Inicial;

            // Skips Saturdays and Sundays only, not holidays. The start date is never counted and
            // the time of day is kept. A Friday or Saturday plus 1 gives Monday, and iDias of zero
            // or less returns the start unchanged.
            for (int iDia = 1; iDia <= iDias; ++iDia)
            {
                dtTemp = dtTemp.AddDays(1);
                if (dtTemp.DayOfWeek == DayOfWeek.Saturday ||
                    dtTemp.DayOfWeek == DayOfWeek.Sunday)
                {
                    // Undoing the increment means a weekend day does not use up one of the iDias.
                    iDia--;
                }
            }
            return dtTemp;
        }

        /// <summary>
        /// Adiciona (ou subtrai, se <paramref name="days"/> for negativo) dias úteis,
        /// ignorando sábados, domingos e, opcionalmente, feriados.
        /// </summary>
        /// <param name="current">Data inicial.</param>
        /// <param name="days">Quantidade de dias úteis a adicionar (pode ser negativa).</param>
        /// <param name="holidays">Lista de feriados (opcional).</param>
        /// <returns>Data resultante.</returns>
        public static DateTime CALTARIX_AddWorkingDays(this DateTime current, int days, IEnumerable<DateTime> holidays = null)
        {
            // The sign gives the direction of travel. Zero returns current unchanged, and from a
            // Monday, -1 lands on the previous Friday.
            int direction = Math.Sign(days);
            int addDays = Math.Abs(days);
            int counter = 0;

            while (counter < addDays)
            {
                current = current.AddDays(direction);

                // Ignora sábados, domingos e feriados
                if (current.DayOfWeek == DayOfWeek.Saturday ||
                    current.DayOfWeek == DayOfWeek.Sunday ||
                    (holidays != null && holidays.Contains(current.Date)))
                {
                    continue; // não conta como dia útil
                }

                counter++; // só conta se for dia útil
            }

            return current;
        }

        /// <summary>
        /// Subtrai dias úteis ignorando sábados, domingos e, opcionalmente, feriados.
        /// </summary>
        /// <param name="current">Data inicial.</param>
        /// <param name="days">Quantidade de dias úteis a subtrair.</param>
        /// <param name="holidays">Lista de feriados (opcional).</param>
        /// <returns>Nova data após subtrair os dias úteis.</returns>
        public static DateTime CALTARIX_SubtractWorkingDays(this DateTime current, int days, IEnumerable<DateTime> holidays)
        {
            // A negative days value moves forward instead.
            return current.CALTARIX_AddWorkingDays(-days, holidays);
        }

        /// <summary>
        /// Pegar a quantidade de dias úteis entre 2 datas considerando os feriados.
        /// </summary>
        /// <param name="startDate">Data inicial</param>
        /// <param name="endDate">Data Final</param>
        /// <param name="holidays">Feriados ou dias desconsiderados</param>
        /// <returns>Retorne a quantidade de dias úteis entre as duas datas considerando os feriados.</returns>		
        public static int CALTARIX_GetWorkingDays(this DateTime startDate, DateTime endDate, IEnumerable<DateTime> holidays)
        {
            // Counts the half-open range from startDate up to but not including endDate, so equal
            // dates give 0 and Monday to Friday of the same week gives 4. The comparison uses the
            // full value, so a Friday end of 08:00 does count Friday.
            if (startDate > endDate)
                throw new NotSupportedException("ERROR: [startDate] cannot be greater than [endDate].");

            int workingDays = 0;

            for (DateTime date = startDate; date < endDate; date = date.AddDays(1))
            {
                if (date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday &&
                    (holidays == null || !holidays.Contains(date.Date)))
                    workingDays += 1;
            }

            return workingDays;
        }

        /// <summary>
        /// Pegar a data da Páscoa de determinado ano.
        /// </summary>
        /// <param name="year">Ano.</param>
        /// <returns>Retorne a data da páscoa.</returns>		
        public static DateTime CALTARIX_GetEasterSunday(int year)
        {
            int day = 0;
            int month = 0;

            // Gregorian Easter Sunday calculation. It always lands between March 22 and April 25.
            int g = year % 19;
            int c = year / 100;
            int h = (c - (c / 4) - ((8 * c + 13) / 25) + 19 * g + 15) % 30;
            int i = h - (h / 28) * (1 - (h / 28) * (29 / (h + 1)) * ((21 - g) / 11));

            // day is a March day number. Values above 31 roll into April, so 51 becomes April 20.
            day = i - ((year + (year / 4) + i + 2 - c + (c / 4)) % 7) + 28;
            month = 3;

            if (day > 31)
            {
                month++;
                day -= 31;
            }
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Pegar mês a mês de um período.
        /// </summary>
        /// <param name="startDate">Data Inicial</param>
        /// <param name="endDate">Data Final</param>
        /// <returns>Enumerator</returns>		
        public static IEnumerable<DateTime> CALTARIX_ByMonths(this DateTime startDate, DateTime endDate)
        {
            DateTime iterator;
            int step = 0;
            // Each step is taken from startDate rather than the previous value, so a start on the
            // 31st goes Jan 31, Feb 28 or 29, Mar 31 without drifting. endDate is included.
            for (iterator = startDate; iterator <= endDate; iterator = startDate.AddMonths(++step))
                yield return iterator;
        }

        /// <summary>
        /// Pegar dia a dia de um período.
        /// </summary>
        /// <param name="startDate">Data Inicial</param>
        /// <param name="endDate">Data Final</param>
        /// <returns>Enumerator</returns>		
        public static IEnumerable<DateTime> CALTARIX_ByDays(this DateTime startDate, DateTime endDate)
        {
            DateTime iterator;
            int step = 0;
            // Both ends are included, and a start later than the end yields nothing.
            for (iterator = startDate; iterator <= endDate; iterator = startDate.AddDays(++step))
                yield return iterator;
        }

        /// <summary>
        /// Método que pega a hora inicial de uma determinada data.
        /// </summary>
        /// <param name="dData">Data</param>
        /// <returns>DateTime</returns>		
        public static DateTime CALTARIX_Hora_Inicial(this DateTime dData)
        {
            return dData.Date;
        }

        /// <summary>
        /// Método que pega a hora final de uma determinada data.
        /// </summary>
        /// <param name="dData">Data</param>
        /// <returns>DateTime</returns>		
        public static DateTime CALTARIX_Hora_Final(this DateTime dData)
        {
            DateTime dtTemp = dData.Date;
            dtTemp = dtTemp.AddDays(1);
            // Three milliseconds before the next midnight gives 23:59:59.997. That is the last
            // value SQL Server datetime keeps for the day; .999 would round up to the next
            // midnight there.
            return dtTemp.AddMilliseconds(-3);
        }
        #endregion
    }
}
