/*
 * Saves and loads one interop message record through stored procedures, copying a result row's
 * columns into private fields. Salvar inserts when the held ID is blank and updates otherwise;
 * after an insert it takes the key returned by the procedure as the new ID. Carregar looks a
 * record up by its key, and Carregar_Por_Mensagem looks one up by message id and type; both hand
 * the first row to _Carregar_Campos. The requesting user and the branch are stored as keys and
 * turned into objects only when their properties are first read. The message type is stored as the
 * text "REQUEST" or "RESPONSE" and mapped back to the enum on load.
 */
using System;
using EVRANO;
using System.Data;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Interop
{
    public class clsInterop_Mensagem : ClasseBase
    {
        private string myID = string.Empty;
        private string myID_Mensagem = string.Empty;
        private DateTime myData;
        private string myAssunto = string.Empty;
        private string myRetorno_Nome = string.Empty;
        private string myRetorno_Valor = string.Empty;
        private string myEnvio_Nome = string.Empty;
        private string myEnvio_Valor = string.Empty;
        /// <summary>
        /// Stays Desconhecido until set or loaded; Salvar writes it as "DESCONHECIDO".
        /// </summary>
        private eInterop_Mensagem_Tipo myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
        private string myNome_Modulo_Interop = string.Empty;

        /// <summary>
        /// Key of the requesting user; it is what gets saved, while myUsuario_Requisitante is only
        /// a cache built from it on demand.
        /// </summary>
        private string myItms_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Requisitante = null;

        private bool mySucesso = false;

        /// <summary>
        /// Key of the branch; an empty value is saved as SQL NULL and a NULL column loads back as
        /// empty.
        /// </summary>
        private string myItms_site = string.Empty;
        private clsFilial myFilial = null;

        public enum eInterop_Mensagem_Tipo
        {
            Desconhecido = -1,
            Requisicao = 0,
            Resposta = 1,
        }

        public string ID_Mensagem
        {
            get { return myID_Mensagem; }
            set { myID_Mensagem = value; }
        }

        public DateTime Data
        {
            get { return myData; }
            set { myData = value; }
        }

        public string Assunto
        {
            get { return myAssunto; }
            set { myAssunto = value; }
        }

        public string Retorno_Nome
        {
            get { return myRetorno_Nome; }
            set { myRetorno_Nome = value; }
        }

        public string Retorno_Valor
        {
            get { return myRetorno_Valor; }
            set { myRetorno_Valor = value; }
        }

        public string Envio_Nome
        {
            get { return myEnvio_Nome; }
            set { myEnvio_Nome = value; }
        }

        public string Envio_Valor
        {
            get { return myEnvio_Valor; }
            set { myEnvio_Valor = value; }
        }

        public eInterop_Mensagem_Tipo Tipo_Mensagem
        {
            get { return myTipo_Mensagem; }
            set { myTipo_Mensagem = value; }
        }

        public string Nome_Modulo_Interop
        {
            get { return myNome_Modulo_Interop; }
            set { myNome_Modulo_Interop = value; }
        }

        public bool Sucesso
        {
            get { return mySucesso; }
            set { mySucesso = value; }
        }

        /// <summary>
        /// Hides the base ID, so Salvar and Carregar see only myID; code that sets ID through a
        /// ClasseBase reference reaches the base member instead.
        /// </summary>
        public new string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        public clsUsuario Usuario_Requisitante
        {
            get
            {
                // Loads only when nothing is cached and a key is held; with an empty key the
                // getter returns null without touching the database.
                if (myUsuario_Requisitante == null && myItms_cuse_fkey != string.Empty)
                {
                    // An open shared connection is reused; otherwise the user gets its own
                    // connection from the connection string, which is closed once loading ends.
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
                myUsuario_Requisitante = value;
                // The key is read from the value, so assigning null throws instead of clearing the
                // user.
                myItms_cuse_fkey = myUsuario_Requisitante.ID;
            }
        }

        public clsFilial Filial
        {
            get
            {
                // Same lazy pattern as the user, with the session also passed to the branch
                // object.
                if (myFilial == null && myItms_site != string.Empty)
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
                // As with the user setter, assigning null throws because the key is taken from the
                // value.
                myItms_site = myFilial.ID;
            }
        }

        /// <summary>
        /// Each constructor only hands the session, and optionally a connection string or an
        /// existing connection, to the base class.
        /// </summary>
        public clsInterop_Mensagem(clsSessao objSessao) : base(objSessao) {}

        public clsInterop_Mensagem(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) {}

        public clsInterop_Mensagem(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) {}

        public void Salvar()
        {
            Stored_Procedure cmdSP;

            // A blank or whitespace ID chooses the insert procedure with a return parameter for
            // the new key; any other ID must parse as a GUID or Guid.Parse throws FormatException
            // before the call.
            if (String.IsNullOrWhiteSpace(myID))
            {
                cmdSP = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Salvar_Inserir");
                cmdSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                cmdSP = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Salvar_Atualizar");
                cmdSP.Adicionar_Parametro("@itms_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID));
            }

            // The message id is parsed here too, so an empty myID_Mensagem (the default) throws
            // FormatException before anything is sent.
            cmdSP.Adicionar_Parametro("@itms_msg_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID_Mensagem));
            cmdSP.Adicionar_Parametro("@itms_subject", SqlDbType.VarChar, myAssunto);
            cmdSP.Adicionar_Parametro("@itms_returned_name", SqlDbType.VarChar, myRetorno_Nome);
            cmdSP.Adicionar_Parametro("@itms_returned_value", SqlDbType.VarChar, myRetorno_Valor);
            cmdSP.Adicionar_Parametro("@itms_sended_name", SqlDbType.VarChar, myEnvio_Nome);
            cmdSP.Adicionar_Parametro("@itms_sended_value", SqlDbType.VarChar, myEnvio_Valor);
            // The enum is sent as text; Desconhecido or any value outside the two known ones is
            // written as "DESCONHECIDO".
            if (myTipo_Mensagem == eInterop_Mensagem_Tipo.Requisicao) cmdSP.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "REQUEST");
            else if (myTipo_Mensagem == eInterop_Mensagem_Tipo.Resposta) cmdSP.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "RESPONSE");
            else cmdSP.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "DESCONHECIDO");
            cmdSP.Adicionar_Parametro("@itms_module_name", SqlDbType.VarChar, myNome_Modulo_Interop);
            // This reads the held key, which stays valid after a load clears the cached user object.
            cmdSP.Adicionar_Parametro("@itms_cuse_fkey", SqlDbType.Char, myItms_cuse_fkey);
            cmdSP.Adicionar_Parametro("@itms_sucess", SqlDbType.Bit, mySucesso);
            // With no branch key, the column is written as SQL NULL.
            if (string.IsNullOrEmpty(myItms_site)) cmdSP.Adicionar_Parametro("@itms_site", SqlDbType.Char, DBNull.Value);
            else cmdSP.Adicionar_Parametro("@itms_site", SqlDbType.Char, myItms_site);

            // Database errors are passed to Erros.Traduzir_Erro and its result is thrown, leaving
            // myID unchanged.
            try
            {
                myConexao.Executar_Stored_Procedure(cmdSP);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // Only an insert picks up the returned key; for example, a new message saved once gets
            // its key here, so a second Salvar on the same object runs the update procedure.
            if (String.IsNullOrWhiteSpace(myID))
            {
                myID = cmdSP.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            // Loading by key needs an ID; a blank one raises the translated field-not-filled
            // error.
            if (String.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure cmdSP = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Carregar_ID");
            cmdSP.Adicionar_Parametro("@itms_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID));

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // With no rows the fields keep their current values and the method returns false.
            if (cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdSP.Retorno_DataSet);
            }

            bool bCarregado = cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            // The DataSet is disposed only after its row has been copied into the fields.
            cmdSP.Retorno_DataSet.Dispose();
            cmdSP = null;

            return bCarregado;
        }

        public bool Carregar_Por_Mensagem(string sID_Mensagem, eInterop_Mensagem_Tipo eMensagem_Tipo)
        {
            if (string.IsNullOrWhiteSpace(sID_Mensagem))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sID_Mensagem"));
            }
            // Only Requisicao and Resposta can be searched for; Desconhecido is rejected because
            // no stored text is sent for it.
            if (eMensagem_Tipo != eInterop_Mensagem_Tipo.Requisicao && eMensagem_Tipo != eInterop_Mensagem_Tipo.Resposta)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("eMensagem_Tipo"));
            }

            Stored_Procedure cmdSP = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Carregar_Mensagem");
            // A non-GUID message id throws FormatException here, outside the try, so it is not
            // passed through Erros.Traduzir_Erro.
            cmdSP.Adicionar_Parametro("@itms_msg_id", SqlDbType.UniqueIdentifier, Guid.Parse(sID_Mensagem));
            if (eMensagem_Tipo == eInterop_Mensagem_Tipo.Requisicao) cmdSP.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "REQUEST");
            else if (eMensagem_Tipo == eInterop_Mensagem_Tipo.Resposta) cmdSP.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "RESPONSE");

            try
            {
                myConexao.Carregar_Stored_Procedure(cmdSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(cmdSP.Retorno_DataSet);
            }

            bool bCarregado = cmdSP.Retorno_DataSet.Tables[0].Rows.Count > 0;

            cmdSP.Retorno_DataSet.Dispose();
            cmdSP = null;

            return bCarregado;
        }

        /// <summary>
        /// Reads only the first row of the first table; the callers check beforehand that the table
        /// has rows.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            // ToString turns a DBNull column into an empty string, so null text columns load as
            // "".
            myID = dsQry.Tables[0].Rows[0]["itms_pkey"].ToString();
            myID_Mensagem = dsQry.Tables[0].Rows[0]["itms_msg_id"].ToString();
            myAssunto = dsQry.Tables[0].Rows[0]["itms_subject"].ToString();
            myRetorno_Nome = dsQry.Tables[0].Rows[0]["itms_returned_name"].ToString();
            myRetorno_Valor = dsQry.Tables[0].Rows[0]["itms_returned_value"].ToString();
            myEnvio_Nome = dsQry.Tables[0].Rows[0]["itms_sended_name"].ToString();
            myEnvio_Valor = dsQry.Tables[0].Rows[0]["itms_sended_value"].ToString();
            // The type is compared after trimming and uppercasing, so " request " loads as
            // Requisicao; blank or unknown text loads as Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["itms_type"].ToString())) myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
            else if (dsQry.Tables[0].Rows[0]["itms_type"].ToString().Trim().ToUpper() == "REQUEST") myTipo_Mensagem = eInterop_Mensagem_Tipo.Requisicao;
            else if (dsQry.Tables[0].Rows[0]["itms_type"].ToString().Trim().ToUpper() == "RESPONSE") myTipo_Mensagem = eInterop_Mensagem_Tipo.Resposta;
            else myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
            myNome_Modulo_Interop = dsQry.Tables[0].Rows[0]["itms_module_name"].ToString();
            myItms_cuse_fkey = dsQry.Tables[0].Rows[0]["itms_cuse_fkey"].ToString();
            // Clearing the cached user makes the next read of Usuario_Requisitante load the user
            // for the key just read.
            myUsuario_Requisitante = null;
            // The column is cast straight to bool, so a DBNull value throws InvalidCastException.
            mySucesso = (bool)dsQry.Tables[0].Rows[0]["itms_sucess"];
            myItms_site = dsQry.Tables[0].Rows[0]["itms_site"].ToString();
            // Clears the cached branch for the same reason as the user, so it is reloaded from the
            // new myItms_site.
            myFilial = null;
        }       
    }
}
