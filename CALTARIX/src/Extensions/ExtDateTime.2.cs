/*
 * Calendar helpers for business-day arithmetic and date ranges. Working days skip Saturday and
 * Sunday, plus any dates found in an optional holidays sequence; subtracting delegates to adding
 * with a negated count. The range helpers are lazy iterators that rebuild each step from the start
 * date, and the remaining methods derive a single date: Easter Sunday for a year, or the first and
 * last instant of a day.
 */
using CALTARIX.Funcoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALTARIX.Extensions
{
    public static class ExtDateTime
    {
        public static DateTime CALTARIX_Adicionar_Dias_Uteis(this DateTime dData_Inicial, int iDias)
        {
            DateTime dRetorno = dData_Inicial;

            // Stepping the counter back on a weekend makes only weekdays count, so adding 1 to a
            // Friday passes Saturday and Sunday and returns Monday; holidays are not considered
            // and zero or negative counts return the input unchanged.
            for (int iContador = 1; iContador <= iDias; iContador++)
            {
                dRetorno = dRetorno.AddDays(1);

                if (dRetorno.DayOfWeek == DayOfWeek.Saturday ||
                    dRetorno.DayOfWeek == DayOfWeek.Sunday)
                {
                    iContador--;
                }
            }

            return dRetorno;
        }

        public static DateTime CALTARIX_AddWorkingDays(this DateTime current, int days, IEnumerable<DateTime> holidays = null)
        {
            // +1 or -1
            int sign = Math.Sign(days);
            // all positive
            int unsignedDays = Math.Abs(days);
            for (int i = 0; i < unsignedDays; i++)
            {
                // Each working day moves at least one calendar day, then keeps moving in the same
                // direction past weekends and holidays; holidays match on .Date, so entries must
                // carry no time of day to be found.
                do
                {
                    current = current.AddDays(sign);
                }
                while (current.DayOfWeek == DayOfWeek.Saturday ||
                    current.DayOfWeek == DayOfWeek.Sunday ||
                    (holidays != null && holidays.Contains(current.Date))
                );
            }

            return current;
        }

        public static DateTime CALTARIX_SubtractWorkingDays(this DateTime current, int days, IEnumerable<DateTime> holidays)
        {
            return CALTARIX_AddWorkingDays(current, -days, holidays);
        }

        public static int CALTARIX_GetWorkingDays(this DateTime startDate, DateTime endDate, IEnumerable<DateTime> holidays)
        {
            if (startDate > endDate)
                throw new NotSupportedException("ERROR: [startDate] cannot be greater than [endDate].");

            int totalDays = 0;

            // Counting is start-inclusive and end-exclusive, so Monday to the following Monday
            // yields 5 and equal dates yield 0.
            for (DateTime date = startDate; date < endDate; date = date.AddDays(1))
            {
                if (date.DayOfWeek == DayOfWeek.Saturday ||
                    date.DayOfWeek == DayOfWeek.Sunday ||
                    (holidays != null && holidays.Contains(date.Date))
                )
                    continue;

                totalDays++;
            }

            return totalDays;
        }

        public static DateTime CALTARIX_GetEasterSunday(int year)
        {
            int day = 0;
            int month = 0;

            int g = year % 19;
            int c = year / 100;
            int h = (c - (int)(c / 4) - (int)((8 * c + 13) / 25) + 19 * g + 15) % 30;
            int i = h - (int)(h / 28) * (1 - (int)(h / 28) * (int)(29 / (h + 1)) * (int)((21 - g) / 11));

            day = i - ((year + (int)(year / 4) + i + 2 - c + (int)(c / 4)) % 7) + 28;
            month = 3;

            // The day is counted from the start of March, so a result of 32 becomes the 1st of
            // April.
            if (day > 31)
            {
                month++;
                day -= 31;
            }

            return new DateTime(year, month, day);
        }

        public static IEnumerable<DateTime> CALTARIX_ByMonths(this DateTime startDate, DateTime endDate)
        {
            DateTime cur = startDate;
            int i = 0;
            while (cur <= endDate)
            {
                yield return cur;
                i++;
                // Offsetting from startDate rather than from the previous value keeps the day of
                // month: from the 31st of January the sequence reaches the 31st of March even
                // though February was clamped.
                cur = startDate.AddMonths(i);
            }
        }

        public static IEnumerable<DateTime> CALTARIX_ByDays(this DateTime startDate, DateTime endDate)
        {
            DateTime cur = startDate;
            int i = 0;
            while (cur <= endDate)
            {
                yield return cur;
                i++;
                cur = startDate.AddDays(i);
            }
        }

        public static DateTime CALTARIX_Hora_Inicial(this DateTime dData)
        {
            return dData.Date;
        }

        public static DateTime CALTARIX_Hora_Final(this DateTime dData)
        {
            // Returns 23:59:59.997 of the same day.
            return dData.Date.AddDays(1).AddMilliseconds(-3);
        }

    }
}
