/*
 * Represents a contract row: plain properties hold the columns, while Cliente, Sessao_Criacao and
 * Sessao_Alteracao are loaded on first read from key strings kept in private fields. Salvar picks
 * the insert or the update stored procedure by whether ID still holds int.MinValue. After an
 * insert it stores the key the procedure returns. Carregar fetches one row by ID and hands it to
 * _Carregar_Campos, which copies the columns, refreshes the keys and drops any cached related
 * objects so they reload against the new keys. Database errors from both operations are rethrown
 * through Traduzir_Erro.
 */
using CALTARIX.Extensions.Extensoes;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    /// <summary>
    /// The attribute pairs the class with the Contrato table and the ctrto_id column, and
    /// properties marked with CALTARIX_CampometaDado name their own columns.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato", "ctrto_id", false)]
    public class clsContrato : ClasseBaseV2<clsContrato>
    {
        #region "[ PROPRIEDADES ]"

        /// <summary>
        /// int.MinValue marks a contract not yet stored: Salvar inserts while ID holds it, and
        /// Carregar refuses to run with it.
        /// </summary>
        public int ID
        {
            get;
            set;
        } = int.MinValue;


        /// <summary>
        /// Reads and writes the same key field as Cliente, but setting it does not reset myCliente,
        /// so a client already loaded through Cliente stays cached as it was.
        /// </summary>
        [CALTARIX_CampometaDado("ctrto_cust_fkey")]
        public string Cliente_ID
        {
            get { return myCtrto_cust_fkey; }
            set { myCtrto_cust_fkey = value; }
        }
        public clsCliente Cliente
        {
            get
            {
                // Loads lazily: nothing is fetched when a client is already cached, or when the
                // key is empty or whitespace, in which case null is returned.
                if (myCliente == null)
                {
                    if (!myCtrto_cust_fkey.IsNullOrWhiteSpace())
                    {
                        // With the shared connection open, the client is loaded through it;
                        // otherwise the client gets its own connection from the connection string,
                        // and that connection is closed right after loading, leaving myConexao as
                        // it was.
                        if (myConexao.Estado_Conexao == ConnectionState.Open) 
                        {
                            myCliente = new clsCliente(mySessao, myConexao);
                            myCliente.ID = myCtrto_cust_fkey;
                            // The result of Carregar is not checked, so when no row matches, the
                            // client is still cached and returned with only its ID set.
                            myCliente.Carregar();
                        }
                        else
                        {
                            // Obtendo de maneira mais isolada
                            myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                            myCliente.ID = myCtrto_cust_fkey;
                            myCliente.Carregar();
                            myCliente.Conexao.Fechar();
                        }
                    }
                    
                }
                return myCliente;
            }
            set
            {
                // Keeps object and key in step: a non-null client supplies its ID as the key,
                // while null clears the key to an empty string, so the getter returns null until a
                // new key arrives.
                myCliente = value;
                if (value != null)
                    myCtrto_cust_fkey  = myCliente.ID;
                else 
                    myCtrto_cust_fkey = string.Empty;
            }
        }
        [CALTARIX_CampometaDado("ctrto_numero")]
        public string Numero
        {
            get;
            set;
        } = string.Empty;
        [CALTARIX_CampometaDado("ctrto_assunto")]
        public string Assunto
        {
            get;
            set;
        } = string.Empty;
        [CALTARIX_CampometaDado("ctrto_observacoes")]
        public string Observacoes
        {
            get;
            set;
        } = string.Empty;

        /// <summary>
        /// Filled only by _Carregar_Campos from ctrto_criacao_data; Salvar never sends it, so it
        /// stays DateTime.MinValue on a new or just inserted contract.
        /// </summary>
        public DateTime Data_Criacao
        {
            get;
            set;
        } = DateTime.MinValue;
        public clsSessao Sessao_Criacao
        {
            get
            {
                if (mySessao_Criacao == null)
                {
                    // Only an exact empty string skips loading here; the session is built with
                    // myUsuario and loaded in the same two ways as Cliente.
                    if (myCtrto_criacao_sessa_id != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open) 
                        { 
                            mySessao_Criacao = new clsSessao(myUsuario, myConexao);
                            mySessao_Criacao.ID = myCtrto_criacao_sessa_id;
                            mySessao_Criacao.Carregar();
                        }
                        else
                        {
                            mySessao_Criacao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            mySessao_Criacao.ID = myCtrto_criacao_sessa_id;
                            mySessao_Criacao.Carregar();
                            mySessao_Criacao.Conexao.Fechar();
                        }
                        
                    }
                }
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null)
                    myCtrto_criacao_sessa_id = mySessao_Criacao.ID;
                else myCtrto_criacao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Like Data_Criacao, this is read from the row by _Carregar_Campos and never sent by
        /// Salvar.
        /// </summary>
        public DateTime Data_Alteracao
        {
            get;
            set;
        } = DateTime.MinValue;
        /// <summary>
        /// Mirrors Sessao_Criacao for the session key read from ctrto_alteracao_sessa_id, with the
        /// same empty-string check and connection handling.
        /// </summary>
        public clsSessao Sessao_Alteracao
        {
            get
            {
                if (mySessao_Alteracao == null)
                {
                    if (myCtrto_alteracao_sessa_id != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            mySessao_Alteracao = new clsSessao(myUsuario, myConexao);
                            mySessao_Alteracao.ID = myCtrto_alteracao_sessa_id;
                            mySessao_Alteracao.Carregar();
                        }
                        else
                        {
                            mySessao_Alteracao = new clsSessao(myUsuario, myConexao.String_Conexao);
                            mySessao_Alteracao.ID = myCtrto_alteracao_sessa_id;
                            mySessao_Alteracao.Carregar();
                            mySessao_Alteracao.Conexao.Fechar();
                        }

                    }
                }
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null)
                    myCtrto_alteracao_sessa_id = mySessao_Alteracao.ID;
                else myCtrto_alteracao_sessa_id = string.Empty;
            }
        }

        /// <summary>
        /// Sent by Salvar on both insert and update, unlike the creation and change dates.
        /// </summary>
        public DateTime Data_Assinatura
        {
            get;
            set;
        } = DateTime.MinValue;
       

        #endregion

        #region "[ VARIÁVEIS LOCAIS]"


        /// <summary>
        /// Each key string pairs with a cached object: a null object with a non-empty key means the
        /// object is loaded on its next read.
        /// </summary>
        private string myCtrto_cust_fkey = string.Empty;
        private clsCliente myCliente = null;

        private string myCtrto_criacao_sessa_id = string.Empty;
        private clsSessao mySessao_Criacao = null;

        private string myCtrto_alteracao_sessa_id = string.Empty;
        private clsSessao mySessao_Alteracao = null;
        #endregion

        #region "[ CONSTRUTORES ]"
        /// <param name="objSessao">Sessão ativa contendo o usuário atual e a conexão para operação</param>
        public clsContrato(clsSessao objSessao) : base(objSessao)
        {

        }

        /// <param name="objSessao">Sessão ativa contendo o usuário atual e a conexão para operação</param>
        /// <param name="sString_Conexao">Dados de acesso ao banco de dados em Base64</param>
        public clsContrato(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        /// <summary>
        /// Shares a connection created elsewhere; the lazy properties use this form for related
        /// objects while that connection is open.
        /// </summary>
        public clsContrato(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }
        #endregion

        #region "[ OPERAÇÕES ]"

        /// <summary>
        /// On insert, the current session is recorded as creator, and the number and client key are
        /// sent. On update, only the ID and the session as last editor go with the common fields,
        /// so changes to Numero or Cliente on a saved contract are not written by this method.
        /// </summary>
        public void Salvar()
        {
            CALTARIX.Stored_Procedure objSQL;
            if (this.ID == int.MinValue)
            {
                objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Salvar_Inserir");
                // The return parameter @chave receives the new key, which is read after execution.
                objSQL.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSQL.Adicionar_Parametro("@ctrto_criacao_sessa_id", SqlDbType.Int, this.mySessao.ID);
                objSQL.Adicionar_Parametro("@ctrto_numero", SqlDbType.VarChar, this.Numero);
                objSQL.Adicionar_Parametro("@ctrto_cust_fkey", SqlDbType.Char, myCtrto_cust_fkey);
            }
            else
            {
                objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Salvar_Atualizar");
                objSQL.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, this.ID);
                objSQL.Adicionar_Parametro("@ctrto_alteracao_sessa_id", SqlDbType.Int, this.mySessao.ID);
            }

            // These three columns are sent on both paths.
            objSQL.Adicionar_Parametro("@ctrto_data_assinatura", SqlDbType.DateTime, this.Data_Assinatura);
            objSQL.Adicionar_Parametro("@ctrto_assunto", SqlDbType.VarChar, this.Assunto);
            objSQL.Adicionar_Parametro("@ctrto_observacoes", SqlDbType.VarChar, this.Observacoes);

            try
            {
                myConexao.Executar_Stored_Procedure(objSQL);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
            // ID is still int.MinValue only after an insert, so this takes the key from @chave and
            // marks the object loaded; an update leaves ID and myCarregado unchanged. Example: a
            // new contract stored under key 42 leaves here with ID 42, and the next Salvar runs
            // the update procedure.
            if (this.ID == int.MinValue)
            {
                this.ID = Convert.ToInt32(objSQL.Retorno_Valor);
                myCarregado = true;
            }

        }

        /// <summary>
        /// The new keyword hides the base class Carregar, so this body runs only when called
        /// through a clsContrato reference. Returns true when a row exists; with no row, the
        /// properties keep their previous values.
        /// </summary>
        public new bool Carregar()
        {
            if (this.ID == int.MinValue)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objSQL = new CALTARIX.Stored_Procedure("sp_clsContrato_Carregar_ID");
            objSQL.Adicionar_Parametro("@ctrto_id", SqlDbType.Char, this.ID);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSQL, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception exErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(exErro);
            }
            if (objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                this._Carregar_Campos(objSQL.Retorno_DataSet);
            }
            bool bRet = objSQL.Retorno_DataSet.Tables[0].Rows.Count > 0;
            // The DataSet is disposed only after both the fields and the result flag have been
            // read from it.
            objSQL.Retorno_DataSet.Dispose();
            objSQL = null;

            return bRet;
        }

        /// <summary>
        /// Reads only the first row of the first table; Carregar checks that one exists before
        /// calling.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            this.ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrto_id"]);
            this.Numero = dsQry.Tables[0].Rows[0]["ctrto_numero"].ToString();
            this.Assunto = dsQry.Tables[0].Rows[0]["ctrto_assunto"].ToString();
            this.Observacoes = dsQry.Tables[0].Rows[0]["ctrto_observacoes"].ToString();

            myCtrto_cust_fkey = dsQry.Tables[0].Rows[0]["ctrto_cust_fkey"].ToString();
            // Clearing the cache after replacing the key makes the next Cliente read fetch the
            // client that matches the loaded row.
            myCliente = null;

            this.Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_criacao_data"]);
            this.Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_alteracao_data"]);
            this.Data_Assinatura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_data_assinatura"]);

            // Session keys are kept as text from the row, and the cached sessions are cleared for
            // the same reason as myCliente.
            myCtrto_criacao_sessa_id = dsQry.Tables[0].Rows[0]["ctrto_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;

            myCtrto_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["ctrto_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }


        #endregion

    }
}
