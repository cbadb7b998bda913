/*
 * Holds a deadline profile, stores it through stored procedures on the base-class connection, and
 * computes a due date from a start date. Salvar inserts when ID is blank and reads back the new
 * key; otherwise it updates. Carregar reads one row by ID into the properties. CalcularPrazo picks
 * one offset rule by Tipo_Desvio and always passes the result through AplicarEscapeDiaUtil.
 * Holiday data lives in the private Feriados set, which only the overload that takes a connection
 * fills; the one-argument overload reuses whatever set is already there, which is empty for a new
 * instance.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsPrazo_Perfil : ClasseBase
    {
        #region Objetos

        /// <summary>
        /// Saved as TinyInt by integer value, so reordering members changes what stored rows mean.
        /// Customizado_Stored_Procedure has no branch in CalcularPrazo, so it returns the start
        /// date before the escape step.
        /// </summary>
        public enum eTipo_Desvio
        {
            Indefinido_Erro = -1,
            Customizado_Stored_Procedure,
            Dias_Corridos,
            Dias_Uteis,
            DFS_Dias_Fora_Semana,
            DFQ_Dias_Fora_Quinzena,
            DFD_Dias_Fora_Decendio,
            DFM_Dias_Fora_Mes,
            Dia_Fixo,
            Ultimo_Dia_Mes,
        }

        /// <summary>
        /// Any value other than Domingo makes CalcularDiasForaSemana use the Monday-based formula.
        /// </summary>
        public enum eInicio_Semana
        {
            Indefinido_Erro = -1,
            Domingo = 1,
            Segunda_Feira,
        }

        /// <summary>
        /// Only Ignorar skips the escape step; Indefinido_Erro, or any undeclared value, makes
        /// AplicarEscapeDiaUtil throw ArgumentOutOfRangeException.
        /// </summary>
        public enum eEscape_Dia_Util
        {
            Indefinido_Erro = -1,
            Ignorar = 1,
            Antecipar,
            Avançar,
        }

        #endregion
        #region Propriedades

        /// <summary>
        /// Hides the base class ID; a blank value makes Salvar insert rather than update, and
        /// Carregar refuses it.
        /// </summary>
        new public string ID { get; set; } = string.Empty;

        public string Nome { get; set; } = string.Empty;

        public string Grupo { get; set; } = string.Empty;

        public int Dias { get; set; } = 0;

        public eTipo_Desvio Tipo_Desvio { get; set; } = eTipo_Desvio.Dias_Corridos;

        public eInicio_Semana Inicio_Semana { get; set; } = eInicio_Semana.Domingo;

        public eEscape_Dia_Util Escape_Dia_Util { get; set; } = eEscape_Dia_Util.Ignorar;

        public bool Inativo { get; set; } = false;

        /// <summary>
        /// Looked up with Date keys, so an entry that carries a time of day never matches. The
        /// connection overload of CalcularPrazo replaces the whole set, and the set persists across
        /// later calls.
        /// </summary>
        private HashSet<DateTime> Feriados { get; set; } = new HashSet<DateTime>();

        #endregion
        #region Construtores

        public clsPrazo_Perfil(clsSessao objSessao)
            : base(objSessao)
        { }

        public clsPrazo_Perfil(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public clsPrazo_Perfil(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        #endregion
        #region Métodos

        #region RW

        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsPrazo_Perfil_Salvar_Inserir");

                // The return parameter carries the generated key, which is copied into ID after
                // the call.
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                objSP = new Stored_Procedure("sp_clsPrazo_Perfil_Salvar_Atualizar");

                objSP.Adicionar_Parametro("@prprf_id", SqlDbType.Int, ID);
            }

            objSP.Adicionar_Parametro("@prprf_nome", SqlDbType.VarChar, Nome);
            objSP.Adicionar_Parametro("@prprf_grupo", SqlDbType.VarChar, Grupo);
            objSP.Adicionar_Parametro("@prprf_dias", SqlDbType.Int, Dias);
            objSP.Adicionar_Parametro("@prprf_tipo_desvio", SqlDbType.TinyInt, Convert.ToInt32(Tipo_Desvio));
            objSP.Adicionar_Parametro("@prprf_inicio_semana", SqlDbType.TinyInt, Convert.ToInt32(Inicio_Semana));
            objSP.Adicionar_Parametro("@prprf_escape_dia_util", SqlDbType.TinyInt, Convert.ToInt32(Escape_Dia_Util));
            objSP.Adicionar_Parametro("@prprf_inativo", SqlDbType.Bit, Inativo);

            // Any failure is rethrown as the exception Erros.Traduzir_Erro builds, so ID and
            // myCarregado stay as they were.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // ID is still blank here only on the insert path, so this runs just after a successful
            // insert.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Precondition: ID must be set, since the procedure looks the row up by it.
            if (string.IsNullOrWhiteSpace(ID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsPrazo_Perfil_Carregar_ID");

            objSP.Adicionar_Parametro("@prprf_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // An ID with no matching row leaves every property untouched and makes the method
            // return false.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool bRetorno = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The fields have already been copied out, so the DataSet is disposed before
            // returning.
            objSP.Retorno_DataSet.Dispose();
            objSP = null;

            return bRetorno;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            // Reads only the first row. Enum columns are cast without a range check, so an unknown
            // number becomes an undeclared enum value.
            ID = dsQry.Tables[0].Rows[0]["prprf_id"].ToString();
            Nome = dsQry.Tables[0].Rows[0]["prprf_nome"].ToString();
            Grupo = dsQry.Tables[0].Rows[0]["prprf_grupo"].ToString();
            Dias = Convert.ToInt32(dsQry.Tables[0].Rows[0]["prprf_dias"]);
            Tipo_Desvio = (eTipo_Desvio)Convert.ToInt32(dsQry.Tables[0].Rows[0]["prprf_tipo_desvio"]);
            Inicio_Semana = (eInicio_Semana)Convert.ToInt32(dsQry.Tables[0].Rows[0]["prprf_inicio_semana"]);
            Escape_Dia_Util = (eEscape_Dia_Util)Convert.ToInt32(dsQry.Tables[0].Rows[0]["prprf_escape_dia_util"]);
            Inativo = Convert.ToBoolean(dsQry.Tables[0].Rows[0]["prprf_inativo"]);
        }

        public void Excluir()
        {

        }

        /// <summary>
        /// The empty-group default and the inactive flag go straight to the procedure as
        /// parameters. The caller owns the returned DataSet.
        /// </summary>
        public static DataSet Carregar_Todos(ConexaoSqlClient objConexao, string sGrupo_Especifico = "", bool bIncluir_Inativos = false)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsPrazo_Perfil_Carregar_Todos");

            objSP.Adicionar_Parametro("@prprf_grupo", SqlDbType.VarChar, sGrupo_Especifico);
            objSP.Adicionar_Parametro("@Incluir_Inativos", SqlDbType.Bit, bIncluir_Inativos);

            objConexao.Carregar_Stored_Procedure(objSP);

            return objSP.Retorno_DataSet;
        }

        #endregion
        #region Cálculos

        public DateTime CalcularPrazo(DateTime dataInicial, ConexaoSqlClient objConexao, string sSite)
        {
            // Loads holidays from 40 days before the start to 2×|Dias|+400 days after it; for
            // example, Dias = 30 gives a window from 40 days before to 460 days after the start
            // date.
            DateTime dataInicio = dataInicial.Date.AddDays(-40);
            DateTime dataFim = dataInicial.Date.AddDays(Math.Abs(Dias) * 2 + 400);

            Feriados = clsCalendario.Listar_Datas_Feriados(objConexao, sSite, dataInicio, dataFim);

            return CalcularPrazo(dataInicial);
        }

        public DateTime CalcularPrazo(DateTime dataInicial)
        {
            DateTime resultado = dataInicial;

            if (Tipo_Desvio == eTipo_Desvio.Dias_Corridos)
            {
                // Keeps the time of day; a negative Dias moves the date backwards.
                resultado = dataInicial.AddDays(Dias);
            }
            else if (Tipo_Desvio == eTipo_Desvio.Dias_Uteis)
            {
                resultado = CalcularDiasUteis(dataInicial, Dias);
            }
            else if (Tipo_Desvio == eTipo_Desvio.DFS_Dias_Fora_Semana)
            {
                resultado = CalcularDiasForaSemana(dataInicial, Dias);
            }
            else if (Tipo_Desvio == eTipo_Desvio.DFQ_Dias_Fora_Quinzena)
            {
                resultado = CalcularDiasForaQuinzena(dataInicial, Dias);
            }
            else if (Tipo_Desvio == eTipo_Desvio.DFD_Dias_Fora_Decendio)
            {
                resultado = CalcularDiasForaDecendio(dataInicial, Dias);
            }
            else if (Tipo_Desvio == eTipo_Desvio.DFM_Dias_Fora_Mes)
            {
                resultado = CalcularDiasForaMes(dataInicial, Dias);
            }
            else if (Tipo_Desvio == eTipo_Desvio.Dia_Fixo)
            {
                resultado = CalcularDataFixa(dataInicial, Dias);
            }
            else if (Tipo_Desvio == eTipo_Desvio.Ultimo_Dia_Mes)
            {
                resultado = CalcularUltimoDiaMes(dataInicial);
            }
            else
            {
                resultado = dataInicial;
            }

            return AplicarEscapeDiaUtil(resultado);
        }

        private DateTime CalcularDiasUteis(DateTime dataInicial, int dias)
        {
            DateTime dataReferencia = dataInicial;
            // Moves forward one calendar day at a time and counts a day only when it is a weekday
            // not in Feriados. For example, a Friday with Dias = 1 returns the Monday, or the
            // Tuesday if that Monday is a holiday. Zero or negative Dias returns the start date
            // unchanged.
            while (dias > 0)
            {
                dataReferencia = dataReferencia.AddDays(1);
                if (dataReferencia.DayOfWeek != DayOfWeek.Saturday && dataReferencia.DayOfWeek != DayOfWeek.Sunday && !Feriados.Contains(dataReferencia.Date))
                {
                    dias--;
                }
            }

            return dataReferencia;
        }

        private DateTime CalcularDiasForaSemana(DateTime dataInicial, int dias)
        {
            // Gives the number of days to the first day of the next week, always 1 to 7. With a
            // Sunday start, a Wednesday (3) gives 7-3 = 4, the next Sunday. With a Monday start,
            // +6 mod 7 maps Monday to 0, so a Wednesday gives 7-2 = 5 and a Monday gives 7.
            int diasParaIncrementar =
                Inicio_Semana == eInicio_Semana.Domingo
                ? 7 - (int)dataInicial.DayOfWeek
                : 7 - ((int)dataInicial.DayOfWeek + 6) % 7;

            // Dias is counted from that first day, so a Wednesday with a Sunday start and Dias =
            // 10 lands 14 days later.
            return dataInicial.AddDays(diasParaIncrementar + dias);
        }

        private DateTime CalcularDiasForaQuinzena(DateTime dataInicial, int dias)
        {
            DateTime primeiroDiaQuinzenaPosterior;
            // Days 1–15 roll to the 16th, and days 16 onward roll to the 1st of next month; for
            // example, the 20th with Dias = 5 gives the 6th of the next month. Building a new
            // DateTime drops the time of day.
            if (dataInicial.Day <= 15)
            {
                primeiroDiaQuinzenaPosterior = new DateTime(dataInicial.Year, dataInicial.Month, 16);
            }
            else
            {
                primeiroDiaQuinzenaPosterior = new DateTime(dataInicial.Year, dataInicial.Month, 1).AddMonths(1);
            }

            return primeiroDiaQuinzenaPosterior.AddDays(dias);
        }

        private DateTime CalcularDiasForaDecendio(DateTime dataInicial, int dias)
        {
            DateTime primeiroDiaDecendioPosterior;
            // Splits the month into days 1–10, 11–20 and 21 to month end; the 31st rolls to the
            // next month's 1st, just like the 21st.
            if (dataInicial.Day <= 10)
            {
                primeiroDiaDecendioPosterior = new DateTime(dataInicial.Year, dataInicial.Month, 11);
            }
            else if (dataInicial.Day <= 20)
            {
                primeiroDiaDecendioPosterior = new DateTime(dataInicial.Year, dataInicial.Month, 21);
            }
            else
            {
                primeiroDiaDecendioPosterior = new DateTime(dataInicial.Year, dataInicial.Month, 1).AddMonths(1);
            }

            return primeiroDiaDecendioPosterior.AddDays(dias);
        }

        private DateTime CalcularDiasForaMes(DateTime dataInicial, int dias)
        {
            // For example, January 31 with Dias = 10 gives February 11.
            DateTime primeiroDiaMesPosterior = new DateTime(dataInicial.Year, dataInicial.Month, 1).AddMonths(1);

            return primeiroDiaMesPosterior.AddDays(dias);
        }

        private DateTime CalcularDataFixa(DateTime dataInicial, int diaFixo)
        {
            // Zero or negative Dias is treated as day 1.
            if (diaFixo <= 0)
                diaFixo = 1;

            int ultimoDiaNoMes = DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month);
            // Clamps the day to the month length and stays in the start date's month even when
            // that day has passed. Dias = 31 in a 28-day February gives the 28th, and Dias = 5
            // from the 20th gives the 5th of the same month.
            int dia = Math.Min(diaFixo, ultimoDiaNoMes);
            return new DateTime(dataInicial.Year, dataInicial.Month, dia);
        }

        private DateTime CalcularUltimoDiaMes(DateTime dataInicial)
        {
            // Ignores Dias and drops the time of day.
            return new DateTime(dataInicial.Year, dataInicial.Month, DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month));
        }

        private DateTime AplicarEscapeDiaUtil(DateTime data)
        {
            if (Escape_Dia_Util != eEscape_Dia_Util.Ignorar)
            {
                if (Escape_Dia_Util == eEscape_Dia_Util.Antecipar)
                {
                    // Steps back past weekends and Feriados entries, so the result can fall before
                    // the start date.
                    while (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday || Feriados.Contains(data.Date))
                    {
                        data = data.AddDays(-1);
                    }
                }
                else if (Escape_Dia_Util == eEscape_Dia_Util.Avançar)
                {
                    // Steps forward until it reaches a weekday that is not in Feriados.
                    while (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday || Feriados.Contains(data.Date))
                    {
                        data = data.AddDays(1);
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }

            return data;
        }

        #endregion

        #endregion
    }
}
