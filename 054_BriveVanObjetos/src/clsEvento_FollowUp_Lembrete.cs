/*
 * Stores a reminder that ties a follow-up event to the employee to be reminded, with a base date
 * and a minute offset. Inserir checks the three required values, makes the row key itself as a new
 * GUID and sends everything to a stored procedure. The event and the employee are held as key
 * strings and loaded into objects only on first read of their properties. Each load reuses the
 * shared connection when it is open, or else a private one that is closed after loading.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;
using CALTARIX.Std.Extensions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Lembrete de Follow-Up
    /// </summary>
    public class clsEvento_FollowUp_Lembrete : ClasseBase
    {
        #region Valores para lembretes
        /// <summary>
        /// Preset offsets in minutes, all negative, that can be used for Lembrete_em_Minutos; hours
        /// and days are multiples of 60 and 1440, so 1 h 30 is -90 and 2 days is -2 × 1440 = -2880.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_05_Minutos = -5;
        public const int cntLembrete_Minutos_Antes_10_Minutos = -10;
        public const int cntLembrete_Minutos_Antes_15_Minutos = -15;
        public const int cntLembrete_Minutos_Antes_30_Minutos = -30;

        public const int cntLembrete_Minutos_Antes_01_00_Hora = -60;
        public const int cntLembrete_Minutos_Antes_01_30_Hora = -90;
        public const int cntLembrete_Minutos_Antes_02_00_Hora = -120;
        public const int cntLembrete_Minutos_Antes_03_00_Hora = -180;
        public const int cntLembrete_Minutos_Antes_04_00_Hora = -240;
        public const int cntLembrete_Minutos_Antes_05_00_Hora = -300;
        public const int cntLembrete_Minutos_Antes_06_00_Hora = -360;
        public const int cntLembrete_Minutos_Antes_07_00_Hora = -420;
        public const int cntLembrete_Minutos_Antes_08_00_Hora = -480;
        public const int cntLembrete_Minutos_Antes_09_00_Hora = -540;
        public const int cntLembrete_Minutos_Antes_10_00_Hora = -600;
        public const int cntLembrete_Minutos_Antes_11_00_Hora = -660;
        public const int cntLembrete_Minutos_Antes_12_00_Hora = -720;
        public const int cntLembrete_Minutos_Antes_18_00_Hora = -1080;

        public const int cntLembrete_Minutos_Antes_01_00_Dia = -1440;
        public const int cntLembrete_Minutos_Antes_02_00_Dia = -2880;
        public const int cntLembrete_Minutos_Antes_03_00_Dia = -4320;
        public const int cntLembrete_Minutos_Antes_04_00_Dia = -5760;

        /// <summary>
        /// A week is 7 × 1440 = 10080 minutes, so two weeks is -20160.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_01_00_Semana = -10080;
        public const int cntLembrete_Minutos_Antes_02_00_Semana = -20160;

        /// <summary>
        /// The month preset counts 30 days: 30 × 1440 = 43200.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_01_00_Mes = -43200;
        #endregion

        #region Evento de Follow-Up
        public clsEvento_FollowUp Evento_FollowUp
        {
            // The first read with a non-empty event key loads the event by Pkey and caches it;
            // otherwise the cached object or null is returned without a query.
            get
            {
                if (myEvento == null && myCrma_crmf_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
            // Assigning the event sets the key that Inserir requires and parses as a GUID; null
            // blanks it.
            set
            {
                myEvento = value;

                if (value != null)
                {
                    myCrma_crmf_fkey = myEvento.Pkey;
                }
                else
                {
                    myCrma_crmf_fkey = String.Empty;
                }
            }
        }

        private string myCrma_crmf_fkey = string.Empty;
        private clsEvento_FollowUp myEvento = null;
        #endregion
        #region Colaborador Alvo do Alerta/Lembrete
        public clsFuncionario Colaborador_Alvo
        {
            // Loads the target employee the same way, by ID, on first read with a non-empty key.
            get
            {
                if (myColaborador_Alvo == null && myCrma_empl_fkey.IsNullOrWhiteSpace() == false)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                myColaborador_Alvo = value;

                if (value != null)
                {
                    myCrma_empl_fkey = myColaborador_Alvo.ID;
                }
                else
                {
                    myCrma_empl_fkey = String.Empty;
                }
            }
        }

        private string myCrma_empl_fkey = string.Empty;
        private clsFuncionario myColaborador_Alvo = null;
        #endregion

        /// <summary>
        /// ID da presetação do evento
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Base date of the reminder; DateTime.MinValue counts as unset and makes Inserir throw.
        /// </summary>
        public DateTime Data_Base { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Offset in minutes sent with the reminder; 0 by default.
        /// </summary>
        public int Lembrete_em_Minutos { get; set; } = 0;

        public bool Exibir_no_Mural { get; set; } = false;

        public clsEvento_FollowUp_Lembrete(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsEvento_FollowUp_Lembrete(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsEvento_FollowUp_Lembrete(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        private void Salvar()
        {

        }
        public void Inserir()
        {
            // The three checks run in order, so a missing event is reported before a missing
            // employee or date.
            if (string.IsNullOrWhiteSpace(myCrma_crmf_fkey) == true)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Evento_FollowUp"));
            }
            if (string.IsNullOrWhiteSpace(myCrma_empl_fkey) == true)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Colaborador_Alvo"));
            }
            if (Data_Base == DateTime.MinValue)
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Base"));
            }

            // The key is made here rather than returned by the database, so ID is already set when
            // the procedure is called and stays set even if the call fails.
            ID = Guid.NewGuid().ToString();

            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Lembrete_Inserir");
            objSP.Adicionar_Parametro("@crma_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID), false);
            // Guid.Parse runs before the try block, so an event key that is not a GUID throws a
            // FormatException directly instead of going through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@crma_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrma_crmf_fkey), false);
            objSP.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, myCrma_empl_fkey, false);
            objSP.Adicionar_Parametro("@crma_alert_data_base", SqlDbType.DateTime, Data_Base, false);
            objSP.Adicionar_Parametro("@crma_alert_minutes", SqlDbType.Int, Lembrete_em_Minutos, false);
            objSP.Adicionar_Parametro("@crma_exibir_mural", SqlDbType.Bit, Exibir_no_Mural, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
                // myCarregado is set only after a successful call.
                myCarregado = true;
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
        }
    }
}
