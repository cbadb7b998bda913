/*
 * Represents a contract row and moves it to and from the database through stored procedures.
 * Salvar chooses insert or update by whether ID still holds int.MinValue, and Carregar fills the
 * object from the row found for ID through _Carregar_Campos. The customer and the two sessions are
 * each kept as a key plus a cached object. The key is what gets saved, while the object is loaded
 * on first read and dropped whenever the key is reloaded.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;
using Exceptions = CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Maps the class to table Contrato keyed by ctrto_id. Only members tagged with
    /// CALTARIX_CampometaDado carry a column name; ID, the dates and the session ids have none.
    /// </summary>
    [CALTARIX_TabelaMetadado("Contrato", "ctrto_id", false)]
    public class clsContrato : ClasseBaseV2<clsContrato>
    {
        #region " Campos(Privados) "

        /// <summary>
        /// Cached related objects. Each stays null until its getter loads it or a caller assigns
        /// it, and _Carregar_Campos sets them back to null.
        /// </summary>
        private clsCliente myCliente;
        private clsSessao mySessao_Criacao;
        private clsSessao mySessao_Alteracao;
        /// <summary>
        /// Keys behind the related objects. An empty string means no link, which stops the getters
        /// from loading anything.
        /// </summary>
        private string myCtrto_cust_fkey = string.Empty;
        private string myCtrto_criacao_sessa_id = string.Empty;
        private string myCtrto_alteracao_sessa_id = string.Empty;
        #endregion

        #region " Campos(Públicos) "

        /// <summary>
        /// int.MinValue marks a contract not yet saved: Salvar inserts while ID holds that value,
        /// and Carregar refuses to run.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        /// <summary>
        /// Cliente_ID and the Cliente setter write the same field, so setting the key directly
        /// leaves an already cached Cliente in place until the next load.
        /// </summary>
        [CALTARIX_CampometaDado("ctrto_cust_fkey")]
        public string Cliente_ID
        {
            get { return myCtrto_cust_fkey; }
            set { myCtrto_cust_fkey = value; }
        }

        [CALTARIX_CampometaDado("ctrto_numero")]
        public string Numero { get; set; } = string.Empty;

        [CALTARIX_CampometaDado("ctrto_assunto")]
        public string Assunto { get; set; } = string.Empty;

        [CALTARIX_CampometaDado("ctrto_observacoes")]
        public string Observacoes { get; set; } = string.Empty;

        /// <summary>
        /// Filled only by _Carregar_Campos. Salvar never sends the creation or change dates.
        /// </summary>
        public DateTime Data_Criacao { get; set; } = DateTime.MinValue;

        public DateTime Data_Alteracao { get; set; } = DateTime.MinValue;

        public DateTime Data_Assinatura { get; set; } = DateTime.MinValue;

        #endregion

        #region " Propriedades Auxiliares "
        /// <summary>
        /// Loads the customer on first read when nothing is cached and a key is set. If this
        /// object's connection is open, the customer shares it and it stays open. Otherwise the
        /// customer gets its own connection from the connection string, which is closed once the
        /// load ends. Later reads return the cached object without touching the database.
        /// </summary>
        public clsCliente Cliente
        {
            get
            {
                if ((myCliente == null) && !myCtrto_cust_fkey.IsNullOrWhiteSpace())
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCliente = new clsCliente(mySessao, myConexao);
                        myCliente.ID = myCtrto_cust_fkey;
                        myCliente.Carregar();
                    }
                    else
                    {
                        myCliente = new clsCliente(mySessao, myConexao.String_Conexao);
                        myCliente.ID = myCtrto_cust_fkey;
                        myCliente.Carregar();
                        myCliente.Conexao.Fechar();
                    }
                }
                return myCliente;
            }
            // Assigning a customer copies its ID into the key. Assigning null clears the key, so a
            // later read returns null instead of loading.
            set
            {
                myCliente = value;
                if (value != null)
                {
                    myCtrto_cust_fkey = myCliente.ID;
                }
                else
                {
                    myCtrto_cust_fkey = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lazy load as Cliente, but the session is built from myUsuario rather than mySessao,
        /// and the key is compared only against the empty string.
        /// </summary>
        public clsSessao Sessao_Criacao
        {
            get
            {
                if ((mySessao_Criacao == null) && myCtrto_criacao_sessa_id != string.Empty)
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
                return mySessao_Criacao;
            }
            set
            {
                mySessao_Criacao = value;
                if (value != null) { myCtrto_criacao_sessa_id = mySessao_Criacao.ID; } else { myCtrto_criacao_sessa_id = string.Empty; }
            }
        }

        public clsSessao Sessao_Alteracao
        {
            get
            {
                if ((mySessao_Alteracao == null) && myCtrto_alteracao_sessa_id != string.Empty)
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
                return mySessao_Alteracao;
            }
            set
            {
                mySessao_Alteracao = value;
                if (value != null) { myCtrto_alteracao_sessa_id = mySessao_Alteracao.ID; } else { myCtrto_alteracao_sessa_id = string.Empty; }
            }
        }
        #endregion

        #region " Métodos de criação "

        public clsContrato(clsSessao objSessao) : base(objSessao)
        {
        }
        public clsContrato(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public clsContrato(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region " Métodos Públicos "
        public void Salvar()
        {
            Stored_Procedure objSP;
            // Insert path, taken while ID is still int.MinValue. The procedure returns the new key
            // through @chave, and the creation session is the current session's ID. Numero and the
            // customer key are sent only here, so an update through this method leaves them as
            // stored.
            if (ID == int.MinValue)
            {
                objSP = new Stored_Procedure("sp_clsContrato_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                objSP.Adicionar_Parametro("@ctrto_criacao_sessa_id", SqlDbType.Int, mySessao.ID, false);
                objSP.Adicionar_Parametro("@ctrto_numero", SqlDbType.VarChar, Numero, false);
                objSP.Adicionar_Parametro("@ctrto_cust_fkey", SqlDbType.Char, myCtrto_cust_fkey, false);
            }
            else
            {
                // Update path: the row is found by ID, and the current session is recorded as the
                // one that changed it.
                objSP = new Stored_Procedure("sp_clsContrato_Salvar_Atualizar");
                objSP.Adicionar_Parametro("@ctrto_id", SqlDbType.Int, ID, false);
                objSP.Adicionar_Parametro("@ctrto_alteracao_sessa_id", SqlDbType.Int, mySessao.ID, false);
            }
            // The signature date, subject and notes are sent on both paths.
            objSP.Adicionar_Parametro("@ctrto_data_assinatura", SqlDbType.DateTime, Data_Assinatura, false);
            objSP.Adicionar_Parametro("@ctrto_assunto", SqlDbType.VarChar, Assunto, false);
            objSP.Adicionar_Parametro("@ctrto_observacoes", SqlDbType.VarChar, Observacoes, false);

            // Any failure is passed through Traduzir_Erro and rethrown. ID then still holds
            // int.MinValue, so calling Salvar again tries another insert.
            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }
            // Runs only after a successful insert: the returned key becomes ID and the object
            // counts as loaded. For example, a returned 42 makes ID 42, and the next Salvar takes
            // the update path.
            if (ID == int.MinValue) { ID = Convert.ToInt32(objSP.Retorno_Valor); myCarregado = true; }
        }
        /// <summary>
        /// Returns true when a row exists for ID and copies it into the fields. Returns false and
        /// leaves every field as it was when no row is found.
        /// </summary>
        public bool Carregar()
        {
            if (ID == int.MinValue)
            {
                throw Exceptions.Erros.Traduzir_Erro(new Exceptions.CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSP = new Stored_Procedure("sp_clsContrato_Carregar_ID");
            objSP.Adicionar_Parametro("@ctrto_id", SqlDbType.Char, ID, false);
            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.QUERY);
            }
            catch (Exception ex)
            {
                throw Exceptions.Erros.Traduzir_Erro(ex);
            }

            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSP.Retorno_DataSet);
            }

            bool lRetorno = (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objSP.Retorno_DataSet.Dispose();
            objSP = null;
            return lRetorno;
        }
        #endregion

        #region " Métodos Privados "

        /// <summary>
        /// Copies the first row of the first table into the object. The cached customer and
        /// sessions are nulled right after their keys change, so the next read of those properties
        /// loads the records the new keys point to.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            ID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["ctrto_id"]);
            Numero = dsQry.Tables[0].Rows[0]["ctrto_numero"].ToString();
            Assunto = dsQry.Tables[0].Rows[0]["ctrto_assunto"].ToString();
            Observacoes = dsQry.Tables[0].Rows[0]["ctrto_observacoes"].ToString();
            myCtrto_cust_fkey = dsQry.Tables[0].Rows[0]["ctrto_cust_fkey"].ToString();
            myCliente = null;
            Data_Criacao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_criacao_data"]);
            Data_Alteracao = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_alteracao_data"]);
            Data_Assinatura = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["ctrto_data_assinatura"]);
            myCtrto_criacao_sessa_id = dsQry.Tables[0].Rows[0]["ctrto_criacao_sessa_id"].ToString();
            mySessao_Criacao = null;
            myCtrto_alteracao_sessa_id = dsQry.Tables[0].Rows[0]["ctrto_alteracao_sessa_id"].ToString();
            mySessao_Alteracao = null;
        }
        #endregion
    }
}
