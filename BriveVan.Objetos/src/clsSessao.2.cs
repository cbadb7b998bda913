/*
 * Records a user's logon session. Inserir writes a new session row stamped with the server's time
 * and keeps the returned key, and Carregar reads a session back by that key. Atualizar_Sessao and
 * Encerrar_Sessao run procedures against the same key. The constructors put the user both in the
 * field Inserir reads and in the cache behind Usuario; after Carregar that cache is cleared and
 * Usuario reloads the user from the stored key. Once ID is set, the session cannot be inserted
 * again.
 */
using System.Data;

using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSessao : ClasseBase
    {
        #region Propriedades Públicas
        private string myID = string.Empty;
        public string ID
        {
            get { return myID; }
            set { myID = value; }
        }

        private clsUsuario myUsuario_Sessao = null;
        /// <summary>
        /// Returns the cached user. When the cache is empty and a user key was loaded, it builds
        /// the user on the shared connection if that is open, otherwise from the connection string,
        /// loading and then closing that separate connection. The user is built without a session
        /// argument.
        /// </summary>
        public clsUsuario Usuario
        {
            get
            {
                if (myUsuario_Sessao == null && mySessa_cuse_fkey != string.Empty)
                {
                    if (myConexao.Estado_Conexao == System.Data.ConnectionState.Open)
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
                return myUsuario_Sessao;
            }
        }

        private string myNome_Estacao = string.Empty;
        public string Nome_Estacao
        {
            get { return myNome_Estacao; }
            set { myNome_Estacao = value; }
        }

        private string myModulo = string.Empty;
        public string Modulo
        {
            get { return myModulo; }
            set { myModulo = value; }
        }

        private string myBuild = string.Empty;
        /// <summary>
        /// Returns "&lt;DESCONHECIDO&gt;" when no build is set, but Inserir sends the raw field, so
        /// an unset build is stored as an empty string.
        /// </summary>
        public string Build
        {
            get
            {
                if (string.IsNullOrWhiteSpace(myBuild))
                {
                    return "<DESCONHECIDO>";
                }
                return myBuild;
            }
            set { myBuild = value; }
        }

        /// <summary>
        /// User key, filled only by _Carregar_Campos; the constructors leave it empty and set the
        /// cache directly.
        /// </summary>
        private string mySessa_cuse_fkey = string.Empty;
        private System.DateTime myLogon_Inicio = System.DateTime.MinValue;
        public System.DateTime Logon_Inicio
        {
            get { return myLogon_Inicio; }
            set { myLogon_Inicio = value; }
        }

        /// <summary>
        /// DateTime.MinValue marks a session with no end time, both before loading and when the
        /// column is empty.
        /// </summary>
        private System.DateTime myLogon_Fim = System.DateTime.MinValue;
        public System.DateTime Logon_Fim
        {
            get { return myLogon_Fim; }
            set { myLogon_Fim = value; }
        }
        #endregion

        #region Construtores / Destrutores

        /// <summary>
        /// Use este construtor para abrir sessão.
        /// </summary>
        /// <param name="objUsuario">Uma instãncia da classe clsUsuario.</param>
        public clsSessao(clsUsuario objUsuario) : base((clsSessao)null)
        {
            // The same user fills the field read by Inserir and the Usuario cache, so Usuario
            // returns it without a query.
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        public clsSessao(clsUsuario objUsuario, string sString_Conexao) : base(null, sString_Conexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        /// <summary>
        /// Use este construtor quando quiser reaproveitar uma conexão aberta.
        /// </summary>
        /// <param name="objUsuario">Uma instãncia da classe clsUsuario.</param>
        /// <param name="objConexao">Uma instãncia da classe CALTARIX.ConexaoSqlClient.</param>
        public clsSessao(clsUsuario objUsuario, CALTARIX.ConexaoSqlClient objConexao) : base(null, objConexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }
        #endregion

        #region Métodos Privados
        private void Salvar()
        {
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Only a session without an ID can be inserted; with an ID set it throws a translated
        /// error, so each object inserts at most once.
        /// </summary>
        public void Inserir()
        {
            CALTARIX.Stored_Procedure objCmd;
            if (string.IsNullOrWhiteSpace(myID))
            {
                objCmd = new CALTARIX.Stored_Procedure("sp_clsSessao_Salvar_Inserir");
                objCmd.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                throw Erros.Traduzir_Erro(new System.Exception("Após a sessão ser criada ela torna-se somente leitura e Salvar() não pode ser chamado."));
            }
            objCmd.Adicionar_Parametro("@sessa_cuse_fkey", SqlDbType.Char, myUsuario.ID, Permite_Nulo: false);

            // The logon start comes from the database server's clock. The same value is sent and
            // kept in Logon_Inicio, so the object matches the row without reloading.
            System.DateTime vData = myConexao.Pegar_Data_Servidor();

            objCmd.Adicionar_Parametro("@sessa_logon_inicio", SqlDbType.DateTime, vData, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@sessa_estacao_nome", SqlDbType.VarChar, myNome_Estacao, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@sessa_modulo", SqlDbType.VarChar, myModulo, Permite_Nulo: false);
            objCmd.Adicionar_Parametro("@sessa_build", SqlDbType.VarChar, myBuild, Permite_Nulo: false);
            try
            {
                myConexao.Executar_Stored_Procedure(objCmd);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            // myID is unchanged until here, so this holds exactly when the insert ran; the
            // returned key then becomes the ID.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = objCmd.Retorno_Valor.ToString();
                myLogon_Inicio = vData;
                myCarregado = true;
            }
        }

        /// <summary>
        /// Requires an ID. Returns false and leaves the fields unchanged when no row matches;
        /// otherwise maps the first row. Either way the DataSet is disposed.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsSessao_Carregar_ID");
            objCmd.Adicionar_Parametro("@ID", SqlDbType.Int, myID, Permite_Nulo: false);

            try
            {
                myConexao.Carregar_Stored_Procedure(objCmd, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DATASET);
            }
            catch (System.Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(objCmd.Retorno_DataSet);
            }
            bool functionReturnValue = (objCmd.Retorno_DataSet.Tables[0].Rows.Count > 0);
            objCmd.Retorno_DataSet.Dispose();
            objCmd = null;
            return functionReturnValue;
        }

        private void _Carregar_Campos(DataSet dsQry)
        {
            myCarregado = true;
            myID = dsQry.Tables[0].Rows[0]["sessa_id"].ToString();
            myNome_Estacao = dsQry.Tables[0].Rows[0]["sessa_estacao_nome"].ToString();
            myModulo = dsQry.Tables[0].Rows[0]["sessa_modulo"].ToString();
            myBuild = dsQry.Tables[0].Rows[0]["sessa_build"].ToString();
            mySessa_cuse_fkey = dsQry.Tables[0].Rows[0]["sessa_cuse_fkey"].ToString();
            myLogon_Inicio = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_inicio"]);
            // A DBNull end time becomes an empty string, so an open session gets DateTime.MinValue
            // instead of a conversion error.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sessa_logon_fim"].ToString()))
            {
                myLogon_Fim = System.DateTime.MinValue;
            }
            else
            {
                myLogon_Fim = System.Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_fim"]);
            }
            // Clearing the cache makes Usuario load the user for the key just read instead of the
            // one given to the constructor.
            myUsuario_Sessao = null;
        }

        /// <summary>
        /// Atualiza a Sessão
        /// </summary>
        public void Atualizar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_EVRANO_clsSessao_Atualizar_Sessao");

            objCmd.Adicionar_Parametro("@sessa_id", SqlDbType.Int, ID, Permite_Nulo: false);
            // Errors from this procedure are not passed through Traduzir_Erro and reach the caller
            // as thrown.
            myConexao.Executar_Stored_Procedure(objCmd);
            objCmd = null;
        }

        /// <summary>
        /// Encerra uma sessão
        /// </summary>
        public void Encerrar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            CALTARIX.Stored_Procedure objCmd = new CALTARIX.Stored_Procedure("sp_clsSessao_Encerrar_Sessao");

            objCmd.Adicionar_Parametro("@sessa_id", SqlDbType.Int, ID, Permite_Nulo: false);
            // Only the procedure is called; Logon_Fim on this object is not changed, so reading
            // the end time back takes Carregar.
            myConexao.Executar_Stored_Procedure(objCmd);
            objCmd = null;
        }
        #endregion
    }
}
