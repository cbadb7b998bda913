/*
 * Stores a reminder for a follow-up event aimed at one employee, set as a minute offset from a
 * base date and optionally shown on the mural. The event and the employee are held as text keys.
 * They become clsEvento_FollowUp and clsFuncionario objects only when their properties are read,
 * and the setters keep each key and object in step. Inserir checks the required keys and date,
 * makes a new GUID as the row key, and writes the row through a stored procedure.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsEvento_FollowUp_Lembrete : ClasseBase
    {
        #region CONSTANTES Públicas de Int32

        /// <summary>
        /// Offsets are negative minutes before Data_Base, meant for Lembrete_em_Minutos. For
        /// example, the 1h30 entry is -1 * 90 = -90.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_05_Minutos = -5;
        public const int cntLembrete_Minutos_Antes_10_Minutos = -10;
        public const int cntLembrete_Minutos_Antes_15_Minutos = -15;
        public const int cntLembrete_Minutos_Antes_30_Minutos = -30;
        public const int cntLembrete_Minutos_Antes_01_00_Hora = -1 * 60;
        public const int cntLembrete_Minutos_Antes_01_30_Hora = -1 * 90;
        public const int cntLembrete_Minutos_Antes_02_00_Hora = -2 * 60;
        public const int cntLembrete_Minutos_Antes_03_00_Hora = -3 * 60;
        public const int cntLembrete_Minutos_Antes_04_00_Hora = -4 * 60;
        public const int cntLembrete_Minutos_Antes_05_00_Hora = -5 * 60;
        public const int cntLembrete_Minutos_Antes_06_00_Hora = -6 * 60;
        public const int cntLembrete_Minutos_Antes_07_00_Hora = -7 * 60;
        public const int cntLembrete_Minutos_Antes_08_00_Hora = -8 * 60;
        public const int cntLembrete_Minutos_Antes_09_00_Hora = -9 * 60;
        public const int cntLembrete_Minutos_Antes_10_00_Hora = -10 * 60;
        public const int cntLembrete_Minutos_Antes_11_00_Hora = -11 * 60;
        public const int cntLembrete_Minutos_Antes_12_00_Hora = -12 * 60;
        public const int cntLembrete_Minutos_Antes_18_00_Hora = -18 * 60;

        /// <summary>
        /// Days, weeks and months are also counted in minutes: one day is -1440, two weeks is -2 *
        /// 7 * 24 * 60 = -20160, and a month is taken as 30 days, or -43200.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_01_00_Dia = -24 * 60;
        public const int cntLembrete_Minutos_Antes_02_00_Dia = -2 * 24 * 60;
        public const int cntLembrete_Minutos_Antes_03_00_Dia = -3 * 24 * 60;
        public const int cntLembrete_Minutos_Antes_04_00_Dia = -4 * 24 * 60;
        public const int cntLembrete_Minutos_Antes_01_00_Semana = -7 * 24 * 60;
        public const int cntLembrete_Minutos_Antes_02_00_Semana = -2 * 7 * 24 * 60;
        public const int cntLembrete_Minutos_Antes_01_00_Mes = -30 * 24 * 60;

        #endregion



        #region VARIÁVEIS Privadas de Objeto

        /// <summary>
        /// Cached event object. Its key lives in myCrma_crmf_fkey, which is what Inserir actually
        /// reads.
        /// </summary>
        private clsEvento_FollowUp myEvento = null;
        public clsEvento_FollowUp Evento_FollowUp
        {
            get
            {
                // Loads the event once, and only when a key is set. An open connection is shared;
                // otherwise the event opens its own from the connection string and closes it after
                // loading.
                if (myEvento == null && !myCrma_crmf_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEvento = new clsEvento_FollowUp(mySessao, myConexao);
                        myEvento.Pkey = myCrma_crmf_fkey;

                        myEvento.Carregar();
                    }
                    else
                    {
                        myEvento = new clsEvento_FollowUp(mySessao, myConexao.String_Conexao);
                        myEvento.Pkey = myCrma_crmf_fkey;

                        myEvento.Carregar();

                        myEvento.Conexao.Fechar();
                    }
                }
                return myEvento;
            }
            set
            {
                // Setting null clears the key to empty, so Inserir will then refuse to run.
                myEvento = value;
                if (value != null)
                    myCrma_crmf_fkey = myEvento.Pkey;
                else
                    myCrma_crmf_fkey = string.Empty;
            }
        }

        private clsFuncionario myColaborador_Alvo = null;
        public clsFuncionario Colaborador_Alvo
        {
            get
            {
                // Same lazy load as Evento_FollowUp, keyed by myCrma_empl_fkey.
                if (myColaborador_Alvo == null && !myCrma_empl_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myColaborador_Alvo = new clsFuncionario(mySessao, myConexao);
                        myColaborador_Alvo.ID = myCrma_empl_fkey;

                        myColaborador_Alvo.Carregar();
                    }
                    else
                    {
                        myColaborador_Alvo = new clsFuncionario(mySessao, myConexao.String_Conexao);
                        myColaborador_Alvo.ID = myCrma_empl_fkey;

                        myColaborador_Alvo.Carregar();

                        myColaborador_Alvo.Conexao.Fechar();
                    }
                }
                return myColaborador_Alvo;
            }
            set
            {
                // Keeps the employee key equal to the object's ID, or empty when the value is
                // null.
                myColaborador_Alvo = value;
                if (value != null)
                    myCrma_empl_fkey = myColaborador_Alvo.ID;
                else
                    myCrma_empl_fkey = string.Empty;
            }
        }

        #endregion



        #region OPERADORES Get / Set

        public string ID { get; set; } = string.Empty;
        /// <summary>
        /// Event key as text; Inserir parses it as a GUID.
        /// </summary>
        private string myCrma_crmf_fkey = string.Empty;
        /// <summary>
        /// Employee key as text, sent to the procedure as Char without parsing.
        /// </summary>
        private string myCrma_empl_fkey = string.Empty;

        /// <summary>
        /// DateTime.MinValue means unset, and Inserir rejects it.
        /// </summary>
        public DateTime Data_Base { get; set; } = DateTime.MinValue;
        /// <summary>
        /// Minutes relative to Data_Base, 0 by default; the class constants give negative values
        /// that fall before it.
        /// </summary>
        public int Lembrete_em_Minutos { get; set; } = 0;
        public bool Exibir_no_Mural { get; set; } = false;

        #endregion



        #region CONSTRUTORES

        public clsEvento_FollowUp_Lembrete(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsEvento_FollowUp_Lembrete(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsEvento_FollowUp_Lembrete(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion



        //=============================================================================================================================================

        private void Salvar()
        {
        }

        public void Inserir()
        {
            // The three checks run before any key is made, so a rejected call leaves ID unchanged.
            if (string.IsNullOrWhiteSpace(myCrma_crmf_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Evento_FollowUp"));
            }
            if (string.IsNullOrWhiteSpace(myCrma_empl_fkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Colaborador_Alvo"));
            }
            if (Data_Base == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Base"));
            }

            // The key is made here rather than by the database, and ID holds it from this point
            // whether or not the insert later succeeds.
            ID = System.Guid.NewGuid().ToString();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Lembrete_Inserir");

            objSP.Adicionar_Parametro("@crma_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // Guid.Parse throws FormatException when the event key isn't GUID text. This happens
            // before the try, so that error is not passed through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@crma_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrma_crmf_fkey));
            objSP.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, myCrma_empl_fkey);
            objSP.Adicionar_Parametro("@crma_alert_data_base", SqlDbType.DateTime, Data_Base);
            objSP.Adicionar_Parametro("@crma_alert_minutes", SqlDbType.Int, Lembrete_em_Minutos);
            objSP.Adicionar_Parametro("@crma_exibir_mural", SqlDbType.Bit, Exibir_no_Mural);

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // The object counts as loaded only after the procedure ran without an exception.
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
