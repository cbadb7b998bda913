/*
 * Reads the SIQ connection settings from parameters when constructed, and uses them to list and
 * read tables through an optional linked-server, database and schema prefix. It also runs the SIQ
 * export as a fixed sequence of stored procedures on one connection. Exportar opens a log header,
 * then calls _Executar once per step, and each step raises a progress event, writes a START detail
 * row, runs its procedure and writes END or the error text through Registrar_LOG. The first
 * failing step stops the sequence, and its exception is returned rather than thrown.
 * CALTARIX_Iniciar is raised before any work, and CALTARIX_Finalizar only after every step
 * succeeds.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Integracao.SIQ_Systems
{
    /// <summary>
    /// Classe com diversos métodos para apoio à integração com o SIQ
    /// </summary>
    public class SIQ : ClasseBaseNegocios
    {
        #region Atributos ( Públicos | Privados )
        /// <summary>
        /// Total step count sent in CALTARIX_Iniciar and in every progress event; Exportar reports
        /// steps 1 to 4 against this maximum.
        /// </summary>
        private const int cntMaximoEtapas = 8;
        public string SQL_User { get; private set; } = string.Empty;
        public string SQL_Pass { get; private set; } = string.Empty;
        public string LINKEDSERVER { get; private set; } = string.Empty;
        public string DATABASE { get; private set; } = string.Empty;
        public string SCHEMA { get; private set; } = string.Empty;
        /// <summary>
        /// Built once in the constructor from the three values above, each non-blank one followed
        /// by a dot, and put in front of the table name by Pegar_Dados_Tabela.
        /// </summary>
        public string Prefixo_Linked_Server { get; private set; } = string.Empty;
        #endregion

        #region EventArgs
        /// <summary>
        /// Carries the step total to CALTARIX_Iniciar subscribers; Exportar always fills it from
        /// cntMaximoEtapas.
        /// </summary>
        public class CALTARIX_IniciarEventArgs : EventArgs
        {
            public int Etapas { get; private set; } = 0;

            public CALTARIX_IniciarEventArgs(int iEtapas)
            {
                this.Etapas = iEtapas;
            }
        }

        /// <summary>
        /// Classe para argumentos de eventos 
        /// </summary>
        public class CALTARIX_Atualizar_ProgressoEventArgs : EventArgs
        {
            /// <summary>
            /// ProgressoAtual is the 1-based step number, ProgressoMaximo the step total and
            /// Mensagem the step's target table, e.g. 2, 8 and SIQ_FORNECEDOR.
            /// </summary>
            public int ProgressoAtual { get; private set; } = 0;
            public int ProgressoMaximo { get; private set; } = 0;
            public string Mensagem { get; private set; } = string.Empty;

            public CALTARIX_Atualizar_ProgressoEventArgs(int iProgressoAtual, int iProgressoMaximo, string sMensagem)
            {
                this.ProgressoAtual = iProgressoAtual;
                this.ProgressoMaximo = iProgressoMaximo;
                this.Mensagem = sMensagem;
            }
        }
        #endregion

        #region Eventos públicos
        /// <summary>
        /// Handlers run synchronously on the caller's thread. An exception from a CALTARIX_Iniciar
        /// or progress handler falls into Exportar's catch and is returned, while
        /// CALTARIX_Finalizar is raised outside the try, so an exception from its handler reaches
        /// the caller.
        /// </summary>
        public event EventHandler<CALTARIX_IniciarEventArgs> CALTARIX_Iniciar;
        public event EventHandler<EventArgs> CALTARIX_Finalizar;
        public event EventHandler<CALTARIX_Atualizar_ProgressoEventArgs> CALTARIX_Atualizar_Progresso;
        #endregion

        /// <summary>
        /// Opens a connection only to read the five settings and closes it in finally, whether or
        /// not a read fails; any failure is rethrown unchanged.
        /// </summary>
        public SIQ(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(base.myString_Conexao);

                SQL_User = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_SIQ_SQL_USER", "").Valor.ToString();
                SQL_Pass = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_SIQ_SQL_PASS", "").Valor.ToString();
                LINKEDSERVER = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_SIQ_LINKEDSERVER", "").Valor.ToString();
                DATABASE = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_SIQ_DATABASE", "").Valor.ToString();
                SCHEMA = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_SIQ_SCHEMA", "").Valor.ToString();
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Each non-blank part adds itself and a dot, and blank parts are skipped: SRV, DB and
            // dbo give "SRV.DB.dbo.", and all blank gives "", which leaves table names
            // unqualified.
            string sPrefixo_Linked_Server = string.Empty;
            if (!LINKEDSERVER.IsNullOrWhiteSpace())
                sPrefixo_Linked_Server += LINKEDSERVER + ".";
            if (!DATABASE.IsNullOrWhiteSpace())
                sPrefixo_Linked_Server += DATABASE + ".";
            if (!SCHEMA.IsNullOrWhiteSpace())
                sPrefixo_Linked_Server += SCHEMA + ".";

            Prefixo_Linked_Server = sPrefixo_Linked_Server;
        }

        /// <summary>
        /// Pegar uma lista com todas as tabelas que serão exportadas para o banco remoto do SIQ
        /// </summary>
        /// <returns>Dataset com a lista de tabelas</returns>
        public DataSet Pegar_Lista_Tabelas()
        {
            // Reads sys.tables of the target database directly rather than through
            // Prefixo_Linked_Server, so SCHEMA plays no part in this list.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(base.myString_Conexao);

                StringBuilder objSql = new StringBuilder();
                objSql.AppendLine("SELECT name");
                // A blank LINKEDSERVER is left out. A blank DATABASE after a server stays as an
                // empty part, so the server's default database is used.
                objSql.AppendLine("FROM " + (LINKEDSERVER.IsNullOrWhiteSpace() ? (DATABASE.IsNullOrWhiteSpace() ? "" : DATABASE + ".") : LINKEDSERVER + "." + DATABASE + ".") + "sys.tables");
                // In LIKE the underscore matches any single character, so this pattern accepts any
                // name that starts with SIQ followed by at least one more character, not only
                // SIQ_.
                objSql.AppendLine("WHERE name LIKE 'SIQ_%'");
                objSql.AppendLine("ORDER BY name");

                return objConexao.Carregar_DataSet(objSql.ToString());

            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Pegar os dados de uma tabela remota
        /// </summary>
        /// <param name="tabela">Nome da tabela desejada</param>
        /// <returns></returns>
        public DataSet Pegar_Dados_Tabela(string tabela)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(base.myString_Conexao);

                // Wraps the name in square brackets and doubles every closing bracket so it stays
                // one identifier: a]b becomes [a]]b] and null becomes []. With the prefix
                // SRV.DB.dbo. the query reads SELECT * FROM SRV.DB.dbo.[SIQ_PRODUTO].
                return objConexao.Carregar_DataSet("SELECT * FROM " + Prefixo_Linked_Server + "[" + (tabela ?? string.Empty).Replace("]", "]]") + "]");
            }
            catch
            {
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }


        /// <summary>
        /// Chamar a trigger que exporta os dados para o SIQ
        /// </summary>
        /// <returns>Retorno da função/trigger utilizada para exportar os dados</returns>
        public Exception Exportar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            
            try
            {
                // Pre-incremented at each call below, so the four steps report 1, 2, 3 and 4.
                int iVariavel_Auxiliar_Etapa_Atual = 0;
                int iVariavel_Auxiliar_Log_Id = 0;
                Exception objException;

                objConexao = new CALTARIX.ConexaoSqlClient(base.myString_Conexao);
                CALTARIX_IniciarEventArgs e = new CALTARIX_IniciarEventArgs(cntMaximoEtapas);
                this.CALTARIX_Iniciar?.Invoke(this, e);

                // Creates the header log row for this session. Its id, read back from the return
                // parameter, links every detail row that Registrar_LOG writes.
                CALTARIX.Stored_Procedure objSp_Log = new CALTARIX.Stored_Procedure("sp_SIQ_CALTARIX_LOG_Adicionar");
                objSp_Log.Adicionar_Parametro("@cpdlog_sessa_id", SqlDbType.Int, mySessao.ID);
                objSp_Log.Adicionar_Parametro_Retorno("@cpdlog_id", SqlDbType.Int);

                objConexao.Executar_Stored_Procedure(objSp_Log);

                iVariavel_Auxiliar_Log_Id = Convert.ToInt32(objSp_Log.Retorno_Valor);
                // The steps run in this fixed order. Each one returns its exception instead of
                // throwing, so the first failure ends the export and the later steps never run.
                objException = _Executar(objConexao, iVariavel_Auxiliar_Log_Id, ++iVariavel_Auxiliar_Etapa_Atual, "sp_SIQ_PRODUTO_Exportar", "SIQ_PRODUTO");
                if (objException != null)
                    return objException;

                objException = _Executar(objConexao, iVariavel_Auxiliar_Log_Id, ++iVariavel_Auxiliar_Etapa_Atual, "sp_SIQ_FORNECEDOR_Exportar", "SIQ_FORNECEDOR");
                if (objException != null)
                    return objException;

                objException = _Executar(objConexao, iVariavel_Auxiliar_Log_Id, ++iVariavel_Auxiliar_Etapa_Atual, "sp_SIQ_CLIENTE_Exportar", "SIQ_CLIENTE");
                if (objException != null)
                    return objException;

                objException = _Executar(objConexao, iVariavel_Auxiliar_Log_Id, ++iVariavel_Auxiliar_Etapa_Atual, "sp_SIQ_PEDIDO_COMPRA_Exportar", "SIQ_PEDIDO_COMPRA");
                if (objException != null)
                    return objException;

            }
            catch(Exception ex)
            {
                // Failures outside the steps, such as the log header call or a handler of the
                // first two events, are returned here instead of thrown.
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Reached only when all four steps succeed; every early return skips this event.
            this.CALTARIX_Finalizar?.Invoke(this, new EventArgs());
            return null;
        }

        /// <summary>
        /// Método que incrementa o progresso e executa a próxima trigger da exportação
        /// </summary>
        /// <param name="objConexao">Objeto de conexão do banco de dados</param>
        /// <param name="iID_Log">Identificador do log da exportação</param>
        /// <param name="iProgresso_Atual">Valor atual do progresso da exportação</param>
        /// <param name="sStored_Procedure">Nome da stored procedure que será executada</param>
        /// <param name="sAcao">Ação tomada e que será atualizada na barra de progresso</param>
        private Exception _Executar(CALTARIX.ConexaoSqlClient objConexao, int iID_Log, int iProgresso_Atual, string sStored_Procedure, string sAcao)
        {
            // Progress is announced before the procedure runs, so subscribers see the step that is
            // starting, not the one just finished.
            CALTARIX_Atualizar_ProgressoEventArgs e = new CALTARIX_Atualizar_ProgressoEventArgs(iProgresso_Atual, cntMaximoEtapas, sAcao);
            this.CALTARIX_Atualizar_Progresso?.Invoke(this, e);

            // The export procedure is run without parameters.
            CALTARIX.Stored_Procedure objSp_Executar = new CALTARIX.Stored_Procedure(sStored_Procedure);

            try
            {
                // A successful step leaves two detail rows, START and then END, under the same log
                // id and action. A failed step leaves START followed by its error text.
                Registrar_LOG(objConexao, iID_Log, sAcao, "START");

                objConexao.Executar_Stored_Procedure(objSp_Executar);

                Registrar_LOG(objConexao, iID_Log, sAcao, "END");
                return null;
            }
            catch (Exception ex)
            {
                // If writing this error row also fails, the new exception leaves _Executar, and
                // Exportar's catch returns that one instead of ex.
                Registrar_LOG(objConexao, iID_Log, sAcao, ex.Message);
                return ex;
            }
        }

        /// <summary>
        /// Adds one detail row under log header iID_Log with the step's action and result text, on
        /// the caller's open connection; failures are not caught here.
        /// </summary>
        private void Registrar_LOG (CALTARIX.ConexaoSqlClient objConexao, int iID_Log, string sAcao, string sResultado)
        {
            CALTARIX.Stored_Procedure objSp_Log = new CALTARIX.Stored_Procedure("sp_SIQ_CALTARIX_LOG_DETALHE_Adicionar");
            objSp_Log.Adicionar_Parametro("@cpdlgd_cpdlog_id", SqlDbType.Int, iID_Log);
            objSp_Log.Adicionar_Parametro("@cpdlgd_acao", SqlDbType.VarChar, sAcao);
            objSp_Log.Adicionar_Parametro("@cpdlgd_resultado", SqlDbType.VarChar, sResultado);

            objConexao.Executar_Stored_Procedure(objSp_Log);
        }
    }
}
