/*
 * Represents one participant of an online quotation, tying the quotation to a supplier and
 * optionally to an email, and reads and writes its row through stored procedures on the ClasseBase
 * connection. A row is found by ID through Carregar or by the GUID text in Url_GUID through
 * Carregar_Por_Guid. Both copy the first row through _Carregar_Campos, which also drops any cached
 * related objects. Inserir creates the row from the supplier key and quotation id, Associar_Email
 * records an email id for an existing participant, and Excluir deletes by ID. The quotation,
 * supplier and email are kept as ids and loaded lazily by their properties.
 */
using EVRANO;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Participantes : ClasseBase
    {
        #region -> Object Referencias <-
        /// <summary>
        /// Lazy link to the quotation. IsNullOrEmpty is used because the setter can leave a null
        /// id, and both null and empty mean no quotation.
        /// </summary>
        public clsCotacao_Online Cotacao_Online
        {
            get
            {
                if (myCotacao_Online == null)
                {
                    if (!string.IsNullOrEmpty(myCtonl_ID))
                    {
                        // An open connection is shared. Otherwise the quotation loads over its own
                        // connection from the connection string, which is closed straight after
                        // Carregar.
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }

                return myCotacao_Online;
            }
            set
            {
                myCotacao_Online = value;
                // Clearing the quotation stores a null id, not an empty string. Inserir sends this
                // field as @confr_ctonl_id.
                myCtonl_ID = myCotacao_Online?.ID;
            }
        }
        public clsFornecedor Fornecedor
        {
            get
            {
                if (myFornecedor == null)
                {
                    if (!string.IsNullOrEmpty(myDist_Fkey))
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }

                return myFornecedor;
            }
            set
            {
                myFornecedor = value;
                // A null supplier leaves a null key, which the getter treats as no supplier.
                myDist_Fkey = myFornecedor?.ID;
            }
        }

        /// <summary>
        /// Read-only link. The email id comes only from a loaded row or from direct assignment to
        /// the public field myEmail_ID, and an empty id returns null.
        /// </summary>
        public clsEmail Email
        {
            get
            {
                if (myEmail == null)
                {
                    if (myEmail_ID != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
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
                }

                return myEmail;
            }
        }

        #endregion
        #region -> Propriedades <-
        public string ID { get; set; } = string.Empty;
        private string myDist_Fkey = string.Empty;
        private string myCtonl_ID = string.Empty;
        /// <summary>
        /// Public field, so callers may set it directly. Changing it does not clear myEmail, so an
        /// email that is already cached is still returned.
        /// </summary>
        public string myEmail_ID = string.Empty;
        public int Contador { get; set; } = 0;
        public clsEmail myEmail = null;
        /// <summary>
        /// GUID in text form. Carregar_Por_Guid parses it before use and fills it back from the
        /// row.
        /// </summary>
        public string Url_GUID { get; set; } = string.Empty;
        private clsCotacao_Online myCotacao_Online = null;
        private clsFornecedor myFornecedor = null;
        #endregion
        #region -> Metodos <-
        #region % Construtores %
        public clsCotacao_Online_Participantes(clsSessao objSessao) : base(objSessao) { }
        public clsCotacao_Online_Participantes(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsCotacao_Online_Participantes(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion
        #region % CRUD %
        /// <summary>
        /// ID is sent as VarChar here. The method returns true only when a row was found; otherwise
        /// the properties keep their current values.
        /// </summary>
        public Boolean Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Carregar_ID");
            myQuery.Adicionar_Parametro("@ID", SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            // Counted again after _Carregar_Campos has copied the row, so the result equals the
            // row check above.
            bool xRetorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;

            return xRetorno;
        }

        /// <summary>
        /// Requires ID. It deletes only the database row and leaves this object's properties
        /// unchanged.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Excluir");
            myQuery.Adicionar_Parametro("@ID", SqlDbType.Int, ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }

        public void Inserir()
        {
            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Inserir");
            myQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            myQuery.Adicionar_Parametro("@confr_dist_fkey", SqlDbType.Char, myDist_Fkey, false);
            myQuery.Adicionar_Parametro("@confr_ctonl_id", SqlDbType.Int, myCtonl_ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (string.IsNullOrWhiteSpace(this.ID))
            {
                this.ID = myQuery.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
        }

        /// <summary>
        /// Example: an empty or "abc" Url_GUID makes Guid.Parse throw, so false is returned without
        /// touching the database; a null value is caught the same way. A well-formed GUID is parsed
        /// again, sent as a uniqueidentifier, and gives true only if a participant row matches.
        /// </summary>
        public bool Carregar_Por_Guid()
        {
            try
            {
                Guid.Parse(Url_GUID);

            }
            catch (Exception)
            {

                return false;
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Carregar_GUID");
            myQuery.Adicionar_Parametro("@GUID", SqlDbType.UniqueIdentifier, Guid.Parse(Url_GUID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool xRetorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;

            return xRetorno;
        }

        /// <summary>
        /// Each cached object is set to null beside its new id, so the next get loads the record
        /// the row points to. Text columns go through ToString, turning NULL into an empty string.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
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
            // Unlike the text fields, Contador needs a non-NULL column, because Convert.ToInt32
            // throws on DBNull.
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["confr_contador"]);
        }

        /// <summary>
        /// Requires a saved participant (non-blank ID), and objEmail must not be null because its
        /// ID is read. Only the database row changes: myEmail_ID and myEmail on this object stay as
        /// they were until the next Carregar.
        /// </summary>
        public void Associar_Email(clsEmail objEmail)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID")));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Associar_Email");
            myQuery.Adicionar_Parametro("@confr_id", SqlDbType.Int, ID, false);
            myQuery.Adicionar_Parametro("@confr_email_id", SqlDbType.Int, objEmail.ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (System.Exception ex)
            {
                throw (Erros.Traduzir_Erro(ex));
            }
        }
        #endregion
        #endregion
    }
}
