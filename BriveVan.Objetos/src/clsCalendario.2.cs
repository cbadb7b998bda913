/*
 * Expands holiday rules loaded from the database into concrete dates for a range, and offers
 * business-day arithmetic over such dates. Listar_Feriados fetches the rules and places each one
 * in every calendar year the range touches, through Posicionar and Data_No_Ano, keeping one entry
 * per date. Rules relative to Easter are resolved with Pascoa. Somar_Dias_Uteis walks one day at a
 * time using Eh_Dia_Util, which skips weekends and any date in the supplied holiday set, such as
 * the set from Listar_Datas_Feriados.
 */
using CALTARIX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    public static class clsCalendario
    {
        public class Feriado_Data
        {
            public DateTime Data { get; set; }
            public String Nome { get; set; }
        }

        public static List<Feriado_Data> Listar_Feriados(ConexaoSqlClient objConexao, String sSite, DateTime dInicio, DateTime dFim)
        {
            return Listar_Feriados(objConexao, sSite, String.Empty, dInicio, dFim);
        }

        public static List<Feriado_Data> Listar_Feriados(ConexaoSqlClient objConexao, String sSite, String sCidade_IBGE, DateTime dInicio, DateTime dFim)
        {
            // Time parts are dropped so the range is compared in whole days, inclusive at both
            // ends. An inverted range returns an empty list without querying.
            DateTime dInicio_Data = dInicio.Date;
            DateTime dFim_Data = dFim.Date;

            if (dFim_Data < dInicio_Data)
                return new List<Feriado_Data>();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFeriado_Listar_Regras");
            // A blank site is sent as DBNull. The city code parameter is added only when one is
            // given, so Listar_Datas_Feriados and the shorter overload never send it.
            if (!String.IsNullOrWhiteSpace(sSite))
                objSP.Adicionar_Parametro("@site", SqlDbType.Char, sSite.Trim());
            else
                objSP.Adicionar_Parametro("@site", SqlDbType.Char, System.DBNull.Value);
            if (!String.IsNullOrWhiteSpace(sCidade_IBGE))
                objSP.Adicionar_Parametro("@city_ibge_code", SqlDbType.Char, sCidade_IBGE.Trim());

            try
            {
                objConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            var dicFeriados = new Dictionary<DateTime, Feriado_Data>();

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                Int32 iTipo = Convert.ToInt32(dr["feria_tipo_data"]);
                String sNome = dr["feria_nome"].ToString();

                // Each rule is tried in every year the range spans. For example, 2024-12-20 to
                // 2025-01-10 tries both 2024 and 2025, and a 25/12 rule keeps only 2024-12-25
                // after the range check.
                for (int iAno = dInicio_Data.Year; iAno <= dFim_Data.Year; iAno++)
                {
                    DateTime? dData = Posicionar(iTipo, dr, iAno);
                    if (!dData.HasValue) continue;
                    if (dData < dInicio_Data || dData > dFim_Data) continue;
                    // When two rules land on the same date, the first one returned by the
                    // procedure keeps its name and later ones are skipped.
                    if (dicFeriados.ContainsKey(dData.Value)) continue;

                    dicFeriados.Add(dData.Value, new Feriado_Data { Data = dData.Value, Nome = sNome });
                }
            }

            // Dictionary order is not defined, so the result is sorted by date.
            return dicFeriados.Values.OrderBy(f => f.Data).ToList();
        }

        public static HashSet<DateTime> Listar_Datas_Feriados(ConexaoSqlClient objConexao, String sSite, DateTime dInicio, DateTime dFim)
        {
            return new HashSet<DateTime>(Listar_Feriados(objConexao, sSite, dInicio, dFim).Select(f => f.Data));
        }

        private static DateTime? Posicionar(Int32 iTipo, DataRow drRegra, Int32 iAno)
        {
            if (iTipo == (int)CALTARIX.Atmos.eTipo_Data_Especial.Pascoa)
                return Data_No_Ano(iTipo, 0, 0, 0, Convert.ToInt32(drRegra["feria_pascoa_dias"]), iAno);

            // Only Regular rules are tied to their feria_ano. For any other type that is not
            // Easter-based, the year is passed as 0 and ignored, so the day and month recur every
            // year.
            Int32 iAnoUnico = iTipo == (int)CALTARIX.Atmos.eTipo_Data_Especial.Regular ? Convert.ToInt32(drRegra["feria_ano"]) : 0;
            return Data_No_Ano(iTipo, Convert.ToInt32(drRegra["feria_dia"]), Convert.ToInt32(drRegra["feria_mes"]), iAnoUnico, 0, iAno);
        }

        public static DateTime? Data_No_Ano(Int32 iTipo, Int32 iDia, Int32 iMes, Int32 iAno_Unico, Int32 iPascoa_Dias, Int32 iAno)
        {
            // Years outside DateTime's 1..9999 range give null instead of throwing.
            if (iAno < 1 || iAno > 9999) return null;

            // Easter rules ignore day and month and add the offset to Easter Sunday. For example,
            // -2 with Easter on 2024-03-31 gives 2024-03-29.
            if (iTipo == (int)CALTARIX.Atmos.eTipo_Data_Especial.Pascoa)
                return Pascoa(iAno).AddDays(iPascoa_Dias);

            if (iTipo == (int)CALTARIX.Atmos.eTipo_Data_Especial.Regular && iAno_Unico != iAno)
                return null;
            // Impossible dates, such as 29/02 in a non-leap year or month 13, yield null, so that
            // rule simply has no date in that year.
            if (iMes < 1 || iMes > 12 || iDia < 1 || iDia > DateTime.DaysInMonth(iAno, iMes)) return null;

            return new DateTime(iAno, iMes, iDia);
        }

        public static DateTime? Proxima_Ocorrencia(Int32 iTipo, Int32 iDia, Int32 iMes, Int32 iAno_Unico, Int32 iPascoa_Dias, DateTime dA_Partir)
        {
            // Checks the starting year and the next eight. If a rule has no date on or after
            // dA_Partir.Date in those nine years, for example a Regular rule for an earlier year,
            // the method returns null.
            for (int iAno = dA_Partir.Year; iAno <= dA_Partir.Year + 8; iAno++)
            {
                DateTime? dData = Data_No_Ano(iTipo, iDia, iMes, iAno_Unico, iPascoa_Dias, iAno);
                if (dData.HasValue && dData.Value >= dA_Partir.Date)
                    return dData;
            }
            return null;
        }

        /// <summary>
        /// Computes Gregorian Easter Sunday. For 2024: a=10, b=20, c=24, h=4, l=5, m=0, so
        /// h+l-7m+114 = 123, and 123/31 gives month 3 while 123%31+1 gives day 31, which is March
        /// 31.
        /// </summary>
        public static DateTime Pascoa(Int32 iAno)
        {
            Int32 a = iAno % 19;
            Int32 b = iAno / 100;
            Int32 c = iAno % 100;
            Int32 d = b / 4;
            Int32 e = b % 4;
            Int32 f = (b + 8) / 25;
            Int32 g = (b - f + 1) / 3;
            Int32 h = (19 * a + b - d - g + 15) % 30;
            Int32 i = c / 4;
            Int32 k = c % 4;
            Int32 l = (32 + 2 * e + 2 * i - h - k) % 7;
            Int32 m = (a + 11 * h + 22 * l) / 451;
            Int32 iMes = (h + l - 7 * m + 114) / 31;
            Int32 iDia = ((h + l - 7 * m + 114) % 31) + 1;
            return new DateTime(iAno, iMes, iDia);
        }

        public static Boolean Eh_Dia_Util(DateTime dData, ICollection<DateTime> colFeriados)
        {
            if (dData.DayOfWeek == DayOfWeek.Saturday || dData.DayOfWeek == DayOfWeek.Sunday)
                return false;
            // Holidays are matched on dData.Date, so entries in the collection must be midnight
            // dates, like those from Listar_Datas_Feriados. A null collection excludes weekends
            // only.
            return colFeriados == null || !colFeriados.Contains(dData.Date);
        }

        public static DateTime Somar_Dias_Uteis(DateTime dData, Int32 iDias, ICollection<DateTime> colFeriados) //dias pode ser negativo
        {
            // Steps one calendar day at a time and counts only business days. For example, Friday
            // plus 1 lands on Monday when Monday is not a holiday, and -1 from Monday lands on
            // Friday. With 0 the input is returned unchanged, even on a weekend.
            Int32 iSinal = Math.Sign(iDias);
            Int32 iRestante = Math.Abs(iDias);
            DateTime dResultado = dData;
            while (iRestante > 0)
            {
                dResultado = dResultado.AddDays(iSinal);
                if (Eh_Dia_Util(dResultado, colFeriados))
                    iRestante--;
            }
            return dResultado;
        }
    }
}
