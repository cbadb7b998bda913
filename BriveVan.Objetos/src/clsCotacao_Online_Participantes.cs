/*
 * Links a supplier to an online quotation as a participant, holding the participant key, an access
 * GUID, the key of the email that may answer and a change counter. Inserir creates the link from
 * the supplier and quotation keys. Carregar (by ID) and Carregar_Por_Guid fill the fields through
 * _Carregar_Campos, which also drops the cached related objects. Associar_Email stores an email
 * key against a participant that already has an ID. Cotacao_Online, Fornecedor and Email load
 * lazily from their keys, reusing the connection when it is open and otherwise using a temporary
 * one that is closed after loading.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;
using Microsoft.Data.SqlClient;

namespace BriveVan.Objetos
{
    public class clsCotacao_Online_Participantes : ClasseBase
    {

        private clsCotacao_Online myCotacao_Online;
        private clsFornecedor myFornecedor;
        /// <summary>
        /// Cache behind the Email property; it is reset to null by _Carregar_Campos so the getter
        /// reloads it for the loaded email key.
        /// </summary>
        public clsEmail myEmail;

        /// <summary>
        /// Guarda o GUID da chave estrangeira que aponta para a tabela Fornecedor.
        /// </summary>
        private string myDist_Fkey = string.Empty;
        /// <summary>
        /// Guarda o ID da chave estrangeira que aponta para a tabela Cotação Online.
        /// </summary>
        private string myCtonl_ID = string.Empty;

        /// <summary>
        /// Guarda o ID da chave primária desta tabela (Cotação_Online_Participantes).
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>
        /// Guarda o ID do email que poderá responder.
        /// </summary>
        public string myEmail_ID = string.Empty;
        /// <summary>
        /// Guarda o GUID para acesso do fornecedor.
        /// </summary>
        public string Url_GUID { get; set; } = string.Empty;

        /// <summary>
        /// Guarda o número de vezes que o registro foi alterado.
        /// </summary>
        public int Contador { get; set; }

        /// <summary>
        /// Guarda as informações sobre a cotação_online relacionada.
        /// </summary>
        public clsCotacao_Online Cotacao_Online
        {
            // Uses IsNullOrEmpty because the setter can leave the key null; either null or empty
            // means there is no quotation to load.
            get
            {
                if (myCotacao_Online == null && !string.IsNullOrEmpty(myCtonl_ID))
                {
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
            // Assigning null leaves myCtonl_ID null rather than empty.
            set
            {
                myCotacao_Online = value;
                myCtonl_ID = myCotacao_Online?.ID;
            }
        }
        /// <summary>
        /// Guarda informações sobre o Fornecedor relacionado.
        /// </summary>
        public clsFornecedor Fornecedor
        {
            // Same lazy pattern for the supplier; a null or empty key returns the cached value,
            // which may be null.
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
                myDist_Fkey = myFornecedor?.ID;
            }
        }
        /// <summary>
        /// Guarda informações sobre o email que poderá responder.
        /// </summary>
        public clsEmail Email
        {
            // Read-only property whose key is filled by _Carregar_Campos; the email loads on the
            // shared connection when it is open, otherwise on its own connection, which is then
            // closed.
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

        public clsCotacao_Online_Participantes(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsCotacao_Online_Participantes(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsCotacao_Online_Participantes(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Reads one participant by primary key and returns whether a row exists; on false the
        /// fields keep their previous values.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }
            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Carregar_ID");
            myQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.VarChar, ID, false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool Retorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;
            return Retorno;
        }

        /// <summary>
        /// Deletes the participant with this ID; the object's fields, ID included, stay as they
        /// were.
        /// </summary>
        public void Excluir()
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Excluir");
            myQuery.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, ID, false);
            
            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }

        /// <summary>
        /// Creates the link from the supplier and quotation keys only; no ID check is made, and
        /// Url_GUID and the email key are not sent.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Inserir");
            myQuery.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            myQuery.Adicionar_Parametro("@confr_dist_fkey", System.Data.SqlDbType.Char, myDist_Fkey, false);
            myQuery.Adicionar_Parametro("@confr_ctonl_id", System.Data.SqlDbType.Int, myCtonl_ID, false);

            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            // The returned key is stored only when ID is blank; if ID was already filled, it is
            // kept and the new key is not read.
            if (string.IsNullOrWhiteSpace(ID))
            {
                ID = myQuery.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// Loads a participant by its access GUID. A null, empty or malformed Url_GUID makes
        /// Guid.Parse throw, and the method returns false without querying the database.
        /// </summary>
        public bool Carregar_Por_Guid()
        {
            try
            {
                Guid teste = Guid.Parse(Url_GUID);
            }
            catch (Exception)
            {
                return false;
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Carregar_GUID");
            // The string is parsed again here; it is known to be valid because the first parse
            // succeeded.
            myQuery.Adicionar_Parametro("@GUID", System.Data.SqlDbType.UniqueIdentifier, Guid.Parse(Url_GUID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }

            if (myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(myQuery.Retorno_DataSet);
            }

            bool Retorno = myQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            myQuery.Retorno_DataSet.Dispose();
            myQuery = null;
            return Retorno;
        }

        /// <summary>
        /// Método que carrega os campos da classe a partir do dataset informado.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            // Copies row 0 into the fields, so callers must make sure the table has rows; the GUID
            // is kept as text.
            myCarregado = true;
            ID = dsQry.Tables[0].Rows[0]["confr_id"].ToString();

            myFornecedor = null;
            myDist_Fkey = dsQry.Tables[0].Rows[0]["confr_dist_fkey"].ToString();

            myCotacao_Online = null;
            myCtonl_ID = dsQry.Tables[0].Rows[0]["confr_ctonl_id"].ToString();

            myEmail = null;
            myEmail_ID = dsQry.Tables[0].Rows[0]["confr_email_id"].ToString();
            Url_GUID = dsQry.Tables[0].Rows[0]["confr_guid"].ToString();
            // Contador is converted without a DBNull check, so the procedures must return a value
            // for confr_contador.
            Contador = Convert.ToInt32(dsQry.Tables[0].Rows[0]["confr_contador"]);
        }

        /// <summary>
        /// Stores objEmail's key as the participant's answering email. objEmail must not be null,
        /// and ID must be set. Neither myEmail_ID nor the cached myEmail is updated here, so Email
        /// keeps returning the earlier value until the participant is loaded again.
        /// </summary>
        public void Associar_Email(clsEmail objEmail)
        {
            if (string.IsNullOrWhiteSpace(ID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception(nameof(ID)));
            }

            Stored_Procedure myQuery = new Stored_Procedure("sp_clsCotacao_Online_Participantes_Associar_Email");
            myQuery.Adicionar_Parametro("@confr_id", System.Data.SqlDbType.Int, ID, false);
            myQuery.Adicionar_Parametro("@confr_email_id", System.Data.SqlDbType.Int, objEmail.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(myQuery);
            }
            catch (Exception e)
            {
                throw Erros.Traduzir_Erro(e);
            }
        }


    }
}
