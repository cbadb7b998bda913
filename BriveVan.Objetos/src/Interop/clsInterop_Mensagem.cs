/*
 * Stores and retrieves interop messages exchanged with external modules. Each row has its own GUID
 * key and also carries a message GUID and a type of request or response. Salvar picks the insert
 * or the update procedure depending on whether ID is blank, and the two loaders share
 * _Carregar_Campos to copy the first result row into the fields. The requesting user and the
 * branch are held as plain keys and are built into clsUsuario and clsFilial objects only on first
 * access. Loading clears those cached objects so they are rebuilt from the new keys.
 */
using System;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Interop
{
    public class clsInterop_Mensagem : ClasseBase
    {

        /// <summary>
        /// Filled lazily by Usuario_Requisitante from myItms_cuse_fkey. It is null until first
        /// access and again after each load.
        /// </summary>
        private clsUsuario myUsuario_Requisitante;
        private bool mySucesso;
        /// <summary>
        /// Filled lazily by Filial from myItms_site. It is null until first access and again after
        /// each load.
        /// </summary>
        private clsFilial myFilial;
        private DateTime myData;

        /// <summary>
        /// An empty string means the message has not been saved or loaded, so Salvar inserts it.
        /// </summary>
        private string myID = string.Empty;
        private string myID_Mensagem = string.Empty;
        private string myAssunto = string.Empty;
        private string myRetorno_Nome = string.Empty;
        private string myRetorno_Valor = string.Empty;
        private string myEnvio_Nome = string.Empty;
        private string myEnvio_Valor = string.Empty;
        /// <summary>
        /// Desconhecido is the default, and Salvar writes it as "DESCONHECIDO".
        /// </summary>
        private eInterop_Mensagem_Tipo myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
        private string myNome_Modulo_Interop = string.Empty;
        /// <summary>
        /// The raw user key that Salvar sends and the lazy getter reads. The Usuario_Requisitante
        /// setter keeps it in step with the cached object.
        /// </summary>
        private string myItms_cuse_fkey = string.Empty;
        /// <summary>
        /// The raw branch key. When empty it is saved as NULL and Filial does not try to load it.
        /// </summary>
        private string myItms_site = string.Empty;

        /// <summary>
        /// The message GUID held as text. Salvar and Carregar_Por_Mensagem both parse it with
        /// Guid.Parse.
        /// </summary>
        public string ID_Mensagem
        {
            get
            {
                return myID_Mensagem;
            }
            set
            {
                myID_Mensagem = value;
            }
        }

        public DateTime Data
        {
            get
            {
                return myData;
            }
            set
            {
                myData = value;
            }
        }

        public string Assunto
        {
            get
            {
                return myAssunto;
            }
            set
            {
                myAssunto = value;
            }
        }
        public string Retorno_Nome
        {
            get
            {
                return myRetorno_Nome;
            }
            set
            {
                myRetorno_Nome = value;
            }
        }
        public string Retorno_Valor
        {
            get
            {
                return myRetorno_Valor;
            }
            set
            {
                myRetorno_Valor = value;
            }
        }

        public string Envio_Nome
        {
            get
            {
                return myEnvio_Nome;
            }
            set
            {
                myEnvio_Nome = value;
            }
        }
        public string Envio_Valor
        {
            get
            {
                return myEnvio_Valor;
            }
            set
            {
                myEnvio_Valor = value;
            }
        }
        public eInterop_Mensagem_Tipo Tipo_Mensagem
        {
            get
            {
                return myTipo_Mensagem;
            }
            set
            {
                myTipo_Mensagem = value;
            }
        }
        public string Nome_Modulo_Interop
        {
            get
            {
                return myNome_Modulo_Interop;
            }
            set
            {
                myNome_Modulo_Interop = value;
            }
        }
        public bool Sucesso
        {
            get
            {
                return mySucesso;
            }
            set
            {
                mySucesso = value;
            }
        }

        /// <summary>
        /// A non-blank ID switches Salvar to the update procedure, and the value must then parse as
        /// a GUID.
        /// </summary>
        public string ID
        {
            get
            {
                return myID;
            }
            set
            {
                myID = value;
            }
        }

        public clsUsuario Usuario_Requisitante
        {
            get
            {
                // Loads at most once per cached value. With an empty key the getter returns null
                // without a query, and a loaded user is reused until _Carregar_Campos clears it.
                if (myUsuario_Requisitante == null && !string.Empty.Equals(myItms_cuse_fkey))
                {
                    // When the shared connection is open, the user loads on it and the connection
                    // stays open. Otherwise a new connection is built from the connection string
                    // and closed right after the load, so the returned object holds a closed
                    // connection.
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myUsuario_Requisitante = new clsUsuario(myConexao);
                        myUsuario_Requisitante.ID = myItms_cuse_fkey;
                        myUsuario_Requisitante.Carregar();
                    }
                    else
                    {
                        myUsuario_Requisitante = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Requisitante.ID = myItms_cuse_fkey;
                        myUsuario_Requisitante.Carregar();
                        myUsuario_Requisitante.Conexao.Fechar();
                    }
                }

                return myUsuario_Requisitante;
            }
            set
            {
                // Copies the object's ID into the key that Salvar sends. The user object itself is
                // not saved.
                myUsuario_Requisitante = value;
                myItms_cuse_fkey = myUsuario_Requisitante.ID;
            }
        }

        public clsFilial Filial
        {
            get
            {
                // Follows the same lazy pattern as Usuario_Requisitante, except that clsFilial is
                // also given the session.
                if (myFilial == null && !string.Empty.Equals(myItms_site))
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myFilial = new clsFilial(mySessao, myConexao);
                        myFilial.ID = myItms_site;
                        myFilial.Carregar();
                    }
                    else
                    {
                        myFilial = new clsFilial(mySessao, myConexao.String_Conexao);
                        myFilial.ID = myItms_site;
                        myFilial.Carregar();
                        myFilial.Conexao.Fechar();
                    }

                }

                return myFilial;
            }
            set
            {
                myFilial = value;
                // Copies the branch's ID into the key that Salvar sends. An empty ID is later
                // saved as NULL.
                myItms_site = myFilial.ID;
            }
        }

        public clsInterop_Mensagem(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsInterop_Mensagem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsInterop_Mensagem(clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        public void Salvar()
        {
            CALTARIX.Stored_Procedure objStoredProcedure;

            // A blank ID selects the insert procedure, whose GUID key comes back in @chave.
            // Otherwise the update procedure receives the existing key parsed from ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Salvar_Inserir");

                objStoredProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objStoredProcedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Salvar_Atualizar");

                objStoredProcedure.Adicionar_Parametro("@itms_pkey", SqlDbType.UniqueIdentifier, System.Guid.Parse(myID));
            }

            // ID_Mensagem must hold a valid GUID on both paths, because Guid.Parse throws
            // FormatException before the procedure runs.
            objStoredProcedure.Adicionar_Parametro("@itms_msg_id", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID_Mensagem));
            objStoredProcedure.Adicionar_Parametro("@itms_subject", SqlDbType.VarChar, myAssunto);
            objStoredProcedure.Adicionar_Parametro("@itms_returned_name", SqlDbType.VarChar, myRetorno_Nome);
            objStoredProcedure.Adicionar_Parametro("@itms_returned_value", SqlDbType.VarChar, myRetorno_Valor);
            objStoredProcedure.Adicionar_Parametro("@itms_sended_name", SqlDbType.VarChar, myEnvio_Nome);
            objStoredProcedure.Adicionar_Parametro("@itms_sended_value", SqlDbType.VarChar, myEnvio_Valor);
            // The enum is stored as text. For example, Requisicao is written as "REQUEST", which
            // _Carregar_Campos maps back, while Desconhecido is written as "DESCONHECIDO" and
            // reads back as Desconhecido.
            if (myTipo_Mensagem == eInterop_Mensagem_Tipo.Requisicao)
                objStoredProcedure.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "REQUEST");
            else if(myTipo_Mensagem == eInterop_Mensagem_Tipo.Resposta)
                objStoredProcedure.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "RESPONSE");
            else
                objStoredProcedure.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "DESCONHECIDO");
            
            objStoredProcedure.Adicionar_Parametro("@itms_module_name", SqlDbType.VarChar, myNome_Modulo_Interop);
            // This reads the held key, which stays valid after a load clears the cached user object.
            objStoredProcedure.Adicionar_Parametro("@itms_cuse_fkey", SqlDbType.Char, myItms_cuse_fkey);
            objStoredProcedure.Adicionar_Parametro("@itms_sucess", SqlDbType.Bit, mySucesso);
            // This also reads the held key: an empty branch key is sent as NULL.
            if(string.IsNullOrEmpty(myItms_site))
                objStoredProcedure.Adicionar_Parametro("@itms_site", SqlDbType.Char, DBNull.Value);
            else
                objStoredProcedure.Adicionar_Parametro("@itms_site", SqlDbType.Char, myItms_site);            

            try
            {
                myConexao.Executar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only the insert path reads the return value, since after an update ID is already
            // known.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objStoredProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Requires an ID from Salvar or from an earlier load.
            if (string.IsNullOrWhiteSpace(myID))
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Carregar_ID");

            objStoredProcedure.Adicionar_Parametro("@itms_pkey", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(myID));

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // When no row matches, every field keeps its previous value and the method returns
            // false.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool blnRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The data set is disposed only after both row-count checks have read it.
            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;

            return blnRetorno;
        }

        public bool Carregar_Por_Mensagem(string sID_Mensagem, eInterop_Mensagem_Tipo eMensagem_Tipo)
        {
            if (string.IsNullOrWhiteSpace(sID_Mensagem))
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sID_Mensagem"));

            // Desconhecido is rejected, so the lookup always pairs the message GUID with "REQUEST"
            // or "RESPONSE", the same labels Salvar writes.
            if (eMensagem_Tipo != eInterop_Mensagem_Tipo.Requisicao && eMensagem_Tipo != eInterop_Mensagem_Tipo.Resposta)
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("eMensagem_Tipo"));

            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Carregar_Mensagem");

            // Guid.Parse still throws FormatException for a non-blank message ID that is not a
            // GUID.
            objStoredProcedure.Adicionar_Parametro("@itms_msg_id", System.Data.SqlDbType.UniqueIdentifier, System.Guid.Parse(sID_Mensagem));
            if (eMensagem_Tipo == eInterop_Mensagem_Tipo.Requisicao)
                objStoredProcedure.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "REQUEST");
            else if (eMensagem_Tipo == eInterop_Mensagem_Tipo.Resposta)
                objStoredProcedure.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "RESPONSE");

            try
            {
                myConexao.Carregar_Stored_Procedure(objStoredProcedure);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Same rule as Carregar: with no match the fields stay as they were and false is
            // returned.
            if (objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objStoredProcedure.Retorno_DataSet);
            }

            bool blnRetorno = objStoredProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objStoredProcedure.Retorno_DataSet.Dispose();
            objStoredProcedure = null;

            return blnRetorno;
        }

        /// <summary>
        /// Copies only the first row of the first table, so any further rows the procedure returns
        /// are ignored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // The key is read back as GUID text, so a later Salvar on this instance takes the
            // update path.
            myID = dsQry.Tables[0].Rows[0]["itms_pkey"].ToString();
            myID_Mensagem = dsQry.Tables[0].Rows[0]["itms_msg_id"].ToString();
            myAssunto = dsQry.Tables[0].Rows[0]["itms_subject"].ToString();
            myRetorno_Nome = dsQry.Tables[0].Rows[0]["itms_returned_name"].ToString();
            myRetorno_Valor = dsQry.Tables[0].Rows[0]["itms_returned_value"].ToString();
            myEnvio_Nome = dsQry.Tables[0].Rows[0]["itms_sended_name"].ToString();
            myEnvio_Valor = dsQry.Tables[0].Rows[0]["itms_sended_value"].ToString();
            // The type text is trimmed and upper-cased before comparing, so " request " loads as
            // Requisicao. Blank text or any other text loads as Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["itms_type"].ToString()))
                myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["itms_type"].ToString().Trim().ToUpper() == "REQUEST")
                myTipo_Mensagem = eInterop_Mensagem_Tipo.Requisicao;
            else if (dsQry.Tables[0].Rows[0]["itms_type"].ToString().Trim().ToUpper() == "RESPONSE")
                myTipo_Mensagem = eInterop_Mensagem_Tipo.Resposta;
            else
                myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
            myNome_Modulo_Interop = dsQry.Tables[0].Rows[0]["itms_module_name"].ToString();
            myItms_cuse_fkey = dsQry.Tables[0].Rows[0]["itms_cuse_fkey"].ToString();
            // Clearing the cached objects makes the lazy getters reload from the keys just read,
            // instead of returning objects from an earlier record.
            myUsuario_Requisitante = null;
            // The direct cast needs itms_sucess to be a non-NULL bit value. A DBNull there throws
            // InvalidCastException.
            mySucesso = (Boolean)dsQry.Tables[0].Rows[0]["itms_sucess"];
            // A NULL site becomes an empty string through DBNull.ToString(). Filial then returns
            // null, and a later Salvar sends NULL again.
            myItms_site = dsQry.Tables[0].Rows[0]["itms_site"].ToString();
            myFilial = null;
        }

        /// <summary>
        /// Desconhecido (-1) covers a missing or unrecognized type. Only Requisicao and Resposta
        /// have labels that Carregar_Por_Mensagem accepts.
        /// </summary>
        public enum eInterop_Mensagem_Tipo
        {
            Desconhecido = -1,
            Requisicao = 0,
            Resposta = 1
        }
    }
}
