/*
 * Maps one prazo_perfil row and turns it into a deadline rule. Salvar inserts when ID is blank and
 * updates otherwise. Carregar fills the fields by ID through _Carregar_Campos. CalcularPrazo takes
 * a start date, moves it according to Tipo_Desvio and Dias, and then passes the result to
 * AplicarEscapeDiaUtil, which moves it off Saturdays, Sundays and entries in Feriados. Because
 * Feriados starts empty, only weekends count as non-working days until holidays are added to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Esta classe representa a tabela: [prazo_perfil].
    /// </summary>
    public class clsPrazo_Perfil : ClasseBase
    {
        #region Enumeradores Públicos

        /// <summary>
        ///     <para>
        ///     Este enumerador representa os tipos de processamento para o
        ///     escape de dias não úteis.
        ///     </para>
        /// </summary>
        public enum eEscape_Dia_Util
        {
            /// <summary>
            /// Salvar stores these numbers as TinyInt and _Carregar_Campos casts them back, so
            /// renumbering them would change the meaning of rows already saved.
            /// AplicarEscapeDiaUtil throws for Indefinido_Erro and for any other value not listed
            /// here.
            /// </summary>
            Indefinido_Erro = -1,
            Ignorar = 1,
            Antecipar = 2,
            Avançar = 3
        }

        /// <summary>
        ///     <para>
        ///     Este enumerador representa os tipos de processamento na semana para
        ///     estar dentro do campo Inicio_Semana.
        ///     </para>
        /// </summary>
        public enum eInicio_Semana
        {
            /// <summary>
            /// Only CalcularDiasForaSemana reads this enum. Any value other than Domingo, including
            /// Indefinido_Erro, is handled as a Monday week start.
            /// </summary>
            Indefinido_Erro = -1,
            Domingo = 1,
            Segunda_Feira = 2
        }

        /// <summary>
        ///     <para>
        ///     Este enumerador representa os tipos de processamento para o
        ///     desvio dos dias.
        ///     </para>
        /// </summary>
        public enum eTipo_Desvio
        {
            /// <summary>
            /// CalcularPrazo has no branch for Customizado_Stored_Procedure or Indefinido_Erro, so
            /// with either of these the start date goes to the escape step unchanged.
            /// </summary>
            Indefinido_Erro = -1,
            Customizado_Stored_Procedure = 0,
            Dias_Corridos = 1,
            Dias_Uteis = 2,
            DFS_Dias_Fora_Semana = 3,
            DFQ_Dias_Fora_Quinzena = 4,
            DFD_Dias_Fora_Decendio = 5,
            DFM_Dias_Fora_Mes = 6,
            Dia_Fixo = 7,
            Ultimo_Dia_Mes = 8
        }
        #endregion

        #region Campos

        /// <summary>
        /// Este campo representa o campo: [prprf_id] da tabela:
        ///                                [prazo_perfil].
        /// </summary>
        public string ID { get; set; } = string.Empty;
        
        /// <summary>
        /// A blank ID makes Salvar insert a new row, and Carregar throws if ID is blank.
        /// </summary>
        public string Nome { get; set; } = string.Empty;

        public string Grupo { get; set; } = string.Empty;

        /// <summary>
        /// How this is read depends on Tipo_Desvio: it is a day count for most kinds, a day of the
        /// month for Dia_Fixo, and it is ignored for Ultimo_Dia_Mes.
        /// </summary>
        public int Dias { get; set; } = 0;

        public eTipo_Desvio Tipo_Desvio { get; set; } = eTipo_Desvio.Dias_Corridos;

        public eInicio_Semana Inicio_Semana { get; set; } = eInicio_Semana.Domingo;

        /// <summary>
        /// The default Ignorar returns the calculated date without checking weekends or holidays.
        /// </summary>
        public eEscape_Dia_Util Escape_Dia_Util { get; set; } = eEscape_Dia_Util.Ignorar;

        public bool Inativo { get; set; } = false;

        /// <summary>
        /// The List.Contains checks compare whole DateTime values, so an entry only matches a date
        /// that has the same time of day.
        /// </summary>
        private List<DateTime> Feriados { get; set; } = new List<DateTime>();

        #endregion

        #region Construtores

        public clsPrazo_Perfil(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public clsPrazo_Perfil(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public clsPrazo_Perfil(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        #endregion

        public void Salvar()
        {
            Stored_Procedure objSP;

            if (string.IsNullOrWhiteSpace(ID))
            {
                objSP = new Stored_Procedure("sp_clsPrazo_Perfil_Salvar_Inserir");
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
            // Each enum is sent as its underlying number, matching the casts back in
            // _Carregar_Campos.
            objSP.Adicionar_Parametro("@prprf_tipo_desvio", SqlDbType.TinyInt, (int)Tipo_Desvio);
            objSP.Adicionar_Parametro("@prprf_inicio_semana", SqlDbType.TinyInt, (int)Inicio_Semana);
            objSP.Adicionar_Parametro("@prprf_escape_dia_util", SqlDbType.TinyInt, (int)Escape_Dia_Util);
            objSP.Adicionar_Parametro("@prprf_inativo", SqlDbType.Bit, Inativo);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception EX)
            {
                // On failure the exception is translated and rethrown, so the lines that set ID
                // and myCarregado never run.
                throw Erros.Traduzir_Erro(EX);
            }

            // ID is still blank here only after an insert, so an update leaves ID and myCarregado
            // as they were.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Returns true when the procedure finds a row and copies it into the fields. On false the
        /// fields keep their current values.
        /// </summary>
        public bool Carregar()
        {
            //Verifica se o campo: ID; está preenchido!
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            var objSP = new Stored_Procedure("sp_clsPrazo_Perfil_Carregar_ID");
            objSP.Adicionar_Parametro("@prprf_id", SqlDbType.Int, ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception EX)
            {
                throw Erros.Traduzir_Erro(EX);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            // Row presence is read before the DataSet is disposed on the next line.
            var ret = objSP.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return ret;
        }

        /// <summary>
        /// Reads only the first row of the first table. The enum casts do not check the value, so
        /// an unknown number becomes an unnamed enum value, and in Escape_Dia_Util that makes
        /// AplicarEscapeDiaUtil throw.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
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
        /// Both filters go to the procedure as given, and the caller owns the returned DataSet.
        /// </summary>
        public static System.Data.DataSet Carregar_Todos(ConexaoSqlClient objConexao, string sGrupo_Especifico = "", bool bIncluir_Inativos = false)
        {
            var objSP = new Stored_Procedure("sp_clsPrazo_Perfil_Carregar_Todos");
            objSP.Adicionar_Parametro("@prprf_grupo", SqlDbType.VarChar, sGrupo_Especifico);
            objSP.Adicionar_Parametro("@Incluir_Inativos", SqlDbType.Bit, bIncluir_Inativos);
            objConexao.Carregar_Stored_Procedure(objSP);
            return objSP.Retorno_DataSet;
        }

        /// <summary>
        /// Example: with Dias_Corridos, Dias 10 and Avançar, a start of Wednesday the 1st becomes
        /// Saturday the 11th, and the escape step then moves it to Monday the 13th.
        /// </summary>
        public DateTime CalcularPrazo(DateTime dataInicial)
        {
            var dataCalculada = dataInicial;

            // Dias_Corridos, Dias_Uteis and DFS work with AddDays, so they keep the start's time
            // of day. The quinzena, decendio, month, fixed-day and last-day branches build new
            // dates at midnight.
            if (Tipo_Desvio == eTipo_Desvio.Dias_Corridos)
                dataCalculada = dataInicial.AddDays(Dias);
            else if (Tipo_Desvio == eTipo_Desvio.Dias_Uteis)
                dataCalculada = CalcularDiasUteis(dataInicial, Dias);
            else if (Tipo_Desvio == eTipo_Desvio.DFS_Dias_Fora_Semana)
                dataCalculada = CalcularDiasForaSemana(dataInicial, Dias);
            else if (Tipo_Desvio == eTipo_Desvio.DFQ_Dias_Fora_Quinzena)
                dataCalculada = CalcularDiasForaQuinzena(dataInicial, Dias);
            else if (Tipo_Desvio == eTipo_Desvio.DFD_Dias_Fora_Decendio)
                dataCalculada = CalcularDiasForaDecendio(dataInicial, Dias);
            else if (Tipo_Desvio == eTipo_Desvio.DFM_Dias_Fora_Mes)
                dataCalculada = CalcularDiasForaMes(dataInicial, Dias);
            else if (Tipo_Desvio == eTipo_Desvio.Dia_Fixo)
                dataCalculada = CalcularDataFixa(dataInicial, Dias);
            else if (Tipo_Desvio == eTipo_Desvio.Ultimo_Dia_Mes)
                dataCalculada = CalcularUltimoDiaMes(dataInicial);

            // The escape step runs after whichever branch was taken, and also when no branch
            // matched.
            return AplicarEscapeDiaUtil(dataCalculada);
        }

        /// <summary>
        /// The start date itself is never counted. Example: from a Friday with dias 1, Saturday and
        /// Sunday are skipped and Monday is returned. A dias of zero or less returns the start
        /// unchanged.
        /// </summary>
        private DateTime CalcularDiasUteis(DateTime dataInicial, int dias)
        {
            var dataCalculada = dataInicial;

            while (dias > 0)
            {
                dataCalculada = dataCalculada.AddDays(1);
                if (dataCalculada.DayOfWeek != DayOfWeek.Saturday && dataCalculada.DayOfWeek != DayOfWeek.Sunday && !Feriados.Contains(dataCalculada))
                {
                    dias--;
                }
            }

            return dataCalculada;
        }

        private DateTime CalcularDiasForaSemana(DateTime dataInicial, int dias)
        {
            // Days until the next week starts. DayOfWeek runs from Sunday = 0 to Saturday = 6.
            // From a Wednesday (3), a Sunday start gives 7 - 3 = 4, which is the next Sunday. A
            // Monday start gives 7 - ((3 + 6) % 7) = 5, which is the next Monday.
            int diferencaDiasSemana = Inicio_Semana == eInicio_Semana.Domingo
                ? 7 - (int)dataInicial.DayOfWeek
                : 7 - (((int)dataInicial.DayOfWeek + 6) % 7);

            // When the start already falls on the first day of the week, the formula gives 7, so
            // it jumps to the following week. Example: from a Sunday with a Sunday start and dias
            // 2, the result is the next Tuesday.
            return dataInicial.AddDays(diferencaDiasSemana + dias);
        }

        /// <summary>
        /// Days 1 to 15 move to the 16th of the same month; later days move to the 1st of the next
        /// month. Example: March 20 with dias 5 gives April 6.
        /// </summary>
        private DateTime CalcularDiasForaQuinzena(DateTime dataInicial, int dias)
        {
            DateTime inicioQuinzena;

            if (dataInicial.Day <= 15)
            {
                inicioQuinzena = new DateTime(dataInicial.Year, dataInicial.Month, 16);
            }
            else
            {
                // The date is built on day 1 before AddMonths, so the day is always valid, and
                // December correctly rolls into January of the next year.
                inicioQuinzena = new DateTime(dataInicial.Year, dataInicial.Month, 1).AddMonths(1);
            }

            return inicioQuinzena.AddDays(dias);
        }

        /// <summary>
        /// Days 1 to 10 move to the 11th, 11 to 20 move to the 21st, and 21 onward move to the 1st
        /// of the next month, before dias is added. Example: the 10th with dias 0 gives the 11th.
        /// </summary>
        private DateTime CalcularDiasForaDecendio(DateTime dataInicial, int dias)
        {
            DateTime inicioDecendio;

            if (dataInicial.Day <= 10)
            {
                inicioDecendio = new DateTime(dataInicial.Year, dataInicial.Month, 11);
            }
            else if (dataInicial.Day <= 20)
            {
                inicioDecendio = new DateTime(dataInicial.Year, dataInicial.Month, 21);
            }
            else
            {
                inicioDecendio = new DateTime(dataInicial.Year, dataInicial.Month, 1).AddMonths(1);
            }

            return inicioDecendio.AddDays(dias);
        }

        /// <summary>
        /// Always counts from the 1st of the following month. Example: January 31 with dias 10
        /// gives February 11.
        /// </summary>
        private DateTime CalcularDiasForaMes(DateTime dataInicial, int dias)
        {
            var inicioMes = new DateTime(dataInicial.Year, dataInicial.Month, 1).AddMonths(1);
            return inicioMes.AddDays(dias);
        }

        /// <summary>
        /// Stays in the start's month even when the fixed day falls before the start date. Values
        /// of zero or less become 1, and days past the end of the month are capped, so 31 in a
        /// 28-day February gives the 28th.
        /// </summary>
        private DateTime CalcularDataFixa(DateTime dataInicial, int diaFixo)
        {
            if (diaFixo <= 0)
                diaFixo = 1;

            int diasNoMes = DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month);
            int diaValido = Math.Min(diaFixo, diasNoMes);

            return new DateTime(dataInicial.Year, dataInicial.Month, diaValido);
        }

        private DateTime CalcularUltimoDiaMes(DateTime dataInicial)
        {
            return new DateTime(dataInicial.Year, dataInicial.Month, DateTime.DaysInMonth(dataInicial.Year, dataInicial.Month));
        }

        /// <summary>
        /// Antecipar steps back one day at a time and Avançar steps forward, until the date is
        /// neither a weekend nor in Feriados. Example: a Saturday becomes the Friday before or the
        /// Monday after.
        /// </summary>
        private DateTime AplicarEscapeDiaUtil(DateTime data)
        {
            if (Escape_Dia_Util == eEscape_Dia_Util.Ignorar)
            {
                return data;
            }

            if (Escape_Dia_Util == eEscape_Dia_Util.Antecipar)
            {
                while (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday || Feriados.Contains(data))
                {
                    data = data.AddDays(-1);
                }
            }
            else if (Escape_Dia_Util == eEscape_Dia_Util.Avançar)
            {
                while (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday || Feriados.Contains(data))
                {
                    data = data.AddDays(1);
                }
            }
            else
            {
                // Reached for Indefinido_Erro or any unnamed value cast from the database.
                throw new ArgumentOutOfRangeException();
            }

            return data;
        }

        #region Procedimentos internos
        #endregion

        #region Procedimentos gerais
        #endregion
    }
}
