using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Apoio ao cálculo de dias úteis: feriados carregados conforme o site da
    /// operação, com três formas de regra (fixa anual, fixa com ano, móvel via
    /// Páscoa). Classe estática sem conexão própria (recebe a ConexaoSqlClient pronta).
    /// </summary>
    public static class clsCalendario
    {
        /// <summary>
        /// One holiday occurrence: a midnight date and the rule's name.
        /// </summary>
        public class Feriado_Data
        {
            public DateTime Data { get; set; }
            public string Nome { get; set; }
        }

        /// <summary>
        /// Lista os feriados ocorrentes no intervalo informado para um site,
        /// sem filtro de cidade, ordenados por data.
        /// </summary>
        public static List<Feriado_Data> Listar_Feriados(ConexaoSqlClient objConexao, string sSite, DateTime dInicio, DateTime dFim)
        {
            return Listar_Feriados(objConexao, sSite, string.Empty, dInicio, dFim);
        }

        /// <summary>
        /// Lista os feriados ocorrentes no intervalo informado para um site e,
        /// opcionalmente, uma cidade (código IBGE), ordenados por data. Quando a
        /// cidade é vazia/null, o filtro de cidade não é enviado.
        /// </summary>
        public static List<Feriado_Data> Listar_Feriados(ConexaoSqlClient objConexao, string sSite, string sCidade_IBGE, DateTime dInicio, DateTime dFim)
        {
            DateTime dInicio_Data = dInicio.Date;
            DateTime dFim_Data = dFim.Date;
            // An inverted range returns an empty list without touching the database.
            if (dFim_Data < dInicio_Data)
            {
                return new List<Feriado_Data>();
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsFeriado_Listar_Regras");
            // A blank site is sent as NULL. A blank city leaves the parameter out entirely.
            if (!string.IsNullOrWhiteSpace(sSite))
            {
                objSP.Adicionar_Parametro("@site", SqlDbType.Char, sSite.Trim());
            }
            else
            {
                objSP.Adicionar_Parametro("@site", SqlDbType.Char, System.DBNull.Value);
            }
            if (!string.IsNullOrWhiteSpace(sCidade_IBGE))
            {
                objSP.Adicionar_Parametro("@city_ibge_code", SqlDbType.Char, sCidade_IBGE.Trim());
            }
            try
            {
                objConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (System.Exception E)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(E);
            }

            // A chave garante uma única ocorrência por data.
            Dictionary<DateTime, Feriado_Data> dicFeriados = new Dictionary<DateTime, Feriado_Data>();
            foreach (DataRow drRegra in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                int iTipo = Convert.ToInt32(drRegra["feria_tipo_data"]);
                string sNome = drRegra["feria_nome"].ToString();
                // Each rule is expanded for every calendar year the range touches. For example, 20
                // Dec 2023 to 10 Jan 2024 tries both 2023 and 2024.
                for (int iAno = dInicio_Data.Year; iAno <= dFim_Data.Year; iAno++)
                {
                    DateTime? dOcorrencia = Posicionar(iTipo, drRegra, iAno);
                    if (!dOcorrencia.HasValue) continue;
                    if (dOcorrencia.Value < dInicio_Data || dOcorrencia.Value > dFim_Data) continue;
                    // When two rules fall on the same date, the first row's name is kept, so row
                    // order decides the name.
                    if (dicFeriados.ContainsKey(dOcorrencia.Value)) continue;
                    dicFeriados.Add(dOcorrencia.Value, new Feriado_Data { Data = dOcorrencia.Value, Nome = sNome });
                }
            }
            return dicFeriados.Values.OrderBy(f => f.Data).ToList();
        }

        /// <summary>
        /// Versão enxuta de Listar_Feriados que devolve apenas o conjunto de
        /// datas, para uso no laço de dias úteis.
        /// </summary>
        public static HashSet<DateTime> Listar_Datas_Feriados(ConexaoSqlClient objConexao, string sSite, DateTime dInicio, DateTime dFim)
        {
            // Uses the site-only overload, so no city filter is applied. Dates are midnight
            // values, as Eh_Dia_Util expects.
            return new HashSet<DateTime>(Listar_Feriados(objConexao, sSite, dInicio, dFim).Select(f => f.Data));
        }

        private static DateTime? Posicionar(int iTipo, DataRow drRegra, int iAno)
        {
            if (iTipo == 2)  // regra móvel, relativa à Páscoa
            {
                // Only feria_pascoa_dias matters here. For example, -2 gives the Friday before
                // Easter Sunday.
                return Data_No_Ano(iTipo, 0, 0, 0, Convert.ToInt32(drRegra["feria_pascoa_dias"]), iAno);
            }
            // Type 1 is a one-off that occurs only in feria_ano. Any other type except 2 repeats
            // every year on the same day and month.
            int iAno_Unico = iTipo == 1 ? Convert.ToInt32(drRegra["feria_ano"]) : 0;
            return Data_No_Ano(iTipo, Convert.ToInt32(drRegra["feria_dia"]), Convert.ToInt32(drRegra["feria_mes"]), iAno_Unico, 0, iAno);
        }

        /// <summary>
        /// Devolve a data da regra em um ano específico, ou null quando a regra
        /// não cai nesse ano ou é inválida: ano fora de 1..9999, mês fora de 1..12
        /// ou dia inexistente no mês/ano.
        /// </summary>
        public static DateTime? Data_No_Ano(int iTipo, int iDia, int iMes, int iAno_Unico, int iPascoa_Dias, int iAno)
        {
            // Keeps the year within DateTime's range so the constructors below cannot throw for
            // the year.
            if (iAno < 1 || iAno > 9999)
            {
                return null;
            }
            if (iTipo == 2)  // relativa à Páscoa
            {
                return Pascoa(iAno).AddDays(iPascoa_Dias);
            }
            if (iTipo == 1 && iAno_Unico != iAno)
            {
                return null;
            }
            // A 29 February rule returns null in non-leap years, so it is skipped in those years
            // instead of moving to another day.
            if (iMes < 1 || iMes > 12 || iDia < 1 || iDia > DateTime.DaysInMonth(iAno, iMes))
            {
                return null;
            }
            return new DateTime(iAno, iMes, iDia);
        }

        /// <summary>
        /// Próxima ocorrência da regra a partir da data informada, procurando no
        /// ano da data e nos oito anos seguintes.
        /// </summary>
        public static DateTime? Proxima_Ocorrencia(int iTipo, int iDia, int iMes, int iAno_Unico, int iPascoa_Dias, DateTime dA_Partir)
        {
            // Searches nine years in total. This is enough for a yearly 29 February rule, for
            // example one searched from March 2025 finds 29 Feb 2028.
            for (int iAno = dA_Partir.Year; iAno <= dA_Partir.Year + 8; iAno++)
            {
                DateTime? dOcorrencia = Data_No_Ano(iTipo, iDia, iMes, iAno_Unico, iPascoa_Dias, iAno);
                // Compares against the date part only, so an occurrence on the starting day counts
                // even when dA_Partir has a time.
                if (dOcorrencia.HasValue && dOcorrencia.Value >= dA_Partir.Date)
                {
                    return dOcorrencia;
                }
            }
            return null;
        }

        /// <summary>
        /// Algoritmo de Butcher (calendário gregoriano).
        /// </summary>
        public static DateTime Pascoa(int iAno)
        {
            // Gregorian Easter Sunday. For example, 2024 gives h=4, l=5, n=3, p=31, which is 31
            // March.
            int a = iAno % 19;
            int b = iAno / 100;
            int c = iAno % 100;
            int d = b / 4;
            int e = b % 4;
            int f = (b + 8) / 25;
            int g = (b - f + 1) / 3;
            int h = (19 * a + b - d - g + 15) % 30;
            int i = c / 4;
            int k = c % 4;
            int l = (32 + 2 * e + 2 * i - h - k) % 7;
            int m = (a + 11 * h + 22 * l) / 451;
            int n = (h + l - 7 * m + 114) / 31;
            int p = (h + l - 7 * m + 114) % 31 + 1;
            return new DateTime(iAno, n, p);
        }

        /// <summary>
        /// Saturday and Sunday are never business days. A null collection means only weekends are
        /// excluded.
        /// </summary>
        public static bool Eh_Dia_Util(DateTime dData, ICollection<DateTime> colFeriados)
        {
            if (dData.DayOfWeek == DayOfWeek.Saturday || dData.DayOfWeek == DayOfWeek.Sunday)
            {
                return false;
            }
            // The set is checked by Date, so it must hold midnight values to match.
            return colFeriados == null || !colFeriados.Contains(dData.Date);
        }

        public static DateTime Somar_Dias_Uteis(DateTime dData, int iDias, ICollection<DateTime> colFeriados)
        {
            // The start day is never counted. Zero returns dData unchanged even on a weekend, and
            // a negative count moves backwards. For example, Friday plus 1 gives the following
            // Monday when it is not a holiday. The time of day is kept.
            int iSinal = Math.Sign(iDias);
            int iRestantes = Math.Abs(iDias);
            DateTime dCorrente = dData;
            while (iRestantes > 0)
            {
                dCorrente = dCorrente.AddDays(iSinal);
                if (Eh_Dia_Util(dCorrente, colFeriados))
                {
                    iRestantes--;
                }
            }
            return dCorrente;
        }
    }
}
