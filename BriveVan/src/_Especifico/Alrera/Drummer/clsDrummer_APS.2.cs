/*
 * Runs two batch jobs against the SQL Server database of the current logon. The export runs a
 * fixed series of stored procedures. The import turns pending returned production-order rows into
 * production orders, with their items, operations, operation items and an optional sales-order
 * link. Each job first calls a log-header procedure to get a log ID, and _Registrar_LOG then
 * writes detail rows for start, outcome or error under that ID. The export runs all its steps on
 * one shared connection. The import does its work on a separate connection, with one transaction
 * per returned row. The two command-line entry points log on, run one job each non-interactively,
 * and hand back any exception instead of throwing it.
 */
using System;
using System.Text;
using CALTARIX;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using System.Data;
using BriveVan.Global;

namespace BriveVan._Especifico.Alrera.Drummer
{
    /// <summary>
    /// Holds no state: every member is static, and each connection is created inside the method
    /// that uses it.
    /// </summary>
    public class clsDrummer_APS
    {
        /// <summary>
        /// Opens one connection and creates a log header for the given session. It then runs 22
        /// procedures in a fixed order on that connection, numbered 1 to 22 to match the progress
        /// maximum. If a step throws, _Executar logs the message and rethrows it, so the remaining
        /// steps do not run and the exception leaves this method.
        /// </summary>
        public static void Exportar_Alrera(bool bInterativo, clsSessao objSessao)
        {
            // Only interactive runs touch the progress UI; both command-line paths pass false.
            if (bInterativo) Util.Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS - Alrera", "Abrindo conexão...", 22, false);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The header procedure hands back its new key through the return parameter @chave. The
            // int read below is the ID that every detail row for this run refers to, so this call
            // must come before any _Executar.
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
            objStored_Procedure.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, objSessao.ID, false);
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objStored_Procedure);
            int iID_Log = Convert.ToInt32(objStored_Procedure.Retorno_Valor);

            // Steps run strictly in this sequence on the shared connection, beginning with the
            // step labelled as clearing earlier data.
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

            objConexao.Fechar();

            // Pairs with the Progresso.Iniciar call above and is likewise skipped when not
            // interactive.
            if (bInterativo) Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Creates the log header the same way as the export, then hands only the log ID to the
        /// import, which opens its own connection. The progress bar is sized 22, but only step 1 is
        /// ever reported here.
        /// </summary>
        public static void Importar_Alrera_OP(bool bInterativo, clsSessao objSessao)
        {
            if (bInterativo) Util.Trabalho.Progresso.Iniciar("Integração ATMOS x DRUMMER APS - Alrera (OP)", "Abrindo conexão...", 22, false);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Drummer_LOG_Adicionar");
            objStored_Procedure.Adicionar_Parametro("@drlog_sessa_id", SqlDbType.Int, objSessao.ID, false);
            objStored_Procedure.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(objStored_Procedure);
            int iID_Log = Convert.ToInt32(objStored_Procedure.Retorno_Valor);

            // This connection served only the header call. The import does not reuse it.
            objConexao.Fechar();

            _Importar_Ordens_Producao(bInterativo, 1, iID_Log, "IMPORTANDO: Ordens de Produção");

            if (bInterativo) Util.Trabalho.Descansar();
        }

        #region Métodos privados

        /// <summary>
        /// Runs one stored procedure with no parameters, bracketed by a start detail row and an OK
        /// detail row on the same connection. sEtapa becomes the logged action. The result text is
        /// the procedure name plus a fixed suffix.
        /// </summary>
        private static void _Executar(bool bInterativo, int iProgresso_Atual, ConexaoSqlClient objConexao, String sStored_Procedure, int iID_Log, String sEtapa)
        {
            if (bInterativo) Util.Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);

            Stored_Procedure objStored_Procedure = new Stored_Procedure(sStored_Procedure);

            try
            {
                _Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": INÍCIO EXECUÇÃO");

                // No parameters are added, so the procedure receives nothing from the caller, not
                // even the log ID.
                objConexao.Executar_Stored_Procedure(objStored_Procedure);

                _Registrar_LOG(objConexao, iID_Log, sEtapa, sStored_Procedure + ": EXECUÇÃO OK");
            }
            catch (Exception ex)
            {
                // The failure message is logged on the same connection before rethrowing. If this
                // logging call throws, its exception propagates in place of the original one.
                _Registrar_LOG(objConexao, iID_Log, sEtapa, ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Inserts one detail row under iID_Log right away. sAcao carries the step label and
        /// sResultado carries the outcome text or exception message. During the import it runs on
        /// that method's connection, whatever its transaction state at that moment.
        /// </summary>
        private static void _Registrar_LOG(ConexaoSqlClient objConexao, int iID_Log, String sAcao, String sResultado)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_Drummer_LOG_Detalhe_Adicionar");
            objStored_Procedure.Adicionar_Parametro("@drlgd_drlog_id", SqlDbType.Int, iID_Log, false);
            objStored_Procedure.Adicionar_Parametro("@drlgd_acao", SqlDbType.VarChar, sAcao, false);
            objStored_Procedure.Adicionar_Parametro("@drlgd_resultado", SqlDbType.VarChar, sResultado, false);
            objConexao.Executar_Stored_Procedure(objStored_Procedure);
        }

        /// <summary>
        /// Loads two warehouses and some movement types once. It then reads up to 500 pending
        /// returned rows and, for each row in its own transaction, saves a production order
        /// followed by its items, operations, operation items and optional sales link. Last, it
        /// writes the new order number back to the row so that later runs skip it. A row whose
        /// product code is not found still commits, with nothing written, and stays pending for the
        /// next run.
        /// </summary>
        private static void _Importar_Ordens_Producao(bool bInterativo, int iProgresso_Atual, int iID_Log, String sEtapa)
        {
            if (bInterativo) Util.Trabalho.Progresso.Atualizar(sEtapa, iProgresso_Atual);

            // Counts every row that reaches the commit, including rows whose product was not
            // found, because the increment sits outside the product check.
            int iContador = 0;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                _Registrar_LOG(objConexao, iID_Log, sEtapa, "INÍCIO DA IMPORTAÇÃO");

                // These lookups run once before the loop, outside any transaction, and every order
                // created below shares them.
                clsAlmoxarifado objAlmoxarifado_CALTARIX01 = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                objAlmoxarifado_CALTARIX01.Pkey = "11111111-1111-1111-1111-111111111111";
                objAlmoxarifado_CALTARIX01.Carregar();

                clsAlmoxarifado objAlmoxarifado_CALTARIX02 = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
                objAlmoxarifado_CALTARIX02.Pkey = "22222222-2222-2222-2222-222222222222";
                objAlmoxarifado_CALTARIX02.Carregar();

                clsTipo_Movimento objTipo_Movimento_PAP = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                objTipo_Movimento_PAP.Pkey = "010015";
                objTipo_Movimento_PAP.Carregar();

                clsTipo_Movimento objTipo_Movimento_OSI = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                objTipo_Movimento_OSI.Pkey = "010014";
                objTipo_Movimento_OSI.Carregar();

                clsTipo_Movimento objTipo_Movimento_TRE = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                objTipo_Movimento_TRE.Pkey = "010051";
                objTipo_Movimento_TRE.Carregar();

                clsTipo_Movimento objTipo_Movimento_TRS = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao);
                objTipo_Movimento_TRS.Pkey = "010050";
                objTipo_Movimento_TRS.Carregar();

                // TOP 500 caps each run, and rows with a NULL local order number are the pending
                // ones. The computed Almoxarifado column takes one warehouse code from that
                // order's needs rows, or '0000000001' when it has none.
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append("SELECT TOP 500");
                strSQL.Append("    ISNULL((SELECT TOP 1 drtnec_dralmx_codigo FROM Drummer_Retorno_Necessidades WHERE drtnec_op_drummer = drtop_numero_op), '0000000001') AS Almoxarifado,");
                strSQL.Append("    * ");
                strSQL.Append("FROM Drummer_Retorno_Ordens_Producao ");
                strSQL.Append("WHERE drtop_numero_op_caltarix IS NULL ");
                strSQL.Append("ORDER BY drtop_numero_op");

                // Only the first table is read. An empty result skips the loop, and the log still
                // reports zero orders.
                DataSet ds01 = objConexao.Carregar_DataSet(strSQL.ToString());

                foreach (DataRow dr01 in ds01.Tables[0].Rows)
                {
                    // Each row gets its own transaction. A failure rolls back only the current
                    // row, and earlier rows stay committed and marked.
                    objConexao.Transacao_Begin();

                    clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    objProduto.Codigo = dr01["drtop_codigo"].ToString();

                    // When the code matches no product, the whole block is skipped, but the commit
                    // and counter below still run.
                    if (objProduto.Carregar_Por_Codigo())
                    {
                        clsOrdem_Producao objOrdem_Producao = new clsOrdem_Producao(Util.Sessao.Sessao_Atual, objConexao);
                        // Only the exact text '0000000002' selects the second warehouse for raw
                        // material and WIP. Any other value, including the default, selects the
                        // first. The finished-goods warehouse is always the first.
                        if (dr01["Almoxarifado"].ToString() == "0000000002")
                        {
                            objOrdem_Producao.Almoxarifado_MP = objAlmoxarifado_CALTARIX02;
                            objOrdem_Producao.Almoxarifado_WIP = objAlmoxarifado_CALTARIX02;
                        }
                        else
                        {
                            objOrdem_Producao.Almoxarifado_MP = objAlmoxarifado_CALTARIX01;
                            objOrdem_Producao.Almoxarifado_WIP = objAlmoxarifado_CALTARIX01;
                        }
                        objOrdem_Producao.Almoxarifado_PA = objAlmoxarifado_CALTARIX01;
                        objOrdem_Producao.Tipo_Movimento_Entrada = objTipo_Movimento_PAP;
                        objOrdem_Producao.Tipo_Movimento_Saida = objTipo_Movimento_OSI;
                        // The emission date comes from the server clock. The final date comes from
                        // the release column, and a DBNull there makes Convert.ToDateTime throw,
                        // which ends the whole run through the catch.
                        objOrdem_Producao.Data_Emissao = objConexao.Pegar_Data_Servidor();
                        objOrdem_Producao.Data_Final = Convert.ToDateTime(dr01["drtop_data_liberacao"]);
                        objOrdem_Producao.Descricao_Tecnica = objProduto.Descricao_Tecnica_PT;
                        objOrdem_Producao.Desenho_Aprovado_Cliente = false;
                        objOrdem_Producao.Ignorar_Quarentena = false;
                        objOrdem_Producao.Lead_Time_Previsto = 0;
                        objOrdem_Producao.Norma_Atendida = String.Empty;
                        // Numero starts empty. The value read back after saving at the update
                        // below is what gets written to the returned row.
                        objOrdem_Producao.Numero = String.Empty;
                        objOrdem_Producao.Numero_Desenho = String.Empty;
                        objOrdem_Producao.Observacoes = dr01["drtop_observacoes"].ToString();
                        objOrdem_Producao.Observacoes_Inspecao = String.Empty;
                        objOrdem_Producao.Produto = objProduto;
                        objOrdem_Producao.Quantidade = Convert.ToDecimal(dr01["drtop_quantidade"]);
                        objOrdem_Producao.Requer_Inspecao = false;
                        objOrdem_Producao.Requer_Qualificacao_Tecnica_RQT = false;
                        objOrdem_Producao.Status_Ordem_Producao = null;
                        objOrdem_Producao.Tipo_Ordem_Producao = null;
                        // The order must be saved first, because the item, operation and
                        // dependency inserts all read objOrdem_Producao.Pkey.
                        objOrdem_Producao.Salvar(false, false, false);
                        objOrdem_Producao.Atualizar_Classificacao(dr01["drtop_numero_op"].ToString(), 0);

                        // NECESSIDADES
                        strSQL = new StringBuilder();
                        // Sums the needed quantity per item code for this order. For example,
                        // needs rows of 3 and 5 for the same item become one row with Qtde 8.
                        // Doubling apostrophes keeps an order number containing a quote inside the
                        // SQL literal.
                        strSQL.Append("SELECT");
                        strSQL.Append("    drtnec_dritn_codigo,");
                        strSQL.Append("    SUM(drtnec_qtde_necessaria) AS Qtde ");
                        strSQL.Append("FROM Drummer_Retorno_Necessidades ");
                        strSQL.Append("WHERE");
                        strSQL.Append(String.Format("    drtnec_op_drummer = '{0}' ", dr01["drtop_numero_op"].ToString().Replace("'", "''")));
                        strSQL.Append("GROUP BY drtnec_dritn_codigo");

                        DataSet ds02 = objConexao.Carregar_DataSet(strSQL.ToString());

                        foreach (DataRow dr02 in ds02.Tables[0].Rows)
                        {
                            clsProduto objNecessidade = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                            objNecessidade.Codigo = dr02["drtnec_dritn_codigo"].ToString();

                            // Item codes that match no product are skipped without logging.
                            if (objNecessidade.Carregar_Por_Codigo())
                            {
                                clsOrdem_Producao_Item item = new clsOrdem_Producao_Item(Util.Sessao.Sessao_Atual, objConexao);
                                item.Produto = objNecessidade;
                                item.Ordem_Producao = objOrdem_Producao;

                                // An item is added only when the order has none for this product
                                // yet, so each product appears at most once.
                                if (!item.Carregar_Por_Produto())
                                {
                                    item.Ordem_Producao_Programacao = null;
                                    // Quantidade_Estrutura is the per-unit amount: Qtde 8 on an
                                    // order of 4 gives 2. An order quantity of zero throws
                                    // DivideByZeroException and aborts the run.
                                    item.Quantidade_Estrutura = Convert.ToDecimal(dr02["Qtde"]) / objOrdem_Producao.Quantidade;
                                    item.Quantidade_Requisitado = Convert.ToDecimal(dr02["Qtde"]);
                                    // Cost is the WIP warehouse's average cost at the server's
                                    // current date. The same value fills both the forecast cost
                                    // and the unit cost.
                                    decimal dbCusto = objOrdem_Producao.Almoxarifado_WIP.Pegar_Custo_Medio(objConexao.Pegar_Data_Servidor(), objNecessidade);
                                    item.Custo_Previsto = dbCusto;
                                    item.Custo_Unitario = dbCusto;
                                    item.Almoxarifado = objOrdem_Producao.Almoxarifado_WIP;
                                    item.Salvar();
                                }
                            }
                        }

                        // Runs once per order, after the item loop has finished.
                        objOrdem_Producao.Ajustar_Empenho(null);

                        // OPERAÇÕES
                        strSQL = new StringBuilder();
                        // Inner joins drop, with no message, any operation whose resource code or
                        // operation description has no match. Rows come back in operation-number
                        // order.
                        strSQL.Append("SELECT");
                        strSQL.Append("    Drummer_Recurso.drrec_ouqu_pkey,");
                        strSQL.Append("    Operations_and_Activities.oper_pkey,");
                        strSQL.Append("    Drummer_Retorno_Operacoes_Ordens.* ");
                        strSQL.Append("FROM Drummer_Retorno_Operacoes_Ordens ");
                        strSQL.Append("INNER JOIN Drummer_Recurso ON drtoop_codigo_recurso = drrec_codigo ");
                        strSQL.Append("INNER JOIN Operations_and_Activities ON drtoop_descricao_operacao = oper_desc ");
                        strSQL.Append(String.Format("WHERE drtoop_op_drummer = '{0}' ", dr01["drtop_numero_op"].ToString().Replace("'", "''")));
                        strSQL.Append("ORDER BY drtoop_numero_operacao");

                        DataSet ds03 = objConexao.Carregar_DataSet(strSQL.ToString());

                        foreach (DataRow dr03 in ds03.Tables[0].Rows)
                        {
                            // One insert per operation. The operation number fills both
                            // flcr_order, as a number, and flcr_oper_code, as text.
                            // Convert.ToInt32 rounds fractional times half to even, so 2.5 becomes
                            // 2.
                            SQLEdit objInsert = new SQLEdit();
                            objInsert.AddNew("Process_Flow_Report", SQLEdit.eType.SQLEvrano_Sql);
                            objInsert.Fd("flcr_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Expression);
                            objInsert.Fd("flcr_order", Convert.ToInt32(dr03["drtoop_numero_operacao"]), SQLEdit.eSQLEdit_DataType.Number);
                            objInsert.Fd("flcr_pror_fkey", objOrdem_Producao.Pkey);
                            objInsert.Fd("flcr_prod_fkey", objOrdem_Producao.Produto.Pkey);
                            objInsert.Fd("flcr_oper_code", dr03["drtoop_numero_operacao"].ToString());
                            objInsert.Fd("flcr_ouqu_fkey", dr03["drrec_ouqu_pkey"].ToString());
                            objInsert.Fd("flcr_oper_fkey", dr03["oper_pkey"].ToString());
                            objInsert.Fd("flcr_tempo_padrao", Convert.ToInt32(dr03["drtoop_tempo_producao"]), SQLEdit.eSQLEdit_DataType.Number);
                            objInsert.Fd("flcr_tempo_setup", Convert.ToInt32(dr03["drtoop_tempo_setup"]), SQLEdit.eSQLEdit_DataType.Number);
                            objInsert.Fd("flcr_prom_fkey", "NULL", SQLEdit.eSQLEdit_DataType.Expression);
                            objInsert.Fd("flcr_sequencia", 0, SQLEdit.eSQLEdit_DataType.Number);
                            objInsert.Fd("flcr_custom_1", dr03["drtoop_molde"].ToString());
                            // The ID is computed inside the INSERT, so it reads the table at
                            // execution time. With a highest existing ID of 'X000000041', the
                            // substring gives 41, the function receives 42 and 9, and its result
                            // is prefixed with 'X'.
                            objInsert.Fd("flcr_id", "(SELECT 'X' + dbo.Fc_EVRANO_Zero(ISNULL(SUBSTRING(MAX(flcr_id), 2, 100), 0)+1, 9) AS Ultimo FROM Process_Flow_Report WHERE LEFT(flcr_id, 1) = 'X')", SQLEdit.eSQLEdit_DataType.Expression);
                            
                            // DBNull dates are written as SQL NULL instead of going through
                            // Convert.ToDateTime, which would throw on them.
                            if (!dr03["drtoop_data_ini"].Equals(DBNull.Value))
                                objInsert.Fd("flcr_data_inicio", Convert.ToDateTime(dr03["drtoop_data_ini"]), SQLEdit.eSQLEdit_DataType.Date);
                            else
                                objInsert.Fd("flcr_data_inicio", "NULL", SQLEdit.eSQLEdit_DataType.Expression);

                            if (!dr03["drtoop_data_fim"].Equals(DBNull.Value))
                                objInsert.Fd("flcr_data_fim", Convert.ToDateTime(dr03["drtoop_data_fim"]), SQLEdit.eSQLEdit_DataType.Date);
                            else
                                objInsert.Fd("flcr_data_fim", "NULL", SQLEdit.eSQLEdit_DataType.Expression);

                            objInsert.CreateSQL();
                            objConexao.Executar_Sql(objInsert.SQL);
                        }

                        // ITENS
                        strSQL = new StringBuilder();
                        // Joins the operations just inserted to this order's needs by operation
                        // number, so it must run after the operation loop. Needs are taken row by
                        // row here, unlike the summed query above, and a code with no matching
                        // prod_bar__code is dropped.
                        strSQL.Append("SELECT");
                        strSQL.Append("    flcr_pkey,");
                        strSQL.Append("    prod_pkey,");
                        strSQL.Append("    drtnec_qtde_necessaria AS Qtde_Necessaria ");
                        strSQL.Append("FROM Process_Flow_Report ");
                        strSQL.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
                        strSQL.Append(String.Format("INNER JOIN Drummer_Retorno_Necessidades ON drtnec_op_drummer = '{0}' AND drtnec_numero_operacao = flcr_oper_code ", dr01["drtop_numero_op"].ToString().Replace("'", "''")));
                        strSQL.Append("INNER JOIN Product ON drtnec_dritn_codigo = prod_bar__code ");
                        strSQL.Append("WHERE flcr_pror_fkey = '" + objOrdem_Producao.Pkey + "' ");
                        strSQL.Append("ORDER BY drtnec_numero_operacao");

                        // Each resulting row becomes one operation item with the need's own
                        // quantity.
                        DataSet ds04 = objConexao.Carregar_DataSet(strSQL.ToString());

                        foreach (DataRow dr04 in ds04.Tables[0].Rows)
                        {
                            SQLEdit objInsert = new SQLEdit();
                            objInsert.AddNew("Process_Flow_Report_Item", SQLEdit.eType.SQLEvrano_Sql);
                            objInsert.Fd("flcri_flcr_fkey", dr04["flcr_pkey"].ToString());
                            objInsert.Fd("flcri_prod_fkey", dr04["prod_pkey"].ToString());
                            objInsert.Fd("flcri_qtde", Convert.ToDecimal(dr04["Qtde_Necessaria"]), SQLEdit.eSQLEdit_DataType.Number);
                            objInsert.CreateSQL();
                            objConexao.Executar_Sql(objInsert.SQL);
                        }

                        // The sales link is attempted only when the returned row carries a
                        // non-blank order number.
                        if (!dr01["drtop_numero_pedido"].ToString().IsNullOrWhiteSpace())
                        {
                            // PEDIDOS
                            strSQL = new StringBuilder();
                            strSQL.Append("SELECT");
                            strSQL.Append("    seli_pkey, seli_selo_fkey ");
                            strSQL.Append("FROM Sell_Order_Iten ");
                            strSQL.Append("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey ");
                            strSQL.Append("INNER JOIN Product ON seli_prod_fkey = prod_pkey ");
                            strSQL.Append("WHERE");
                            strSQL.Append(String.Format("    selo_docu_numb = '{0}'", dr01["drtop_numero_pedido"].ToString().Replace("'", "''")));
                            strSQL.Append(String.Format("    AND prod_bar__code = '{0}'", dr01["drtop_codigo"].ToString().Replace("'", "''")));
                            strSQL.Append(String.Format("    AND seli_orde = '{0}'", dr01["drtop_item_pedido"].ToString().Replace("'", "''")));

                            DataSet ds06 = objConexao.Carregar_DataSet(strSQL.ToString());

                            // The dependency is inserted only when exactly one sales item matches
                            // order number, product code and item sequence. No match or several
                            // matches leave the order unlinked. The linked quantity is the full
                            // order quantity.
                            if (ds06.Tables[0].Rows.Count == 1)
                            {
                                SQLEdit objInsert = new SQLEdit();
                                objInsert.AddNew("Production_Order_Dependency", SQLEdit.eType.SQLEvrano_Sql);
                                objInsert.Fd("podp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.Expression);
                                objInsert.Fd("podp_pror_fkey", objOrdem_Producao.Pkey);
                                objInsert.Fd("podp_seli_fkey", ds06.Tables[0].Rows[0]["seli_pkey"].ToString());
                                objInsert.Fd("podp_qty", objOrdem_Producao.Quantidade, SQLEdit.eSQLEdit_DataType.Number);
                                objInsert.Fd("podp_selo_fkey", ds06.Tables[0].Rows[0]["seli_selo_fkey"].ToString());
                                objInsert.CreateSQL();
                                objConexao.Executar_Sql(objInsert.SQL);
                            }
                        }

                        SQLEdit objUpdate = new SQLEdit();
                        // The row is marked last, inside the same transaction, so a failure
                        // earlier in this row leaves it pending. Once committed, the IS NULL
                        // filter of the main query excludes it.
                        objUpdate.Edit("Drummer_Retorno_Ordens_Producao", String.Format("WHERE drtop_id = {0}", dr01["drtop_id"]), SQLEdit.eType.SQLEvrano_Sql);
                        objUpdate.Fd("drtop_numero_op_caltarix", objOrdem_Producao.Numero);
                        objUpdate.CreateSQL();
                        objConexao.Executar_Sql(objUpdate.SQL);
                    }

                    // The commit runs for every row, including rows whose product was not found.
                    objConexao.Transacao_Commit(false);
                    iContador++;

                    // Forces a collection after every hundredth row, for example after rows 100,
                    // 200 and 300.
                    if (iContador % 100 == 0)
                    {
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }
                }

                // The reported total counts every committed row, not only the rows that produced
                // orders.
                _Registrar_LOG(objConexao, iID_Log, sEtapa, String.Format("IMPORTAÇÃO OK: {0} OP's", iContador));

                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                // Only the current row's open transaction is undone. The message is then logged,
                // the connection closed, and the exception rethrown to the caller.
                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                _Registrar_LOG(objConexao, iID_Log, sEtapa, ex.Message);

                objConexao.Fechar();

                throw;
            }
        }

        #endregion

        #region Chamada via comando

        /// <summary>
        /// Registers a logon with the given credentials, then runs the export non-interactively for
        /// the session that logon makes current. It returns null both on success and when the logon
        /// returns false and nothing runs. Otherwise it returns the caught exception, so callers
        /// must test for non-null.
        /// </summary>
        public static Exception Cmd_Line_Alrera_Processar_Envio(
                String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sUsuario_ID)
        {
            try
            {
                if (Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sUsuario_ID, true))
                {
                    Exportar_Alrera(false, Util.Sessao.Sessao_Atual);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Mirrors the send entry point, but runs the production-order import instead of the
        /// export. It has the same null-or-exception result.
        /// </summary>
        public static Exception Cmd_Line_Alrera_Processar_Retorno(
                String sSQL_Banco_Dados, String sSQL_Servidor, String sSQL_Usuario, String sSQL_Senha, String sUsuario_ID)
        {
            
            try
            {
                if (Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sUsuario_ID, true))
                {
                    Importar_Alrera_OP(false, Util.Sessao.Sessao_Atual);
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion
    }
}
