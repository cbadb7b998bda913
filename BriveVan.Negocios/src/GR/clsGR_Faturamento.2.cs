/*
 * Builds billing data for one vendor, goal and period. Gerar_Dados_GR first reads the vendor's
 * outgoing fiscal documents in the date range and writes one GR_Resumo_Faturamento row per
 * matching document, negative for returns. It then runs a fixed sequence of stored procedures,
 * each given the vendor key and session ID, most also the goal ID, plus some form of the period.
 * Limpar_Dados is separate: it takes only the goal and Gerar_Dados_GR does not call it. All work
 * goes through the ConexaoSqlClient passed in, and nothing is kept between calls.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using System;
using System.Data;
using System.Text;


namespace BriveVan.Negocios.GR
{
    public class clsGR_Faturamento
    {
        /// <summary>
        /// Deletes data tied to a goal through a stored procedure keyed only by the goal ID, so
        /// unlike the generation methods it does not depend on vendor, session or period.
        /// </summary>
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Faturamento_Limpar_Dados");

            objProcedure.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Rebuilds the session's GR_Resumo_Faturamento rows from scratch. It deletes them, queries
        /// the vendor's sale and return documents in the period, and inserts one row per document
        /// with participation 100 and the document's product value. With no matching documents the
        /// session ends with no rows.
        /// </summary>
        public static void Gerar_Dados_Faturamento_Proporcional(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            StringBuilder objSQL = new StringBuilder();
            SQLEdit objSQLEdit;
            // Assigned per included row, and rows are only written after the check below sets it.
            decimal nParticipacao = 0;
            decimal nTotalGR = 0;

            // Clearing first keeps a rerun for the same session from adding a second copy of each
            // document row.
            objConexao.Executar_Sql("DELETE FROM GR_Resumo_Faturamento WHERE grsft_sessa_id = " + objSessao.ID);

            objSQL.Append("SELECT fiou_pkey, fiou_sell_fkey, fiou_cust_fkey, fiou_prod_valu, moty_venda, moty_devo ");
            objSQL.Append("FROM Fiscal_Document_Out ");
            objSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            objSQL.Append("WHERE");
            // A document qualifies if its movement type is flagged as a sale, a return or both.
            objSQL.Append("    (moty_venda = 1 OR moty_devo = 1)");
            // Widens the range to whole days: the start date's time becomes 00:00:00 and the end
            // date's 23:59:59, so a final date carrying 14:00 still takes documents from later
            // that day.
            objSQL.Append("    AND fiou_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            // A null vendor ID becomes an empty key, and single quotes are doubled, so a key O'B
            // is sent as 'O''B' inside the literal.
            objSQL.Append("    AND fiou_sell_fkey = '" + (objVendedor.ID ?? string.Empty).Replace("'", "''") + "'");
            DataSet dsRecibos = objConexao.Carregar_DataSet(objSQL.ToString());

            foreach (DataRow dtrRecibo in dsRecibos.Tables[0].Rows)
            {
                for (int nContador = 1; nContador <= 1; nContador++)
                {
                    bool bIncluir = false;

                    if (nContador == 1)
                    {
                        // Re-checks the row against the vendor: blank seller keys are skipped and
                        // the match is exact string equality, so a null vendor ID matches nothing
                        // and no rows are inserted.
                        if (!string.IsNullOrWhiteSpace(dtrRecibo["fiou_sell_fkey"].ToString()) &&
                            dtrRecibo["fiou_sell_fkey"].ToString() == objVendedor.ID)
                        {
                            nParticipacao = 100;
                            bIncluir = true;
                        }
                    }

                    if (bIncluir)
                    {
                        // A new SQLEdit is built for each row; the fields set below, then
                        // CreateSQL, produce the insert text run on the same connection.
                        objSQLEdit = new SQLEdit();
                        objSQLEdit.AddNew("GR_Resumo_Faturamento", SQLEdit.eType.ADD);

                        objSQLEdit.Fd("grsft_sell_fkey", objVendedor.ID);
                        objSQLEdit.Fd("grsft_cust_fkey", dtrRecibo["fiou_cust_fkey"].ToString());
                        objSQLEdit.Fd("grsft_fiou_fkey", dtrRecibo["fiou_pkey"].ToString());
                        objSQLEdit.Fd("grsft_participacao", nParticipacao, SQLEdit.eSQLEdit_DataType.Numero);

                        // Returns are stored as negatives so sums over the session net them
                        // against sales: a product value of 250.00 on a return document is saved
                        // as -250.00. A document flagged as both sale and return is negated too.
                        nTotalGR = Convert.ToDecimal(dtrRecibo["fiou_prod_valu"]);

                        if (Convert.ToBoolean(dtrRecibo["moty_devo"]))
                            nTotalGR *= -1;

                        objSQLEdit.Fd("grsft_total_gr", nTotalGR, SQLEdit.eSQLEdit_DataType.Numero);

                        objSQLEdit.Fd("grsft_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.Numero);

                        objSQLEdit.CreateSQL();
                        objConexao.Executar_Sql(objSQLEdit.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the billing fill procedure with session, vendor key and the start and end dates as
        /// given, not widened to whole days as in the query above.
        /// </summary>
        private static void Preencher_GR_Faturamento(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Faturamento");

            objProcedure.Adicionar_Parametro("@grfat_sessa_id", SqlDbType.Int, objSessao.ID, false);
            objProcedure.Adicionar_Parametro("@grfat_sell_fkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Analytic summary procedure; unlike the billing fill it also receives the goal ID next to
        /// vendor, dates and session.
        /// </summary>
        private static void Preencher_GR_Resumo_Faturamento_Analitico(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Resumo_Faturamento_Analitico");

            objProcedure.Adicionar_Parametro("@graft_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial, false);
            objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objProcedure.Adicionar_Parametro("@Sessao", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Sends the start date's year with the start and end months, so a period from November to
        /// February goes as the start year with months 11 and 2.
        /// </summary>
        private static void Preencher_GR_Meta_Faturamento(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento");

            objProcedure.Adicionar_Parametro("@graft_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objProcedure.Adicionar_Parametro("@Mes_Inicial", SqlDbType.Int, dData_Inicial.Month, false);
            objProcedure.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// Uses only the end date's year and month, as do the count-based and meetings steps below,
        /// so the month the period ends in is all these procedures see of it.
        /// </summary>
        private static void Preencher_GR_Meta_Faturamento_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento_Pos_Valor");

            objProcedure.Adicionar_Parametro("@gmfpv_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objProcedure.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        private static void Preencher_GR_Meta_Faturamento_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento_Pos_Numero");

            objProcedure.Adicionar_Parametro("@grfpn_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objProcedure.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objProcedure = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Reunioes");

            objProcedure.Adicionar_Parametro("@grmrn_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objProcedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objProcedure.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year, false);
            objProcedure.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Final.Month, false);
            objProcedure.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID, false);

            objConexao.Executar_Stored_Procedure(objProcedure);
        }

        /// <summary>
        /// The C# pass runs first, so this session's GR_Resumo_Faturamento rows are already written
        /// when the six stored procedures run, in the fixed order listed, all on the same
        /// connection and session.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Gerar_Dados_Faturamento_Proporcional(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Faturamento(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Resumo_Faturamento_Analitico(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Faturamento(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Faturamento_Pos_Valor(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Faturamento_Pos_Numero(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Reunioes(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }
    }
}
