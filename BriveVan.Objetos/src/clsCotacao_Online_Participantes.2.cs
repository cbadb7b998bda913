/*
 * Holds one participant of an online quotation, a row that links a supplier to a quotation and can
 * carry an email and a GUID. Carregar looks the row up by ID and Carregar_Por_Guid by Url_GUID,
 * each through a stored procedure that returns a DataSet. When a row comes back, _Carregar_Campos
 * copies its columns into the fields and clears the cached related objects. The Cotacao_Online,
 * Fornecedor and Email properties then reload those objects on first read from the new keys.
 * Inserir writes the supplier and quotation keys and takes the generated key as ID, while Excluir
 * and Associar_Email need ID already set.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
using static CALTARIX.ConexaoSqlClient;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Participantes : ClasseBase
    {
        #region Classes

        public clsCotacao_Online Cotacao_Online
        {
            get
            {
                // Loads once and caches. A null ID, left by the setter when given null, skips the
                // load like an empty one, so the property then returns null.
                if (myCotacao_Online == null && !string.IsNullOrEmpty(myCtonl_ID))
                {
                    // An open shared connection is reused so the load runs on it; otherwise the
                    // object gets its own connection from the connection string, and it is closed
                    // right after Carregar so that no connection is left open.
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myCotacao_Online = new clsCotacao_Online(mySessao, myConexao);
                        myCotacao_Online.ID = myCtonl_ID;
                        myCotacao_Online.Carregar();
                    }
                    else
                    {
                        myCotacao_Online = new clsCotacao_Online(mySessao, myConexao.String_Conexao);
                        myCotacao_Online.ID = myCtonl_ID;
                        myCotacao_Online.Carregar();
                        myCotacao_Online.Conexao.Fechar();
                    }

                }
                return myCotacao_Online;
            }
            // Keeps the key in step with the object, so Inserir sends the key of whatever
            // quotation was assigned here.
            set
            {
                myCotacao_Online = value;
                myCtonl_ID = myCotacao_Online?.ID;
            }
        }
        /// <summary>
        /// Loads the supplier once from myDist_Fkey with the same connection rule as
        /// Cotacao_Online; an empty key returns null.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null && !string.IsNullOrEmpty(myDist_Fkey))
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao);
                        myFornecedor.ID = myDist_Fkey;
                        myFornecedor.Carregar();
                    }
                    else
                    {
                        myFornecedor = new clsFornecedor(mySessao, myConexao.String_Conexao);
                        myFornecedor.ID = myDist_Fkey;
                        myFornecedor.Carregar();
                        myFornecedor.Conexao.Fechar();
                    }
                }
                return myFornecedor;

            }
            set
            {
                myFornecedor = value;
                // A null supplier sets the key to null, which the getter's IsNullOrEmpty check
                // treats like no supplier.
                myDist_Fkey = myFornecedor?.ID;
            }
        }
        /// <summary>
        /// Read-only and loaded once from myEmail_ID. Associar_Email changes neither the key nor
        /// this cached object, so Carregar must run again for a new association to show here.
        /// </summary>
        public clsEmail Email
        {
            get
            {
                if (myEmail == null && myEmail_ID != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myEmail = new clsEmail(mySessao, myConexao);
                        myEmail.ID = myEmail_ID;
                        myEmail.Carregar();
                    }
                    else
                    {
                        myEmail = new clsEmail(mySessao, myConexao.String_Conexao);
                        myEmail.ID = myEmail_ID;
                        myEmail.Carregar();
                        myEmail.Conexao.Fechar();
                    }

                }
                return myEmail;
            }
        }
        #endregion

        #region Atributos

        public string ID { get; set; } = string.Empty;
        private string myDist_Fkey = string.Empty;
        private string myCtonl_ID = string.Empty;

        /// <summary>
        /// Email key, filled from confr_email_id by _Carregar_Campos.
        /// </summary>
        public string myEmail_ID = string.Empty;


        /// <summary>
        /// Filled from confr_contador on load; no method here writes it back.
        /// </summary>
        public int Contador { get; set; } = 0;

        public clsEmail myEmail = null;
        /// <summary>
        /// Filled on load; Carregar_Por_Guid needs it to parse as a GUID before it queries.
        /// </summary>
        public string Url_GUID { get; set; } = string.Empty;

        #endregion


        #region Classe para Objetos
        /// <summary>
        /// Backing caches for the lazy properties; null means not yet loaded, and _Carregar_Campos
        /// resets them.
        /// </summary>
        private clsCotacao_Online myCotacao_Online = null;
        private clsFornecedor myFornecedor = null;
        #endregion

        #region Construtor

        /// <summary>
        /// Either bind the object to a connection string or to a shared connection, which the
        /// related-object getters reuse while it is open.
        /// </summary>
        public clsCotacao_Online_Participantes(clsSessao objSessao) : base(objSessao) { }

        public clsCotacao_Online_Participantes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }

        public clsCotacao_Online_Participantes(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        /// <summary>
        /// Throws the translated CampoNaoPreenchido error when ID is blank or whitespace. Returns
        /// true when a row is found; on zero rows the fields keep their current values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Carregar_ID");
            objSp.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, ID, false);
            // Any error from the procedure is rethrown through Traduzir_Erro.
            try { myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            // Counted after the fields are copied; the DataSet is disposed only once nothing else
            // reads it.
            bool bRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRetorno;
        }

        /// <summary>
        /// Deletes the row in the database only; the local fields and ID keep their values.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Excluir");
            objSp.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
        public void Inserir()
        {
            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Inserir");
            objSp.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            objSp.Adicionar_Parametro("@confr_dist_fkey", System.Data.SqlDbType.Char, myDist_Fkey, false);
            objSp.Adicionar_Parametro("@confr_ctonl_id", System.Data.SqlDbType.Int, myCtonl_ID, false);
            try { myConexao.Executar_Stored_Procedure(objSp); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            // The generated key is taken only when ID is blank, so a preset ID keeps its value and
            // myCarregado stays unchanged.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = objSp.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        /// <summary>
        /// Returns false without querying when Url_GUID is not a GUID. For example, an empty string
        /// makes Guid.Parse throw, the exception is swallowed, and the method returns false.
        /// </summary>
        public bool Carregar_Por_Guid()
        {


            try
            {
                System.Guid.Parse(Url_GUID);
            }
            catch (System.Exception)
            {
                return false;
            }

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Carregar_GUID");
            objSp.Adicionar_Parametro("@GUID", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(Url_GUID), false);
            try { myConexao.Carregar_Stored_Procedure(objSp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.tDataSet); } catch (Exception e) { throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e); }
            if (objSp.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSp.Retorno_DataSet);
            }
            bool bRetorno = objSp.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSp.Retorno_DataSet.Dispose();
            objSp = null;
            return bRetorno;
        }
        /// <summary>
        /// Reads only the first row. DBNull columns turn into empty strings through ToString, so
        /// their lazy properties skip loading. Contador uses Convert.ToInt32, so confr_contador
        /// must hold a value.
        /// </summary>
        private void _Carregar_Campos(System.Data.DataSet dsQry)
        {
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["confr_id"].ToString();

            myFornecedor = null;
            myDist_Fkey = dsQry.Tables[0].Rows[0]["confr_dist_fkey"].ToString();

            myCotacao_Online = null;
            myCtonl_ID = dsQry.Tables[0].Rows[0]["confr_ctonl_id"].ToString();

            myEmail = null;
            myEmail_ID = dsQry.Tables[0].Rows[0]["confr_email_id"].ToString();
            Url_GUID = dsQry.Tables[0].Rows[0]["confr_guid"].ToString();
            Contador = System.Convert.ToInt32(dsQry.Tables[0].Rows[0]["confr_contador"]);


        }


        /// <summary>
        /// Needs ID and a non-null objEmail, whose ID is sent as the email key.
        /// </summary>
        public void Associar_Email(clsEmail objEmail)
        {
            if (string.IsNullOrWhiteSpace(ID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception(nameof(ID)));

            Stored_Procedure objSp = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Associar_Email");
            objSp.Adicionar_Parametro("@confr_id", System.Data.SqlDbType.Int, ID, false);
            objSp.Adicionar_Parametro("@confr_email_id", System.Data.SqlDbType.Int, objEmail.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(objSp);
            }
            catch (Exception e)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(e);
            }
        }
    }
}
