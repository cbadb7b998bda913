/*
 * Represents a user's login session. Inserir records a new session stamped with the server's clock
 * time and takes the generated key. Carregar reads a session back, and Atualizar_Sessao and
 * Encerrar_Sessao call stored procedures for the session identified by ID. The constructors give
 * the base class no session and attach the given user both as the inherited user and as the cached
 * session user. Once a session has an ID, Inserir throws, so this object writes the record only
 * once.
 */
using System;
using System.Data;
using CALTARIX;

namespace BriveVan.Objetos
{
    public class clsSessao : ClasseBase
    {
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

        private string myNome_Estacao = string.Empty;

        public string Nome_Estacao
        {
            get
            {
                return myNome_Estacao;
            }

            set
            {
                myNome_Estacao = value;
            }
        }

        private string myModulo = string.Empty;

        public string Modulo
        {
            get
            {
                return myModulo;
            }

            set
            {
                myModulo = value;
            }
        }

        private string myBuild = string.Empty;

        public string Build
        {
            // A blank build reads as "<DESCONHECIDO>". Inserir sends the raw field, so this
            // placeholder only appears when the property is read and is never stored.
            get
            {
                if (string.IsNullOrWhiteSpace(myBuild))
                    return "<DESCONHECIDO>";
                else
                    return myBuild;
            }

            set
            {
                myBuild = value;
            }
        }

        /// <summary>
        /// User key as text. It is set only by _Carregar_Campos, so after Inserir it stays empty
        /// and the cached user comes from the constructor.
        /// </summary>
        private string mySessa_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Sessao;

        public clsUsuario Usuario
        {
            get
            {
                // The constructors prefill the cache, so this lookup runs only after
                // _Carregar_Campos clears it. The user is created with a connection and no
                // session, and a separately opened connection is closed after loading.
                if (myUsuario_Sessao == null)
                {
                    if (mySessa_cuse_fkey != string.Empty)
                    {
                        if (myConexao.Estado_Conexao == ConnectionState.Open)
                        {
                            myUsuario_Sessao = new clsUsuario(myConexao);

                            myUsuario_Sessao.ID = mySessa_cuse_fkey;
                            myUsuario_Sessao.Carregar();
                        }
                        else
                        {
                            myUsuario_Sessao = new clsUsuario(myConexao.String_Conexao);

                            myUsuario_Sessao.ID = mySessa_cuse_fkey;

                            myUsuario_Sessao.Carregar();
                            myUsuario_Sessao.Conexao.Fechar();
                        }
                    }
                }
                return myUsuario_Sessao;
            }
        }

        /// <summary>
        /// DateTime.MinValue marks a time that is not yet known.
        /// </summary>
        private DateTime myLogon_Inicio = DateTime.MinValue;

        public DateTime Logon_Inicio
        {
            get
            {
                return myLogon_Inicio;
            }

            set
            {
                myLogon_Inicio = value;
            }
        }

        private DateTime myLogon_Fim = DateTime.MinValue;

        public DateTime Logon_Fim
        {
            get
            {
                return myLogon_Fim;
            }

            set
            {
                myLogon_Fim = value;
            }
        }

        //*** Construtores ***//
        public clsSessao(clsUsuario objUsuario) : base((clsSessao)null)
        {
            // The session passes null as its own session to the base. The user is kept twice: as
            // the inherited user that Inserir reads, and as the cached Usuario value.
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        public clsSessao(clsUsuario objUsuario, string sString_Conexao) : base((clsSessao)null, sString_Conexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        public clsSessao(clsUsuario objUsuario, ConexaoSqlClient objConexao) : base((clsSessao)null, objConexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        //*** Métodos Privados ***//
        private void Salvar()
        {
        }

        //*** Métodos Públicos ***//
        public void Inserir()
        {
            Stored_Procedure objSP;

            // Only a new session with a blank ID can be inserted; any existing ID throws, because
            // a stored session is read-only.
            if (string.IsNullOrWhiteSpace(myID))
            {
                objSP = new Stored_Procedure("sp_clsSessao_Salvar_Inserir");
                objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new Exception("Após a sessão ser criada ela torna-se somente leitura e Salvar() não pode ser chamado."));
            }

            // The user key comes from the inherited user set by the constructor, not from
            // mySessa_cuse_fkey.
            objSP.Adicionar_Parametro("@sessa_cuse_fkey", SqlDbType.Char, myUsuario.ID);

            // The start time comes from the database server clock, not the station, and is
            // copied back into Logon_Inicio once the insert succeeds.
            DateTime dtmBase = myConexao.Pegar_Data_Servidor();

            objSP.Adicionar_Parametro("@sessa_logon_inicio", SqlDbType.DateTime, dtmBase);
            objSP.Adicionar_Parametro("@sessa_estacao_nome", SqlDbType.VarChar, myNome_Estacao);
            objSP.Adicionar_Parametro("@sessa_modulo", SqlDbType.VarChar, myModulo);
            objSP.Adicionar_Parametro("@sessa_build", SqlDbType.VarChar, myBuild);

            #region "Try/Catch"

            try
            {
                myConexao.Executar_Stored_Procedure(objSP);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            #endregion

            // Runs only after a successful insert. ID becomes the returned key, and Logon_Inicio
            // takes the same server time that was sent, so the object matches the stored row.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objSP.Retorno_Valor.ToString();
                myLogon_Inicio = dtmBase;
                myCarregado = true;
            }
        }

        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsSessao_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Int, myID);

            #region "Try/Catch"

            try
            {
                myConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception excErro)
            {
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(excErro);
            }

            #endregion

            // Fields are filled only when a row exists; otherwise Carregar returns false and the
            // object keeps its values.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                _Carregar_Campos(objSP.Retorno_DataSet);

            var _with3 = objSP.Retorno_DataSet;
            bool _Carregar = _with3.Tables[0].Rows.Count > 0;
            _with3.Dispose();
            objSP = null;
            return _Carregar;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["sessa_id"].ToString();
            myNome_Estacao = dsQry.Tables[0].Rows[0]["sessa_estacao_nome"].ToString();
            myModulo = dsQry.Tables[0].Rows[0]["sessa_modulo"].ToString();
            myBuild = dsQry.Tables[0].Rows[0]["sessa_build"].ToString();
            mySessa_cuse_fkey = dsQry.Tables[0].Rows[0]["sessa_cuse_fkey"].ToString();

            myLogon_Inicio = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_inicio"]);
            // A null end time converts to an empty string, so an open session gets
            // DateTime.MinValue for Logon_Fim instead of a conversion error.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sessa_logon_fim"].ToString()))
            {
                myLogon_Fim = DateTime.MinValue;
            }
            else
            {
                myLogon_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_fim"]);
            }

            // Drops the cached user so Usuario reloads by the sessa_cuse_fkey just read.
            myUsuario_Sessao = null;
        }

        public void Atualizar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_clsSessao_Atualizar_Sessao");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, myID);

            // Unlike Inserir and Carregar, this call is not wrapped by Traduzir_Erro, so database
            // exceptions reach the caller as they were raised.
            myConexao.Executar_Stored_Procedure(objSP);

            objSP = null;
        }

        public void Encerrar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID))
                throw CALTARIX.Exceptions.Erros.Traduzir_Erro(new CALTARIX.Exceptions.CampoNaoPreenchido_Exception("ID"));

            Stored_Procedure objSP = new Stored_Procedure("sp_clsSessao_Encerrar_Sessao");
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, myID);

            // Same blank-ID guard and untranslated exceptions as Atualizar_Sessao. This object's
            // Logon_Fim is not changed by the call.
            myConexao.Executar_Stored_Procedure(objSP);

            objSP = null;
        }
    }
}
