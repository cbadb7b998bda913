/*
 * Models a reminder tied to a follow-up event and a target employee, and inserts it through a
 * stored procedure. The event and the employee are kept as string keys and loaded lazily by their
 * properties on first read. Each load uses either the shared open connection or a temporary one
 * that is closed after loading. Inserir checks that both keys and Data_Base are set, creates a new
 * GUID for ID, and sends it together with the minute offset and the wall flag. The public
 * constants are negative minute offsets ranging from 5 minutes to 30 days.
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
        /// <summary>
        /// Offsets are negative minute counts, and hours are multiples of 60, so -90 is one and a
        /// half hours.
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

        /// <summary>
        /// Days are multiples of 1440 (24 × 60), so -2880 is two days.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_01_00_Dia = -1440;
        public const int cntLembrete_Minutos_Antes_02_00_Dia = -2880;
        public const int cntLembrete_Minutos_Antes_03_00_Dia = -4320;
        public const int cntLembrete_Minutos_Antes_04_00_Dia = -5760;

        /// <summary>
        /// A week is 7 × 1440 = 10080 minutes.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_01_00_Semana = -10080;
        public const int cntLembrete_Minutos_Antes_02_00_Semana = -20160;

        /// <summary>
        /// -43200 is 30 × 1440, so a month here counts as 30 days.
        /// </summary>
        public const int cntLembrete_Minutos_Antes_01_00_Mes = -43200;


        #region "MAPEAMENTO"

        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Parent event key as GUID text; empty means no event, and Inserir parses it with
        /// Guid.Parse.
        /// </summary>
        private string myCrma_crmf_fkey = string.Empty;
        private clsEvento_FollowUp myEvento;

        /// <summary>
        /// Target employee key, sent to the procedure as a Char parameter; empty means no employee.
        /// </summary>
        private string myCrma_empl_fkey = string.Empty;
        private clsFuncionario myColaborador_Alvo;
        /// <summary>
        /// Data Base do lembrete. A data que noso sistema irá disparar o lembrete.
        /// </summary>
        public DateTime Data_Base { get; set; } = DateTime.MinValue;
        public clsEvento_FollowUp Evento_FollowUp
        {
            get
            {
                // Loads only when nothing is cached and a key is present; an empty or whitespace
                // key returns null without a database call.
                if (myEvento == null && !myCrma_crmf_fkey.IsNullOrWhiteSpace())
                {
                    //Cria e carrega o evento com a conexão aberta
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEvento = new clsEvento_FollowUp(mySessao, myConexao);

                        myEvento.Pkey = myCrma_crmf_fkey;
                        myEvento.Carregar();
                    }
                    else //Evento com a conexão fechada
                    {
                        // On a closed connection the event opens its own from the connection
                        // string and closes it after loading; on an open one it shares the
                        // caller's connection.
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
                // Assigning keeps the key in step: a non-null event copies its Pkey and null
                // clears it, so the getter will not reload a cleared parent.
                myEvento = value;
                if (value != null)
                    myCrma_crmf_fkey = myEvento.Pkey;
                else
                    myCrma_crmf_fkey = string.Empty;
            }
        }
        public clsFuncionario Colaborador_Alvo
        {
            get
            {
                // Same lazy pattern as Evento_FollowUp, loading the employee by ID on either the
                // shared connection or a temporary one.
                if (myColaborador_Alvo == null && !myCrma_empl_fkey.IsNullOrWhiteSpace())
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
                // A non-null employee copies its ID into the key, and null clears the key.
                myColaborador_Alvo = value;
                if (value != null)
                    myCrma_empl_fkey = myColaborador_Alvo.ID;
                else
                    myCrma_empl_fkey = string.Empty;
            }
        }
        public int Lembrete_em_Minutos { get; set; }
        public bool Exibir_no_Mural { get; set; } = false;
        #endregion

        #region "CONSTRUTORES"

        public clsEvento_FollowUp_Lembrete(clsSessao objSessao) : base(objSessao)
        { }

        public clsEvento_FollowUp_Lembrete(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        { }

        public clsEvento_FollowUp_Lembrete(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        { }

        #endregion

        #region "MÉTODOS"
        #region "SALVAR"

        private void Salvar()
        {
        }

        #endregion

        #region "INSERIR"

        /// <summary>
        /// Insere o Lembrete na base de dados.
        /// </summary>
        public void Inserir()
        {
            #region "VALIDAÇÃO"

            // All three checks run before any ID is generated, so a failed validation leaves ID
            // untouched.
            if (myCrma_crmf_fkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Evento_FollowUp"));

            if (myCrma_empl_fkey.IsNullOrWhiteSpace())
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Colaborador_Alvo"));

            if (Data_Base == DateTime.MinValue)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Data_Base"));

            #endregion

            // The key is created here rather than by the database, so ID is known before the
            // insert runs and is sent as @crma_pkey.
            ID = Guid.NewGuid().ToString();
            Stored_Procedure objSP = new Stored_Procedure("sp_clsEvento_FollowUp_Lembrete_Inserir");


            #region "PARAMETROS"

            objSP.Adicionar_Parametro("@crma_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(ID));
            // Guid.Parse runs outside the try block, so text that is not a valid GUID throws
            // FormatException directly rather than through Erros.Traduzir_Erro.
            objSP.Adicionar_Parametro("@crma_crmf_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(myCrma_crmf_fkey));
            objSP.Adicionar_Parametro("@crma_empl_fkey", SqlDbType.Char, myCrma_empl_fkey);
            objSP.Adicionar_Parametro("@crma_alert_data_base", SqlDbType.DateTime, Data_Base);
            objSP.Adicionar_Parametro("@crma_alert_minutes", SqlDbType.Int, Lembrete_em_Minutos);
            objSP.Adicionar_Parametro("@crma_exibir_mural", SqlDbType.Bit, Exibir_no_Mural);

            #endregion

            //Executar
            try
            {
                // myCarregado is set only if the procedure ran without throwing; any error is
                // translated and rethrown.
                myConexao.Executar_Stored_Procedure(objSP);
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
        #endregion
        #endregion
    }
}
