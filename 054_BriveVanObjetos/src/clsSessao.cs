/*
 * Represents a login session record. Inserir creates it once, using the server's time as the
 * start; Carregar reads it back by ID; Atualizar_Sessao and Encerrar_Sessao call procedures
 * against an existing ID. The user passed to a constructor becomes both the inherited myUsuario,
 * whose ID Inserir stores, and the cached Usuario value. Carregar drops that cache, so Usuario
 * then loads the user from the stored key, reusing the open connection or opening and closing its
 * own.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsSessao : ClasseBase
    {
        #region Membros privados

        private string myID = string.Empty;
        private string myNome_Estacao = string.Empty;
        private string myModulo = string.Empty;
        private string myBuild = string.Empty;

        /// <summary>
        /// Filled only by Carregar; Inserir writes myUsuario.ID instead and leaves this key
        /// unchanged.
        /// </summary>
        private string mySessa_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Sessao = null;

        private DateTime myLogon_Inicio = DateTime.MinValue;
        private DateTime myLogon_Fim = DateTime.MinValue;

        #endregion

        #region Propriedades

        public clsUsuario Usuario
        {
            get
            {
                if (myUsuario_Sessao == null && mySessa_cuse_fkey != string.Empty) {
                    if (myConexao.Estado_Conexao == ConnectionState.Open) {
                        myUsuario_Sessao = new clsUsuario(myConexao);
                        myUsuario_Sessao.ID = mySessa_cuse_fkey;
                        myUsuario_Sessao.Carregar();
                    } else {
                        myUsuario_Sessao = new clsUsuario(myConexao.String_Conexao);
                        myUsuario_Sessao.ID = mySessa_cuse_fkey;
                        myUsuario_Sessao.Carregar();
                        myUsuario_Sessao.Conexao.Fechar();
                    }
                }

                return myUsuario_Sessao;
            }
        }

        public string ID { get => myID; set => myID = value; }

        public string Nome_Estacao { get => myNome_Estacao; set => myNome_Estacao = value; }

        public string Modulo { get => myModulo; set => myModulo = value; }

        /// <summary>
        /// A blank build is reported as a placeholder text, while Inserir sends the raw, possibly
        /// empty, value.
        /// </summary>
        public string Build
        {
            get {
                if (string.IsNullOrWhiteSpace(myBuild))
                    return "<DESCONHECIDO>";
                else
                    return myBuild;
            }
            set { myBuild = value; }
        }

        public DateTime Logon_Inicio { get => myLogon_Inicio; set => myLogon_Inicio = value; }

        public DateTime Logon_Fim { get => myLogon_Fim; set => myLogon_Fim = value; }

        #endregion

        #region Construtores e Destrutores

        /// <summary>
        /// The base receives a null session, and both user fields point at the passed user, so
        /// Usuario returns it without a query.
        /// </summary>
        public clsSessao(clsUsuario objUsuario) : base(null)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        public clsSessao(clsUsuario objUsuario, string sString_Conexao) : base(null, sString_Conexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        public clsSessao(clsUsuario objUsuario, ConexaoSqlClient objConexao) : base(null, objConexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        #endregion

        #region Metodos

        private void Salvar()
        {

        }

        public void Inserir()
        {
            Stored_Procedure objQuery;

            // Once an ID exists the session is read-only, so a second Inserir, or one after
            // Carregar, throws instead of updating.
            if (string.IsNullOrWhiteSpace(myID)) {
                objQuery = new Stored_Procedure("sp_clsSessao_Salvar_Inserir");
                objQuery.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            } else {
                throw Erros.Traduzir_Erro(new Exception("Após a sessão ser criada ela torna-se somente leitura e Salvar() não pode ser chamado."));
            }

            objQuery.Adicionar_Parametro("@sessa_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            // The start time comes from the database server clock, giving every workstation one
            // time source; it is copied to Logon_Inicio only after the insert succeeds.
            DateTime myTempo = myConexao.Pegar_Data_Servidor();
            objQuery.Adicionar_Parametro("@sessa_logon_inicio", SqlDbType.DateTime, myTempo);
            objQuery.Adicionar_Parametro("@sessa_estacao_nome", SqlDbType.VarChar, myNome_Estacao);
            objQuery.Adicionar_Parametro("@sessa_modulo", SqlDbType.VarChar, myModulo);
            objQuery.Adicionar_Parametro("@sessa_build", SqlDbType.VarChar, myBuild);

            try
            {
                myConexao.Executar_Stored_Procedure(objQuery);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            // The else branch above always throws, so this test is true whenever execution reaches
            // it; the new key comes from @chave.
            if (string.IsNullOrWhiteSpace(myID)) {
                myID = objQuery.Retorno_Valor.ToString();
                myLogon_Inicio = myTempo;
                myCarregado = true;
            }
        }

        public Boolean Carregar()
        {
            // A blank ID throws; a missing row returns false and leaves the fields as they were.
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsSessao_Carregar_ID");
            objQuery.Adicionar_Parametro("@ID", SqlDbType.Int, myID); 

            try
            {
                myConexao.Carregar_Stored_Procedure(objQuery, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            } catch (Exception ex) {
                throw Erros.Traduzir_Erro(ex);
            }

            if (objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0) {
                _Carregar_Campos(objQuery.Retorno_DataSet);
            }

            Boolean myRetorno = objQuery.Retorno_DataSet.Tables[0].Rows.Count > 0;

            objQuery.Retorno_DataSet.Dispose();
            objQuery = null;

            return myRetorno;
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
            // A NULL end time converts to an empty string, so an open session gets
            // DateTime.MinValue instead of a conversion error.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sessa_logon_fim"].ToString()))
                myLogon_Fim = DateTime.MinValue;
            else
                myLogon_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_fim"]);

            // Clearing the user set by the constructor makes Usuario load the user named by
            // sessa_cuse_fkey.
            myUsuario_Sessao = null;
        }

        /// <summary>
        /// Needs a saved ID; unlike Inserir and Carregar, errors from this call are not translated.
        /// </summary>
        public void Atualizar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsSessao_Atualizar_Sessao");
            objQuery.Adicionar_Parametro("@sessa_id", SqlDbType.Int, myID);
            myConexao.Executar_Stored_Procedure(objQuery);
            objQuery = null;
        }

        /// <summary>
        /// Same precondition and untranslated errors as Atualizar_Sessao; only the ID is sent.
        /// </summary>
        public void Encerrar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID)) {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure objQuery = new Stored_Procedure("sp_EVRANO_clsSessao_Encerrar_Sessao");
            objQuery.Adicionar_Parametro("@sessa_id", SqlDbType.Int, myID);
            myConexao.Executar_Stored_Procedure(objQuery);
            objQuery = null;
        }

        #endregion
    }
}
