/*
 * Keeps one database record in step with SQL Server through stored procedures. Salvar inserts or
 * updates depending on whether ID is blank. Carregar and Carregar_Por_Chave_Disparadora read one
 * row, by numeric ID or by GUID key, and pass it to _Carregar_Campos. Related objects (two
 * sessions, an email template, a SQL query and an email account) are kept as id strings plus
 * cached instances. Their getters load an instance on first access, and their setters keep the id
 * in step. The connection, mySessao, myUsuario and myCarregado are inherited from ClasseBase.
 */
using System;

using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Disparador
{
    public class clsDisparador : ClasseBase
    {
        #region Atributos
        #region Privados
        /// <summary>
        /// Cached related objects; null means not loaded yet or cleared by _Carregar_Campos, and
        /// each getter fills its cache from the matching id field.
        /// </summary>
        private clsSessao mySessao_Criacao;
        private clsSessao mySessao_Alteracao;

        /// <summary>
        /// Ids behind the lazy getters; an empty string means no related object, so the getter
        /// returns null without touching the database.
        /// </summary>
        private string myDispr_criacao_sessa_id = string.Empty;
        private string myDispr_alteracao_sessa_id = string.Empty;
        private clsConsulta_SQL myConsulta_Sql;
        /// <summary>
        /// Kept as GUID text: Salvar passes it through Guid.Parse, while the template and account
        /// ids go out as Int parameters.
        /// </summary>
        private string mySqlqr_id = string.Empty;

        private clsEmail_Template myEmail_Template;
        private string myEmtpl_id = string.Empty;

        private clsEmail_Conta myEmail_Conta;
        private string myEmcon_id = string.Empty;

        #endregion

        #region Públicos

        #region Tabela
        /// <summary>
        /// A blank ID means not stored yet: Salvar then inserts and fills ID from the procedure's
        /// return value; otherwise Salvar updates the row with this ID.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Set only from the dispr_chave column when loading; Salvar never sends it.
        /// </summary>
        public string Chave_Disparador { get; private set; } = string.Empty;

        /// <summary>
        /// Filled only by loading; Salvar never sends it.
        /// </summary>
        public DateTime Data_Criacao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Loaded on first read from the stored creator session id, and built with myUsuario rather
        /// than mySessao. If the shared connection is open, the load reuses it; otherwise the
        /// session is built from the connection string, and its own connection is closed after
        /// Carregar.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null && myDispr_criacao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                        mySessao_Criacao.ID = myDispr_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                    }
                    else
                    {
                        mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Criacao.ID = myDispr_criacao_sessa_id;
                        mySessao_Criacao.Carregar();
                        mySessao_Criacao.Conexao.Fechar();
                    }
                }

                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                // Assigning null also clears the id, so the getter won't reload the previous
                // session.
                myDispr_criacao_sessa_id = (mySessao_Criacao != null ? mySessao_Criacao.ID : string.Empty);
            }
        }

        /// <summary>
        /// Filled only by loading; on update Salvar sends DateTime.Now instead of this value.
        /// </summary>
        public DateTime Data_Alteracao { get; private set; } = DateTime.MinValue;

        /// <summary>
        /// Same lazy load as Sessao_Criacao, driven by the id of the session that made the last
        /// change.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null && myDispr_alteracao_sessa_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                        mySessao_Alteracao.ID = myDispr_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                    }
                    else
                    {
                        mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                        mySessao_Alteracao.ID = myDispr_alteracao_sessa_id;
                        mySessao_Alteracao.Carregar();
                        mySessao_Alteracao.Conexao.Fechar();
                    }
                }

                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                myDispr_alteracao_sessa_id = (mySessao_Alteracao != null ? mySessao_Alteracao.ID : string.Empty);
            }
        }

        public string Nome { get; set; } = string.Empty;

        public string Descricao { get; set; } = string.Empty;

        public bool Registrar_Chaves { get; set; }

        /// <summary>
        /// DateTime.MinValue means no inactivation date: Salvar writes NULL for it, and loading
        /// turns NULL back into MinValue.
        /// </summary>
        public DateTime Data_Inativacao { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Lazy-loaded like the sessions but built with mySessao; with an empty id the getter
        /// returns null and Salvar stores NULL.
        /// </summary>
        public clsEmail_Template Email_Template
        {
            get
            {
                if (myEmail_Template == null && myEmtpl_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Template = new clsEmail_Template(mySessao, myConexao);
                        myEmail_Template.ID = myEmtpl_id;
                        myEmail_Template.Carregar();
                    }
                    else
                    {
                        myEmail_Template = new clsEmail_Template(mySessao, myConexao.String_Conexao);
                        myEmail_Template.ID = myEmtpl_id;
                        myEmail_Template.Carregar();
                        myEmail_Template.Conexao.Fechar();
                    }
                }

                return myEmail_Template;
            }
            set
            {
                myEmail_Template = value;
                myEmtpl_id = (myEmail_Template != null ? myEmail_Template.ID : string.Empty);
            }
        }

        /// <summary>
        /// Lazy-loaded from the GUID text id. Salvar needs this to be set, since Guid.Parse throws
        /// FormatException on an empty or non-GUID id.
        /// </summary>
        public clsConsulta_SQL Consulta_Sql
        {
            get
            {
                if (myConsulta_Sql == null && mySqlqr_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myConsulta_Sql = new clsConsulta_SQL(mySessao, myConexao);
                        myConsulta_Sql.ID = mySqlqr_id;
                        myConsulta_Sql.Carregar();
                    }
                    else
                    {
                        myConsulta_Sql = new clsConsulta_SQL(mySessao, myConexao.String_Conexao);
                        myConsulta_Sql.ID = mySqlqr_id;
                        myConsulta_Sql.Carregar();
                        myConsulta_Sql.Conexao.Fechar();
                    }
                }

                return myConsulta_Sql;
            }
            set
            {
                myConsulta_Sql = value;
                mySqlqr_id = (myConsulta_Sql != null ? myConsulta_Sql.ID : string.Empty);
            }
        }

        /// <summary>
        /// Lazy-loaded like Email_Template; an empty id is saved as NULL.
        /// </summary>
        public clsEmail_Conta Email_Conta
        {
            get
            {
                if (myEmail_Conta == null && myEmcon_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao);
                        myEmail_Conta.ID = myEmcon_id;
                        myEmail_Conta.Carregar();
                    }
                    else
                    {
                        myEmail_Conta = new clsEmail_Conta(mySessao, myConexao.String_Conexao);
                        myEmail_Conta.ID = myEmcon_id;
                        myEmail_Conta.Carregar();
                        myEmail_Conta.Conexao.Fechar();
                    }
                }

                return myEmail_Conta;
            }
            set
            {
                myEmail_Conta = value;
                myEmcon_id = (myEmail_Conta != null ? myEmail_Conta.ID : string.Empty);
            }
        }

        public bool Execute_TSQL { get; set; }

        public string Parametro_Email_TO { get; set; } = string.Empty;

        #endregion

        #region Especializações
        /// <summary>
        /// Stored as its int value in dispr_email_especializacao. The numbers have gaps (0, 10 to
        /// 80, 2001 to 2004), so existing rows depend on each member keeping its number, not on
        /// member order.
        /// </summary>
        public enum eEspecializacao_Email
        {
            Sem_Especializacao = 0,

            Nota_Propria_Anexar_XML = 10,
            Nota_Propria_Anexar_XML_DANFE = 20,
            Nota_Propria_Anexar_XML_DANFE_Boleto = 30,
            Nota_Propria_Anexar_DANFE = 40,
            Nota_Propria_Anexar_DANFE_Boleto = 50,
            Nota_Propria_Anexar_Boleto = 60,

            Nota_Terceiros_Anexar_XML = 70,

            Eventos_CRM_Notificar_Interacao = 80,

            BI_Executar_Anexar_PDF = 2001,
            BI_Executar_Anexar_Excel = 2002,
            BI_Executar_Anexar_Word = 2003,
            BI_Executar_Anexar_Embedded = 2004,
        }

        public eEspecializacao_Email Especializacao_Email { get; set; }
        #endregion

        #endregion

        #endregion

        #region Construtores
        /// <summary>
        /// Each constructor passes the session, plus an optional connection string or live
        /// connection, to ClasseBase; the lazy getters later check whether that connection is open.
        /// </summary>
        public clsDisparador(clsSessao objSessao) : base(objSessao) { }

        public clsDisparador(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsDisparador(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        #region Métodos

        #region Públicos

        public void Salvar()
        {
            Stored_Procedure spStored_Procedure;

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Salvar_Inserir");
                spStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

                spStored_Procedure.Adicionar_Parametro("@dispr_criacao_sessa_id", SqlDbType.Int, mySessao.ID);
            }
            else
            {
                spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Salvar_Atualizar");
                spStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

                spStored_Procedure.Adicionar_Parametro("@dispr_alteracao_sessa_id", SqlDbType.Int, mySessao.ID);
                spStored_Procedure.Adicionar_Parametro("@dispr_data_alteracao", SqlDbType.DateTime, DateTime.Now);
            }

            spStored_Procedure.Adicionar_Parametro("@dispr_nome", SqlDbType.VarChar, Nome);
            spStored_Procedure.Adicionar_Parametro("@dispr_descricao", SqlDbType.VarChar, Descricao );
            spStored_Procedure.Adicionar_Parametro("@dispr_registrar_chaves", SqlDbType.Bit, Registrar_Chaves ); 
            // Throws FormatException here, outside the try, when no query is set or its id is not
            // GUID text.
            spStored_Procedure.Adicionar_Parametro("@dispr_sqlqr_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySqlqr_id));

            // An empty template id goes out as DBNull, so the column is stored as NULL.
            if (!string.IsNullOrWhiteSpace(myEmtpl_id))
            {
                spStored_Procedure.Adicionar_Parametro("@dispr_emtpl_id", SqlDbType.Int, myEmtpl_id);
            }
            else
            {
                spStored_Procedure.Adicionar_Parametro("@dispr_emtpl_id", SqlDbType.Int, DBNull.Value);
            }

            if (!string.IsNullOrWhiteSpace(myEmcon_id))
            {
                spStored_Procedure.Adicionar_Parametro("@dispr_emcon_id", SqlDbType.Int, myEmcon_id);
            }
            else
            {
                spStored_Procedure.Adicionar_Parametro("@dispr_emcon_id", SqlDbType.Int, DBNull.Value);
            }

            spStored_Procedure.Adicionar_Parametro("@dispr_tsql_execute", SqlDbType.Bit, Execute_TSQL); 
            
            // MinValue stands for no date and goes out as NULL; _Carregar_Campos maps NULL back to
            // MinValue.
            if(Data_Inativacao != DateTime.MinValue)
            {
                spStored_Procedure.Adicionar_Parametro("@dispr_data_inativacao", SqlDbType.DateTime, Data_Inativacao);
            }
            else
            {
                spStored_Procedure.Adicionar_Parametro("@dispr_data_inativacao", SqlDbType.DateTime, DBNull.Value);
            }

            // Sent as the enum's number; for example, BI_Executar_Anexar_PDF goes out as 2001.
            spStored_Procedure.Adicionar_Parametro("@dispr_email_especializacao", SqlDbType.Int, (Int32)Especializacao_Email); 

            try
            {
                myConexao.Executar_Stored_Procedure(spStored_Procedure);               
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            // Only a fresh insert takes the returned key. For example, a return value of 42 makes
            // ID "42" and marks the object loaded, so the next Salvar updates row 42.
            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = spStored_Procedure.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Reads the row with this numeric ID and returns whether one was found. When no row comes
        /// back, every field keeps its earlier value; the DataSet is disposed in both cases. A
        /// blank ID throws the translated CampoNaoPreenchido error before any call is made.
        /// </summary>
        public bool Carregar()
        {

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Carregar_ID");

            spStored_Procedure.Adicionar_Parametro("@ID", SqlDbType.Int, this.ID);

            try
            {
                myConexao.Carregar_Stored_Procedure(spStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spStored_Procedure.Retorno_DataSet);
            }

            bool oRetorno_Bool = spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spStored_Procedure.Retorno_DataSet.Dispose();
            spStored_Procedure = null;

            return oRetorno_Bool;
        }

        /// <summary>
        /// Same flow as Carregar, but looks the row up by its GUID key. Blank input raises a
        /// translated ParametroInvalido error, and non-GUID text makes Guid.Parse throw
        /// FormatException before the call, without translation.
        /// </summary>
        public bool Carregar_Por_Chave_Disparadora(string sChave_Disparadora)
        {
            if (string.IsNullOrWhiteSpace(sChave_Disparadora))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("Chave_Disparador"));
            }

            Stored_Procedure spStored_Procedure = new Stored_Procedure("sp_clsDisparador_Carregar_Por_Chave_Disparadora");

            spStored_Procedure.Adicionar_Parametro("@dispr_chave", SqlDbType.UniqueIdentifier, Guid.Parse(sChave_Disparadora));

            try
            {
                myConexao.Carregar_Stored_Procedure(spStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception ex)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spStored_Procedure.Retorno_DataSet);
            }

            bool oRetorno_Bool = spStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            spStored_Procedure.Retorno_DataSet.Dispose();
            spStored_Procedure = null;

            return oRetorno_Bool;
        }

        /// <summary>
        /// Reads only the first row. The creation and change dates and the two bit columns must be
        /// non-NULL, since Convert.ToDateTime and the bool casts throw on DBNull. Nullable id
        /// columns that come back NULL are read as empty.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            this.myCarregado = true;

            this.ID = dsQry.Tables[0].Rows[0]["dispr_id"].ToString();
            this.Chave_Disparador = dsQry.Tables[0].Rows[0]["dispr_chave"].ToString();
            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_criacao"]);

            // Each cached related object is set to null next to its id, so the getters fetch this
            // record's objects instead of returning ones cached from an earlier load or
            // assignment.
            mySessao_Criacao = null;
            myDispr_criacao_sessa_id = dsQry.Tables[0].Rows[0]["dispr_criacao_sessa_id"].ToString();
           

            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_alteracao"]);

            this.Nome = dsQry.Tables[0].Rows[0]["dispr_nome"].ToString();
            this.Descricao = dsQry.Tables[0].Rows[0]["dispr_descricao"].ToString();
            
            mySessao_Alteracao = null;
            myDispr_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["dispr_alteracao_sessa_id"].ToString();
            
            this.Registrar_Chaves = (bool)dsQry.Tables[0].Rows[0]["dispr_registrar_chaves"];

            if (dsQry.Tables[0].Rows[0]["dispr_data_inativacao"] != DBNull.Value)
            {
                this.Data_Inativacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["dispr_data_inativacao"]);
            }
            else this.Data_Inativacao = DateTime.MinValue;

            myConsulta_Sql = null;
            // Kept as GUID text, which Salvar later converts back with Guid.Parse.
            if (dsQry.Tables[0].Rows[0]["dispr_sqlqr_id"] != DBNull.Value)
            {
                mySqlqr_id = dsQry.Tables[0].Rows[0]["dispr_sqlqr_id"].ToString();
            }
            else mySqlqr_id = string.Empty;

            myEmail_Template = null;
            if (dsQry.Tables[0].Rows[0]["dispr_emtpl_id"] != DBNull.Value)
            {
                myEmtpl_id = dsQry.Tables[0].Rows[0]["dispr_emtpl_id"].ToString();
            }
            else myEmtpl_id = string.Empty;

            myEmail_Conta = null;
            if (dsQry.Tables[0].Rows[0]["dispr_emcon_id"] != DBNull.Value)
            {
                myEmcon_id = dsQry.Tables[0].Rows[0]["dispr_emcon_id"].ToString();
            }
            else myEmcon_id = string.Empty;

            this.Execute_TSQL = (bool)dsQry.Tables[0].Rows[0]["dispr_tsql_execute"]; 

            // Converted with Convert.ToInt32 and then cast to the enum, so a stored number with no
            // matching member, such as 15, is kept as it is rather than rejected.
            this.Especializacao_Email = (eEspecializacao_Email)Convert.ToInt32(dsQry.Tables[0].Rows[0]["dispr_email_especializacao"]);
        }
        #endregion

        #endregion
    }
}
