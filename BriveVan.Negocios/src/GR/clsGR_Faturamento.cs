/*
 * Builds per-salesperson billing report data for one period and one report session, then fills the
 * other report tables through stored procedures. Gerar_Dados_GR is the entry point. It first
 * rewrites the session's rows in GR_Resumo_Faturamento in C# from outgoing fiscal documents, then
 * calls six stored procedures in a fixed order. Each procedure gets the session ID and the
 * salesperson ID, and all but the first also get the goal ID. Limpar_Dados stands apart: it
 * removes data keyed only by the goal ID, and nothing in this class calls it.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Negocios.GR
{
    /// <summary>
    /// Has only static methods and keeps no state, so every call carries its own connection, goal,
    /// period, salesperson and session as arguments.
    /// </summary>
    public class clsGR_Faturamento
    {
        /// <summary>
        /// Runs the cleanup procedure with only the goal ID, so the call is not limited to one
        /// salesperson or session; the procedure decides which rows go.
        /// </summary>
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Faturamento_Limpar_Dados");

            objSP.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Replaces this session's rows in GR_Resumo_Faturamento with one row per sale or return
        /// document of the salesperson in the period. Each row is credited at 100 percent
        /// participation and signed by its movement type. Rows are inserted one statement at a time
        /// on the given connection, and no transaction is opened here.
        /// </summary>
        public static void Gerar_Dados_Faturamento_Proporcional(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            StringBuilder objSql = new StringBuilder();
            SQLEdit objSql_Edit;
            Decimal mParticipacao = 0;
            Decimal mTotal_Faturado  = 0;

            // Earlier rows of this session are cleared first, so running the report again for the
            // same session replaces its rows instead of adding a second copy.
            objConexao.Executar_Sql("DELETE FROM GR_Resumo_Faturamento WHERE grsft_sessa_id = " + objSessao.ID);

            objSql.Append("SELECT fiou_pkey, fiou_sell_fkey, fiou_cust_fkey, fiou_prod_valu, moty_venda, moty_devo ");
            objSql.Append("FROM Fiscal_Document_Out ");
            objSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            objSql.Append("WHERE");
            // Only documents whose movement type is flagged as a sale or as a return are read, so
            // other fiscal documents never reach the summary.
            objSql.Append("    (moty_venda = 1 OR moty_devo = 1)");
            // The start is set to midnight and the end to 23:59:59, so both boundary days are
            // included whole, whatever time of day the DateTime values carry.
            objSql.Append("    AND fiou_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            // A null salesperson ID becomes an empty string, and single quotes are doubled so that
            // the value sits inside the quoted SQL literal.
            objSql.Append("    AND fiou_sell_fkey = '" + (objVendedor.ID ?? String.Empty).Replace("'", "''") + "'");

            foreach (DataRow objRow in objConexao.Carregar_DataSet(objSql.ToString()).Tables[0].Rows)
            {
                for (Int32 i = 1; i <= 1; i++)
                {
                    Boolean bEhVendedor = false;

                    if (i == 1)
                    {
                        // A row is inserted only when its seller key is non-blank and equal to the
                        // salesperson ID under C# string comparison; rows that fail this test are
                        // read but skipped. mParticipacao only ever moves from 0 to 100, here.
                        if (!String.IsNullOrWhiteSpace(objRow["fiou_sell_fkey"].ToString()) && objRow["fiou_sell_fkey"].ToString() == objVendedor.ID)
                        {
                            mParticipacao = 100;
                            bEhVendedor = true;
                        }
                    }

                    if (bEhVendedor)
                    {
                        objSql_Edit = new SQLEdit();
                        objSql_Edit.AddNew("GR_Resumo_Faturamento", SQLEdit.eType.Insert);
                        objSql_Edit.Fd("grsft_sell_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.String);
                        objSql_Edit.Fd("grsft_cust_fkey", objRow["fiou_cust_fkey"].ToString(), SQLEdit.eSQLEdit_DataType.String);
                        objSql_Edit.Fd("grsft_fiou_fkey", objRow["fiou_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.String);
                        objSql_Edit.Fd("grsft_participacao", mParticipacao, SQLEdit.eSQLEdit_DataType.Numeric);
                        // The document's product value is the amount, and it is negated when the
                        // type is a return. For example, 250.00 with moty_devo true is written as
                        // -250.00, so returns subtract from the salesperson's total. A type
                        // flagged as both sale and return is treated as a return.
                        mTotal_Faturado = Convert.ToDecimal(objRow["fiou_prod_valu"]);
                        if (Convert.ToBoolean(objRow["moty_devo"]))
                        {
                            mTotal_Faturado *= (Decimal)(-1);
                        }
                        objSql_Edit.Fd("grsft_total_gr", mTotal_Faturado, SQLEdit.eSQLEdit_DataType.Numeric);
                        // The session ID ties each row to this run and matches the delete at the
                        // start of the method.
                        objSql_Edit.Fd("grsft_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.Numeric);
                        // The INSERT text is built from the fields set above and then executed on
                        // the same connection.
                        objSql_Edit.CreateSQL();

                        objConexao.Executar_Sql(objSql_Edit.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the session, the salesperson and the period dates as given. Unlike the query
        /// above, the dates are not widened to whole days, so any time part reaches the procedure
        /// unchanged.
        /// </summary>
        private static void Preencher_GR_Faturamento(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Faturamento");

            objSP.Adicionar_Parametro("@grfat_sessa_id", SqlDbType.Int, objSessao.ID);
            objSP.Adicionar_Parametro("@grfat_sell_fkey", SqlDbType.Char, objVendedor.ID);
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        private static void Preencher_GR_Resumo_Faturamento_Analitico(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Resumo_Faturamento_Analitico");

            objSP.Adicionar_Parametro("@graft_grmet_id", SqlDbType.Int, objMeta.ID);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            objSP.Adicionar_Parametro("@Sessao", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Only the year of the initial date is sent, together with the start and end months. A
        /// period from November to February is therefore passed as the initial year with months 11
        /// and 2.
        /// </summary>
        private static void Preencher_GR_Meta_Faturamento(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento");

            objSP.Adicionar_Parametro("@graft_grmet_id", SqlDbType.Int, objMeta.ID);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year);
            objSP.Adicionar_Parametro("@Mes_Inicial", SqlDbType.Int, dData_Inicial.Month);
            objSP.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Uses only the year and month of the final date; the initial date parameter is accepted
        /// but not sent. The two methods after this one behave the same way.
        /// </summary>
        private static void Preencher_GR_Meta_Faturamento_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento_Pos_Valor");

            objSP.Adicionar_Parametro("@gmfpv_grmet_id", SqlDbType.Int, objMeta.ID);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            objSP.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        private static void Preencher_GR_Meta_Faturamento_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento_Pos_Numero");

            objSP.Adicionar_Parametro("@grfpn_grmet_id", SqlDbType.Int, objMeta.ID);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            objSP.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Reunioes");

            objSP.Adicionar_Parametro("@grmrn_grmet_id", SqlDbType.Int, objMeta.ID);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            objSP.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Final.Month);
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objSP);
        }

        /// <summary>
        /// Runs the C# billing summary first, so this session's GR_Resumo_Faturamento rows are
        /// rewritten before any procedure that receives the same session ID runs. Nothing here
        /// catches exceptions, so a failure in one step stops every later step.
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
