/*
 * Builds revenue data for one seller and session against a goal (clsGR_Meta) over a date range.
 * Gerar_Dados_GR is the entry point. It first rebuilds this session's rows in
 * GR_Resumo_Faturamento in C#, using outbound fiscal documents whose movement type is a sale or a
 * return. It then runs six stored procedures in a fixed order; each gets the seller and session,
 * five also get the goal ID, and each gets dates or year and month numbers taken from the range.
 * Limpar_Dados stands apart and clears by goal ID only; all work goes through the caller's
 * ConexaoSqlClient.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using BriveVan.Objetos;
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;

namespace BriveVan.Negocios.GR
{
    public class clsGR_Faturamento
    {
        public static void Limpar_Dados(ConexaoSqlClient objConexao, clsGR_Meta objMeta)
        {
            // Only the goal ID is passed, so seller, session and dates play no part in this
            // clearing. Gerar_Dados_GR does not call it.
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Faturamento_Limpar_Dados");
            objStored.Adicionar_Parametro("@grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Public, so it can also run on its own. It writes only rows tagged with objSessao.ID,
        /// which separates one session's rows from another's in the same table.
        /// </summary>
        public static void Gerar_Dados_Faturamento_Proporcional(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            StringBuilder sSQL = new StringBuilder();
            SQLEdit objCampos;

            // Declared outside the loops and only assigned just before an insert, so every
            // inserted row gets 100.
            double dPercentualParticipacao = 0;
            double dTotalGr = 0;

            // Clears this session's earlier rows, so a rerun replaces them instead of duplicating
            // them. The delete is by session only, not by seller: a second call in the same
            // session for another seller removes the first seller's rows.
            objConexao.Executar_Sql("DELETE FROM GR_Resumo_Faturamento WHERE grsft_sessa_id = " + objSessao.ID);

            sSQL.Append("SELECT fiou_pkey, fiou_sell_fkey, fiou_cust_fkey, fiou_prod_valu, moty_venda, moty_devo ");
            sSQL.Append("FROM Fiscal_Document_Out ");
            sSQL.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            sSQL.Append("WHERE");
            // Picks documents whose movement type is flagged as a sale or as a return. A row with
            // both flags set is treated as a return below, since only moty_devo decides the sign.
            sSQL.Append("    (moty_venda = 1 OR moty_devo = 1)");
            // Dates go into the SQL as literal text covering whole days. The start is cut to
            // 00:00:00 and the end set to 23:59:59, so a range from day 5 to day 7 covers all
            // three days whatever times the DateTime values carry.
            sSQL.Append("    AND fiou_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" +
                                                      dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
            // A null seller ID becomes an empty string, and each single quote is doubled, so an ID
            // written A'B goes into the literal as A''B.
            sSQL.Append("    AND fiou_sell_fkey = '" + (objVendedor.ID ?? string.Empty).Replace("'", "''") + "'");

            DataSet ds = objConexao.Carregar_DataSet(sSQL.ToString());

            //Varre as notas

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Runs exactly once, with i equal to 1, so the body executes a single time per
                // document row.
                for (int i = 1; i <= 1; i++)
                {
                    bool bInserir = false;

                    if (i == 1)
                    {
                        //Tem lancamento no primeiro vendedor
                        if (!string.IsNullOrWhiteSpace(dr["fiou_sell_fkey"].ToString()))
                        {
                            if (dr["fiou_sell_fkey"].ToString() == objVendedor.ID)
                            {
                                dPercentualParticipacao = 100;
                                bInserir = true;
                            }
                        }
                    }

                    if (bInserir)
                    {
                        //INSERE REGISTRO DE FATURAMENTO
                        objCampos = new SQLEdit();
                        // Fields are added after AddNew names the table and before CreateSQL.
                        // CreateSQL builds the statement text that Executar_Sql then runs from
                        // objCampos.SQL.
                        objCampos.AddNew("GR_Resumo_Faturamento", SQLEdit.eType.Sql_Server);
                        objCampos.Fd("grsft_sell_fkey", objVendedor.ID);
                        objCampos.Fd("grsft_cust_fkey", dr["fiou_cust_fkey"].ToString());
                        objCampos.Fd("grsft_fiou_fkey", dr["fiou_pkey"].ToString());
                        objCampos.Fd("grsft_participacao", dPercentualParticipacao, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        dTotalGr = Convert.ToDouble(dr["fiou_prod_valu"]);
                        // Returns are stored as negatives. A document with fiou_prod_valu 250 and
                        // moty_devo true is saved with grsft_total_gr -250, while a sale of 250
                        // stays 250, so summing the column nets returns against sales.
                        if (Convert.ToBoolean(dr["moty_devo"])) { dTotalGr *= -1; }
                        objCampos.Fd("grsft_total_gr", dTotalGr, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objCampos.Fd("grsft_sessa_id", objSessao.ID, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        objCampos.CreateSQL();
                        objConexao.Executar_Sql(objCampos.SQL);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the range as real DateTime values rather than the text literals used above, so any
        /// time of day the caller set reaches the procedure unchanged. No goal ID is passed here.
        /// </summary>
        private static void Preencher_GR_Faturamento(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Faturamento");
            objStored.Adicionar_Parametro("@grfat_sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objStored.Adicionar_Parametro("@grfat_sell_fkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial, false);
            objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Resumo_Faturamento_Analitico(ConexaoSqlClient   objConexao,
                                                                      clsGR_Meta         objMeta,
                                                                      DateTime           dData_Inicial, 
                                                                      DateTime           dData_Final, 
                                                                      clsVendedor        objVendedor, 
                                                                      clsSessao          objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Resumo_Faturamento_Analitico");
            objStored.Adicionar_Parametro("@graft_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, dData_Inicial, false);
            objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, dData_Final, false);
            objStored.Adicionar_Parametro("@Sessao", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Faturamento(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento");
            objStored.Adicionar_Parametro("@graft_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Inicial.Year, false);
            objStored.Adicionar_Parametro("@Mes_Inicial", System.Data.SqlDbType.Int, dData_Inicial.Month, false);
            objStored.Adicionar_Parametro("@Mes_Final", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Faturamento_Pos_Valor(ConexaoSqlClient objConexao, clsGR_Meta  objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento_Pos_Valor");
            objStored.Adicionar_Parametro("@gmfpv_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Final.Year, false);
            objStored.Adicionar_Parametro("@Mes_Final", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Faturamento_Pos_Numero(ConexaoSqlClient objConexao, clsGR_Meta  objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Faturamento_Pos_Numero");
            objStored.Adicionar_Parametro("@grfpn_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Final.Year, false);
            objStored.Adicionar_Parametro("@Mes_Final", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        private static void Preencher_GR_Meta_Reunioes(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_clsGR_Faturamento_Preencher_GR_Meta_Reunioes");
            objStored.Adicionar_Parametro("@grmrn_grmet_id", System.Data.SqlDbType.Int, objMeta.ID, false);
            objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, objVendedor.ID, false);
            objStored.Adicionar_Parametro("@Ano", System.Data.SqlDbType.Int, dData_Final.Year, false);
            objStored.Adicionar_Parametro("@Mes", System.Data.SqlDbType.Int, dData_Final.Month, false);
            objStored.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, objSessao.ID, false);
            objConexao.Executar_Stored_Procedure(objStored);
        }

        /// <summary>
        /// Steps run in the written order on one connection, and an exception in any step skips all
        /// later ones while earlier writes stay as executed. The C# rebuild of
        /// GR_Resumo_Faturamento comes first, before the procedures that get the same session ID.
        /// </summary>
        public static void Gerar_Dados_GR(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsSessao objSessao)
        {
            Gerar_Dados_Faturamento_Proporcional( objConexao, 
                                                  dData_Inicial, 
                                                  dData_Final, 
                                                  objVendedor, 
                                                  objSessao);

            Preencher_GR_Faturamento(  objConexao, 
                                       dData_Inicial, 
                                       dData_Final, 
                                       objVendedor, 
                                       objSessao);


            // The analytic summary is sent both the exact DateTime range and the goal ID, unlike
            // the meta steps that follow, which get only year and month numbers.
            Preencher_GR_Resumo_Faturamento_Analitico(objConexao, 
                                                      objMeta,  
                                                      dData_Inicial, 
                                                      dData_Final, 
                                                      objVendedor, 
                                                      objSessao);

            Preencher_GR_Meta_Faturamento(objConexao, 
                                          objMeta,  
                                          dData_Inicial,
                                          dData_Final, 
                                          objVendedor, 
                                          objSessao);

            Preencher_GR_Meta_Faturamento_Pos_Valor( objConexao, 
                                                     objMeta,  
                                                     dData_Inicial, 
                                                     dData_Final, 
                                                     objVendedor, 
                                                     objSessao);


            Preencher_GR_Meta_Faturamento_Pos_Numero(objConexao, 
                                                     objMeta,  
                                                     dData_Inicial, 
                                                     dData_Final, 
                                                     objVendedor, 
                                                     objSessao);

            // Last step; like the two before it, it uses only the end date's year and month.
            Preencher_GR_Meta_Reunioes(objConexao, 
                                       objMeta,  
                                       dData_Inicial, 
                                       dData_Final, 
                                       objVendedor, 
                                       objSessao);
        
        }
    }
}
