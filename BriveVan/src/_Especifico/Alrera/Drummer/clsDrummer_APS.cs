/*
 * Runs a two-way batch integration with the Drummer APS through SQL Server for Alrera. The export
 * side records a log header with sp_Drummer_LOG_Adicionar, then runs 22 stored procedures in a
 * fixed order on one connection, and logs each step through sp_Drummer_LOG_Detalhe_Adicionar. The
 * import side reads rows from Drummer_Retorno_Ordens_Producao that have no local number yet. For
 * each one it creates a production order with its needed items, flow-report operations,
 * per-operation items and an optional sales-order link, then writes the new number back to the
 * row. Each order is committed in its own transaction. The two Cmd_Line methods log on first and
 * return any exception instead of throwing it, so a caller without a UI can run either side.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using RestSharp;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Util;

namespace BriveVan._Especifico.Alrera.Drummer
{
    /// <summary>
    /// Stateless holder of static methods. Every call builds its own connection and log header, so
    /// calls share nothing but the session and logon data read from Sessao and Logon.
    /// </summary>
    public class clsDrummer_APS
    {
        #region Métodos

        #region Públicos

        /// <summary>
        /// Exports to Drummer by running 22 parameterless stored procedures in sequence on one
        /// connection. When bInterativo is true it drives the progress window, and a false value
        /// keeps it fully silent for command-line use. An exception from any step propagates out of
        /// this method, so the steps after it don't run.
        /// </summary>
        public static void Exportar_Alrera(bool bInterativo, clsSessao objSessao)
        {
            if(bInterativo)
            {
                // The maximum of 22 matches the 22 _Executar calls below, whose step numbers 1 to
                // 22 fill the bar exactly.
                Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS - Alrera", "Abrindo conexão...", 22);
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            // Creates the log header first because every detail line written by _Registrar_LOG
            // needs its key. The procedure returns the new key through the @chave return
            // parameter, which is read back into iID_Log.
            Stored_Procedure objSP_LOG_Adicionar = new Stored_Procedure("sp_Drummer_LOG_Adicionar");

            objSP_LOG_Adicionar.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, objSessao.ID);
            objSP_LOG_Adicionar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objConexao.Executar_Stored_Procedure(objSP_LOG_Adicionar);

            int iID_Log = Convert.ToInt32(objSP_LOG_Adicionar.Retorno_Valor);

            // Order matters. The reset runs first to clear earlier data, and the remaining steps
            // follow in the order the stored procedures expect. Each step gets its progress
            // position and label, which also serves as the action text in the log.
            _Executar(bInterativo, 1, objConexao, "sp_Drummer_Reset", iID_Log, "Limpando dados anteriores...");
            _Executar(bInterativo, 2, objConexao, "sp_Drummer_Paradas", iID_Log, "EXPORTANDO: Paradas");
            _Executar(bInterativo, 3, objConexao, "sp_Drummer_Funcionarios", iID_Log, "EXPORTANDO: Funcionários");
            _Executar(bInterativo, 4, objConexao, "sp_Drummer_Centro_Trabalho", iID_Log, "EXPORTANDO: Centros de Trabalho");
            _Executar(bInterativo, 5, objConexao, "sp_Drummer_Recurso", iID_Log, "EXPORTANDO: Recursos");
            _Executar(bInterativo, 6, objConexao, "sp_Drummer_Itens", iID_Log, "EXPORTANDO: Itens");
            _Executar(bInterativo, 7, objConexao, "sp_Drummer_Roteiros", iID_Log, "EXPORTANDO: Roteiros");
            _Executar(bInterativo, 8, objConexao, "sp_Drummer_Estruturas", iID_Log, "EXPORTANDO: Estruturas");
            _Executar(bInterativo, 9, objConexao, "sp_Drummer_Clientes", iID_Log, "EXPORTANDO: Clientes");
            _Executar(bInterativo, 10, objConexao, "sp_Drummer_Pedidos_Compra", iID_Log, "EXPORTANDO: Pedidos de Compra");
            _Executar(bInterativo, 11, objConexao, "sp_Drummer_Ordens_Producao", iID_Log, "EXPORTANDO: Ordens de Produção");
            _Executar(bInterativo, 12, objConexao, "sp_Drummer_Estoque", iID_Log, "EXPORTANDO: Estoque");
            _Executar(bInterativo, 13, objConexao, "sp_Drummer_Pedidos_Venda", iID_Log, "EXPORTANDO: Pedidos de Venda");
            _Executar(bInterativo, 14, objConexao, "sp_Drummer_Operacoes_Ordens_Producao", iID_Log, "EXPORTANDO: Operações de Ordens de Produção");
            _Executar(bInterativo, 15, objConexao, "sp_Drummer_Necessidades_Ordens_Producao", iID_Log, "EXPORTANDO: Necessidades de Ordens de Produção");
            _Executar(bInterativo, 16, objConexao, "sp_Drummer_Apontamento_Ordens_Producao", iID_Log, "EXPORTANDO: Apontamentos");
            _Executar(bInterativo, 17, objConexao, "sp_Drummer_Restricoes_Secundarias", iID_Log, "EXPORTANDO: Restrições Secundárias");
            _Executar(bInterativo, 18, objConexao, "sp_Drummer_Indisponibilidade_Restricoes", iID_Log, "EXPORTANDO: Indisponibilidade Restrições");
            _Executar(bInterativo, 19, objConexao, "sp_Drummer_Perfis", iID_Log, "EXPORTANDO: Drummer Perfis");
            _Executar(bInterativo, 20, objConexao, "sp_Drummer_Restricoes_Secundarias_Perfis", iID_Log, "EXPORTANDO: Ferramentas X Perfis");
            _Executar(bInterativo, 21, objConexao, "sp_Drummer_Restricoes_Secundarias_Recursos", iID_Log, "EXPORTANDO: Ferramentas X Recursos");
            _Executar(bInterativo, 22, objConexao, "sp_Drummer_Ajustes_Finais", iID_Log, "EXPORTANDO: Ajustes Finais");

            // Reached only when all 22 steps succeeded.
            objConexao.Fechar();

            if (bInterativo)
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Imports production orders sent back by Drummer. It only creates the log header here, and
        /// the real work happens in _Importar_Ordens_Producao with its own connection.
        /// </summary>
        public static void Importar_Alrera_OP(bool bInterativo, clsSessao objSessao)
        {
            if (bInterativo)
            {
                Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS - Alrera (OP)", "Abrindo conexão...", 22);
            }

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            Stored_Procedure objSP_LOG_Adicionar = new Stored_Procedure("sp_Drummer_LOG_Adicionar");

            objSP_LOG_Adicionar.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, objSessao.ID);
            objSP_LOG_Adicionar.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);

            objConexao.Executar_Stored_Procedure(objSP_LOG_Adicionar);

            int iID_Log = Convert.ToInt32(objSP_LOG_Adicionar.Retorno_Valor);

            // Closed right after the header is created because _Importar_Ordens_Producao opens a
            // separate connection of its own. This one is needed only to obtain iID_Log.
            objConexao.Fechar();

            _Importar_Ordens_Producao(bInterativo, 1, iID_Log, "IMPORTANDO: Ordens de Produção");

            if (bInterativo)
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Command-line entry for the export. It returns null both on success and when
        /// Registrar_Logon_Conector returns false, in which case nothing is exported. Any failure,
        /// including one thrown by a step inside Exportar_Alrera, comes back as the returned
        /// exception rather than being thrown.
        /// </summary>
        public static Exception Cmd_Line_Alrera_Processar_Envio(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sUsuario_ID)
        {
            try
            {
                if (Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sUsuario_ID, true))
                {
                    Exportar_Alrera(false, Sessao.Sessao_Atual);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Command-line entry for the import. It has the same contract as the export entry: null
        /// when the logon fails or the import finishes, and the caught exception otherwise.
        /// </summary>
        public static Exception Cmd_Line_Alrera_Processar_Retorno(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sUsuario_ID)
        {
            try
            {
                if (Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sUsuario_ID, true))
                {
                    Importar_Alrera_OP(false, Sessao.Sessao_Atual);
                }

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Privados

        /// <summary>
        /// Runs one export stored procedure and brackets it with start and success lines in the
        /// detail log. The progress bar is moved before the call, so the window shows the step that
        /// is running and not the one that finished.
        /// </summary>
        private static void _Executar(bool bInterativo, int iProgresso_Atual, ConexaoSqlClient objConexao, string sStored_Procedure, int iID_Log, string sEtapa)
        {
            if (bInterativo)
            {
                Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);
            }

            Stored_Procedure objSP = new Stored_Procedure(sStored_Procedure);

            try
            {
                _Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": INÍCIO EXECUÇÃO");

                objConexao.Executar_Stored_Procedure(objSP);

                _Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                // The error text is logged on the same connection before rethrowing, so the log
                // shows which step failed. The rethrow is what stops Exportar_Alrera from running
                // the remaining steps.
                _Registrar_LOG(objConexao, iID_Log, sEtapa, ex.Message);

                throw;
            }
        }

        /// <summary>
        /// Adds one detail line under the header iID_Log. sAcao holds the step label and sResultado
        /// holds the outcome text or the exception message. Callers use it both inside and outside
        /// a transaction on whatever connection they pass.
        /// </summary>
        private static void _Registrar_LOG(ConexaoSqlClient objConexao, int iID_Log, string sAcao, string sResultado)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_Drummer_LOG_Detalhe_Adicionar");

            objSP.Adicionar_Parametro("@drlgd_drlog_id", SqlDbType.Int, iID_Log);
            objSP.Adicionar_Parametro("@drlgd_acao", SqlDbType.VarChar, sAcao);
            objSP.Adicionar_Parametro("@drlgd_resultado", SqlDbType.VarChar, sResultado);

            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// O'Neil becomes O''Neil. The caller still supplies the surrounding quotes.
        /// </summary>
        private static string _Texto_SQL(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// For each pending return row, this builds a local production order and marks the row with
        /// the new number. Reference data such as the warehouses and movement types is loaded once
        /// and shared by every order. Each order runs in its own transaction, so orders committed
        /// before a failure stay saved and only the order being processed is rolled back.
        /// </summary>
        private static void _Importar_Ordens_Producao(bool bInterativo, int iProgresso_Atual, int iID_Log, string sEtapa)
        {
            if (bInterativo)
            {
                Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);
            }

            // Counts every return row visited, including rows whose product code was not found and
            // so produced no order. The final log line and the garbage-collection cadence both use
            // this count.
            int iQuantidade_Contador = 0;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            try
            {
                _Registrar_LOG(objConexao, iID_Log, sEtapa, "INÍCIO DA IMPORTAÇÃO");

                // Both warehouses are loaded once before the loop and assigned by reference to
                // every order created below.
                clsAlmoxarifado objAlmoxarifado_MPPA = new clsAlmoxarifado(Sessao.Sessao_Atual, objConexao);

                objAlmoxarifado_MPPA.Pkey = "11111111-1111-1111-1111-111111111111";

                objAlmoxarifado_MPPA.Carregar();

                clsAlmoxarifado objAlmoxarifado_Exp = new clsAlmoxarifado(Sessao.Sessao_Atual, objConexao);

                objAlmoxarifado_Exp.Pkey = "22222222-2222-2222-2222-222222222222"; //expedição

                objAlmoxarifado_Exp.Carregar();

                // Four movement types are loaded here. Only the entry and exit types are assigned
                // to the orders below, and the two transfer types are loaded without being used in
                // this method.
                clsTipo_Movimento objTipo_Entrada = new clsTipo_Movimento(Sessao.Sessao_Atual, objConexao);

                objTipo_Entrada.Pkey = "010015"; //prod

                objTipo_Entrada.Carregar();

                clsTipo_Movimento objTipo_Saida = new clsTipo_Movimento(Sessao.Sessao_Atual, objConexao);

                objTipo_Saida.Pkey = "010014"; //consumo

                objTipo_Saida.Carregar();

                clsTipo_Movimento objTipo_Transferencia_Entrada = new clsTipo_Movimento(Sessao.Sessao_Atual, objConexao);

                objTipo_Transferencia_Entrada.Pkey = "010051"; //TEP

                objTipo_Transferencia_Entrada.Carregar();

                clsTipo_Movimento objTipo_Transferencia_Saida = new clsTipo_Movimento(Sessao.Sessao_Atual, objConexao);

                objTipo_Transferencia_Saida.Pkey = "010050"; //TSP

                objTipo_Transferencia_Saida.Carregar();

                StringBuilder sbOPs = new StringBuilder();

                // Takes at most 500 rows per run, in Drummer order-number order, and only rows
                // that have not yet been given a local number. The Almoxarifado column takes the
                // warehouse code of the first needed-material row for the order and falls back to
                // '0000000001' when there is none.
                sbOPs.Append("SELECT TOP 500");
                sbOPs.Append("    ISNULL((SELECT TOP 1 drtnec_dralmx_codigo FROM Drummer_Retorno_Necessidades WHERE drtnec_op_drummer = drtop_numero_op), '0000000001') AS Almoxarifado,");
                sbOPs.Append("    * ");
                sbOPs.Append("FROM Drummer_Retorno_Ordens_Producao ");
                sbOPs.Append("WHERE drtop_numero_op_caltarix IS NULL ");
                sbOPs.Append("ORDER BY drtop_numero_op");

                foreach (DataRow dr_OP in objConexao.Carregar_DataSet(sbOPs.ToString()).Tables[0].Rows)
                {
                    // One transaction per return row. It is begun and committed even when the
                    // product lookup fails and nothing is written.
                    objConexao.Transacao_Begin();

                    clsProduto objProduto = new clsProduto(Sessao.Sessao_Atual, objConexao);

                    objProduto.Codigo = dr_OP["drtop_codigo"].ToString();

                    // If no product has this code, the row is skipped and keeps its NULL local
                    // number. The next run selects it again.
                    if (objProduto.Carregar_Por_Codigo())
                    {
                        clsOrdem_Producao objOP = new clsOrdem_Producao(Sessao.Sessao_Atual, objConexao);

                        // Code '0000000002' sends raw material and WIP to the second warehouse,
                        // and any other code, including the '0000000001' fallback, uses the first
                        // one. Finished goods always go to the first warehouse.
                        if (dr_OP["Almoxarifado"].ToString() == "0000000002")
                        {
                            objOP.Almoxarifado_MP = objAlmoxarifado_Exp;
                            objOP.Almoxarifado_WIP = objAlmoxarifado_Exp;
                        }
                        else
                        {
                            objOP.Almoxarifado_MP = objAlmoxarifado_MPPA;
                            objOP.Almoxarifado_WIP = objAlmoxarifado_MPPA;
                        }

                        objOP.Almoxarifado_PA = objAlmoxarifado_MPPA;
                        objOP.Tipo_Movimento_Entrada = objTipo_Entrada;
                        objOP.Tipo_Movimento_Saida = objTipo_Saida;
                        // The emission date comes from the database server clock, not the client.
                        // The final date is the release date Drummer sent.
                        objOP.Data_Emissao = objConexao.Pegar_Data_Servidor();
                        objOP.Data_Final = Convert.ToDateTime(dr_OP["drtop_data_liberacao"]);
                        objOP.Descricao_Tecnica = objProduto.Descricao_Tecnica_PT;
                        objOP.Desenho_Aprovado_Cliente = false;
                        objOP.Ignorar_Quarentena = false;
                        objOP.Lead_Time_Previsto = 0;
                        objOP.Norma_Atendida = string.Empty;
                        objOP.Numero = string.Empty;
                        objOP.Numero_Desenho = string.Empty;
                        objOP.Observacoes = dr_OP["drtop_observacoes"].ToString();
                        objOP.Observacoes_Inspecao = string.Empty;
                        objOP.Produto = objProduto;
                        objOP.Quantidade = Convert.ToDecimal(dr_OP["drtop_quantidade"]);
                        objOP.Requer_Inspecao = false;
                        objOP.Requer_Qualificacao_Tecnica_RQT = false;
                        objOP.Status_Ordem_Producao = null;
                        objOP.Tipo_Ordem_Producao = null;

                        // Saving here gives the order the Pkey that the items, flow-report rows
                        // and dependency rows below refer to, so it must come before them.
                        objOP.Salvar(false, false, false, false);

                        // Records the Drummer order number on the new order through
                        // Atualizar_Classificacao.
                        objOP.Atualizar_Classificacao(dr_OP["drtop_numero_op"].ToString(), 0);

                        StringBuilder sbNecessidades = new StringBuilder();

                        // Sums the needed quantity per material code for this Drummer order, so a
                        // material needed by several operations becomes one item.
                        sbNecessidades.Append("SELECT");
                        sbNecessidades.Append("    drtnec_dritn_codigo,");
                        sbNecessidades.Append("    SUM(drtnec_qtde_necessaria) AS Qtde ");
                        sbNecessidades.Append("FROM Drummer_Retorno_Necessidades ");
                        sbNecessidades.Append("WHERE");
                        sbNecessidades.Append(string.Format("    drtnec_op_drummer = '{0}' ", _Texto_SQL(dr_OP["drtop_numero_op"])));
                        sbNecessidades.Append("GROUP BY drtnec_dritn_codigo");

                        foreach (DataRow dr_Necessidade in objConexao.Carregar_DataSet(sbNecessidades.ToString()).Tables[0].Rows)
                        {
                            clsProduto objProdutoNecessidade = new clsProduto(Sessao.Sessao_Atual, objConexao);

                            objProdutoNecessidade.Codigo = dr_Necessidade["drtnec_dritn_codigo"].ToString();

                            if (objProdutoNecessidade.Carregar_Por_Codigo())
                            {
                                clsOrdem_Producao_Item objOP_Item = new clsOrdem_Producao_Item(Sessao.Sessao_Atual, objConexao);

                                objOP_Item.Produto = objProdutoNecessidade;
                                objOP_Item.Ordem_Producao = objOP;

                                // A material already present on the order is left as loaded and
                                // not overwritten. Only missing materials get a new item.
                                if (!objOP_Item.Carregar_Por_Produto())
                                {
                                    objOP_Item.Ordem_Producao_Programacao = null;
                                    // The quantity per unit is the total need divided by the order
                                    // quantity, for example 50 needed for an order of 10 gives 5.
                                    // A zero order quantity would make this division throw, and
                                    // the outer catch then rolls back and rethrows.
                                    objOP_Item.Quantidade_Estrutura = Convert.ToDecimal(dr_Necessidade["Qtde"]) / objOP.Quantidade;
                                    objOP_Item.Quantidade_Requisitado = Convert.ToDecimal(dr_Necessidade["Qtde"]);
                                    // The cost is the average cost in the order's WIP warehouse at
                                    // the server date, and it is used for both the expected and
                                    // the unit cost.
                                    decimal dCusto_Unitario = objOP.Almoxarifado_WIP.Pegar_Custo_Medio(objConexao.Pegar_Data_Servidor(), objProdutoNecessidade);

                                    objOP_Item.Custo_Previsto = dCusto_Unitario;
                                    objOP_Item.Custo_Unitario = dCusto_Unitario;
                                    objOP_Item.Almoxarifado = objOP.Almoxarifado_WIP;

                                    objOP_Item.Salvar();
                                }
                            }
                        }

                        // Called only after all needed items are saved so that the commitment
                        // adjustment sees them.
                        objOP.Ajustar_Empenho(null);

                        StringBuilder sbOperacoes = new StringBuilder();

                        // The inner joins keep only operations whose resource code exists in
                        // Drummer_Recurso and whose description matches an activity exactly. Any
                        // other operation is dropped without a message.
                        sbOperacoes.Append("SELECT");
                        sbOperacoes.Append("    Drummer_Recurso.drrec_ouqu_pkey,");
                        sbOperacoes.Append("    Operations_and_Activities.oper_pkey,");
                        sbOperacoes.Append("    Drummer_Retorno_Operacoes_Ordens.* ");
                        sbOperacoes.Append("FROM Drummer_Retorno_Operacoes_Ordens ");
                        sbOperacoes.Append("INNER JOIN Drummer_Recurso ON drtoop_codigo_recurso = drrec_codigo ");
                        sbOperacoes.Append("INNER JOIN Operations_and_Activities ON drtoop_descricao_operacao = oper_desc ");
                        sbOperacoes.Append(string.Format("WHERE drtoop_op_drummer = '{0}' ", _Texto_SQL(dr_OP["drtop_numero_op"])));
                        sbOperacoes.Append("ORDER BY drtoop_numero_operacao");

                        foreach (DataRow dr_Operacao in objConexao.Carregar_DataSet(sbOperacoes.ToString()).Tables[0].Rows)
                        {
                            SQLEdit objEdit_PFO = new SQLEdit();

                            objEdit_PFO.AddNew("Process_Flow_Report", SQLEdit.eType.BriveVan);
                            objEdit_PFO.Fd("flcr_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Expressao);
                            objEdit_PFO.Fd("flcr_order", Convert.ToInt32(dr_Operacao["drtoop_numero_operacao"]), SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit_PFO.Fd("flcr_pror_fkey", objOP.Pkey.ToString());
                            objEdit_PFO.Fd("flcr_prod_fkey", objOP.Produto.Pkey.ToString());
                            objEdit_PFO.Fd("flcr_oper_code", dr_Operacao["drtoop_numero_operacao"].ToString());
                            objEdit_PFO.Fd("flcr_ouqu_fkey", dr_Operacao["drrec_ouqu_pkey"].ToString());
                            objEdit_PFO.Fd("flcr_oper_fkey", dr_Operacao["oper_pkey"].ToString());
                            objEdit_PFO.Fd("flcr_tempo_padrao", Convert.ToInt32(dr_Operacao["drtoop_tempo_producao"]), SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit_PFO.Fd("flcr_tempo_setup", Convert.ToInt32(dr_Operacao["drtoop_tempo_setup"]), SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit_PFO.Fd("flcr_prom_fkey", "NULL", SQLEdit.eSQLEdit_DataType.Expressao);
                            objEdit_PFO.Fd("flcr_sequencia", 0, SQLEdit.eSQLEdit_DataType.Numero);
                            objEdit_PFO.Fd("flcr_custom_1", dr_Operacao["drtoop_molde"].ToString());
                            // Computed in SQL at insert time. The next id takes the largest
                            // numeric suffix among ids starting with X, adds one, and prefixes X
                            // to the result of dbo.Fc_EVRANO_Zero with that value and 9. With a
                            // largest id of X000000041 the value passed is 42, and with no X ids
                            // at all ISNULL makes it 0+1.
                            objEdit_PFO.Fd("flcr_id", "(SELECT 'X' + dbo.Fc_EVRANO_Zero(ISNULL(SUBSTRING(MAX(flcr_id), 2, 100), 0)+1, 9) AS Ultimo FROM Process_Flow_Report WHERE LEFT(flcr_id, 1) = 'X')", SQLEdit.eSQLEdit_DataType.Expressao);

                            // A missing Drummer date is written as the SQL expression NULL rather
                            // than as a date value, so the column is left empty.
                            if (!dr_Operacao["drtoop_data_ini"].Equals(DBNull.Value))
                            {
                                objEdit_PFO.Fd("flcr_data_inicio", Convert.ToDateTime(dr_Operacao["drtoop_data_ini"]), SQLEdit.eSQLEdit_DataType.DataHora);
                            }
                            else
                            {
                                objEdit_PFO.Fd("flcr_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.Expressao);
                            }

                            if (!dr_Operacao["drtoop_data_fim"].Equals(DBNull.Value))
                            {
                                objEdit_PFO.Fd("flcr_data_fim", Convert.ToDateTime(dr_Operacao["drtoop_data_fim"]), SQLEdit.eSQLEdit_DataType.DataHora);
                            }
                            else
                            {
                                objEdit_PFO.Fd("flcr_data_fim", "NULL", SQLEdit.eSQLEdit_DataType.Expressao);
                            }

                            objEdit_PFO.CreateSQL();
                            objConexao.Executar_Sql(objEdit_PFO.SQL);
                        }

                        StringBuilder sbNecessidade_Operacao = new StringBuilder();

                        // Pairs each flow-report row just inserted for this order with the Drummer
                        // needs of the same operation number, and resolves materials by bar code.
                        // Unlike the item query above, it is not summed, so each need row becomes
                        // one flow-report item. The rows inserted above are visible here because
                        // they are on the same connection and transaction.
                        sbNecessidade_Operacao.Append("SELECT");
                        sbNecessidade_Operacao.Append("    flcr_pkey,");
                        sbNecessidade_Operacao.Append("    prod_pkey,");
                        sbNecessidade_Operacao.Append("    drtnec_qtde_necessaria AS Qtde_Necessaria ");
                        sbNecessidade_Operacao.Append("FROM Process_Flow_Report ");
                        sbNecessidade_Operacao.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
                        sbNecessidade_Operacao.Append(string.Format("INNER JOIN Drummer_Retorno_Necessidades ON drtnec_op_drummer = '{0}' AND drtnec_numero_operacao = flcr_oper_code ", _Texto_SQL(dr_OP["drtop_numero_op"])));
                        sbNecessidade_Operacao.Append("INNER JOIN Product ON drtnec_dritn_codigo = prod_bar__code ");
                        sbNecessidade_Operacao.Append("WHERE flcr_pror_fkey = '" + objOP.Pkey + "' ");
                        sbNecessidade_Operacao.Append("ORDER BY drtnec_numero_operacao");

                        foreach (DataRow dr_Necessidade_Operacao in objConexao.Carregar_DataSet(sbNecessidade_Operacao.ToString()).Tables[0].Rows)
                        {
                            SQLEdit objEdit_PFR_ITEM = new SQLEdit();

                            objEdit_PFR_ITEM.AddNew("Process_Flow_Report_Item", SQLEdit.eType.BriveVan);
                            objEdit_PFR_ITEM.Fd("flcri_flcr_fkey", dr_Necessidade_Operacao["flcr_pkey"].ToString());
                            objEdit_PFR_ITEM.Fd("flcri_prod_fkey", dr_Necessidade_Operacao["prod_pkey"].ToString());
                            objEdit_PFR_ITEM.Fd("flcri_qtde", Convert.ToDecimal(dr_Necessidade_Operacao["Qtde_Necessaria"]), SQLEdit.eSQLEdit_DataType.Numero);

                            objEdit_PFR_ITEM.CreateSQL();
                            objConexao.Executar_Sql(objEdit_PFR_ITEM.SQL);
                        }

                        //Tratamento para pedidos
                        if (!dr_OP["drtop_numero_pedido"].ToString().IsNullOrWhiteSpace())
                        {
                            // Runs only when Drummer sent an order number. The sales-order item is
                            // matched on document number, product code and item order together.
                            StringBuilder sbItem = new StringBuilder();

                            sbItem.Append("SELECT");
                            sbItem.Append("    seli_pkey, seli_selo_fkey ");
                            sbItem.Append("FROM Sell_Order_Iten ");
                            sbItem.Append("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey ");
                            sbItem.Append("INNER JOIN Product ON seli_prod_fkey = prod_pkey ");
                            sbItem.Append("WHERE");
                            sbItem.Append(string.Format("    selo_docu_numb = '{0}'", _Texto_SQL(dr_OP["drtop_numero_pedido"])));
                            sbItem.Append(string.Format("    AND prod_bar__code = '{0}'", _Texto_SQL(dr_OP["drtop_codigo"])));
                            sbItem.Append(string.Format("    AND seli_orde = '{0}'", _Texto_SQL(dr_OP["drtop_item_pedido"])));

                            DataSet ds_SEL_Item = objConexao.Carregar_DataSet(sbItem.ToString());

                            // The dependency is created only on a unique match, and zero or
                            // several matching items leave the order unlinked. The linked quantity
                            // is the full production order quantity.
                            if (ds_SEL_Item.Tables[0].Rows.Count == 1)
                            {
                                SQLEdit objEdit_POD = new SQLEdit();

                                objEdit_POD.AddNew("Production_Order_Dependency", SQLEdit.eType.BriveVan);
                                objEdit_POD.Fd("podp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Expressao);
                                objEdit_POD.Fd("podp_pror_fkey", objOP.Pkey);
                                objEdit_POD.Fd("podp_seli_fkey", ds_SEL_Item.Tables[0].Rows[0]["seli_pkey"].ToString());
                                objEdit_POD.Fd("podp_qty", objOP.Quantidade, SQLEdit.eSQLEdit_DataType.Numero);
                                objEdit_POD.Fd("podp_selo_fkey", ds_SEL_Item.Tables[0].Rows[0]["seli_selo_fkey"].ToString());

                                objEdit_POD.CreateSQL();
                                objConexao.Executar_Sql(objEdit_POD.SQL);
                            }
                        }

                        SQLEdit objEdit_RET = new SQLEdit();

                        // Writes the local order number back onto the return row. A non-NULL value
                        // here is what keeps the selection query from picking this row again on
                        // later runs.
                        objEdit_RET.Edit("Drummer_Retorno_Ordens_Producao", string.Format("WHERE drtop_id = {0}", dr_OP["drtop_id"]), SQLEdit.eType.BriveVan);
                        objEdit_RET.Fd("drtop_numero_op_caltarix", objOP.Numero);

                        objEdit_RET.CreateSQL();
                        objConexao.Executar_Sql(objEdit_RET.SQL);
                    }

                    // Commits this order's writes before moving on, so a failure on a later row
                    // cannot undo it.
                    objConexao.Transacao_Commit(false);

                    iQuantidade_Contador++;

                    // Forces a collection every 100 rows, for example after the 100th, 200th and
                    // 300th, to release the DataSets and objects built per order.
                    if ((iQuantidade_Contador % 100) == 0)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }

                // Logs how many return rows were visited. This count includes rows skipped for an
                // unknown product, so it can be larger than the number of orders created.
                _Registrar_LOG(objConexao, iID_Log, sEtapa, string.Format("IMPORTAÇÃO OK: {0} OP's", iQuantidade_Contador));

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                // Only the current row's transaction can still be open. It is rolled back before
                // logging, so the error line is written outside that transaction and is not lost
                // with it.
                if (objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Rollback();
                }

                _Registrar_LOG(objConexao, iID_Log, sEtapa, ex.Message);

                objConexao.Fechar();

                throw;
            }
        }

        #endregion
        #endregion
    }
}
