/*
 * Builds a queue of pending production-flow steps for each user session, each step waiting an idle
 * time after the previous step finishes, and reads that queue back in display order. Each
 * generation routine first deletes the session's rows in AZ_Fila_Operacoes_Programadas. It then
 * loads every open production movement that has idle-time steps, walks the steps in
 * document-number and flow order, and inserts one row per unfinished step that follows a concluded
 * one, with the time it becomes due. The routines differ in how they set az_filop_prioridade: one
 * computes it in C# while walking the steps, and the other two run UPDATE statements after all
 * inserts. Pegar_SQL_Listagem joins that queue to order, product and operation data and sorts it
 * into priority groups, so a generation routine must run in the same session before the listing
 * returns anything.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using CALTARIX;
using static BriveVan.Util;

namespace BriveVan._Especifico.AZ
{
    /// <summary>
    /// Holds only static methods, and every one of them scopes its reads and writes to
    /// Sessao.Sessao_Atual.ID, so each session keeps its own set of rows in the shared queue table.
    /// </summary>
    public class clsOperacoes_Tempo_Ocioso
    {
        /// <summary>
        /// Generates the session queue with priorities decided per row while walking the steps. A
        /// step gets -2 when the operation one row before it is 'Lama I Zircon', -1 when the
        /// operation two rows before it is, and 0 otherwise. Either negative value is applied only
        /// once the step's due time has already passed by the server clock.
        /// </summary>
        public static void Gerar_Operacoes_Programas(ConexaoSqlClient objConexao)
        {
            StringBuilder strSQL = new StringBuilder();
            // Clears this session's queue before rebuilding it, so calling the method again
            // replaces the rows instead of adding duplicates.
            objConexao.Executar_Sql("DELETE FROM AZ_Fila_Operacoes_Programadas WHERE az_sessa_id = " + Sessao.Sessao_Atual.ID);

            // Picks each movement that is still open (no end date) and has at least one flow step
            // with a positive idle time; DISTINCT collapses the many step rows of one movement
            // into a single key.
            strSQL.Append("SELECT DISTINCT prom_pkey ");
            strSQL.Append("FROM Process_Flow_Report ");
            strSQL.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
            strSQL.Append("INNER JOIN Product ON flcr_prod_fkey = prod_pkey ");
            strSQL.Append("INNER JOIN Production_Order_Moviment ON pror_pkey = prom_pror_fkey ");
            strSQL.Append("WHERE flcr_tempo_ociosidade > 0");
            strSQL.Append("    AND prom_end__date IS NULL");

            System.Data.DataSet dtsMoviment = objConexao.Carregar_DataSet(strSQL.ToString());

            // Runs one detail query per movement; the timing chain and the name history below
            // restart for each movement, so due times never carry over from one movement to
            // another.
            foreach (System.Data.DataRow drMoviment in dtsMoviment.Tables[0].Rows)
            {
                strSQL = new StringBuilder();

                strSQL.Append("SELECT");
                strSQL.Append("\tflcr_pkey,");
                // LAG and LEAD give the flow keys of the neighbouring steps in the same order as
                // the ORDER BY below. They see only the rows left after the WHERE filter, so steps
                // without idle time are passed over when finding neighbours, and the first and
                // last rows get NULL.
                strSQL.Append("\tLAG(flcr_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Anterior_flcr_pkey,");
                strSQL.Append("\tLEAD(flcr_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Proxima_flcr_pkey,");
                strSQL.Append("\toper_desc,");
                strSQL.Append("\tpror_docu_numb,");
                strSQL.Append("\tprom_pkey,");
                strSQL.Append("\tprom_end__date,");
                // Counts concluded detail records whose prmd_id matches the step's flcr_id; the
                // loop below treats any non-zero count as "step done".
                strSQL.Append("\t(");
                strSQL.Append("\t\tSELECT COUNT(0)");
                strSQL.Append("        FROM Production_Order_Moviment_Detail");
                strSQL.Append("        WHERE prmd_id = flcr_id");
                strSQL.Append("\t\t\tAND prmd_concluido = 1");
                strSQL.Append("\t) AS Possui_Apont_Concluido,");
                // Takes the latest end time among the step's concluded time records, or 1900-01-01
                // when there is none, so the C# side never converts a NULL here.
                strSQL.Append("\tISNULL((");
                strSQL.Append("\t\tSELECT MAX(pmdt_fim)");
                strSQL.Append("\t\tFROM Production_Order_Moviment_Detail_Times");
                strSQL.Append("\t\tINNER JOIN Production_Order_Moviment_Detail ON pmdt_prmd_fkey = prmd_pkey");
                strSQL.Append("\t\tWHERE prmd_id = flcr_id");
                strSQL.Append("\t\t\tAND prmd_concluido = 1");
                strSQL.Append("\t), '1900-01-01') AS Data_Conclusao,");
                strSQL.Append("\tpror_pkey,");
                strSQL.Append("\tLAG(pror_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Anterior,");
                strSQL.Append("\tLEAD(pror_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Proxima,");
                strSQL.Append("\tflcr_tempo_ociosidade ");
                strSQL.Append("FROM Process_Flow_Report ");
                strSQL.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
                strSQL.Append("INNER JOIN Product ON flcr_prod_fkey = prod_pkey ");
                strSQL.Append("INNER JOIN Production_Order_Moviment ON pror_pkey = prom_pror_fkey ");
                // This extra join supplies oper_desc for the name checks below; a step without a
                // matching operation row drops out of the chain entirely.
                strSQL.Append("INNER JOIN Operations_and_Activities ON flcr_oper_fkey = oper_pkey ");
                strSQL.Append("WHERE flcr_tempo_ociosidade > 0 ");
                strSQL.Append("\tAND prom_end__date IS NULL");
                // Single quotes in the key are doubled so the value stays inside the quoted
                // literal.
                strSQL.Append(string.Format("\tAND prom_pkey = '{0}' ", drMoviment["prom_pkey"].ToString().Replace("'", "''")));
                strSQL.Append("ORDER BY Production_Order.pror_docu_numb, flcr_order");

                System.Data.DataSet dtsPedidos = objConexao.Carregar_DataSet(strSQL.ToString());

                // A movement whose steps are all removed by the joins or filters returns no rows
                // and is skipped.
                if (dtsPedidos.Tables[0].Rows.Count > 0)
                {
                    // Running due time: set from the latest concluded step and then pushed forward
                    // by each pending step's idle minutes.
                    DateTime dtaUltimoApontamento = DateTime.MinValue;
                    // Stays false until a concluded step is seen. Pending steps before that point
                    // get no queue row, because there is no finish time to count from.
                    bool    blnAchou_Concluido = false;

                    // Operation names from one and two rows back. They are shifted at the end of
                    // each pass, so while a row is handled they refer to earlier rows of the same
                    // movement, including rows that were concluded or skipped.
                    string Valor_Anterior = string.Empty;
                    string Valor_Anterior_Anterior = string.Empty;    
                    
                    // Pass counter, used only to tell the first row, which has no earlier name to
                    // shift, from the rest.
                    int Auxiliar = 1;
                    foreach (System.Data.DataRow drPedido in dtsPedidos.Tables[0].Rows)
                    {
                        if (Convert.ToBoolean(drPedido["Possui_Apont_Concluido"]))
                        {
                            dtaUltimoApontamento = Convert.ToDateTime(drPedido["Data_Conclusao"]);
                            // A concluded step resets the chain: the due time becomes its
                            // conclusion plus its own idle minutes. For example, a step concluded
                            // at 10:00 with 30 idle minutes gives 10:30. Convert.ToInt16 throws
                            // OverflowException for values above 32767 minutes.
                            dtaUltimoApontamento = dtaUltimoApontamento.AddMinutes(Convert.ToInt16(drPedido["flcr_tempo_ociosidade"]));
                            blnAchou_Concluido = true;
                        }
                        else if (!Convert.ToBoolean(drPedido["Possui_Apont_Concluido"]))
                        {
                            // Only pending steps that come after some concluded step in this
                            // movement are queued; later concluded rows reset the chain again.
                            if (blnAchou_Concluido)
                            {
                                SQLEdit objSQLOperCalend = new SQLEdit();
                                objSQLOperCalend.AddNew("AZ_Fila_Operacoes_Programadas", SQLEdit.eType.exInsert);
                                objSQLOperCalend.Fd("az_filop_prom_fkey", drPedido["prom_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                objSQLOperCalend.Fd("az_filop_flcr_pkey", drPedido["flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);

                                // The DBNull from LAG becomes an empty string through ToString, so
                                // the first step stores an unquoted SQL NULL rather than empty
                                // text.
                                if (!string.IsNullOrWhiteSpace(drPedido["Anterior_flcr_pkey"].ToString()))
                                    objSQLOperCalend.Fd("az_filop_anterior_flcr_pkey", drPedido["Anterior_flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                else
                                    objSQLOperCalend.Fd("az_filop_anterior_flcr_pkey", "NULL", SQLEdit.eSQLEdit_DataType.exSemAspas);

                                if (!string.IsNullOrWhiteSpace(drPedido["Proxima_flcr_pkey"].ToString()))
                                    objSQLOperCalend.Fd("az_filop_proxima_flcr_pkey", drPedido["Proxima_flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                else
                                    objSQLOperCalend.Fd("az_filop_proxima_flcr_pkey", "NULL", SQLEdit.eSQLEdit_DataType.exSemAspas);

                                // The stored due time is the running value before this step's own
                                // idle minutes are added.
                                objSQLOperCalend.Fd("az_filop_proxima_acao", dtaUltimoApontamento, SQLEdit.eSQLEdit_DataType.exDate);
                                objSQLOperCalend.Fd("az_sessa_id", Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.exInteger);

                                int Prioridade_Botao = 0;
                                int Prioridade_Minutos = 0;
                                // The difference is positive when the due time already lies in the
                                // past relative to Pegar_Data_Servidor.
                                TimeSpan obj = objConexao.Pegar_Data_Servidor().Subtract(dtaUltimoApontamento);

                                // With the threshold at 0, the name checks apply to any step that
                                // is already overdue; a step due in the future keeps priority 0.
                                if (obj.TotalMinutes > Prioridade_Minutos)
                                {
                                    // Matches operation names case-insensitively. The -2 branch is
                                    // tested first, so a step whose operations one and two rows
                                    // back both match gets -2.
                                    if (Valor_Anterior.ToUpper() == "Lama I Zircon".ToUpper())
                                    {
                                        Prioridade_Botao = -2;
                                    }
                                    else if (Valor_Anterior_Anterior.ToUpper() == "Lama I Zircon".ToUpper())
                                    {
                                        Prioridade_Botao = -1;
                                    }
                                }

                                // The priority is always written, so rows that match neither name
                                // rule are stored with 0.
                                objSQLOperCalend.Fd("az_filop_prioridade", Prioridade_Botao, SQLEdit.eSQLEdit_DataType.exInteger);

                                objSQLOperCalend.CreateSQL();
                                objConexao.Executar_Sql(objSQLOperCalend.SQL);

                                // Chains the next pending step after this one. Continuing the
                                // example: a pending step with 20 idle minutes is queued for 10:30
                                // and moves the chain to 10:50; a following pending step with 15
                                // is queued for 10:50 and moves it to 11:05.
                                dtaUltimoApontamento = dtaUltimoApontamento.AddMinutes(Convert.ToInt16(drPedido["flcr_tempo_ociosidade"]));
                            }
                        }

                        // **********************************************************************
                        // Pega o nome da operção 2 operações anteriores
                        // **********************************************************************
                        if (Auxiliar == 1)
                        {
                            // On the first row nothing exists two rows back, so only the nearer
                            // name is filled.
                            Valor_Anterior = drPedido["oper_desc"].ToString();
                        }
                        else if (Auxiliar > 1)
                        {
                            // The older name must be copied before Valor_Anterior is overwritten,
                            // or both would hold the current row's name.
                            Valor_Anterior_Anterior = Valor_Anterior;
                            Valor_Anterior          = drPedido["oper_desc"].ToString();
                        }
                        Auxiliar++;
                    }
                }
            }
        }

        /// <summary>
        /// Generates the same queue rows as Gerar_Operacoes_Programas, without reading operation
        /// names in the detail query. It then sets priorities with two set-based UPDATEs that only
        /// touch rows overdue by more than 60 minutes by GETDATE().
        /// </summary>
        public static void Gerar_Operacoes_Programas_OLD_2(ConexaoSqlClient objConexao)
        {
            StringBuilder strSQL = new StringBuilder();
            objConexao.Executar_Sql("DELETE FROM AZ_Fila_Operacoes_Programadas WHERE az_sessa_id = " + Sessao.Sessao_Atual.ID);

            strSQL.Append("SELECT DISTINCT prom_pkey ");
            strSQL.Append("FROM Process_Flow_Report ");
            strSQL.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
            strSQL.Append("INNER JOIN Product ON flcr_prod_fkey = prod_pkey ");
            strSQL.Append("INNER JOIN Production_Order_Moviment ON pror_pkey = prom_pror_fkey ");
            strSQL.Append("WHERE flcr_tempo_ociosidade > 0");
            strSQL.Append("    AND prom_end__date IS NULL");

            System.Data.DataSet dtsMoviment = objConexao.Carregar_DataSet(strSQL.ToString());

            foreach (System.Data.DataRow drMoviment in dtsMoviment.Tables[0].Rows)
            {
                strSQL = new StringBuilder();

                strSQL.Append("SELECT");
                strSQL.Append("\tflcr_pkey,");
                strSQL.Append("\tLAG(flcr_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Anterior_flcr_pkey,");
                strSQL.Append("\tLEAD(flcr_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Proxima_flcr_pkey,");
                strSQL.Append("\tpror_docu_numb,");
                strSQL.Append("\tprom_pkey,");
                strSQL.Append("\tprom_end__date,");
                strSQL.Append("\t(");
                strSQL.Append("\t\tSELECT COUNT(0)");
                strSQL.Append("        FROM Production_Order_Moviment_Detail");
                strSQL.Append("        WHERE prmd_id = flcr_id");
                strSQL.Append("\t\t\tAND prmd_concluido = 1");
                strSQL.Append("\t) AS Possui_Apont_Concluido,");
                strSQL.Append("\tISNULL((");
                strSQL.Append("\t\tSELECT MAX(pmdt_fim)");
                strSQL.Append("\t\tFROM Production_Order_Moviment_Detail_Times");
                strSQL.Append("\t\tINNER JOIN Production_Order_Moviment_Detail ON pmdt_prmd_fkey = prmd_pkey");
                strSQL.Append("\t\tWHERE prmd_id = flcr_id");
                strSQL.Append("\t\t\tAND prmd_concluido = 1");
                strSQL.Append("\t), '1900-01-01') AS Data_Conclusao,");
                strSQL.Append("\tpror_pkey,");
                strSQL.Append("\tLAG(pror_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Anterior,");
                strSQL.Append("\tLEAD(pror_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Proxima,");
                strSQL.Append("\tflcr_tempo_ociosidade ");
                strSQL.Append("FROM Process_Flow_Report ");
                strSQL.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
                strSQL.Append("INNER JOIN Product ON flcr_prod_fkey = prod_pkey ");
                strSQL.Append("INNER JOIN Production_Order_Moviment ON pror_pkey = prom_pror_fkey ");
                strSQL.Append("WHERE flcr_tempo_ociosidade > 0 ");
                strSQL.Append("\tAND prom_end__date IS NULL");
                strSQL.Append(string.Format("\tAND prom_pkey = '{0}' ", drMoviment["prom_pkey"].ToString().Replace("'", "''")));
                strSQL.Append("ORDER BY Production_Order.pror_docu_numb, flcr_order");

                System.Data.DataSet dtsPedidos = objConexao.Carregar_DataSet(strSQL.ToString());

                if (dtsPedidos.Tables[0].Rows.Count > 0)
                {
                    DateTime dtaUltimoApontamento = DateTime.MinValue;
                    bool     blnAchou_Concluido   = false;

                    // Uses the same timing chain as Gerar_Operacoes_Programas. The insert below
                    // sets no priority column; only the UPDATEs after the loop write it.
                    foreach (System.Data.DataRow drPedido in dtsPedidos.Tables[0].Rows)
                    {
                        if (Convert.ToBoolean(drPedido["Possui_Apont_Concluido"]))
                        {
                            dtaUltimoApontamento = Convert.ToDateTime(drPedido["Data_Conclusao"]);
                            dtaUltimoApontamento = dtaUltimoApontamento.AddMinutes(Convert.ToInt16(drPedido["flcr_tempo_ociosidade"]));
                            blnAchou_Concluido = true;
                        }
                        else if (!Convert.ToBoolean(drPedido["Possui_Apont_Concluido"]))
                        {
                            if (blnAchou_Concluido)
                            {
                                SQLEdit objSQLOperCalend = new SQLEdit();
                                objSQLOperCalend.AddNew("AZ_Fila_Operacoes_Programadas", SQLEdit.eType.exInsert);
                                objSQLOperCalend.Fd("az_filop_prom_fkey", drPedido["prom_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                objSQLOperCalend.Fd("az_filop_flcr_pkey", drPedido["flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);

                                if (!string.IsNullOrWhiteSpace(drPedido["Anterior_flcr_pkey"].ToString()))
                                    objSQLOperCalend.Fd("az_filop_anterior_flcr_pkey", drPedido["Anterior_flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                else
                                    objSQLOperCalend.Fd("az_filop_anterior_flcr_pkey", "NULL", SQLEdit.eSQLEdit_DataType.exSemAspas);

                                if (!string.IsNullOrWhiteSpace(drPedido["Proxima_flcr_pkey"].ToString()))
                                    objSQLOperCalend.Fd("az_filop_proxima_flcr_pkey", drPedido["Proxima_flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                else
                                    objSQLOperCalend.Fd("az_filop_proxima_flcr_pkey", "NULL", SQLEdit.eSQLEdit_DataType.exSemAspas);

                                objSQLOperCalend.Fd("az_filop_proxima_acao", dtaUltimoApontamento, SQLEdit.eSQLEdit_DataType.exDate);
                                objSQLOperCalend.Fd("az_sessa_id", Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.exInteger);
                                objSQLOperCalend.CreateSQL();
                                objConexao.Executar_Sql(objSQLOperCalend.SQL);

                                dtaUltimoApontamento = dtaUltimoApontamento.AddMinutes(Convert.ToInt16(drPedido["flcr_tempo_ociosidade"]));
                            }
                        }
                    }
                }
            }

            // **********************************************************************
            // Ajusta a prioridade caso a operação anterior seja 'Lama I Zircon'
            // **********************************************************************
            strSQL = new StringBuilder();
            // Marks a row -2 when the step stored as its predecessor runs the 'Lama I Zircon'
            // operation; rows with a NULL predecessor drop out of the inner join.
            strSQL.Append("UPDATE AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("SET az_filop_prioridade = -2 ");
            strSQL.Append("FROM AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("INNER JOIN Process_Flow_Report AS Anterior_Flow ON az_filop_anterior_flcr_pkey = Anterior_Flow.flcr_pkey ");
            strSQL.Append("INNER JOIN Operations_And_Activities AS Anterior_OP ON Anterior_Flow.flcr_oper_fkey = Anterior_OP.oper_pkey ");
            strSQL.Append("WHERE");
            strSQL.Append("    az_sessa_id = " + Sessao.Sessao_Atual.ID);
            strSQL.Append("    AND Anterior_OP.oper_desc = 'Lama I Zircon'");
            // DATEDIFF(MINUTE, due, now) > 60 means overdue by more than an hour. For example, a
            // row due at 10:00 and checked at 11:01 gives 61 and qualifies, while 11:00 gives 60
            // and does not.
            strSQL.Append("    AND DATEDIFF(MINUTE, az_filop_proxima_acao, GETDATE()) > 60");
            objConexao.Executar_Sql(strSQL.ToString());


            // **********************************************************************
            // Ajusta a prioridade caso a operação 'Lama I Zircon' seja anterior a operação anterior
            // **********************************************************************
            strSQL = new StringBuilder();
            // Runs after the -2 update, so a row that matches both conditions ends up at -1.
            strSQL.Append("UPDATE AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("SET az_filop_prioridade = -1 ");
            strSQL.Append("FROM AZ_Fila_Operacoes_Programadas ");
            // Finds the queue row whose step is this row's predecessor and follows that row's own
            // predecessor to the operation two steps back. The rule therefore applies only when
            // the predecessor step is itself present in the queue.
            strSQL.Append("INNER JOIN AZ_Fila_Operacoes_Programadas AS AZ_Item_Anterior ON AZ_Fila_Operacoes_Programadas.az_filop_anterior_flcr_pkey = AZ_Item_Anterior.az_filop_flcr_pkey ");
            strSQL.Append("INNER JOIN Process_Flow_Report AS Anterior_Flow_02 ON AZ_Item_Anterior.az_filop_anterior_flcr_pkey = Anterior_Flow_02.flcr_pkey ");
            strSQL.Append("INNER JOIN Operations_And_Activities AS Anterior_OP_02 ON Anterior_Flow_02.flcr_oper_fkey = Anterior_OP_02.oper_pkey ");
            strSQL.Append("WHERE");
            strSQL.Append("    AZ_Fila_Operacoes_Programadas.az_sessa_id = " + Sessao.Sessao_Atual.ID);
            strSQL.Append("    AND Anterior_OP_02.oper_desc = 'Lama I Zircon'");
            strSQL.Append("    AND DATEDIFF(MINUTE, AZ_Fila_Operacoes_Programadas.az_filop_proxima_acao, GETDATE()) > 60");
            objConexao.Executar_Sql(strSQL.ToString());
        }

        /// <summary>
        /// Generates the same queue rows. It then sets priorities from operation-name patterns and
        /// from the flow's own flcr_prioridade, again only for rows overdue by more than 60
        /// minutes.
        /// </summary>
        public static void Gerar_Operacoes_Programas_OLD(ConexaoSqlClient objConexao)
        {
            StringBuilder strSQL = new StringBuilder();
            objConexao.Executar_Sql("DELETE FROM AZ_Fila_Operacoes_Programadas WHERE az_sessa_id = " + Sessao.Sessao_Atual.ID);

            strSQL.Append("SELECT DISTINCT prom_pkey ");
            strSQL.Append("FROM Process_Flow_Report ");
            strSQL.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
            strSQL.Append("INNER JOIN Product ON flcr_prod_fkey = prod_pkey ");
            strSQL.Append("INNER JOIN Production_Order_Moviment ON pror_pkey = prom_pror_fkey ");
            strSQL.Append("WHERE flcr_tempo_ociosidade > 0");
            strSQL.Append("    AND prom_end__date IS NULL");

            System.Data.DataSet dtsMoviment = objConexao.Carregar_DataSet(strSQL.ToString());

            foreach (System.Data.DataRow drMoviment in dtsMoviment.Tables[0].Rows)
            {
                strSQL = new StringBuilder();

                strSQL.Append("SELECT");
                strSQL.Append("\tflcr_pkey,");
                strSQL.Append("\tLAG(flcr_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Anterior_flcr_pkey,");
                strSQL.Append("\tLEAD(flcr_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Proxima_flcr_pkey,");
                strSQL.Append("\tpror_docu_numb,");
                strSQL.Append("\tprom_pkey,");
                strSQL.Append("\tprom_end__date,");
                strSQL.Append("\t(");
                strSQL.Append("\t\tSELECT COUNT(0)");
                strSQL.Append("        FROM Production_Order_Moviment_Detail");
                strSQL.Append("        WHERE prmd_id = flcr_id");
                strSQL.Append("\t\t\tAND prmd_concluido = 1");
                strSQL.Append("\t) AS Possui_Apont_Concluido,");
                strSQL.Append("\tISNULL((");
                strSQL.Append("\t\tSELECT MAX(pmdt_fim)");
                strSQL.Append("\t\tFROM Production_Order_Moviment_Detail_Times");
                strSQL.Append("\t\tINNER JOIN Production_Order_Moviment_Detail ON pmdt_prmd_fkey = prmd_pkey");
                strSQL.Append("\t\tWHERE prmd_id = flcr_id");
                strSQL.Append("\t\t\tAND prmd_concluido = 1");
                strSQL.Append("\t), '1900-01-01') AS Data_Conclusao,");
                strSQL.Append("\tpror_pkey,");
                strSQL.Append("\tLAG(pror_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Anterior,");
                strSQL.Append("\tLEAD(pror_pkey) OVER (ORDER BY Production_Order.pror_docu_numb, flcr_order) AS Proxima,");
                strSQL.Append("\tflcr_tempo_ociosidade ");
                strSQL.Append("FROM Process_Flow_Report ");
                strSQL.Append("INNER JOIN Production_Order ON flcr_pror_fkey = pror_pkey ");
                strSQL.Append("INNER JOIN Product ON flcr_prod_fkey = prod_pkey ");
                strSQL.Append("INNER JOIN Production_Order_Moviment ON pror_pkey = prom_pror_fkey ");
                strSQL.Append("WHERE flcr_tempo_ociosidade > 0 ");
                strSQL.Append("\tAND prom_end__date IS NULL");
                strSQL.Append(string.Format("\tAND prom_pkey = '{0}' ", drMoviment["prom_pkey"].ToString().Replace("'", "''")));
                strSQL.Append("ORDER BY Production_Order.pror_docu_numb, flcr_order");

                System.Data.DataSet dtsPedidos = objConexao.Carregar_DataSet(strSQL.ToString());

                if (dtsPedidos.Tables[0].Rows.Count > 0)
                {
                    DateTime dtaUltimoApontamento = DateTime.MinValue;
                    bool     blnAchou_Concluido   = false;

                    foreach (System.Data.DataRow drPedido in dtsPedidos.Tables[0].Rows)
                    {
                        if (Convert.ToBoolean(drPedido["Possui_Apont_Concluido"]))
                        {
                            dtaUltimoApontamento = Convert.ToDateTime(drPedido["Data_Conclusao"]);
                            dtaUltimoApontamento = dtaUltimoApontamento.AddMinutes(Convert.ToInt16(drPedido["flcr_tempo_ociosidade"]));
                            blnAchou_Concluido = true;
                        }
                        else if (!Convert.ToBoolean(drPedido["Possui_Apont_Concluido"]))
                        {
                            if (blnAchou_Concluido)
                            {
                                SQLEdit objSQLOperCalend = new SQLEdit();
                                objSQLOperCalend.AddNew("AZ_Fila_Operacoes_Programadas", SQLEdit.eType.exInsert);
                                objSQLOperCalend.Fd("az_filop_prom_fkey", drPedido["prom_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                objSQLOperCalend.Fd("az_filop_flcr_pkey", drPedido["flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);

                                if (!string.IsNullOrWhiteSpace(drPedido["Anterior_flcr_pkey"].ToString()))
                                    objSQLOperCalend.Fd("az_filop_anterior_flcr_pkey", drPedido["Anterior_flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                else
                                    objSQLOperCalend.Fd("az_filop_anterior_flcr_pkey", "NULL", SQLEdit.eSQLEdit_DataType.exSemAspas);

                                if (!string.IsNullOrWhiteSpace(drPedido["Proxima_flcr_pkey"].ToString()))
                                    objSQLOperCalend.Fd("az_filop_proxima_flcr_pkey", drPedido["Proxima_flcr_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.exVarChar);
                                else
                                    objSQLOperCalend.Fd("az_filop_proxima_flcr_pkey", "NULL", SQLEdit.eSQLEdit_DataType.exSemAspas);

                                objSQLOperCalend.Fd("az_filop_proxima_acao", dtaUltimoApontamento, SQLEdit.eSQLEdit_DataType.exDate);
                                objSQLOperCalend.Fd("az_sessa_id", Sessao.Sessao_Atual.ID, SQLEdit.eSQLEdit_DataType.exInteger);
                                objSQLOperCalend.CreateSQL();
                                objConexao.Executar_Sql(objSQLOperCalend.SQL);

                                dtaUltimoApontamento = dtaUltimoApontamento.AddMinutes(Convert.ToInt16(drPedido["flcr_tempo_ociosidade"]));
                            }
                        }
                    }
                }
            }
            
            
            // **********************************************************************
            // Ajusta a prioridade para dar prioridade ao que tiver acima de 1 hora de espera
            // **********************************************************************
            strSQL = new StringBuilder();
            // Sets -1 for steps whose own operation name contains '60/80'.
            strSQL.Append("UPDATE AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("SET az_filop_prioridade = -1 ");
            strSQL.Append("FROM AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("INNER JOIN Process_Flow_Report ON az_filop_flcr_pkey = flcr_pkey ");
            strSQL.Append("INNER JOIN Operations_And_Activities ON flcr_oper_fkey = oper_pkey ");
            strSQL.Append("WHERE "); 
            strSQL.Append("    az_sessa_id = " + Sessao.Sessao_Atual.ID);
            strSQL.Append("    AND oper_desc LIKE '%60/80%' ");
            strSQL.Append("    AND DATEDIFF(MINUTE, az_filop_proxima_acao, GETDATE()) > 60");
            objConexao.Executar_Sql(strSQL.ToString());

            // **********************************************************************
            // Ajusta a prioridade quando a operação anterior contém '30/' e a atual '16/'
            // **********************************************************************
            strSQL = new StringBuilder();
            // Sets -1 when the previous step's operation contains '30/' and the current one
            // contains '16/'. Both name joins must succeed, so a row with a NULL predecessor is
            // never changed here.
            strSQL.Append("UPDATE AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("SET az_filop_prioridade = -1 ");
            strSQL.Append("FROM AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("INNER JOIN Process_Flow_Report AS Anterior_Flow ON az_filop_anterior_flcr_pkey = Anterior_Flow.flcr_pkey ");
            strSQL.Append("INNER JOIN Operations_And_Activities AS Anterior_OP ON Anterior_Flow.flcr_oper_fkey = Anterior_OP.oper_pkey ");
            strSQL.Append("INNER JOIN Process_Flow_Report AS Atual_Flow ON az_filop_flcr_pkey = Atual_Flow.flcr_pkey ");
            strSQL.Append("INNER JOIN Operations_And_Activities AS Atual_OP ON Atual_Flow.flcr_oper_fkey = Atual_OP.oper_pkey ");
            strSQL.Append("WHERE");
            strSQL.Append("    az_sessa_id = " + Sessao.Sessao_Atual.ID);
            strSQL.Append("    AND Anterior_OP.oper_desc LIKE '%30/%'");
            strSQL.Append("    AND Atual_OP.oper_desc LIKE '%16/%'");
            strSQL.Append("    AND DATEDIFF(MINUTE, az_filop_proxima_acao, GETDATE()) > 60");
            objConexao.Executar_Sql(strSQL.ToString());

            // **********************************************************************
            // Respeita as prioridades menores do que -1 que são definidas no fluxo do pedido
            // **********************************************************************
            strSQL = new StringBuilder();
            // Runs last, so wherever it matches it overwrites the -1 set by the two updates above.
            strSQL.Append("UPDATE AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("SET az_filop_prioridade = flcr_prioridade ");
            strSQL.Append("FROM AZ_Fila_Operacoes_Programadas ");
            strSQL.Append("INNER JOIN Process_Flow_Report ON az_filop_flcr_pkey = flcr_pkey ");
            strSQL.Append("WHERE");
            strSQL.Append("    az_sessa_id = " + Sessao.Sessao_Atual.ID);
            // ISNULL maps a missing flow priority to -1, which fails the < -1 test, so only
            // explicit values such as -2 or -3 are copied.
            strSQL.Append("    AND ISNULL(flcr_prioridade, -1) < -1 ");
            strSQL.Append("    AND DATEDIFF(MINUTE, az_filop_proxima_acao, GETDATE()) > 60");
            objConexao.Executar_Sql(strSQL.ToString());
        }

        /// <summary>
        /// Returns the session's queue joined to order, product, flow and operation data, adding a
        /// weight class and a priority group per row, sorted for display. Queue rows missing any
        /// joined record, such as a Product_Extensao entry, are left out by the inner joins.
        /// </summary>
        public static System.Data.DataSet Pegar_SQL_Listagem(ConexaoSqlClient objConexao)
        {
            // Both thresholds are read as text, with "0" as the default and commas turned into
            // dots, so "12,5" reaches the parser as "12.5".
            string ValorR = BriveVan.Objetos.clsParametro.Pegar(objConexao, "AZF_ROBO_R", "0").Valor.Replace(",", ".");
            string ValorM = BriveVan.Objetos.clsParametro.Pegar(objConexao, "AZF_ROBO_M", "0").Valor.Replace(",", ".");

            decimal decValor;
            // Parsing and writing back with the invariant culture puts the value into the SQL text
            // as a plain number with a dot decimal; anything unparseable, such as "abc", becomes
            // "0". NumberStyles.Number allows thousands separators, so "1,234" becomes "1.234" and
            // parses as 1.234.
            ValorR = decimal.TryParse(ValorR, NumberStyles.Number, CultureInfo.InvariantCulture, out decValor) ? decValor.ToString(CultureInfo.InvariantCulture) : "0";
            ValorM = decimal.TryParse(ValorM, NumberStyles.Number, CultureInfo.InvariantCulture, out decValor) ? decValor.ToString(CultureInfo.InvariantCulture) : "0";

            StringBuilder strSQL = new StringBuilder();
            strSQL.AppendLine("SELECT");
            strSQL.AppendLine("    X.*,");
            strSQL.AppendLine("    CASE");
            // 'R' is tested first, so a weight at or above ValorR is 'R' even if it is also at or
            // below ValorM. With both thresholds left at 0, every non-negative weight is 'R'.
            strSQL.AppendLine("        WHEN X.Peso_do_Cacho >= " + ValorR + " THEN 'R'");
            strSQL.AppendLine("        WHEN X.Peso_do_Cacho <= " + ValorM + " THEN 'M'");
            strSQL.AppendLine("        ELSE 'R/M'");
            strSQL.AppendLine("    END AS R_M");
            strSQL.AppendLine("FROM (");
            strSQL.AppendLine("    SELECT");
            // Takes one 'NUMERO DO CARRINHO' attribute value from any movement detail of the same
            // production order, or 0 when none exists. TOP 1 has no ORDER BY, so when several
            // values exist, which one is returned is not fixed. A non-numeric text makes the CAST
            // to INT fail the whole query.
            strSQL.AppendLine("        CAST(ISNULL((");
            strSQL.AppendLine("            SELECT TOP 1 catv_value_string");
            strSQL.AppendLine("            FROM Custom_Attributes_Values");
            strSQL.AppendLine("            INNER JOIN Custom_Attributes ON catv_cttr_fkey = cttr_pkey");
            strSQL.AppendLine("            INNER JOIN Production_Order_Moviment_Detail ON catv_prmd_fkey = prmd_pkey");
            strSQL.AppendLine("            INNER JOIN Production_Order_Moviment AS Prom ON prmd_prom_fkey = Prom.prom_pkey");
            strSQL.AppendLine("            WHERE");
            strSQL.AppendLine("                Prom.prom_pror_fkey = Production_Order_Moviment.prom_pror_fkey");
            strSQL.AppendLine("                AND cttr_name = 'NUMERO DO CARRINHO')");
            strSQL.AppendLine("        , 0) AS INT) AS Numero_Carrinho,");
            strSQL.AppendLine("        pror_docu_numb,");
            strSQL.AppendLine("        RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code,");
            strSQL.AppendLine("        oper_desc,");
            // The returned due time shows 1900-01-01 where none is stored, while the CASE
            // expressions below compare the raw column, where NULL matches no WHEN.
            strSQL.AppendLine("        ISNULL(az_filop_proxima_acao, '1900-01-01') AS az_filop_proxima_acao,");
            strSQL.AppendLine("        flcr_oper_code,");
            strSQL.AppendLine("        '' AS proxima_acao_corrigida,");
            strSQL.AppendLine("        az_filop_flcr_pkey,");
            strSQL.AppendLine("        az_filop_prioridade,");
            strSQL.AppendLine("        ISNULL(flcr_prioridade, 0) AS flcr_prioridade,");
            strSQL.AppendLine("        CASE");
            // Weight = numeric_02 × net weight ÷ numeric_01 × 100, guarded against a zero or NULL
            // divisor. Example: 3 × 0.5 ÷ 10 × 100 = 15.
            strSQL.AppendLine("            WHEN ISNULL(prext_numeric_01, 0) > 0 THEN (prext_numeric_02 * prod_peso_liquido / prext_numeric_01) * 100.0");
            strSQL.AppendLine("            ELSE 0");
            strSQL.AppendLine("        END AS Peso_do_Cacho,");
            strSQL.AppendLine("        CASE");
            // Group A holds rows that generation gave a negative priority. Group B holds rows
            // still at 0 whose flow has a negative priority and that are already overdue.
            // Everything else falls to C, including rows with a NULL queue priority or NULL flow
            // priority.
            strSQL.AppendLine("            WHEN az_filop_prioridade < 0 THEN 'A'");
            strSQL.AppendLine("            WHEN az_filop_prioridade = 0 AND flcr_prioridade < 0 AND az_filop_proxima_acao < GETDATE() THEN 'B'");
            strSQL.AppendLine("            ELSE 'C'");
            strSQL.AppendLine("        END Grupo_Priorizacao,");
            strSQL.AppendLine("        CASE");
            // Yields 0 for overdue rows and 1 otherwise; the flag is computed per row and returned
            // with the other columns.
            strSQL.AppendLine("            WHEN az_filop_proxima_acao < GETDATE() THEN 0");
            strSQL.AppendLine("            ELSE 1");
            strSQL.AppendLine("        END AS Ordenacao_Atrasado ");
            strSQL.AppendLine("    FROM AZ_Fila_Operacoes_Programadas ");
            strSQL.AppendLine("    INNER JOIN Production_Order_Moviment ON az_filop_prom_fkey = prom_pkey ");
            strSQL.AppendLine("    INNER JOIN Production_Order ON prom_pror_fkey = pror_pkey ");
            strSQL.AppendLine("    INNER JOIN Product ON pror_prod_fkey = prod_pkey ");
            strSQL.AppendLine("    INNER JOIN Product_Extensao ON prod_pkey = prext_prod_fkey ");
            strSQL.AppendLine("    INNER JOIN Process_Flow_Report ON az_filop_flcr_pkey = flcr_pkey ");
            strSQL.AppendLine("    INNER JOIN Operations_And_Activities ON flcr_oper_fkey = oper_pkey ");
            // Restricts the listing to rows built for the current session.
            strSQL.AppendLine("   WHERE az_sessa_id = " + Sessao.Sessao_Atual.ID + " ");

            strSQL.AppendLine(") AS X");
            // Sorts A before B before C, then by queue priority ascending so -2 precedes -1, then
            // within group B by flow priority ascending, and finally by earliest due time. Here
            // flcr_prioridade is the ISNULL value from the inner select, so a missing flow
            // priority sorts as 0.
            strSQL.AppendLine("ORDER BY");
            strSQL.AppendLine("    Grupo_Priorizacao,");
            strSQL.AppendLine("    X.az_filop_prioridade,");
            strSQL.AppendLine("    CASE WHEN Grupo_Priorizacao = 'B' THEN flcr_prioridade ELSE 0 END,");
            strSQL.AppendLine("    X.az_filop_proxima_acao");

            System.Data.DataSet dtsDados = objConexao.Carregar_DataSet(strSQL.ToString());

            return dtsDados;
        }
    }
}
