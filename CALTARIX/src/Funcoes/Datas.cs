/*
 * Computes month boundaries and time-of-day quantities from DateTime values, with no state shared
 * between calls. Month ranges run from day 1 at 00:00:00 to the last day at 23:59:59. The minute
 * and second helpers measure elapsed time or time since midnight. The last day of a month is
 * always found as the first of the next month minus one day, so leap years need no special case.
 */
using System;

namespace CALTARIX.Funcoes
{
  public class Datas
  {
    /// <summary>
    /// AddMonths clamps the day, so day 31 shifted into a 30-day month lands on day 30. Only year
    /// and month are kept afterwards, so any day of the reference month yields the same range; a
    /// negative iDesvio_Mes moves back in time.
    /// </summary>
    public static void Pegar_Periodo(DateTime dData_Referencia, int iDesvio_Mes, out DateTime dRET_Data_Inicial, out DateTime dRET_Data_Final)
    {
      DateTime dData_Desvio;

      dData_Desvio = dData_Referencia.AddMonths(iDesvio_Mes);

      dRET_Data_Inicial = new DateTime(dData_Desvio.Year, dData_Desvio.Month, 1, 0, 0, 0);
      dRET_Data_Final = dRET_Data_Inicial.AddMonths(1).AddDays(-1);
      // The end is the start plus one month minus one day, rebuilt at 23:59:59 so the range covers
      // the final day up to its last whole second, with milliseconds excluded.
      dRET_Data_Final = new DateTime(dRET_Data_Final.Year, dRET_Data_Final.Month, dRET_Data_Final.Day, 23, 59, 59);
    }

    public static int Pegar_Minutos_Entre_Horarios(DateTime dHora_Inicio, DateTime dHora_Fim)
    {
      var dt = dHora_Fim - dHora_Inicio;
      // A start later than the end returns 0, and the cast truncates fractional minutes, so 90.9
      // becomes 90.
      return ((dt.TotalMinutes < 0) ? 0 : (int)dt.TotalMinutes);
    }

    public static DateTime Pegar_Periodo_Inicial(DateTime dData_Referencia)
    {
      return new DateTime(dData_Referencia.Year, dData_Referencia.Month, 1, 0, 0, 0);
    }

    public static DateTime Pegar_Periodo_Final(DateTime dData_Referencia)
    {
      DateTime dData, dData_Final;

      dData = new DateTime(dData_Referencia.Year, dData_Referencia.Month, 1);
      dData = dData.AddMonths(1);
      dData_Final = dData.AddDays(-1);
      dData_Final = new DateTime(dData_Final.Year, dData_Final.Month, dData_Final.Day, 23, 59, 59);

      return dData_Final;
    }

    /// <summary>
    /// Seconds since midnight from hour, minute and second only, with milliseconds dropped:
    /// 01:02:03 gives 3600 + 120 + 3 = 3723.
    /// </summary>
    public static double Pegar_Segundos(DateTime dDia)
    {
      TimeSpan till_midnight = TimeSpan.FromHours(dDia.Hour);
      TimeSpan till_midnight_2 = TimeSpan.FromMinutes(dDia.Minute);

      return till_midnight.TotalSeconds + till_midnight_2.TotalSeconds + dDia.Second;
    }

    public static double Pegar_Minutos(DateTime dDia)
    {
      TimeSpan till_midnight = TimeSpan.FromHours(dDia.Hour);

      // Seconds become a fraction of a minute, and 60d forces floating division so 30 seconds is
      // not truncated to 0: 01:02:30 gives 60 + 2 + 0.5 = 62.5.
      return till_midnight.TotalMinutes + dDia.Minute + (dDia.Second / 60d);
    }

    public static int Pegar_Dia_Final(int iMes, int iAno)
    {

      DateTime dData;

      // The first of the month is built as text and parsed with the current culture; a month
      // outside 1-12 fails to parse and the method returns 0 instead of throwing.
      if (DateTime.TryParse(string.Format("{0}-{1}-01", iAno, iMes), out dData))
      {
        dData = dData.AddMonths(1).AddDays(-1);
        return dData.Day;
      }

      return 0;
    }

    public static DateTime Pegar_Dia_Final(DateTime dData)
    {

      // On parse failure, TryParse leaves dNew at DateTime.MinValue, which is what gets returned.
      // On success, the result is the last day at midnight, unlike the 23:59:59 from
      // Pegar_Periodo_Final.
      if (DateTime.TryParse(string.Format("{0}-{1}-01", dData.Year, dData.Month), out DateTime dNew))
      {
        dNew = dNew.AddMonths(1).AddDays(-1);
      }

      return dNew;
    }
  }
}
