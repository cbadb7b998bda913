/*
 * Gathers per-seller sales figures for one report session and then runs a fixed sequence of stored
 * procedures that fill the rest of the report for that seller. Gerar_Dados_GR is the main entry
 * point. It first rebuilds this session's rows in AZ_Report_Sell_Order_Comission_Seller from the
 * seller's sales invoices, then calls five fill procedures in a set order. Each call passes the
 * session ID, so several sessions can hold data side by side. Resetar_Dados_GR and
 * Gerar_Dados_GR_Consolidados_Por_Grupo_Vendedores are separate entry points. The consolidation
 * method loops over the sellers that a stored procedure returns and runs four procedures for each
 * one.
 */
using System;
using System.Data;
using System.Text;

using System.Data.SqlClient;

using System.Windows.Forms;

using EVRANO;


using CALTARIXLib.Std;



using CALTARIX.Exceptions;

namespace BriveVan.Objetos._Especifico.DORVEVIA
{
    /// <summary>
    /// Holds only static methods and keeps no state: every call gets the connection, period, seller
    /// and session as arguments.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Only the own-invoice source is imported; this method forwards its arguments unchanged to
        /// the FIOU variant.
        /// </summary>
        public static void Gerar_Dados_Vendas_Proporcional(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {

            // Importar da FIOU
            Gerar_Dados_Vendas_Proporcional_FIOU(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);
        }

        /// <summary>
        /// Prencher do faturamento propio
        /// </summary>
        public static void Gerar_Dados_Vendas_Proporcional_FIOU(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            StringBuilder sSQL = new StringBuilder();
            SQLEdit objSets;
            // Declared outside the row loop, so the value survives between rows; every row that is
            // inserted has just been set to 100.
            double dPartivipacao = 0;
            double dValor_Baze = 0;

            // Clearing this session's rows first lets the method be run again for the same session
            // without duplicating rows; rows of other sessions are left alone.
            objConexao.Executar_Sql("DELETE FROM AZ_Report_Sell_Order_Comission_Seller WHERE azrp_sessa_id = " + objSessao.ID);

            sSQL.Append("SELECT fiou_pkey, fiou_sell_fkey,  fiou_prod_valu ");
            sSQL.Append("FROM Fiscal_Document_Out ");
            sSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            // Append adds no whitespace, so the leading spaces on each following fragment are what
            // keep "WHERE" and the conditions apart in the final SQL text.
            sSQL.Append("WHERE");
            sSQL.Append("    moty_venda = 1"); // Apenas notas de venda
            // The time parts of both arguments are ignored: the range runs from 00:00:00 on the
            // start day to 23:59:59 on the end day, so when both dates fall on the same day, just
            // that day is selected.
            sSQL.Append("    AND fiou_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            // A null seller ID becomes an empty literal, and single quotes are doubled so the
            // value cannot end the literal early.
            sSQL.Append("    AND fiou_sell_fkey = '" + (objVendedor.ID ?? string.Empty).Replace("'", "''") + "'");

            DataSet dsDados = objConexao.Carregar_DataSet(sSQL.ToString());

            // One pass per invoice of the seller in the period; if the query finds no rows,
            // nothing is inserted and the session's rows stay deleted.
            foreach (DataRow dr in dsDados.Tables[0].Rows)
            {

                // Runs exactly once, with i = 1, so the single check below is the only case that
                // can produce a row.
                for (int i = 1; i <= 1; i++)
                {
                    bool aux = false;

                    // Cheques os vendedores
                    if (i == 1)
                    {
                        // The SQL filter already matched the seller, but this C# test uses exact
                        // string equality, so a row passes only when its text is identical to
                        // objVendedor.ID and is not blank.
                        if (!string.IsNullOrWhiteSpace(dr["fiou_sell_fkey"].ToString()) && dr["fiou_sell_fkey"].ToString() == objVendedor.ID)
                        {
                            // A share of 100 gives the whole invoice value to this one seller.
                            dPartivipacao = 100;
                            aux = true;
                        }
                    }                    

                    if (aux)
                    {
                        // A fresh SQLEdit for each row, so each qualifying invoice becomes its own
                        // INSERT statement, run at once.
                        objSets = new SQLEdit();
                        objSets.AddNew("AZ_Report_Sell_Order_Comission_Seller", SQLEdit.eType.INSERT_INTO);
                        objSets.Fd("azrp_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.GUID);
                        objSets.Fd("azrp_sell_fkey", objVendedor.ID, SQLEdit.eSQLEdit_DataType.CHR);
                        objSets.Fd("azrp_selo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.GUID);
                        // Links the report row to the invoice through its key; the sales-order key
                        // above is written as NULL.
                        objSets.Fd("azrp_fiou_fkey", dr["fiou_pkey"].ToString(), SQLEdit.eSQLEdit_DataType.CHR);

                        // % cada vendedor na comissão
                        objSets.Fd("azrp_participacao", dPartivipacao, SQLEdit.eSQLEdit_DataType.FL);

                        // Valor Liquido da Nota                    
                        dValor_Baze = Convert.ToDouble(dr["fiou_prod_valu"]);

                        objSets.Fd("azrp_total_liquido", dValor_Baze, SQLEdit.eSQLEdit_DataType.FL);

                        // Zerados
                        objSets.Fd("azrp_comissao_perc", 0, SQLEdit.eSQLEdit_DataType.FL);
                        objSets.Fd("azrp_comissao_valor", 0, SQLEdit.eSQLEdit_DataType.FL);
                        objSets.Fd("azrp_total_sell_price", 0, SQLEdit.eSQLEdit_DataType.FL);


                        objSets.Fd("azrp_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.FL);
                        // CreateSQL must run before SQL is read, because SQL holds the statement
                        // text built from the fields added above.
                        objSets.CreateSQL();
                        objConexao.Executar_Sql(objSets.SQL);


                    }
                }
            }

        }

        /// <summary>
        /// Takes only the target ID; no seller, period or session is passed to the procedure.
        /// </summary>
        public static void Resetar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Resetar_Dados_GR");
            objStored.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);


            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// The fill steps run in this fixed order after the proportional rows are written. Each
        /// step takes a different part of the period: sales and the analytic summary get the full
        /// dates; the sales target gets the start year plus start and end months; the last three
        /// steps get only the end date's year and month.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {

            // Gerar percentuais
            Util.Gerar_Dados_Vendas_Proporcional(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);

            // Preencher Vendas
            Preencher_GR_Vendas(objConexao, dData_Inicial, dData_Final, objVendedor, objSessao);

            // Preencher Resumo Analitico
            Preencher_GR_Resumo_Analitico(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);

            // Preencher Meta (Vendas)
            Preencher_GR_Meta_Vendas(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);

            // Preencher Meta (Vendas Pós Valor)
            Preencher_GR_Meta_Vendas_Pos_Valor(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);

            // Preencher Meta (Vendas Pós Número)
            Preencher_GR_Meta_Vendas_Pos_Numero(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);

            // Preencher Meta (Reunioes)
            Preencher_GR_Meta_Reunioes(objConexao, objMeta, dData_Inicial, dData_Final, objVendedor, objSessao);

        }

        /// <summary>
        /// The year comes from dData_Inicial only. For example, a period from month 3 to month 5 of
        /// one year sends that year with 3 and 5, while a period that crosses a year end sends the
        /// start year with, say, 11 and 2.
        /// </summary>
        private static void Preencher_GR_Meta_Vendas(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Vendas");
            objStored.Adicionar_Parametro("@grran_grmet_id", SqlDbType.Int, objMeta.ID);
            objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year);
            objStored.Adicionar_Parametro("@Mes_Inicial", SqlDbType.Int, dData_Inicial.Month);
            objStored.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Both dates are passed with their time parts as given, unlike the invoice query above,
        /// which widens them to whole days.
        /// </summary>
        private static void Preencher_GR_Resumo_Analitico(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Resumo_Analitico");
            objStored.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, objMeta.ID);
            objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
            objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            objStored.Adicionar_Parametro("@Sessao", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// The only fill step that takes no target ID; it is keyed by session and seller.
        /// </summary>
        private static void Preencher_GR_Vendas(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Vendas");
            objStored.Adicionar_Parametro("@grvnd_sessa_id", SqlDbType.Int, objSessao.ID);
            objStored.Adicionar_Parametro("@grvnd_sell_fkey", SqlDbType.Char, objVendedor.ID);
            objStored.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial);
            objStored.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Vendas_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            // Preencher Vendas com Produtos Pós Valor

            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Vendas_Pos_Valor");
            // dData_Inicial is not used; only the year and month of dData_Final reach the
            // procedure.
            objStored.Adicionar_Parametro("@grmpv_grmet_id", SqlDbType.Int, objMeta.ID);
            objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            objStored.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Vendas_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            // Preencher Vendas com Produtos Pós Número

            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Vendas_Pos_Numero");
            // Same parameters as the value step above: the end date's year and month, the target,
            // the seller and the session.
            objStored.Adicionar_Parametro("@grmpn_grmet_id", SqlDbType.Int, objMeta.ID);
            objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            objStored.Adicionar_Parametro("@Mes_Final", SqlDbType.Int, dData_Final.Month);
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            // Preencher Reunioes

            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Preencher_GR_Meta_Reunioes");
            objStored.Adicionar_Parametro("@grmrn_grmet_id", SqlDbType.Int, objMeta.ID);
            objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID);
            objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Final.Year);
            // This procedure's month parameter is named @Mes rather than @Mes_Final; all other
            // inputs match the two steps above.
            objStored.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Final.Month);
            objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Only the year and month of dData_Base are used, and the same four values go to every
        /// procedure for every seller.
        /// </summary>
        public static void Gerar_Dados_GR_Consolidados_Por_Grupo_Vendedores(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Base, clsSessao objSessao)
        {


            Stored_Procedure objStored = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Por_Grupo_Vendedores_Pegar_Grupos");
            // Called with no parameters; its first table must have a "Vendedor" column. An empty
            // result means nothing is consolidated.
            objConexao.Carregar_Stored_Procedure(objStored);

            // objStored is reassigned inside the loop, but the foreach enumerates the rows it
            // already took from the first procedure's DataSet, so the grouping result is still
            // read in full.
            foreach (DataRow Linha in objStored.Retorno_DataSet.Tables[0].Rows)
            {
                // GR Meta Vendas
                objStored = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Vendas");
                objStored.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                objStored.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                // ToString on a DBNull value gives an empty string, so a null seller is sent as an
                // empty key rather than failing.
                objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, Linha["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(objStored);

                // GR Meta Vendas Pos Valor
                objStored = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Vendas_Pos_Valor");
                objStored.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                objStored.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, Linha["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(objStored);


                // GR Meta Vendas Pos Numero
                objStored = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Vendas_Pos_Numero");
                objStored.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                objStored.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, Linha["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(objStored);


                // GR Meta Reunioes
                objStored = new Stored_Procedure("sp_Especifico_AZ_Gerar_Dados_GR_Consolidados_Consolidar_GR_Meta_Reunioes");
                objStored.Adicionar_Parametro("@grmet_id", SqlDbType.Int, objMeta.ID);
                objStored.Adicionar_Parametro("@sessa_id", SqlDbType.Int, objSessao.ID);
                objStored.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Base.Year);
                objStored.Adicionar_Parametro("@Mes", SqlDbType.Int, dData_Base.Month);
                objStored.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, Linha["Vendedor"].ToString());
                objConexao.Executar_Stored_Procedure(objStored);




            }




        }



    }


}
