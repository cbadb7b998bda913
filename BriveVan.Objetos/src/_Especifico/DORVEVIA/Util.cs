/*
 * Builds report data for one seller and one session. Gerar_Dados_GR first rebuilds the seller's
 * rows in AZ_Report_Sell_Order_Comission_Seller for the session. It then runs a fixed sequence of
 * stored procedures for a goal, the seller and the period, all keyed by the same session ID. Each
 * sale invoice of the seller in the date range becomes a row with 100 participation and the
 * invoice product value. Resetar_Dados_GR and Gerar_Dados_GR_Consolidados_Por_Grupo_Vendedores are
 * separate entry points; the latter runs four consolidation procedures for each group row a
 * procedure returns.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Text;
using BriveVan.Objetos._Especifico.AZ;

namespace BriveVan.Objetos._Especifico.DORVEVIA
{
    public class Util
    {
        /// <summary>
        /// Entry point used by Gerar_Dados_GR; it only forwards to the invoice-based variant below.
        /// </summary>
        public static void Gerar_Dados_Vendas_Proporcional(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Gerar_Dados_Vendas_Proporcional_FIOU(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
        }

        public static void Gerar_Dados_Vendas_Proporcional_FIOU(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            StringBuilder sSQL = new StringBuilder();

            // Deleting the session's rows first means running again for the same session replaces
            // earlier rows instead of adding duplicates. Other sellers' rows under that session ID
            // are removed too. A non-numeric session ID throws here before any query runs.
            objConexao.Executar_Sql("DELETE FROM AZ_Report_Sell_Order_Comission_Seller WHERE azrp_sessa_id = " + Convert.ToInt32(objSessao.ID));

            //                                                                                                                  NOTA FISCAL
            sSQL.Append("SELECT fiou_pkey, fiou_sell_fkey,  fiou_prod_valu ");
            sSQL.Append("FROM Fiscal_Document_Out ");
            sSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            sSQL.Append("WHERE");
            sSQL.Append("    moty_venda = 1");
            // The start is formatted at 00:00:00 and the end at 23:59:59, so invoices from the
            // whole final day fall inside BETWEEN whatever time dData_Final carries.
            sSQL.Append("    AND fiou_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            // A null seller ID is sent as an empty string, and single quotes are doubled so the
            // value stays one SQL string literal.
            sSQL.Append("    AND fiou_sell_fkey = '" + (objVendedor.ID ?? string.Empty).Replace("'", "''") + "'"); 

            DataSet dsQry = objConexao.Carregar_DataSet(sSQL.ToString());
            // Declared outside the loop, so the values carry over between rows; dParticipacao is
            // only ever set to 100.
            decimal dParticipacao = 0;
            decimal dTotal = 0;

            foreach (DataRow dr in dsQry.Tables[0].Rows)
            {
                // The inner loop makes a single pass per invoice row, with i equal to 1.
                for (int i = 1; i <= 1; i++)
                {
                    bool bCriar = false;

                    if (i == 1)
                    {
                        // A row is written only when the invoice's seller is not blank and its
                        // text equals objVendedor.ID exactly.
                        if (!dr["fiou_sell_fkey"].ToString().IsNullOrWhiteSpace())
                            if (dr["fiou_sell_fkey"].ToString() == objVendedor.ID)
                            {
                                dParticipacao = 100;
                                bCriar = true;
                            }
                    }

                    if (bCriar)
                    {
                        SQLEdit SQL = new SQLEdit();
                        SQL.AddNew("AZ_Report_Sell_Order_Comission_Seller", SQLEdit.eType.INSERT);
                        // The key and the order link are given as SQL text, NEWID() and NULL, with
                        // the UNIQUEIDENTIFIER type, rather than as values from this code.
                        SQL.Fd("azrp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.UNIQUEIDENTIFIER);
                        SQL.Fd("azrp_sell_fkey", objVendedor.ID);
                        SQL.Fd("azrp_selo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.UNIQUEIDENTIFIER);
                        SQL.Fd("azrp_fiou_fkey", dr["fiou_pkey"].ToString());
                        SQL.Fd("azrp_participacao", dParticipacao, SQLEdit.eSQLEdit_DataType.NUMERIC);
                        // The net total is the invoice's product value. The commission percent,
                        // commission value and sell price are written as 0 for later steps to fill
                        // or leave.
                        dTotal = Convert.ToDecimal(dr["fiou_prod_valu"]);
                        SQL.Fd("azrp_total_liquido", dTotal, SQLEdit.eSQLEdit_DataType.NUMERIC);
                        SQL.Fd("azrp_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                        SQL.Fd("azrp_comissao_valor", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                        SQL.Fd("azrp_total_sell_price", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                        SQL.Fd("azrp_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.NUMERIC);
                        // CreateSQL must run before SQL.SQL is read, since it builds the INSERT
                        // text from the fields added above.
                        SQL.CreateSQL();
                        objConexao.Executar_Sql(SQL.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only the reset procedure for the goal; Gerar_Dados_GR never calls it, so callers
        /// decide when to reset.
        /// </summary>
        public static void Resetar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Resetar_Dados_GR");
            sp.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
            objConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// The session's report rows are rebuilt first. The GR procedures then run in this fixed
        /// order with the same goal, seller, period and session.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor,  clsSessao objSessao)
        {
            Gerar_Dados_Vendas_Proporcional(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Vendas(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Resumo_Analitico(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Vendas(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Vendas_Pos_Valor(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Vendas_Pos_Numero(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
            Preencher_GR_Meta_Reunioes(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);
        }

        private static void Preencher_GR_Meta_Vendas(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Vendas");
            sp.Adicionar_Parametro("@grran_grmet_id", SqlDbType.Int, objMeta.ID);
            sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            // The year comes from the start date while both months are sent. For a start in March
            // and an end in May this sends the start's year, @Mes_Inicial 3 and @Mes_Final 5. For
            // a period crossing a year end, the end month is paired with the start's year.
            sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year);
            sp.Adicionar_Parametro("@Mes_Inicial", SqlDbType.Int, dData_Inicial.Month);
            sp.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(sp);
        }

        private static void Preencher_GR_Resumo_Analitico(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor,  clsSessao objSessao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Resumo_Analitico");
            sp.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, objMeta.ID);
            sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            // Unlike the month-based procedures, this one and Preencher_GR_Vendas receive the full
            // start and end dates.
            sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
            sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            sp.Adicionar_Parametro("@Sessao", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(sp);
        }

        private static void Preencher_GR_Vendas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Vendas");
            // No goal is passed here; the rows are identified by session and seller only.
            sp.Adicionar_Parametro("@grvnd_sessa_id", SqlDbType.Int, objSessao.ID);
            sp.Adicionar_Parametro("@grvnd_sell_fkey", SqlDbType.Char, objVendedor.ID);
            sp.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
            sp.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            objConexao.Executar_Stored_Procedure(sp);
        }

        private static void Preencher_GR_Meta_Vendas_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor,  clsSessao objSessao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Vendas_Pos_Valor");
            sp.Adicionar_Parametro("@grmpv_grmet_id", SqlDbType.Int, objMeta.ID);
            sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            // Only the end date's year and month are sent, so the start date does not affect this
            // position-by-value step.
            sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            sp.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(sp);
        }

        private static void Preencher_GR_Meta_Vendas_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor,  clsSessao objSessao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Vendas_Pos_Numero");
            sp.Adicionar_Parametro("@grmpn_grmet_id", SqlDbType.Int, objMeta.ID);
            sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            // Same year and end-month pair as the value variant, for the position-by-number step.
            sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            sp.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(sp);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Reunioes");
            sp.Adicionar_Parametro("@grmrn_grmet_id", SqlDbType.Int, objMeta.ID);
            sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            // Meetings are filled for the end date's month only, passed as @Mes.
            sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            sp.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Final.Month);
            sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(sp);
        }

        /// <summary>
        /// Consolidates per group for the year and month of dData_Base, with no seller argument
        /// from the caller.
        /// </summary>
        public static void Gerar_Dados_GR_Consolidados_Por_Grupo_Vendedores(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Base, clsSessao objSessao)
        {
            Stored_Procedure sp = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Por_Grupo_Vendedores_Pegar_Grupos");
            // Called without a return type, yet the result is read from Retorno_DataSet below.
            objConexao.Carregar_Stored_Procedure(sp);

            // The row collection is taken from the first procedure before sp is reassigned in the
            // body, so the reassignments do not change what the loop walks over.
            foreach (DataRow drVendedor in sp.Retorno_DataSet.Tables[0].Rows)
            {
                sp = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Vendas");
                sp.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                sp.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                // Each group row's Vendedor column is passed as the seller key to all four
                // consolidation procedures, which run in the order shown for every row.
                sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, drVendedor["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(sp);

                sp = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Vendas_Pos_Valor");
                sp.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                sp.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, drVendedor["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(sp);

                sp = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Vendas_Pos_Numero");
                sp.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                sp.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, drVendedor["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(sp);

                sp = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Reunioes");
                sp.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                sp.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                sp.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                sp.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                sp.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, drVendedor["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(sp);
            }
        }
    }
}
