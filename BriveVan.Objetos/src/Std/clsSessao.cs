/*
 * Tracks a user's logon session: who logged on, from which workstation, module and build, and when
 * the session began and ended. Inserir records a new session once and keeps the returned key.
 * Carregar reloads a session by that key. Atualizar_Sessao and Encerrar_Sessao pass the key to
 * procedures that act on the stored row. The session passes a null session to its base. Its user
 * comes from the constructor or, after Carregar, is loaded lazily from the stored user key.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Std;
using CALTARIX.Std.Funcoes;
using CALTARIX.Exceptions.Std;

namespace BriveVan.Objetos.Std
{
    public class clsSessao : ClasseBase
    {
        /// <summary>
        /// myUsuario is the user Inserir writes into the new session, and myUsuario_Sessao is what
        /// Usuario returns until a Carregar clears it.
        /// </summary>
        public clsSessao(clsUsuario objUsuario) :
            base(null)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        public clsSessao(clsUsuario objUsuario, string sString_Conexao) :
            base(null, sString_Conexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        public clsSessao(clsUsuario objUsuario, ConexaoSqlClient objConexao) :
            base(null, objConexao)
        {
            myUsuario = objUsuario;
            myUsuario_Sessao = objUsuario;
        }

        private string myID = string.Empty;
        private string myNome_Estacao = string.Empty;
        private string myModulo = string.Empty;
        private string myBuild = string.Empty;
        /// <summary>
        /// Raw user key read by _Carregar_Campos; Usuario uses it to rebuild the user on demand.
        /// </summary>
        private string mySessa_cuse_fkey = string.Empty;
        private clsUsuario myUsuario_Sessao = null;
        /// <summary>
        /// MinValue stands for not set; _Carregar_Campos also uses it when the stored end time is
        /// blank.
        /// </summary>
        private DateTime myLogon_Inicio = DateTime.MinValue;
        private DateTime myLogon_Fim = DateTime.MinValue;

        /// <summary>
        /// Loads the user only when none is cached and a user key was read from the database. With
        /// an open connection, the user reuses it. Otherwise the user is built from the connection
        /// string, loaded, and then its own connection is closed. A session created with a user and
        /// never reloaded simply returns that user.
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

        public string ID
        {
            set
            {
                myID = value;
            }
            get
            {
                return myID;
            }
        }

        public string Nome_Estacao
        {
            set
            {
                myNome_Estacao = value;
            }
            get
            {
                return myNome_Estacao;
            }
        }

        public string Modulo
        {
            set
            {
                myModulo = value;
            }
            get
            {
                return myModulo;
            }
        }

        public string Build
        {
            set
            {
                myBuild = value;
            }
            get
            {
                // A blank build reads as "<DESCONHECIDO>", but Inserir sends the raw field, so
                // this placeholder is never written by this class.
                if (string.IsNullOrWhiteSpace(myBuild))
                    return "<DESCONHECIDO>";
                else
                    return myBuild;
            }
        }

        public DateTime Logon_Inicio
        {
            set
            {
                myLogon_Inicio = value;
            }
            get
            {
                return myLogon_Inicio;
            }
        }

        public DateTime Logon_Fim
        {
            set
            {
                myLogon_Fim = value;
            }
            get
            {
                return myLogon_Fim;
            }
        }

        private void Salvar()
        {
        }

        /// <summary>
        /// Works only once per object: a non-blank ID throws, because the session becomes read-only
        /// after creation. The user key comes from the constructor's user. The start time comes
        /// from the server clock via Pegar_Data_Servidor, not from Logon_Inicio, which stays
        /// unchanged locally.
        /// </summary>
        public void Inserir()
        {
            Stored_Procedure spProcedure;
            if (string.IsNullOrWhiteSpace(myID))
            {
                spProcedure = new Stored_Procedure("sp_clsSessao_Salvar_Inserir");
                spProcedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            }
            else
            {
                throw Erros.Traduzir_Erro(new Exception("Após a sessão ser criada ela torna-se somente leitura e Salvar() não pode ser chamado."));
            }
            spProcedure.Adicionar_Parametro("@sessa_cuse_fkey", SqlDbType.Char, myUsuario.ID);
            DateTime data = myConexao.Pegar_Data_Servidor();
            spProcedure.Adicionar_Parametro("@sessa_logon_inicio", SqlDbType.DateTime, data);
            spProcedure.Adicionar_Parametro("@sessa_estacao_nome", SqlDbType.VarChar, myNome_Estacao);
            spProcedure.Adicionar_Parametro("@sessa_modulo", SqlDbType.VarChar, myModulo);
            spProcedure.Adicionar_Parametro("@sessa_build", SqlDbType.VarChar, myBuild);
            try
            {
                myConexao.Executar_Stored_Procedure(spProcedure);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }
            // After a successful insert, the procedure's return value becomes the ID, which also
            // makes any later Inserir throw.
            if (string.IsNullOrWhiteSpace(myID))
            {
                myID = spProcedure.Retorno_Valor.ToString();
                myCarregado = true;
            }
        }

        /// <summary>
        /// The string ID is sent as an Int parameter. A missing row returns false and leaves the
        /// fields as they were.
        /// </summary>
        public bool Carregar()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsSessao_Carregar_ID");
            spProcedure.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            try
            {
                myConexao.Carregar_Stored_Procedure(spProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            }
            catch (Exception erro)
            {
                throw Erros.Traduzir_Erro(erro);
            }

            if (spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(spProcedure.Retorno_DataSet);
            }

            bool result = spProcedure.Retorno_DataSet.Tables[0].Rows.Count > 0;
            spProcedure.Retorno_DataSet.Dispose();
            spProcedure = null;
            return result;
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
            // A NULL end time converts to an empty string, so a session still open gets MinValue
            // instead of a conversion error.
            if (string.IsNullOrWhiteSpace(dsQry.Tables[0].Rows[0]["sessa_logon_fim"].ToString()))
                myLogon_Fim = DateTime.MinValue;
            else
                myLogon_Fim = Convert.ToDateTime(dsQry.Tables[0].Rows[0]["sessa_logon_fim"]);
            // Clearing the cached user makes the next Usuario call load the user for the key just
            // read, rather than return the one passed to the constructor.
            myUsuario_Sessao = null;
        }

        /// <summary>
        /// Needs a non-blank ID, so call it after Inserir or Carregar. Unlike Carregar, errors from
        /// this procedure reach the caller without passing through Erros.Traduzir_Erro.
        /// </summary>
        public void Atualizar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsSessao_Atualizar_Sessao");
            spProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, myID);
            myConexao.Executar_Stored_Procedure(spProcedure);
            spProcedure = null;
        }

        /// <summary>
        /// Same preconditions and error handling as Atualizar_Sessao; none of the local fields
        /// change during this call.
        /// </summary>
        public void Encerrar_Sessao()
        {
            if (string.IsNullOrWhiteSpace(myID))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));
            }

            Stored_Procedure spProcedure = new Stored_Procedure("sp_EVRANO_clsSessao_Encerrar_Sessao");
            spProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, myID);
            myConexao.Executar_Stored_Procedure(spProcedure);
            spProcedure = null;
        }
    }
}
