/*
 * Stores one interop message, a request or a response, through insert, update and load procedures.
 * A message carries a subject, sent and returned name/value pairs, a module name, a success flag,
 * a requesting user and a branch. Salvar inserts when the ID is blank and updates otherwise; on
 * insert it takes the new GUID key from the return value. Carregar loads by that key and
 * Carregar_Por_Mensagem by message ID plus type; both pass the result to _Carregar_Campos. The
 * user and the branch are held as raw keys and become objects only when Usuario_Requisitante or
 * Filial is first read, so loading a message runs no extra queries.
 */
using System;
using System.Data;
using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.Interop
{
    public class clsInterop_Mensagem : ClasseBase
    {

        /// <summary>
        /// Desconhecido is the starting value, and any stored type other than REQUEST or RESPONSE
        /// loads back as Desconhecido.
        /// </summary>
        public enum eInterop_Mensagem_Tipo
        {
            Desconhecido = -1,
            Requisicao = 0,
            Resposta = 1
        }


        #region propriedades


        /// <summary>
        /// Holds the GUID key as text. Blank means not yet saved, which makes Salvar choose insert
        /// over update.
        /// </summary>
        private string myID = string.Empty;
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


        /// <summary>
        /// Must parse as a GUID by the time Salvar runs, since it is sent as a uniqueidentifier.
        /// </summary>
        private string myID_Mensagem = string.Empty;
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


        private DateTime myData;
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


        private string myAssunto = string.Empty;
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


        private string myRetorno_Nome = string.Empty;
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


        private string myRetorno_Valor = string.Empty;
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


        private string myEnvio_Nome = string.Empty;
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


        private string myEnvio_Valor = string.Empty;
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


        private eInterop_Mensagem_Tipo myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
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


        private string myNome_Modulo_Interop = string.Empty;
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


        /// <summary>
        /// Raw user key that Salvar sends; the cached object next to it is built from this key only
        /// on demand.
        /// </summary>
        private string myItms_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Requisitante = null;
        public clsUsuario Usuario_Requisitante
        {
            get
            {
                // Loads only once, and only when a key is held; a blank key returns null without
                // any query.
                if (myUsuario_Requisitante == null && myItms_cuse_fkey != string.Empty)
                {
                    // With an open connection the user is loaded on it. Otherwise a separate
                    // connection is built from the same connection string, used for the load, and
                    // then closed.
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
                // Copying the key here keeps what Salvar sends in step with the assigned user.
                myItms_cuse_fkey = myUsuario_Requisitante.ID;
            }
        }


        private bool mySucesso = false;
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
        /// Raw branch key. Blank is saved as DBNull, and a null column loads back as blank.
        /// </summary>
        private string myItms_site = string.Empty;
        private clsFilial myFilial = null;
        public clsFilial Filial
        {
            get
            {
                // Same lazy pattern as the user. Here the session is passed along, and the
                // branch's own connection is closed after loading.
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
                myItms_site = myFilial.ID;
            }
        }


        #endregion


        #region construtores


        public clsInterop_Mensagem(clsSessao objSessao)
            : base(objSessao)
        { }
        

        public clsInterop_Mensagem(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }


        public clsInterop_Mensagem(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }


        #endregion


        #region métodos


        public void Salvar()
        {
            Stored_Procedure objSPBanco;

            // A blank ID selects the insert procedure, which returns the new key as a GUID;
            // otherwise the update procedure receives the key as @itms_pkey.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSPBanco = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Salvar_Inserir");
                objSPBanco.Adicionar_Parametro_Retorno("@chave", SqlDbType.UniqueIdentifier);
            }
            else
            {
                objSPBanco = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Salvar_Atualizar");
                objSPBanco.Adicionar_Parametro("@itms_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);
            }

            // A malformed message ID throws FormatException here, before the procedure is called.
            objSPBanco.Adicionar_Parametro("@itms_msg_id", SqlDbType.UniqueIdentifier, Guid.Parse(myID_Mensagem), false);
            objSPBanco.Adicionar_Parametro("@itms_subject", SqlDbType.VarChar, myAssunto, false);
            objSPBanco.Adicionar_Parametro("@itms_returned_name", SqlDbType.VarChar, myRetorno_Nome, false);
            objSPBanco.Adicionar_Parametro("@itms_returned_value", SqlDbType.VarChar, myRetorno_Valor, false);
            objSPBanco.Adicionar_Parametro("@itms_sended_name", SqlDbType.VarChar, myEnvio_Nome, false);
            objSPBanco.Adicionar_Parametro("@itms_sended_value", SqlDbType.VarChar, myEnvio_Valor, false);

            // The enum is stored as text: Requisicao as REQUEST, Resposta as RESPONSE, anything
            // else as DESCONHECIDO. _Carregar_Campos maps these texts back.
            if (myTipo_Mensagem == eInterop_Mensagem_Tipo.Requisicao)
                objSPBanco.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "REQUEST", false);
            else if (myTipo_Mensagem == eInterop_Mensagem_Tipo.Resposta)
                objSPBanco.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "RESPONSE", false);
            else
                objSPBanco.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "DESCONHECIDO", false);

            objSPBanco.Adicionar_Parametro("@itms_module_name", SqlDbType.VarChar, myNome_Modulo_Interop, false);
            // Reads the held key, not the cached user object, so a record loaded from the
            // database keeps its user even when the getter has not been read.
            objSPBanco.Adicionar_Parametro("@itms_cuse_fkey", SqlDbType.Char, myItms_cuse_fkey, false);
            objSPBanco.Adicionar_Parametro("@itms_sucess", SqlDbType.Bit, mySucesso, false);

            // The branch is optional: with no key the column gets DBNull.
            if (string.IsNullOrEmpty(myItms_site))
                objSPBanco.Adicionar_Parametro("@itms_site", SqlDbType.Char, DBNull.Value, false);
            else
                objSPBanco.Adicionar_Parametro("@itms_site", SqlDbType.Char, myItms_site, false);

            try
            {
                myConexao.Executar_Stored_Procedure(objSPBanco);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // Only an insert reads the return value and marks the object loaded; an update leaves
            // myCarregado as it was.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSPBanco.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }


        public bool Carregar()
        {
            // Loading needs a key; a blank ID throws before any database call.
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Carregar_ID");
            objSPBanco.Adicionar_Parametro("@itms_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myID), false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSPBanco, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            // With no row the fields stay unchanged and false is returned, the same as in
            // Carregar_Por_Mensagem.
            if (objSPBanco.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSPBanco.Retorno_DataSet);
            }

            bool retLinhas = objSPBanco.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSPBanco.Retorno_DataSet.Dispose();
            objSPBanco = null;

            return retLinhas;
        }


        public bool Carregar_Por_Mensagem(string sID_Mensagem, eInterop_Mensagem_Tipo eMensagem_Tipo)
        {
            if (string.IsNullOrWhiteSpace(sID_Mensagem))
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("sID_Mensagem"));
            }

            // Only the two concrete types are accepted, so one of the branches below always adds
            // @itms_type.
            if (eMensagem_Tipo != eInterop_Mensagem_Tipo.Requisicao
                && eMensagem_Tipo != eInterop_Mensagem_Tipo.Resposta)
            {
                throw Erros.Traduzir_Erro(new ParametroInvalido_Exception("eMensagem_Tipo"));
            }

            Stored_Procedure objSPBanco = new Stored_Procedure("sp_EVRANO_clsInterop_Mensagem_Carregar_Mensagem");
            // A malformed message ID throws FormatException here, before the procedure call.
            objSPBanco.Adicionar_Parametro("@itms_msg_id", SqlDbType.UniqueIdentifier, Guid.Parse(sID_Mensagem), false);

            if (eMensagem_Tipo == eInterop_Mensagem_Tipo.Requisicao)
                objSPBanco.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "REQUEST", false);
            else if (eMensagem_Tipo == eInterop_Mensagem_Tipo.Resposta)
                objSPBanco.Adicionar_Parametro("@itms_type", SqlDbType.VarChar, "RESPONSE", false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objSPBanco, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }

            if (objSPBanco.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objSPBanco.Retorno_DataSet);
            }

            bool retLinhas = objSPBanco.Retorno_DataSet.Tables[0].Rows.Count > 0;
            objSPBanco.Retorno_DataSet.Dispose();
            objSPBanco = null;

            return retLinhas;
        }


        /// <summary>
        /// Reads only the first row; any further rows the procedure returns are ignored.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;

            myID = dsQry.Tables[0].Rows[0]["itms_pkey"].ToString();
            myID_Mensagem = dsQry.Tables[0].Rows[0]["itms_msg_id"].ToString();
            myAssunto = dsQry.Tables[0].Rows[0]["itms_subject"].ToString();
            myRetorno_Nome = dsQry.Tables[0].Rows[0]["itms_returned_name"].ToString();
            myRetorno_Valor = dsQry.Tables[0].Rows[0]["itms_returned_value"].ToString();
            myEnvio_Nome = dsQry.Tables[0].Rows[0]["itms_sended_name"].ToString();
            myEnvio_Valor = dsQry.Tables[0].Rows[0]["itms_sended_value"].ToString();

            // The type text is trimmed and upper-cased before matching, so " request " loads as
            // Requisicao. Empty or unrecognized text, including DESCONHECIDO, gives Desconhecido.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["itms_type"].ToString()))
                myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
            else
            {
                if (dsQry.Tables[0].Rows[0]["itms_type"].ToString().Trim().ToUpper() == "REQUEST")
                    myTipo_Mensagem = eInterop_Mensagem_Tipo.Requisicao;
                else if (dsQry.Tables[0].Rows[0]["itms_type"].ToString().Trim().ToUpper() == "RESPONSE")
                    myTipo_Mensagem = eInterop_Mensagem_Tipo.Resposta;
                else
                    myTipo_Mensagem = eInterop_Mensagem_Tipo.Desconhecido;
            }

            myNome_Modulo_Interop = dsQry.Tables[0].Rows[0]["itms_module_name"].ToString();
            // A null column turns into an empty key, so the getter then returns null without a
            // query.
            myItms_cuse_fkey = dsQry.Tables[0].Rows[0]["itms_cuse_fkey"].ToString();
            // Clearing the cached objects makes the getters reload for the keys just read, instead
            // of returning objects from an earlier load.
            myUsuario_Requisitante = null;
            // A direct cast, so the column must hold a non-null bit.
            mySucesso = (bool)dsQry.Tables[0].Rows[0]["itms_sucess"];
            // A null site becomes an empty key, which Salvar turns back into DBNull, so saving a
            // loaded message keeps the column null.
            myItms_site = dsQry.Tables[0].Rows[0]["itms_site"].ToString();
            myFilial = null;
        }


        #endregion

    }
}
