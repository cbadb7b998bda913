/*
 * Rebuilds the Report_Fenvetor_Rentabilidade rows for sales-order items, chosen either by a date
 * range (optionally narrowed to one branch) or by one document number, and always narrowed to a
 * list of movement types. For each item it computes three present values: the sale, from the
 * order's receivables; the purchase cost, from a matching purchase order's installment plan or
 * from the product's buy price plus a charge rate; and a participant's share, from payables. It
 * writes the participant value onto the sale order and inserts one report row per item. A second
 * pass then splits each row of an order with a second seller into two rows, weighted by each
 * seller's percentage, and deletes the original row. Rates come either from clsParametro or from
 * the caller, and every public overload ends in the private Processar. All SQL is built as text,
 * with quotes in values doubled by Texto_Sql.
 */
using System;
using System.Data;
using EVRANO;
using CALTARIX.Std;
using BriveVan.Objetos;
using System.Text;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Every query and command here goes through myConexao, taken from the base class.
    /// </summary>
    public class Rentabilidade : ClasseBaseConexao
    {
        public Rentabilidade(clsSessao objSessao)
            : base(objSessao)
        { }

        /// <summary>
        /// Raised once for each sales-item row, before that row is processed.
        /// </summary>
        public event EventHandler<Progresso_EvtArs> CALTARIX_Progresso;
        /// <summary>
        /// One instance is created per run and reused for every event, so a handler that keeps the
        /// reference will later see changed values.
        /// </summary>
        public class Progresso_EvtArs : EventArgs
        {
            public Int32 Total { set; get; } = 0;
            /// <summary>
            /// Counts from 1. The first event carries Atual = 1 and the last carries Atual = Total.
            /// </summary>
            public Int32 Atual { set; get; } = 0;
        }

        public Rentabilidade(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        { }

        public Rentabilidade(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        { }

        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, string sMoty_Pkey)
        {
            Double dJuros = Convert.ToDouble(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_JUROS", "0"));
            Double dEncargos = Convert.ToDouble(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS", "0"));
            Double dEncargos_SR = Convert.ToDouble(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_SHOW_ROOM", "0"));
            Double dEncargos_CORP = Convert.ToDouble(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_CORPORATIVO", "0"));
            Double dEncargos_SA = Convert.ToDouble(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_SRV_ASSISTIDO", "0"));

            return Processar(dJuros, dEncargos, dEncargos_SR, dEncargos_CORP, dEncargos_SA, dData_Inicial, dData_Final, objFilial, sMoty_Pkey);
        }

        /// <summary>
        /// Processes a single document number. The dates and the branch passed on are never read,
        /// because a non-blank document number takes precedence in both queries.
        /// </summary>
        public Exception Processar(Double dTaxa_Juros_Mensal, Double dTaxa_Encargos_Encomenda, Double dTaxa_Encargos_Show_Room, Double dTaxa_Encargos_Corporativo, Double dTaxa_Encargos_Srv_Assistido, String sSelo_Docu_Numb_Especifico, string sMoty_Pkey)
        {
            return Processar(dTaxa_Juros_Mensal, dTaxa_Encargos_Encomenda, dTaxa_Encargos_Show_Room, dTaxa_Encargos_Corporativo, dTaxa_Encargos_Srv_Assistido, DateTime.MinValue, DateTime.MinValue, null, sSelo_Docu_Numb_Especifico, sMoty_Pkey);
        }

        /// <summary>
        /// Processes a date range. The empty document number makes both queries use the range and
        /// branch filters.
        /// </summary>
        public Exception Processar(Double dTaxa_Juros_Mensal, Double dTaxa_Encargos_Encomenda, Double dTaxa_Encargos_Show_Room, Double dTaxa_Encargos_Corporativo, Double dTaxa_Encargos_Srv_Assistido, DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, string sMoty_Pkey)
        {
            return Processar(dTaxa_Juros_Mensal, dTaxa_Encargos_Encomenda, dTaxa_Encargos_Show_Room, dTaxa_Encargos_Corporativo, dTaxa_Encargos_Srv_Assistido, dData_Inicial, dData_Final, objFilial, string.Empty, sMoty_Pkey);
        }

        /// <summary>
        /// Runs in fixed stages: purge stale report rows, load the matching sale items, compute
        /// values and insert one row per item, then split rows that have two sellers. The stages
        /// run in this order because the split pass reads the rows inserted just before it. The
        /// method catches nothing and returns null once all stages finish.
        /// </summary>
        private Exception Processar(Double dTaxa_Juros_Mensal, Double dTaxa_Encargos_Encomenda, Double dTaxa_Encargos_Show_Room, Double dTaxa_Encargos_Corporativo, Double dTaxa_Encargos_Srv_Assistido, DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, string sSelo_Docu_Numb_Especifico, string sMoty_Pkey)
        {
            // These four are declared outside the loop and carry over between items. Every branch
            // below either sets or resets them, so one item's purchase data never reaches the next
            // item's row.
            string sBuyo_Pkey = string.Empty;
            string sBuoi_Pkey = string.Empty;
            Double dBuoi_Valor = 0;
            DateTime dBuyo_Regi_Date = DateTime.MinValue;
            StringBuilder strSQL = new StringBuilder();

            #region DELETE
            {
                #region DELETE EXCLUSÕES
                // Table-wide cleanup that ignores the date and document filters: it drops report
                // rows whose sale item no longer exists.
                strSQL = new StringBuilder();
                strSQL.Append("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey NOT IN (SELECT seli_pkey FROM Sell_Order_Iten)");
                this.myConexao.Executar_Sql(strSQL.ToString());                
                #endregion

                #region RETIRAR  SELL CANCELADOS
                // Also table-wide: it drops report rows for any item that now has a nonzero
                // cancelled quantity. The main query excludes those items too, so they are not
                // reinserted.
                strSQL = new StringBuilder();
                strSQL.AppendLine("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey IN (");
                strSQL.AppendLine("    SELECT rpar_seli_fkey");
                strSQL.AppendLine("    FROM Report_Fenvetor_Rentabilidade");
                strSQL.AppendLine("    INNER JOIN Sell_Order_Iten ON rpar_seli_fkey  = seli_pkey");
                strSQL.AppendLine("    WHERE seli_qty_cancelado <> 0");
                strSQL.AppendLine(")");
                this.myConexao.Executar_Sql(strSQL.ToString());
                #endregion
            }
            #endregion

            #region Carrega os pedidos de venda
            // The inner join to Cuse_S1 drops orders whose first seller has no user row. The left
            // join to Cuse_S2 keeps orders with no second seller. Filial repeats selo_site under
            // the name that later feeds rpar_site.
            strSQL = new StringBuilder();
            strSQL.AppendLine("SELECT selo_pkey, seli_pkey, seli_prod_fkey, prod_buy__pric, RTRIM(LTRIM(selo_docu_numb)) AS selo_docu_numb,");
            strSQL.AppendLine("    prod_regi_date, selo_regi_date, selo_site, seli_qty, seli_unit_pric,");
            strSQL.AppendLine("    selo_valu, RTRIM(LTRIM(prod_Bar__code)) AS prod_bar__code, selo_sell_fkey,");
            strSQL.AppendLine("    selo_sell2_fkey, selo_site AS Filial, prod_fal3_fkey, selo_moty_fkey");
            strSQL.AppendLine("FROM Sell_Order_Iten");
            strSQL.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
            strSQL.AppendLine("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey");
            strSQL.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S1 ON selo_sell_fkey = Cuse_S1.cuse_empl_fkey");
            strSQL.AppendLine("LEFT JOIN CALTARIX_User AS Cuse_S2 ON selo_sell2_fkey = Cuse_S2.cuse_empl_fkey");
            strSQL.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
            // A non-blank document number replaces the date and branch filters entirely.
            if (!sSelo_Docu_Numb_Especifico.IsNullOrWhiteSpace())
            {
                strSQL.AppendLine("WHERE selo_docu_numb = '" + sSelo_Docu_Numb_Especifico.Replace("'", "''") + "'");
            }
            else
            {
                // Covers whole days, from 00:00:00 on the start date to 23:59:59 on the end date.
                strSQL.AppendLine("WHERE selo_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
                // An order counts for the branch when it is either the primary site or the
                // secondary site.
                if (objFilial != null)
                    strSQL.AppendLine("    AND (selo_site = '" + Texto_Sql(objFilial.ID) + "' OR ISNULL(selo_site_2, '') = '" + Texto_Sql(objFilial.ID) + "')");
            }
            // sMoty_Pkey is a comma-separated list, quoted item by item by Lista_Texto_Sql.
            strSQL.AppendLine("    AND selo_moty_fkey IN (" + Lista_Texto_Sql(sMoty_Pkey) + ")");
            strSQL.AppendLine("    AND seli_qty > 0");
            strSQL.AppendLine("    AND seli_qty_cancelado = 0");
            // Rows are ordered by document number only, so the processing order within one
            // document is not fixed.
            strSQL.AppendLine("ORDER BY selo_docu_numb");
            #endregion            
            DataSet dsVenda = this.myConexao.Carregar_DataSet(strSQL.ToString());

            Double dVenda_VP, dCompra_VP, dProf_VP;
            String sDist_Fkey;
            Double dComissao;

            #region Recuperar os distribuidores e o percentual
            // Total is set once from the loaded row count and is not changed afterwards.
            Progresso_EvtArs objProgressoEvt = new Progresso_EvtArs();
            objProgressoEvt.Atual = 1;
            objProgressoEvt.Total = dsVenda.Tables[0].Rows.Count;
            foreach (DataRow rwVenda in dsVenda.Tables[0].Rows)
            {
                this.CALTARIX_Progresso?.Invoke(this, objProgressoEvt);
                objProgressoEvt.Atual += 1;

                #region VALOR PADRÃO DE VENDA
                // Passes the item total (qty × unit price, for example 2 × 50 = 100) and the order
                // total selo_valu, so the helper can allocate receivables to this item.
                dVenda_VP = FENVETOR_Get_Valor_Presente_Venda(rwVenda["selo_pkey"].ToString(), rwVenda["selo_docu_numb"].ToString(), Convert.ToDouble(rwVenda["seli_qty"]) * Convert.ToDouble(rwVenda["seli_unit_pric"]), Convert.ToDouble(rwVenda["selo_valu"]), Convert.ToDateTime(rwVenda["selo_regi_date"]), dTaxa_Juros_Mensal);
                #endregion

                #region VALOR PADRÃO DE COMPRA
                // Looks for a purchase item of the same product whose purchase document number
                // starts with the sale's document number.
                strSQL = new StringBuilder();
                strSQL.AppendLine("SELECT buoi_pkey, buoi_buyo_fkey, buyo_regi_date, buoi_unit_pric, buoi_unit_pric_final, ");
                strSQL.AppendLine("    buyo_tall_fkey, buoi_tax2_valu, buoi_deli_date, buoi_orig_deli_date, buyo_docu_numb ");
                strSQL.AppendLine("FROM Buy_Order_Iten ");
                strSQL.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey ");                                 
                strSQL.AppendLine(string.Format("WHERE buoi_prod_fkey = '{0}'", Texto_Sql(rwVenda["seli_prod_fkey"])));                
                strSQL.AppendLine(string.Format("    AND LEFT(buyo_docu_numb, {0:N0}) = '{1}'", rwVenda["selo_docu_numb"].ToString().Length, Texto_Sql(rwVenda["selo_docu_numb"])));
                // The character right after that prefix must not be a digit. For sale "123",
                // purchase "123" and "123A" match, but "1234" does not. For "123" itself,
                // SUBSTRING past the end gives an empty string, which passes NOT LIKE.
                strSQL.AppendLine(string.Format("    AND SUBSTRING(buyo_docu_numb, {0}, 1) NOT LIKE '[0-9]'", rwVenda["selo_docu_numb"].ToString().Length + 1));
                DataSet dsItemCompra = this.myConexao.Carregar_DataSet(strSQL.ToString());

                // existe buoi
                if (dsItemCompra.Tables[0].Rows.Count > 0)
                {
                    // Only the first returned row is used, and the query has no ORDER BY, so the
                    // database decides which row that is when several match.
                    DataRow rwItemCompra = dsItemCompra.Tables[0].Rows[0];
                    bool sFiltraDocu = true;
                    strSQL = new StringBuilder();
                    // Gets the earliest due date among the payables linked, through fiscal
                    // documents, to that purchase order.
                    strSQL.AppendLine("SELECT TOP 1 topa_due__date ");
                    strSQL.AppendLine("FROM Fiscal_Document_In_Item_Buy_Order_Item ");
                    strSQL.AppendLine("INNER JOIN Account_ToPay ON fioi_fiin_fkey = topa_fiin_fkey ");
                    strSQL.AppendLine(string.Format("WHERE fioi_buyo_fkey = '{0}'", rwItemCompra["buoi_buyo_fkey"]));
                    strSQL.AppendLine("ORDER BY topa_due__date");
                    DataSet dsAccToPay = this.myConexao.Carregar_DataSet(strSQL.ToString());
                    if (dsAccToPay.Tables[0].Rows.Count > 0)
                    {
                        // If the sale was registered after that earliest due date, the purchase
                        // order is ignored and the buy-price fallback below is used. When there
                        // are no payables, the purchase order is kept.
                        if(Convert.ToDateTime(rwVenda["selo_regi_date"]).Date > Convert.ToDateTime(dsAccToPay.Tables[0].Rows[0]["topa_due__date"]).Date)
                        {
                            sFiltraDocu = false;
                        }                        
                    }

                    if (sFiltraDocu)
                    {
                        sBuyo_Pkey = rwItemCompra["buoi_buyo_fkey"].ToString();
                        sBuoi_Pkey = rwItemCompra["buoi_pkey"].ToString();
                        // Final unit price grossed up by the tax2 percentage. For example, 100
                        // with 10 gives 110.
                        dBuoi_Valor = Convert.ToDouble(rwItemCompra["buoi_unit_pric_final"]) * (1 + Convert.ToDouble(rwItemCompra["buoi_tax2_valu"]) / 100);
                        dBuyo_Regi_Date = Convert.ToDateTime(rwItemCompra["buyo_regi_date"]).Date;
                        // Items with this product-family code always use the product buy price and
                        // the show-room rate, even though purchase-order keys are still recorded.
                        if (rwVenda["prod_fal3_fkey"].ToString() == "01460101")
                        {
                            dCompra_VP = Convert.ToDouble(rwVenda["seli_qty"]) * (Convert.ToDouble(rwVenda["prod_buy__pric"]) * (1 + dTaxa_Encargos_Show_Room / 100));
                        }
                        else
                        {
                            Double dEncargos = 0;
                            // Picks the charge rate by movement type. The two fixed codes map to
                            // the corporate rate and the assisted-service rate, and every other
                            // type uses the order rate.
                            if (rwVenda["selo_moty_fkey"].ToString() == "010062")
                                dEncargos = dTaxa_Encargos_Corporativo;
                            else if (rwVenda["selo_moty_fkey"].ToString() == "010088")
                                dEncargos = dTaxa_Encargos_Srv_Assistido;
                            else
                                dEncargos = dTaxa_Encargos_Encomenda;

                            // Discounts the purchase item's installments to the sale date. The
                            // base value is qty × grossed-up unit price, due dates count from the
                            // original delivery date, and charges use the rate chosen above.
                            dCompra_VP = FENVETOR_Get_Valor_Presente_Compra(
                                rwItemCompra["buyo_tall_fkey"].ToString(),
                                Convert.ToDouble(rwVenda["seli_qty"]) * dBuoi_Valor,
                                Convert.ToDateTime(rwItemCompra["buoi_orig_deli_date"]),
                                dTaxa_Juros_Mensal,
                                dEncargos,
                                Convert.ToDateTime(rwVenda["selo_regi_date"]));
                        }
                    }
                    else
                    {
                        // Purchase order found but rejected by the due-date check: the purchase
                        // keys are cleared so the report row stores NULL for them.
                        sBuoi_Pkey = sBuyo_Pkey = string.Empty;
                        dBuoi_Valor = 0;
                        dBuyo_Regi_Date = DateTime.MinValue;
                        Double dEncargos = 0;
                        if (rwVenda["selo_moty_fkey"].ToString() == "010062")
                            dEncargos = dTaxa_Encargos_Corporativo;
                        else if (rwVenda["selo_moty_fkey"].ToString() == "010088")
                            dEncargos = dTaxa_Encargos_Srv_Assistido;
                        else
                            dEncargos = dTaxa_Encargos_Show_Room;

                        // Undiscounted fallback: qty × buy price × (1 + rate/100). For example, 2
                        // × 50 at 10% gives 110.
                        dCompra_VP = Convert.ToDouble(rwVenda["seli_qty"]) * (Convert.ToDouble(rwVenda["prod_buy__pric"]) * (1 + dEncargos / 100));
                    }
                }
                else
                {
                    // No matching purchase item exists. This applies the same fallback as the
                    // rejected case above.
                    sBuyo_Pkey = sBuoi_Pkey = string.Empty;
                    dBuoi_Valor = 0;
                    dBuyo_Regi_Date = DateTime.MinValue;
                    Double dEncargos = 0;
                    if (rwVenda["selo_moty_fkey"].ToString() == "010062")
                        dEncargos = dTaxa_Encargos_Corporativo;
                    else if (rwVenda["selo_moty_fkey"].ToString() == "010088")
                        dEncargos = dTaxa_Encargos_Srv_Assistido;
                    else
                        dEncargos = dTaxa_Encargos_Show_Room;

                    dCompra_VP = Convert.ToDouble(rwVenda["seli_qty"]) * (Convert.ToDouble(rwVenda["prod_buy__pric"]) * (1 + dEncargos / 100));
                }

                #endregion VALOR PADRÃO DE COMPRA

                #region VALOR PADRÃO DE PROFISSIONAL
                // Only the first participant row is used. As above, there is no ORDER BY to fix
                // which row that is.
                strSQL = new StringBuilder();
                strSQL.AppendLine("SELECT sepa_dist_fkey, sepa_comissao");
                strSQL.AppendLine("FROM Sell_Order_Participantes");
                strSQL.AppendLine(string.Format("WHERE sepa_selo_fkey = '{0}'", rwVenda["selo_pkey"]));
                dsItemCompra = this.myConexao.Carregar_DataSet(strSQL.ToString());

                if (dsItemCompra.Tables[0].Rows.Count > 0)
                {
                    DataRow rwItemCompra = dsItemCompra.Tables[0].Rows[0];
                    sDist_Fkey = rwItemCompra["sepa_dist_fkey"].ToString();
                    dComissao = Convert.ToDouble(rwItemCompra["sepa_comissao"]);

                    // Present value of payables tied to the order's document number. It is
                    // computed only when a participant exists, otherwise it stays 0.
                    dProf_VP = FENVETOR_Get_Valor_Presente_Profissional(
                            rwVenda["Selo_Pkey"].ToString(),
                            rwVenda["selo_docu_numb"].ToString(),
                            Convert.ToDateTime(rwVenda["selo_regi_date"]),
                            dTaxa_Juros_Mensal);
                }
                else
                {
                    sDist_Fkey = string.Empty;
                    dComissao = 0;
                    dProf_VP = 0;
                }

                // When several orders in the same branch share this document number, the
                // participant value is scaled to this order's share of their total. For example,
                // selo_valu 300 of a 1000 sum turns 500 into 150.
                if (Convert.ToDouble(rwVenda["selo_valu"]) > 0 && dProf_VP > 0)
                {
                    if (Convert.ToDouble(this.myConexao.Pegar_Campo(string.Format("SELECT COUNT(0) FROM Sell_Order WHERE selo_docu_numb = '{0}' AND selo_site = '{1}'", Texto_Sql(rwVenda["selo_docu_numb"]), Texto_Sql(rwVenda["Filial"])))) > 1)
                    {
                        Double dSoma_selo_valu = Convert.ToDouble(this.myConexao.Pegar_Campo(string.Format("SELECT SUM(selo_valu) FROM Sell_Order WHERE selo_docu_numb = '{0}' AND selo_site = '{1}'", Texto_Sql(rwVenda["selo_docu_numb"]), Texto_Sql(rwVenda["Filial"]))));
                        if (dSoma_selo_valu != Convert.ToDouble(rwVenda["selo_valu"]))
                        {
                            dProf_VP = (Convert.ToDouble(rwVenda["selo_valu"]) / dSoma_selo_valu) * dProf_VP;
                        }
                    }
                }
                #endregion

                #region ATUALIZAR valor da rentabilidade apenas para calculo do relatório
                // Stores the participant value on the order itself. Every item of the same order
                // writes it again, and the value is the same each time.
                SQLEdit oSQLEdit = new SQLEdit();
                oSQLEdit.Edit("Sell_Order", string.Format("WHERE selo_pkey = '{0}'", rwVenda["selo_pkey"]), SQLEdit.eType.Comando1);
                oSQLEdit.Fd("selo_joke_numeric_01", dProf_VP, SQLEdit.eSQLEdit_DataType.NUMERIC);
                oSQLEdit.CreateSQL();
                this.myConexao.Executar_Sql(oSQLEdit.SQL);
                #endregion
                
                #region Inserir registro do relatório
                //REMOVER CASO EXISTA UM ANTERIOR COM MESMO ITEM
                this.myConexao.Executar_Sql(string.Format("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey = '{0}'", rwVenda["seli_pkey"]));

                oSQLEdit = new SQLEdit();
                oSQLEdit.AddNew("Report_Fenvetor_Rentabilidade", SQLEdit.eType.Comando1);

                oSQLEdit.Fd("rpar_pkey" , "NEWID()", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                oSQLEdit.Fd("rpar_site", rwVenda["Filial"].ToString());
                oSQLEdit.Fd("rpar_selo_fkey", rwVenda["Selo_Pkey"].ToString());
                oSQLEdit.Fd("rpar_seli_fkey", rwVenda["Seli_Pkey"].ToString());
                if (sBuoi_Pkey.IsNullOrWhiteSpace())
                    oSQLEdit.Fd("rpar_buoi_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                else
                    oSQLEdit.Fd("rpar_buoi_fkey", sBuoi_Pkey);
                if (sBuyo_Pkey.IsNullOrWhiteSpace())
                    oSQLEdit.Fd("rpar_buyo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                else
                    oSQLEdit.Fd("rpar_buyo_fkey", sBuyo_Pkey);
                oSQLEdit.Fd("rpar_prod_fkey", rwVenda["seli_prod_fkey"].ToString());
                // These four report columns are always written as 0.
                oSQLEdit.Fd("rpar_prazo_medio_venda", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                oSQLEdit.Fd("rpar_prazo_medio_compras", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                oSQLEdit.Fd("rpar_unitario_compra", dBuoi_Valor, SQLEdit.eSQLEdit_DataType.NUMERIC);
                oSQLEdit.Fd("rpar_idade", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                if (sDist_Fkey.IsNullOrWhiteSpace())
                {
                    oSQLEdit.Fd("rpar_participante_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                    oSQLEdit.Fd("rpar_participante_perc", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                }
                else
                {
                    oSQLEdit.Fd("rpar_participante_dist_fkey", sDist_Fkey);
                    oSQLEdit.Fd("rpar_participante_perc", dComissao, SQLEdit.eSQLEdit_DataType.NUMERIC);
                }
                oSQLEdit.Fd("rpar_venda_total_vp", dVenda_VP, SQLEdit.eSQLEdit_DataType.NUMERIC);
                oSQLEdit.Fd("rpar_compra_total_vp", dCompra_VP, SQLEdit.eSQLEdit_DataType.NUMERIC);
                // Spreads the participant value by the item's share of the order. Item 100 of
                // order 400 with a value of 200 gives 50. The selo_valu > 0 check avoids dividing
                // by zero.
                if (Convert.ToDouble(rwVenda["selo_valu"]) > 0)
                    oSQLEdit.Fd("rpar_valor_rt_rateado", ((Convert.ToDouble(rwVenda["seli_qty"]) * Convert.ToDouble(rwVenda["seli_unit_pric"])) / Convert.ToDouble(rwVenda["selo_valu"])) * dProf_VP, SQLEdit.eSQLEdit_DataType.NUMERIC);
                else
                    oSQLEdit.Fd("rpar_valor_rt_rateado", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                oSQLEdit.Fd("rpar_sell_fkey", rwVenda["selo_sell_fkey"].ToString());
                // 100 marks a row as not yet split between sellers, and the split pass below
                // selects only rows carrying this value.
                oSQLEdit.Fd("rpar_participacao_vendedor", 100, SQLEdit.eSQLEdit_DataType.NUMERIC);
                oSQLEdit.CreateSQL();
                this.myConexao.Executar_Sql(oSQLEdit.SQL);
                #endregion
            }
            #endregion

            #region Duplicar linhas com vendedor 1 e 2 III
            // The inner join to Cuse_S2 plus the NOT NULL test limit this pass to orders with a
            // registered second seller. It has no movement-type or quantity filter, so unsplit
            // rows left from earlier runs within the same range or document are split as well.
            strSQL = new StringBuilder();
            strSQL.AppendLine("SELECT rpar_pkey, selo_sell_1_participacao_perc, selo_sell_2_participacao_perc,");
            strSQL.AppendLine("    selo_sell_fkey, selo_sell2_fkey, selo_site AS Filial_V1, selo_site_2 AS Filial_V2,");
            strSQL.AppendLine("    Report_Fenvetor_Rentabilidade.*");
            strSQL.AppendLine("FROM Report_Fenvetor_Rentabilidade");
            strSQL.AppendLine("INNER JOIN Sell_Order ON rpar_selo_fkey = selo_pkey");
            strSQL.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S1 ON selo_sell_fkey = Cuse_S1.cuse_empl_fkey");
            strSQL.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S2 ON selo_sell2_fkey = Cuse_S2.cuse_empl_fkey");
            strSQL.AppendLine("WHERE");
            strSQL.AppendLine("    NOT selo_sell2_fkey IS NULL");
            strSQL.AppendLine("    AND rpar_participacao_vendedor = 100");
            if (!sSelo_Docu_Numb_Especifico.IsNullOrWhiteSpace())
            {
                strSQL.AppendLine("    AND selo_docu_numb = '" + sSelo_Docu_Numb_Especifico.Replace("'", "''") + "'");
            }
            else
            {
                strSQL.AppendLine(string.Format("    AND selo_regi_date BETWEEN '{0:yyyy-MM-dd 00:00:00}' AND '{1:yyyy-MM-dd 23:59:59}'", dData_Inicial, dData_Final));
                if (objFilial != null)
                    strSQL.AppendLine("    AND (selo_site = '" + Texto_Sql(objFilial.ID) + "' OR ISNULL(selo_site_2, '') = '" + Texto_Sql(objFilial.ID) + "')");
            }
            dsVenda = this.myConexao.Carregar_DataSet(strSQL.ToString());

            foreach (DataRow rwItem in dsVenda.Tables[0].Rows)
            {
                // Each source row yields two rows: i = 0 for the first seller and i = 1 for the
                // second.
                for (int i = 0; i < 2; i++)
                {
                    SQLEdit oSQLEdit = new SQLEdit();
                    oSQLEdit.AddNew("Report_Fenvetor_Rentabilidade", SQLEdit.eType.Comando1);

                    oSQLEdit.Fd("rpar_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                    oSQLEdit.Fd("rpar_selo_fkey", rwItem["rpar_selo_fkey"].ToString());
                    oSQLEdit.Fd("rpar_seli_fkey", rwItem["rpar_seli_fkey"].ToString());
                    if (rwItem["rpar_buoi_fkey"].ToString().IsNullOrWhiteSpace())
                        oSQLEdit.Fd("rpar_buoi_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                    else
                        oSQLEdit.Fd("rpar_buoi_fkey", rwItem["rpar_buoi_fkey"].ToString());
                    if (rwItem["rpar_buyo_fkey"].ToString().IsNullOrWhiteSpace())
                        oSQLEdit.Fd("rpar_buyo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                    else
                        oSQLEdit.Fd("rpar_buyo_fkey", rwItem["rpar_buyo_fkey"].ToString());
                    oSQLEdit.Fd("rpar_prod_fkey", rwItem["rpar_prod_fkey"].ToString());
                    oSQLEdit.Fd("rpar_prazo_medio_venda", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                    oSQLEdit.Fd("rpar_prazo_medio_compras", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                    oSQLEdit.Fd("rpar_unitario_compra", Convert.ToDouble(rwItem["rpar_unitario_compra"]), SQLEdit.eSQLEdit_DataType.NUMERIC);
                    oSQLEdit.Fd("rpar_idade", 0, SQLEdit.eSQLEdit_DataType.NUMERIC);
                    if (rwItem["rpar_participante_dist_fkey"].ToString().IsNullOrWhiteSpace())
                        oSQLEdit.Fd("rpar_participante_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.NON_TEXTUAL);
                    else
                        oSQLEdit.Fd("rpar_participante_dist_fkey", rwItem["rpar_participante_dist_fkey"].ToString());
                    oSQLEdit.Fd("rpar_participante_perc", Convert.ToDouble(rwItem["rpar_participante_perc"]), SQLEdit.eSQLEdit_DataType.NUMERIC);

                    if (i == 0)
                    {
                        // Each amount is scaled by the first seller's percentage and rounded to
                        // two decimals, with midpoints rounded away from zero. For example, 250.50
                        // × 50 / 100 gives 125.25.
                        oSQLEdit.Fd("rpar_venda_total_vp", Math.Round(Convert.ToDouble(rwItem["rpar_venda_total_vp"]) * Convert.ToDouble(rwItem["selo_sell_1_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        oSQLEdit.Fd("rpar_compra_total_vp", Math.Round(Convert.ToDouble(rwItem["rpar_compra_total_vp"]) * Convert.ToDouble(rwItem["selo_sell_1_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        oSQLEdit.Fd("rpar_valor_rt_rateado", Math.Round(Convert.ToDouble(rwItem["rpar_valor_rt_rateado"]) * Convert.ToDouble(rwItem["selo_sell_1_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        oSQLEdit.Fd("rpar_sell_fkey", rwItem["selo_sell_fkey"].ToString());
                        oSQLEdit.Fd("rpar_participacao_vendedor", Convert.ToDouble(rwItem["selo_sell_1_participacao_perc"]), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        // The first seller's row takes the order's primary site.
                        oSQLEdit.Fd("rpar_site", rwItem["Filial_V1"]);
                    }
                    else
                    {
                        // Same scaling as the first seller's row, using the second seller's
                        // percentage.
                        oSQLEdit.Fd("rpar_venda_total_vp", Math.Round(Convert.ToDouble(rwItem["rpar_venda_total_vp"]) * Convert.ToDouble(rwItem["selo_sell_2_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        oSQLEdit.Fd("rpar_compra_total_vp", Math.Round(Convert.ToDouble(rwItem["rpar_compra_total_vp"]) * Convert.ToDouble(rwItem["selo_sell_2_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        oSQLEdit.Fd("rpar_valor_rt_rateado", Math.Round(Convert.ToDouble(rwItem["rpar_valor_rt_rateado"]) * Convert.ToDouble(rwItem["selo_sell_2_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        oSQLEdit.Fd("rpar_sell_fkey", rwItem["selo_sell2_fkey"].ToString());
                        oSQLEdit.Fd("rpar_participacao_vendedor", Convert.ToDouble(rwItem["selo_sell_2_participacao_perc"]), SQLEdit.eSQLEdit_DataType.NUMERIC);
                        // The second seller's row takes the order's secondary site.
                        oSQLEdit.Fd("rpar_site", rwItem["Filial_V2"]);
                    }

                    oSQLEdit.CreateSQL();
                    this.myConexao.Executar_Sql(oSQLEdit.SQL);
                }

                // The original row is deleted only after both weighted copies are inserted.
                this.myConexao.Executar_Sql(string.Format("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_pkey = '{0}'", rwItem["rpar_pkey"]));
            }
            #endregion
            // Nothing inside the method returns an exception, so a completed run always yields
            // null.
            return null;
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal. A null or DBNull
        /// value becomes an empty string.
        /// </summary>
        private static string Texto_Sql(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals. Spaces and surrounding single
        /// quotes are trimmed from each item, so "A, 'B'" becomes 'A', 'B'.
        /// </summary>
        private static string Lista_Texto_Sql(string sLista)
        {
            StringBuilder sbLista = new StringBuilder();
            foreach (string sItem in (sLista ?? string.Empty).Split(','))
            {
                if (sbLista.Length > 0)
                    sbLista.Append(", ");
                sbLista.Append("'").Append(Texto_Sql(sItem.Trim().Trim('\''))).Append("'");
            }
            return sbLista.ToString();
        }

        /// <summary>
        /// Sums the present value of a purchase item's installment plan. The plan's rows are read
        /// in order of their day offset. Each installment is its percentage of the total, plus
        /// charges, due on the delivery date plus its day offset, and is discounted at the monthly
        /// rate for the months between the sale date and that due date.
        /// </summary>
        private Double FENVETOR_Get_Valor_Presente_Compra(string sBuyo_tall_fkey  , Double dTotal_Item, DateTime dEmissao_Pedido_Vencimento, Double dTaxa_Juros_Mes, Double dTaxa_Encargos, DateTime dEmissao_Pedido_Venda)
        {
            Double dValor_Presente, dValor_Total_Presente, dTotal, dTotalComEncargos;
            dValor_Presente = dValor_Total_Presente = 0;

            int nTotalDias, nDiasPagtoVencimentoAnterior;
            nTotalDias = nDiasPagtoVencimentoAnterior = 0;

            DateTime dVencimento;

            StringBuilder strSQL = new StringBuilder();
            strSQL.AppendLine("SELECT * FROM Installmenting_Day WHERE tald_tall_fkey = '" + Texto_Sql(sBuyo_tall_fkey) + "' ORDER BY tald_days");
            DataSet dsTALL = this.myConexao.Carregar_DataSet(strSQL.ToString());

            foreach (DataRow rwPagto in dsTALL.Tables[0].Rows)
            {
                dTotal = ((Convert.ToDouble(rwPagto["tald_perc"]) / 100) * dTotal_Item);

                dTotalComEncargos = dTotal * (1 + dTaxa_Encargos / 100);

                dVencimento = dEmissao_Pedido_Vencimento.AddDays(Convert.ToInt32(rwPagto["tald_days"]));
                // The month length used for the exponent is the number of days from the same day
                // one month earlier up to the due date, so it ranges from 28 to 31.
                DateTime dVencimentoAnterior = dVencimento.AddMonths(-1);

                nTotalDias = (dVencimento.Date - dVencimentoAnterior.Date).Days;
                nDiasPagtoVencimentoAnterior = (dVencimento.Date - dEmissao_Pedido_Venda.Date).Days;

                // Fractional months = days from sale to due ÷ that month length. For example, 1100
                // due 30 days after the sale, in a 30-day month at 2%, gives 1100 / 1.02 ≈
                // 1078.43. A due date before the sale gives a negative exponent and a value above
                // the nominal amount.
                dValor_Presente = dTotalComEncargos / Math.Pow((1 + dTaxa_Juros_Mes / 100), (Double)nDiasPagtoVencimentoAnterior / (Double)nTotalDias);
                dValor_Total_Presente += dValor_Presente;
            }

            // A plan with no installment rows returns the raw item total, with no charges and no
            // discounting.
            if (dValor_Total_Presente == 0)
                dValor_Total_Presente = dTotal_Item;

            return dValor_Total_Presente;
        }

        /// <summary>
        /// Sums the present value of payables whose document number starts with the order's number.
        /// It skips numbers that continue with "D", payables that were renegotiated away, and
        /// payables outside the fixed cash-flow code. It returns 0 when none match.
        /// </summary>
        private Double FENVETOR_Get_Valor_Presente_Profissional(string sSelo_PKey, string sSelo_Docu_Numb, DateTime dEmissao_Pedido, Double dTaxa_Juros_Mes)
        {
            Double dValor_Presente, dValor_Total_Presente, dTotal;
            dValor_Presente = dValor_Total_Presente = 0;

            int nTotalDias, nDiasPagtoVencimentoAnterior;
            nTotalDias = nDiasPagtoVencimentoAnterior = 0;

            string sNumeroPedido = sSelo_Docu_Numb;

            dValor_Total_Presente = 0;

            #region Carregar do account to pay
            StringBuilder strSQL = new StringBuilder();

            strSQL.AppendLine("SELECT topa_due__date, topa_orig_due__date, topa_valu ");
            strSQL.AppendLine("FROM Account_ToPay ");
            strSQL.AppendLine(string.Format("WHERE LEFT(topa_docu_numb,{0})  = '{1}'", sNumeroPedido.Trim().Length, Texto_Sql(sNumeroPedido)));
            // Excludes payables whose document number continues with "D" right after the order
            // number.
            strSQL.AppendLine(string.Format("    AND LEFT(topa_docu_numb,{0}+1)  <> '{1}D'", sNumeroPedido.Trim().Length, Texto_Sql(sNumeroPedido)));
            // Payables listed as the old side of a renegotiation are skipped.
            strSQL.AppendLine("    AND topa_pkey NOT IN (SELECT repa_old__topa_fkey FROM Account_ToPay_Renegotiation)");
            strSQL.AppendLine("    AND topa_cafl_fkey = '010010006'");
            DataSet dsContas = this.myConexao.Carregar_DataSet(strSQL.ToString());
            #endregion

            foreach (DataRow rwContas in dsContas.Tables[0].Rows)
            {
                dTotal = Convert.ToDouble(rwContas["topa_valu"]);

                DateTime dVencimentoAnterior = Convert.ToDateTime(rwContas["topa_orig_due__date"]).AddMonths(-1);

                nTotalDias = (Convert.ToDateTime(rwContas["topa_orig_due__date"]).Date - dVencimentoAnterior.Date).Days;
                // Each payable is discounted from its original due date back to the order date,
                // with the same monthly-fraction exponent as the purchase calculation.
                nDiasPagtoVencimentoAnterior = (Convert.ToDateTime(rwContas["topa_orig_due__date"]).Date - dEmissao_Pedido.Date).Days;

                dValor_Presente = dValor_Presente = dTotal / Math.Pow((1 + dTaxa_Juros_Mes / 100), (Double)nDiasPagtoVencimentoAnterior / (Double)nTotalDias);
                dValor_Total_Presente += dValor_Presente;
            }

            return dValor_Total_Presente;
        }

        /// <summary>
        /// Allocates the receivables of every order sharing this document number to one item, then
        /// discounts each portion to the order date. When no receivables exist, or their discounted
        /// sum is 0, it returns the undiscounted item total.
        /// </summary>
        private Double FENVETOR_Get_Valor_Presente_Venda(string sSelo_PKey, string sSelo_Docu_Numb, Double dTotal_Item, Double dTotal_Pedido, DateTime dEmissao_Pedido, Double dTaxa_Juros_Mensal)
        {
            Double dValor_Presente, dValor_Total_Presente, dPerc_Item, dTotal, dTotalComEncargos;
            dValor_Presente = dValor_Total_Presente = 0;

            Double nTotalDias, nDiasPagtoVencimentoAnterior;
            nTotalDias = nDiasPagtoVencimentoAnterior = 0;

            dValor_Total_Presente = 0;
            #region Calcular fator de proporção
            // dFator is this order's share of all orders under the document number. It returns 0
            // at once when that combined total is zero or negative.
            Double dValor_Total = Convert.ToDouble(this.myConexao.Pegar_Campo("SELECT SUM(selo_valu) AS Total FROM sell_order WHERE selo_docu_numb = '" + Texto_Sql(sSelo_Docu_Numb) + "'"));
            Double dFator;
            if (dValor_Total > 0)
            {
                dFator = dTotal_Pedido / dValor_Total;
            }
            else
            {
                return 0;
            }            
            #endregion
            #region Carregar do account to receive
            StringBuilder strSQL = new StringBuilder();

            // Receivables are summed per calendar date of their original due date. Those created
            // by a renegotiation are excluded.
            strSQL.AppendLine("SELECT CAST(tore_orig_due__date AS DATE) AS tore_orig_due__date, SUM(tore_valu) AS tore_valu");
            strSQL.AppendLine("FROM Account_ToReceive");
            strSQL.AppendLine("WHERE tore_selo_fkey IN (SELECT selo_pkey FROM Sell_Order WHERE selo_docu_numb = '" + Texto_Sql(sSelo_Docu_Numb) + "')");
            strSQL.AppendLine("    AND tore_pkey NOT IN (SELECT rere_new__tore_fkey FROM Account_ToReceive_Renegotiation)");            
            strSQL.AppendLine("GROUP BY CAST(tore_orig_due__date AS DATE)");
            DataSet dsReceber = this.myConexao.Carregar_DataSet(strSQL.ToString());
            #endregion

            foreach (DataRow rwReceber in dsReceber.Tables[0].Rows)
            {
                dTotal = Convert.ToDouble(rwReceber["tore_valu"]);
                // Worked example: order 400, combined total 400 (so dFator is 1), 200 due on one
                // date. The item's share is 200 / 400 = 0.5, so an item of 100 gets 50 before
                // discounting.
                dTotal = dTotal * dFator;
                dPerc_Item = dTotal_Pedido != 0 ? dTotal / dTotal_Pedido : 0;
                dTotalComEncargos = dTotal_Item * dPerc_Item;

                // Month length for the exponent, in whole days, measured from the same date one
                // month earlier.
                nTotalDias = Convert.ToInt32((Convert.ToDateTime(rwReceber["tore_orig_due__date"]).Date - Convert.ToDateTime(rwReceber["tore_orig_due__date"]).AddMonths(-1).Date).TotalDays);
                nDiasPagtoVencimentoAnterior = Convert.ToInt32((Convert.ToDateTime(rwReceber["tore_orig_due__date"]).Date - dEmissao_Pedido.Date).TotalDays);

                // Both day counts are Double, so the exponent keeps its fractional part.
                dValor_Presente = dTotalComEncargos / Math.Pow((1 + dTaxa_Juros_Mensal / 100), nDiasPagtoVencimentoAnterior / nTotalDias);
                dValor_Total_Presente += dValor_Presente;
            }

            if (dValor_Total_Presente == 0)
                return dTotal_Item;
            else
                return dValor_Total_Presente;
        }
    }
}
