/*
 * Recomputes the per-item profitability rows in Report_Fenvetor_Rentabilidade for sale orders
 * chosen either by date range and branch or by one document number, limited to the given movement
 * types. Each public Processar overload first loads five percentage rates into instance fields and
 * then calls _Processar, which reads them through the Pegar_* helpers so that orders issued before
 * dataFixa use fixed rates. For each sale item it discounts the sale value against receivables,
 * costs the item from a linked purchase order or from the product purchase price, and discounts a
 * participant's payables. It then deletes and reinserts the item's report row at 100% for the
 * first seller. A final pass replaces each 100% row of an order that has a second seller with two
 * rows, scaled by each seller's percentage.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Objetos;
using CALTARIX.Extensions;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Rebuilds Report_Fenvetor_Rentabilidade per sale item. It then splits each row between the two
    /// sellers when an order has a second one.
    /// </summary>
    public class Rentabilidade : ClasseBaseConexao
    {
        /// <summary>
        /// Cut-off for the rate helpers: orders issued before it ignore the configured rates and
        /// get fixed values instead.
        /// </summary>
        private DateTime dataFixa = new DateTime(2025, 7, 1);
        /// <summary>
        /// All five rates are percentages held on the instance. Each Processar overload overwrites
        /// them before calling _Processar, so a later call replaces the rates of an earlier one.
        /// </summary>
        private decimal myTaxa_Juros_Mensal = 0;
        private decimal myTaxa_Encargos_Encomenda = 0;
        private decimal myTaxa_Encargos_Show_Room = 0;
        private decimal myTaxa_Encargos_Corporativo = 0;
        private decimal myTaxa_Encargos_Srv_Assistido = 0;

        /// <summary>
        /// Raised synchronously, once per sale item in the main pass; the split pass at the end
        /// raises nothing.
        /// </summary>
        public event EventHandler<Progresso_EvtArs> CALTARIX_Progresso;
        public class Progresso_EvtArs : EventArgs
        {
            public Progresso_EvtArs() : base() { }
            public int Total { get; set; } = 0;
            public int Atual { get; set; } = 0;            
        }
        
        /// <summary>
        /// The three constructors only hand the session, and optionally a connection string or an
        /// open connection, to ClasseBaseConexao.
        /// </summary>
        public Rentabilidade(Objetos.clsSessao objSessao) : base(objSessao)
        { 
            
        }

        public Rentabilidade(Objetos.clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        
        }

        public Rentabilidade(Objetos.clsSessao objSessao, CALTARIX.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Changing FENVETOR_RENTAB_JUROS or the rate given to Processar never affects orders issued
        /// before dataFixa; those always get 3% a month.
        /// </summary>
        private decimal Pegar_Taxa_Juros_Mensal(DateTime Emissao_Pedido) 
        {
            if (Emissao_Pedido.Date < dataFixa)
                return 3.0m;
            else
                return myTaxa_Juros_Mensal;
        }
        /// <summary>
        /// Orders before dataFixa use a fixed 25% order charge, and later ones use
        /// myTaxa_Encargos_Encomenda. Only the date part of the issue date is compared, so any time
        /// of day on dataFixa already counts as "after".
        /// </summary>
        private decimal Pegar_Taxa_Encargos_Encomenda(DateTime Emissao_Pedido) 
        { 
            if (Emissao_Pedido.Date < dataFixa)
                return 25.0m;
            else
                return myTaxa_Encargos_Encomenda;
        }
        /// <summary>
        /// This helper and the two below return 0 before dataFixa, so show-room, corporate and
        /// assisted-service charges only apply to later orders.
        /// </summary>
        private decimal Pegar_Taxa_Encargos_Show_Room(DateTime Emissao_Pedido) 
        { 
            if (Emissao_Pedido.Date < dataFixa)
                return 0m;
            else
                return myTaxa_Encargos_Show_Room;
        }
        private decimal Pegar_Taxa_Encargos_Corporativo(DateTime Emissao_Pedido) 
        { 
            if (Emissao_Pedido.Date < dataFixa)
                return 0m;
            else
                return myTaxa_Encargos_Corporativo;
        }
        private decimal Pegar_Taxa_Encargos_Srv_Assistido(DateTime Emissao_Pedido)
        { 
            if (Emissao_Pedido.Date < dataFixa)
                return 0m;
            else
                return myTaxa_Encargos_Srv_Assistido;
        }

        /// <summary>
        /// Processa Rentabilidade utilizando valores dos parametros: FENVETOR_RENTAB_JUROS, FENVETOR_RENTAB_ENCARGOS
        ///                                                           FENVETOR_RENTAB_ENCARGOS_SHOW_ROOM, FENVETOR_RENTAB_ENCARGOS_CORPORATIVO
        /// </summary>
        /// <param name="dData_Inicial"></param>
        /// <param name="dData_Final"></param>
        /// <param name="objFilial"></param>
        /// <returns></returns>
        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, Objetos.clsFilial objFilial, string sMoty_Pkey) 
        {
            // Rates come from stored parameters and default to "0" when unset. Convert.ToDecimal
            // throws on a non-numeric value, and that happens before any report row is deleted.
            myTaxa_Juros_Mensal             = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_JUROS", "0"));
            myTaxa_Encargos_Encomenda       = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS", "0"));
            myTaxa_Encargos_Show_Room       = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_SHOW_ROOM", "0"));
            myTaxa_Encargos_Corporativo     = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_CORPORATIVO", "0"));
            myTaxa_Encargos_Srv_Assistido   = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_SRV_ASSISTIDO", "0"));

            // An empty document number makes _Processar filter by the date range and the optional
            // branch instead.
            return _Processar(dData_Inicial, dData_Final, objFilial, String.Empty, sMoty_Pkey);
        }

        /// <summary>
        /// Processa Rentabilidade utilizando os valores informados para taxas e encargos.
        /// </summary>
        /// <param name="dTaxa_Juros_Mensal"></param>
        /// <param name="dTaxa_Encargos_Encomenda"></param>
        /// <param name="dTaxa_Encargos_Show_Room"></param>
        /// <param name="dTaxa_Encargos_Corporativo"></param>
        /// <param name="sSelo_Docu_Numb_Especifico"></param>
        /// <returns></returns>
        public Exception Processar(decimal dTaxa_Juros_Mensal, decimal dTaxa_Encargos_Encomenda, decimal dTaxa_Encargos_Show_Room, 
                                   decimal dTaxa_Encargos_Corporativo, decimal dTaxa_Encargos_Srv_Assistido, string sSelo_Docu_Numb_Especifico
                                   , string sMoty_Pkey)
        {
            myTaxa_Juros_Mensal             = dTaxa_Juros_Mensal;
            myTaxa_Encargos_Encomenda       = dTaxa_Encargos_Encomenda;
            myTaxa_Encargos_Show_Room       = dTaxa_Encargos_Show_Room;
            myTaxa_Encargos_Corporativo     = dTaxa_Encargos_Corporativo;
            myTaxa_Encargos_Srv_Assistido   = dTaxa_Encargos_Srv_Assistido;

            // When a document number is given, _Processar never reads the dates or the branch, so
            // MinValue and null only fill the parameters.
            return _Processar(DateTime.MinValue, DateTime.MinValue, null, sSelo_Docu_Numb_Especifico, sMoty_Pkey);
        }

        /// <summary>
        /// Processa Rentabilidade utilizando os valores informados para taxas e encargos.
        /// </summary>
        /// <param name="dTaxa_Juros_Mensal"></param>
        /// <param name="dTaxa_Encargos_Encomenda"></param>
        /// <param name="dTaxa_Encargos_Show_Room"></param>
        /// <param name="dTaxa_Encargos_Corporativo"></param>
        /// <param name="dData_Inicial"></param>
        /// <param name="dData_Final"></param>
        /// <param name="objFilial"></param>
        /// <returns></returns>
        public Exception Processar(decimal dTaxa_Juros_Mensal, decimal dTaxa_Encargos_Encomenda, decimal dTaxa_Encargos_Show_Room, 
                                      decimal dTaxa_Encargos_Corporativo, decimal dTaxa_Encargos_Srv_Assistido, DateTime dData_Inicial, DateTime dData_Final, Objetos.clsFilial objFilial, string sMoty_Pkey)
        {
            myTaxa_Juros_Mensal             = dTaxa_Juros_Mensal;
            myTaxa_Encargos_Encomenda       = dTaxa_Encargos_Encomenda;
            myTaxa_Encargos_Show_Room       = dTaxa_Encargos_Show_Room;
            myTaxa_Encargos_Corporativo     = dTaxa_Encargos_Corporativo;
            myTaxa_Encargos_Srv_Assistido   = dTaxa_Encargos_Srv_Assistido;

            return _Processar(dData_Inicial, dData_Final, objFilial, String.Empty, sMoty_Pkey);
        }

        /// <summary>
        /// Runs in three stages that must stay in this order. First, global cleanup of stale rows.
        /// Second, one 100% row per selected item. Third, the split of rows for orders with two
        /// sellers, which reads the rows the second stage wrote.
        /// </summary>
        private Exception _Processar(DateTime dData_Inicial, DateTime dData_Final, Objetos.clsFilial objFilial, string sSelo_Docu_Numb_Especifico, string sMoty_Pkey) 
        {
            // These purchase-link values live outside the loop, and every branch below either sets
            // or resets them, so one item never inherits another item's purchase data.
            string sBuoi_buyo_fkey = string.Empty;
            string sBuoi_pkey = string.Empty;
            decimal dValor_Presente_Compra = 0;
            DateTime? datEmissaoPedidoCompra = DateTime.MinValue;

            StringBuilder myText = new StringBuilder();

            // Global cleanup, not limited by the date, branch or document filter: drops report
            // rows whose sale item no longer exists.
            myText.Append("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey NOT IN (SELECT seli_pkey FROM Sell_Order_Iten)");
            myConexao.Executar_Sql(myText.ToString());

            myText = new StringBuilder();
            // Removes rows of items that now carry any cancelled quantity. Such items are excluded
            // by the main query below, so they get no new row either.
            myText.AppendLine("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey IN (");
            myText.AppendLine("    SELECT rpar_seli_fkey");
            myText.AppendLine("    FROM Report_Fenvetor_Rentabilidade");
            myText.AppendLine("    INNER JOIN Sell_Order_Iten ON rpar_seli_fkey  = seli_pkey");
            myText.AppendLine("    WHERE seli_qty_cancelado <> 0");
            myText.AppendLine(")");
            myConexao.Executar_Sql(myText.ToString());

            //  Monta lista de itens de pedido de venda e os seus respectivos pedidos de compra(caso exista um vinculado)
            myText = new StringBuilder();
            // One row per sale item. selo_docu_numb is trimmed here because its length drives the
            // prefix match in the purchase lookup further down.
            myText.AppendLine("SELECT selo_pkey, seli_pkey, seli_prod_fkey, prod_buy__pric, RTRIM(LTRIM(selo_docu_numb)) AS selo_docu_numb,");
            myText.AppendLine("    prod_regi_date, selo_regi_date, selo_site, seli_qty, ");
            // For movement types 010062 and 010093 the unit price includes IPI when seli_perc_ipi
            // is positive: a price of 100 with 10 gives 110. Other types keep the raw price.
            myText.AppendLine("    CASE WHEN selo_moty_fkey IN('010062', '010093') THEN seli_unit_pric * (1 + (CASE WHEN seli_perc_ipi > 0 THEN seli_perc_ipi / 100 ELSE 0 END)) ");
            myText.AppendLine("    ELSE seli_unit_pric END AS seli_unit_pric, ");
            myText.AppendLine("    selo_valu, RTRIM(LTRIM(prod_Bar__code)) AS prod_bar__code, selo_sell_fkey,");
            myText.AppendLine("    selo_sell2_fkey, selo_site AS Filial, prod_fal3_fkey, selo_moty_fkey");
            myText.AppendLine("FROM Sell_Order_Iten");
            myText.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
            // The inner join with Moviment_Type also drops orders whose movement type has no row
            // there.
            myText.AppendLine("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey");
            // The inner join drops orders whose first seller has no CALTARIX_User row; the second
            // seller is optional here.
            myText.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S1 ON selo_sell_fkey = Cuse_S1.cuse_empl_fkey");
            myText.AppendLine("LEFT JOIN CALTARIX_User AS Cuse_S2 ON selo_sell2_fkey = Cuse_S2.cuse_empl_fkey");
            myText.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
            if (!String.IsNullOrWhiteSpace(sSelo_Docu_Numb_Especifico))
            {
                // With a document number, the date range and branch are ignored entirely.
                myText.AppendLine("WHERE selo_docu_numb = '" + sSelo_Docu_Numb_Especifico.Replace("'", "''") + "'");
            }
            else 
            {
                // Both ends are widened to whole days, so orders up to 23:59:59 on the final date
                // are included and the times in the parameters do not matter.
                myText.AppendLine("WHERE selo_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
                // Matches either the order's main site or its second site, so an order shared
                // between two branches is picked up by either branch.
                if (objFilial != null)
                    myText.AppendLine("    AND (selo_site = '" + Texto_Sql(objFilial.ID) + "' OR ISNULL(selo_site_2, '') = '" + Texto_Sql(objFilial.ID) + "')");
            }
            // sMoty_Pkey is a comma-separated list that Lista_Sql rebuilds into the IN clause.
            myText.AppendLine("    AND selo_moty_fkey IN ("+Lista_Sql(sMoty_Pkey)+")");
            myText.AppendLine("    AND seli_qty > 0");
            // itens cancelados na origem
            myText.AppendLine("    AND seli_qty_cancelado = 0");
            // Ordering by document number keeps orders that share a number next to each other.
            myText.AppendLine("ORDER BY selo_docu_numb");

            DataSet myDataSet = myConexao.Carregar_DataSet(myText.ToString());
            decimal dValor_Presente_Venda = 0;
            decimal dItem = 0;
            string sRpar_participante_dist_fkey;
            decimal dRpar_participante_perc;
            decimal dRpar_participante_valor_calc;

            // One args object is reused for every event: Atual is 1 when the first row is reported
            // and equals Total on the last.
            Progresso_EvtArs evtArs = new Progresso_EvtArs();
            evtArs.Atual = 1;
            evtArs.Total = myDataSet.Tables[0].Rows.Count;

            foreach (DataRow r in myDataSet.Tables[0].Rows)
            {
                if (r["prod_bar__code"].ToString().ToUpper() == "PV-20911.1/1/5".ToUpper() && System.Diagnostics.Debugger.IsAttached)
                    System.Diagnostics.Debugger.Break();

                CALTARIX_Progresso?.Invoke(this, evtArs);
                evtArs.Atual += 1;

                //  Calcula o valor presente da venda
                if (r["selo_moty_fkey"].ToString().ToUpper() == "010062".ToUpper()) 
                {
                    // For 010062 the sale value is taken at face value, quantity times unit price,
                    // with no discounting.
                    dValor_Presente_Venda = (Convert.ToDecimal(r["seli_qty"]) * Convert.ToDecimal(r["seli_unit_pric"]));
                }
                else
                {
                    // Other types discount the item total against the receivables of the order's
                    // document number, at the monthly rate chosen by the order's issue date.
                    dValor_Presente_Venda = FENVETOR_Get_Valor_Presente_Venda(r["selo_pkey"].ToString(),
                                                                            r["selo_docu_numb"].ToString(),
                                                                            (Convert.ToDecimal(r["seli_qty"]) * Convert.ToDecimal(r["seli_unit_pric"])),
                                                                            Convert.ToDecimal(r["selo_valu"]),
                                                                            Convert.ToDateTime(r["selo_regi_date"]),
                                                                            Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(r["selo_regi_date"])));
                }

                //  Pega o item do pedido de compra, relativo ao o item do pedido de venda, caso tenha algum.
                myText = new StringBuilder();
                myText.AppendLine("SELECT buoi_pkey, buoi_buyo_fkey, buyo_regi_date, ");
                myText.AppendLine("    buoi_unit_pric, ");
                myText.AppendLine("    buoi_unit_pric_final, ");
                myText.AppendLine("    buyo_tall_fkey, buoi_tax2_valu, buoi_deli_date, buoi_orig_deli_date, RTRIM(LTRIM(buyo_docu_numb)) AS buyo_docu_numb, ");
                myText.AppendLine("    selo_tall_fkey, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code ");
                myText.AppendLine("FROM Buy_Order_Iten ");
                myText.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey ");
                myText.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey ");
                myText.AppendLine("LEFT JOIN Sell_Order_Iten ON buoi_seli_fkey = seli_pkey ");
                myText.AppendLine("LEFT JOIN Sell_Order ON seli_selo_fkey = selo_pkey ");
                myText.AppendLine(string.Format("WHERE buoi_prod_fkey = '{0}'", Texto_Sql(r["seli_prod_fkey"])));                
                // A purchase order is linked when its number starts with the sale document number
                // and it carries the same product, and no digit follows that number, so order 12 does not
                // take the purchase order 123/1. Only the first returned row is used.
                myText.AppendLine(string.Format("    AND LEFT(buyo_docu_numb, {0:N0}) = '{1}'", r["selo_docu_numb"].ToString().Length, Texto_Sql(r["selo_docu_numb"])));
                myText.AppendLine(string.Format("    AND SUBSTRING(buyo_docu_numb, {0}, 1) NOT LIKE '[0-9]'", r["selo_docu_numb"].ToString().Length + 1));

                DataSet dts = myConexao.Carregar_DataSet(myText.ToString());                
                if (dts.Tables[0].Rows.Count > 0)
                {
                    DataRow dt = dts.Tables[0].Rows[0];

                    bool lExisto = true;

                    // antes de calcular vp, vericicar se data de emissao do pedido e maior que a do vencimento da duplicata
                    myText = new StringBuilder();
                    // The earliest due date among the payables raised from fiscal documents linked
                    // to the matched purchase order.
                    myText.AppendLine("SELECT TOP 1 topa_due__date ");
                    myText.AppendLine("FROM Fiscal_Document_In_Item_Buy_Order_Item ");
                    myText.AppendLine("INNER JOIN Account_ToPay ON fioi_fiin_fkey = topa_fiin_fkey ");
                    myText.AppendLine(string.Format("WHERE fioi_buyo_fkey = '{0}'", Texto_Sql(dt["buoi_buyo_fkey"])));
                    myText.AppendLine("ORDER BY topa_due__date");

                    DataSet dtsVencimento = myConexao.Carregar_DataSet(myText.ToString());
                    if (dtsVencimento.Tables[0].Rows.Count > 0)
                    {
                        // A sale issued after that due date drops the purchase link, and the item
                        // is costed from the product's purchase price as if no purchase order
                        // existed. With no payables at all, the link is kept.
                        if (Convert.ToDateTime(r["selo_regi_date"]).Date > Convert.ToDateTime(dtsVencimento.Tables[0].Rows[0]["topa_due__date"]).Date)
                            lExisto = false;
                    }

                    if (lExisto)
                    {
                        //  Consome dados do item de pedido de compra.                                
                        sBuoi_buyo_fkey = dt["buoi_buyo_fkey"].ToString();
                        sBuoi_pkey = dt["buoi_pkey"].ToString();

                        //  Concatena valor unitario de compra sem imposto + taxa 2 da compra
                        dValor_Presente_Compra = Convert.ToDecimal(dt["buoi_unit_pric_final"]) * (1 + (Convert.ToDecimal(dt["buoi_tax2_valu"]) / 100));

                        datEmissaoPedidoCompra = Convert.ToDateTime(dt["buyo_regi_date"]).Date;

                        // The companion purchase order has the same document number with R
                        // appended and carries the product whose bar code Pegar_Codigo_SV_Royaltie
                        // returns for this one. Its first matching unit price is added, or 0 when
                        // none exists.
                        string sBuyo_docu_numb_r = UtilFenvetor.Pegar_Codigo_SV_Royaltie(dt["prod_bar__code"].ToString());

                        decimal dBuoi_unit_pric_final_REND = 0; //  Variavel soma campo rounding pedido de compra de Rendimentos no item de compra do PdV

                        StringBuilder myQuery = new StringBuilder();
                        myQuery.AppendLine("SELECT buoi_unit_pric_final");
                        myQuery.AppendLine("FROM Buy_Order_Iten");
                        myQuery.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
                        myQuery.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey");
                        myQuery.AppendLine("WHERE buyo_docu_numb = '" + Texto_Sql(dt["buyo_docu_numb"].ToString().Trim()) + "R' AND prod_bar__code = '" + Texto_Sql(sBuyo_docu_numb_r) + "'");
                        DataSet myDataSetR = myConexao.Carregar_DataSet(myQuery.ToString());

                        if (myDataSetR.Tables[0].Rows.Count > 0)
                        {
                            dBuoi_unit_pric_final_REND = Convert.ToDecimal(myDataSetR.Tables[0].Rows[0]["buoi_unit_pric_final"]);
                        }

                        // Unit purchase cost is buoi_unit_pric_final raised by buoi_tax2_valu
                        // percent, plus the R order's unit price. For example, 50 with tax2 of 4
                        // and an R price of 3 gives 50 × 1.04 + 3 = 55.
                        dValor_Presente_Compra += dBuoi_unit_pric_final_REND; //  Soma item de compra de rendimento

                        //  Calcula valor presente de compra
                        if (r["prod_fal3_fkey"].ToString() == "01460101")
                        {
                            //  Produto é de folha
                            dItem = Convert.ToDecimal(r["seli_qty"]) * (Convert.ToDecimal(r["prod_buy__pric"]) * (1 + (Pegar_Taxa_Encargos_Show_Room(Convert.ToDateTime(r["selo_regi_date"])) / 100)));
                        }
                        else
                        {
                            //  Produto não é de folha
                            decimal iEncargos = 0;
                            // Family 01460101, handled just above, ignores the purchase-order
                            // price and uses prod_buy__pric with the show-room rate. For other
                            // families the charge depends on movement type: 010062 takes the
                            // corporate rate, 010088 the assisted-service rate, and anything else
                            // the Encomenda rate.
                            if (r["selo_moty_fkey"].ToString() == "010062") iEncargos = Pegar_Taxa_Encargos_Corporativo(Convert.ToDateTime(r["selo_regi_date"]).Date);
                            else if (r["selo_moty_fkey"].ToString() == "010088") iEncargos = Pegar_Taxa_Encargos_Srv_Assistido(Convert.ToDateTime(r["selo_regi_date"]).Date);
                            else iEncargos = Pegar_Taxa_Encargos_Encomenda(Convert.ToDateTime(r["selo_regi_date"]).Date);

                            // Both branches discount quantity × unit cost over an installment plan
                            // back to the sale issue date. 010062 takes the plan from the sale
                            // order tied to the purchase item (selo_tall_fkey through the LEFT
                            // JOIN); the others take it from the purchase order (buyo_tall_fkey).
                            if (Convert.ToString(r["selo_moty_fkey"]) == "010062")
                                dItem = FENVETOR_Get_Valor_Presente_Compra(dt["selo_tall_fkey"].ToString(),
                                                                     (Convert.ToDecimal(r["seli_qty"]) * dValor_Presente_Compra),
                                                                     Convert.ToDateTime(dt["buoi_orig_deli_date"]),
                                                                     Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(r["selo_regi_date"]).Date),
                                                                     iEncargos,
                                                                     Convert.ToDateTime(r["selo_regi_date"]));
                            else
                                dItem = FENVETOR_Get_Valor_Presente_Compra(dt["buyo_tall_fkey"].ToString(),
                                                                     (Convert.ToDecimal(r["seli_qty"]) * dValor_Presente_Compra),
                                                                     Convert.ToDateTime(dt["buoi_orig_deli_date"]),
                                                                     Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(r["selo_regi_date"]).Date),
                                                                     iEncargos,
                                                                     Convert.ToDateTime(r["selo_regi_date"]));
                        }
                    }
                    else
                    {
                        // With the link dropped, the purchase fields are cleared, so the report
                        // row gets NULL purchase keys and a zero unit cost.
                        sBuoi_buyo_fkey = string.Empty;
                        sBuoi_pkey = string.Empty;
                        dValor_Presente_Compra = 0;
                        datEmissaoPedidoCompra = DateTime.MinValue;

                        // Cost is quantity × product purchase price × (1 + rate/100): 2 units at
                        // 40 with a 10% rate give 88. Unlike the linked branch, types other than
                        // 010062 and 010088 fall back to the show-room rate here, not the
                        // Encomenda rate.
                        decimal dTaxaEncargos = 0;

                        if (r["selo_moty_fkey"].ToString() == "010062") dTaxaEncargos = Pegar_Taxa_Encargos_Corporativo(Convert.ToDateTime(r["selo_regi_date"]).Date);
                        else if (r["selo_moty_fkey"].ToString() == "010088") dTaxaEncargos = Pegar_Taxa_Encargos_Srv_Assistido(Convert.ToDateTime(r["selo_regi_date"]).Date);
                        else dTaxaEncargos = Pegar_Taxa_Encargos_Show_Room(Convert.ToDateTime(r["selo_regi_date"]).Date);

                        //  Calcula valor de compra com 
                        dItem = Convert.ToDecimal(r["seli_qty"]) * (Convert.ToDecimal(r["prod_buy__pric"]) *
                                                                                (1 + (dTaxaEncargos / 100)));
                    }
                }
                else
                {
                    // No purchase item matched the product and document number, so the same
                    // fallback costing is used as when the link is dropped above.
                    sBuoi_buyo_fkey = string.Empty;
                    sBuoi_pkey = string.Empty;
                    dValor_Presente_Compra = 0;
                    datEmissaoPedidoCompra = DateTime.MinValue;

                    decimal dTaxaEncargos = 0;

                    if (r["selo_moty_fkey"].ToString() == "010062") dTaxaEncargos = Pegar_Taxa_Encargos_Corporativo(Convert.ToDateTime(r["selo_regi_date"]).Date);
                    else if (r["selo_moty_fkey"].ToString() == "010088") dTaxaEncargos = Pegar_Taxa_Encargos_Srv_Assistido(Convert.ToDateTime(r["selo_regi_date"]).Date);
                    else dTaxaEncargos = Pegar_Taxa_Encargos_Show_Room(Convert.ToDateTime(r["selo_regi_date"]).Date);

                    //  Calcula valor de compra com 
                    dItem = Convert.ToDecimal(r["seli_qty"]) * (Convert.ToDecimal(r["prod_buy__pric"]) *
                                                                            (1 + (dTaxaEncargos / 100)));
                }

                // The order's participant and commission percentage; only the first row returned
                // is read.
                myText = new StringBuilder();
                myText.AppendLine("SELECT sepa_dist_fkey, sepa_comissao");
                myText.AppendLine("FROM Sell_Order_Participantes");
                myText.AppendLine(string.Format("WHERE sepa_selo_fkey = '{0}'", Texto_Sql(r["selo_pkey"])));

                dts = myConexao.Carregar_DataSet(myText.ToString());
                if (dts.Tables[0].Rows.Count > 0)
                {
                    DataRow dt = dts.Tables[0].Rows[0];

                    sRpar_participante_dist_fkey = dt["sepa_dist_fkey"].ToString();
                    dRpar_participante_perc = Convert.ToDecimal(dt["sepa_comissao"]);
                    // The participant value is the discounted sum of payables whose document
                    // number starts with the sale document number.
                    dRpar_participante_valor_calc = FENVETOR_Get_Valor_Presente_Profissional(r["Selo_Pkey"].ToString(), r["selo_docu_numb"].ToString(), Convert.ToDateTime(r["selo_regi_date"]), Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(r["selo_regi_date"]).Date));
                }
                else
                {
                    sRpar_participante_dist_fkey = string.Empty;
                    dRpar_participante_perc = 0;
                    dRpar_participante_valor_calc = 0;
                }

                // Proration only happens when both the order value and the participant value are
                // positive.
                if (Convert.ToDecimal(r["selo_valu"]) > 0 && dRpar_participante_valor_calc > 0)
                {
                    // Counts orders with this document number on the same site; a single order
                    // keeps the whole participant value.
                    if (Convert.ToDecimal(myConexao.Pegar_Campo(string.Format("SELECT COUNT(0) FROM Sell_Order WHERE selo_docu_numb = '{0}' AND selo_site = '{1}'", Texto_Sql(r["selo_docu_numb"]), Texto_Sql(r["Filial"])))) > 1)
                    {
                        // nConta is the combined value of those orders. If this order is worth 300
                        // of a 1000 total, 30% of the participant value is kept.
                        decimal nConta = Convert.ToDecimal(myConexao.Pegar_Campo(string.Format("SELECT SUM(selo_valu) FROM Sell_Order WHERE selo_docu_numb = '{0}' AND selo_site = '{1}'", Texto_Sql(r["selo_docu_numb"]), Texto_Sql(r["Filial"]))));

                        //  Caso o selo_valu do pedido seja diferente do calculado "nConta", diminua a porcentagem com base na proporção entre os
                        //  Dois valores.
                        if (nConta != Convert.ToDecimal(r["selo_valu"])) 
                        {
                            dRpar_participante_valor_calc = (Convert.ToDecimal(r["selo_valu"]) / nConta) * dRpar_participante_valor_calc;
                        }
                    }
                }

                // The participant value is written back to the sale order once per item of that
                // order, each time with the value just computed for it.
                SQLEdit myEdit = new SQLEdit();
                myEdit.Edit("Sell_Order", string.Format("WHERE selo_pkey = '{0}'", Texto_Sql(r["selo_pkey"])), SQLEdit.eType.SqlServer);
                myEdit.Fd("selo_joke_numeric_01", dRpar_participante_valor_calc, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                myEdit.CreateSQL();
                myConexao.Executar_Sql(myEdit.SQL);

                // Deleting by item first makes a rerun replace the item's row. It also removes
                // both split rows left by an earlier run, so the item starts again at 100%.
                myConexao.Executar_Sql(string.Format("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey = '{0}'", Texto_Sql(r["seli_pkey"])));

                //  Insere Report Fenvetor Rentabilidade
                myEdit = new SQLEdit();
                myEdit.AddNew("Report_Fenvetor_Rentabilidade", SQLEdit.eType.SqlServer);
                myEdit.Fd("rpar_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                // rpar_site starts as the order's main site; the split pass later sets each
                // seller's own site.
                myEdit.Fd("rpar_site", r["Filial"].ToString());
                myEdit.Fd("rpar_selo_fkey", r["Selo_Pkey"].ToString());
                myEdit.Fd("rpar_seli_fkey", r["Seli_Pkey"].ToString());

                // Empty purchase keys are written as NULL rather than as an empty string.
                if (sBuoi_pkey.IsNullOrWhiteSpace()) myEdit.Fd("rpar_buoi_fkey", "NULL", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                else myEdit.Fd("rpar_buoi_fkey", sBuoi_pkey);
                if (sBuoi_buyo_fkey.IsNullOrWhiteSpace()) myEdit.Fd("rpar_buyo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                else myEdit.Fd("rpar_buyo_fkey", sBuoi_buyo_fkey);

                myEdit.Fd("rpar_prod_fkey", r["seli_prod_fkey"].ToString());
                // Average terms and age are always stored as zero by this process.
                myEdit.Fd("rpar_prazo_medio_venda", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                myEdit.Fd("rpar_prazo_medio_compras", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);

                // The unit purchase cost after tax2 and the R addition, not discounted; zero when
                // no purchase link is used.
                myEdit.Fd("rpar_unitario_compra", dValor_Presente_Compra, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                myEdit.Fd("rpar_idade", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);

                // With no participant, the distributor key is NULL and the percentage is 0.
                if (sRpar_participante_dist_fkey.IsNullOrWhiteSpace())
                {
                    myEdit.Fd("rpar_participante_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                    myEdit.Fd("rpar_participante_perc", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                }
                else
                {
                    myEdit.Fd("rpar_participante_dist_fkey", sRpar_participante_dist_fkey);
                    myEdit.Fd("rpar_participante_perc", dRpar_participante_perc, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                }

                myEdit.Fd("rpar_venda_total_vp", dValor_Presente_Venda, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                // dItem is the total purchase cost of the line, discounted or not depending on
                // which path above produced it.
                myEdit.Fd("rpar_compra_total_vp", dItem, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);

                // The participant value is spread over items by their share of the order value: an
                // item of 250 in an order of 1000, with a participant value of 80, gets 20. The
                // guard avoids dividing by a zero order value.
                if (Convert.ToDecimal(r["selo_valu"]) > 0)
                    myEdit.Fd("rpar_valor_rt_rateado", (Convert.ToDecimal(r["seli_qty"]) * Convert.ToDecimal(r["seli_unit_pric"]) / Convert.ToDecimal(r["selo_valu"]) * dRpar_participante_valor_calc), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                else
                    myEdit.Fd("rpar_valor_rt_rateado", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);

                myEdit.Fd("rpar_sell_fkey", r["selo_sell_fkey"].ToString());
                // Every row starts at 100% for the first seller, and the split pass relies on
                // exactly that value to find rows to split.
                myEdit.Fd("rpar_participacao_vendedor", 100, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                myEdit.CreateSQL();
                myConexao.Executar_Sql(myEdit.SQL);
            }

            //  Caso o pedido de venda tenha dois usuarios vinculados, deve-se duplicar a linha e colocar a
            //  porcentagem de cada um nas colunas rpar_participacao_vendedor e rpar_sell_fkey

            myText = new StringBuilder();
            // Selects rows still at 100% whose order has a second seller, filtered the same way as
            // the main query, together with both sellers' percentages and sites.
            myText.AppendLine("SELECT rpar_pkey, selo_sell_1_participacao_perc, selo_sell_2_participacao_perc,");
            myText.AppendLine("    selo_sell_fkey, selo_sell2_fkey, selo_site AS Filial_V1, selo_site_2 AS Filial_V2,");
            myText.AppendLine("    Report_Fenvetor_Rentabilidade.*");
            myText.AppendLine("FROM Report_Fenvetor_Rentabilidade");
            myText.AppendLine("INNER JOIN Sell_Order ON rpar_selo_fkey = selo_pkey");
            myText.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S1 ON selo_sell_fkey = Cuse_S1.cuse_empl_fkey");
            // This inner join leaves rows at 100% when the second seller has no CALTARIX_User row.
            myText.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S2 ON selo_sell2_fkey = Cuse_S2.cuse_empl_fkey");
            myText.AppendLine("WHERE");
            myText.AppendLine("    NOT selo_sell2_fkey IS NULL");
            // Split rows carry each seller's own percentage, so they are not selected again unless
            // that percentage is itself 100.
            myText.AppendLine("    AND rpar_participacao_vendedor = 100");

            if (!String.IsNullOrWhiteSpace(sSelo_Docu_Numb_Especifico)) 
            {
                myText.AppendLine("    AND selo_docu_numb = '" + sSelo_Docu_Numb_Especifico.Replace("'", "''") + "'");
            }
            else
            {
                myText.AppendLine(string.Format("    AND selo_regi_date BETWEEN '{0:yyyy-MM-dd 00:00:00}' AND '{1:yyyy-MM-dd 23:59:59}'", dData_Inicial, dData_Final));
                if (objFilial != null)
                    myText.AppendLine("    AND (selo_site = '" + Texto_Sql(objFilial.ID) + "' OR ISNULL(selo_site_2, '') = '" + Texto_Sql(objFilial.ID) + "')");
            }

            myDataSet = myConexao.Carregar_DataSet(myText.ToString());
            foreach (DataRow r in myDataSet.Tables[0].Rows) 
            {
                // i = 0 writes the first seller's row and i = 1 the second's. Each copies the keys
                // and unit values and scales the three money columns.
                for (int i=0; i< 2; i++) 
                {
                    SQLEdit myEdit = new SQLEdit();
                    myEdit.AddNew("Report_Fenvetor_Rentabilidade", SQLEdit.eType.SqlServer);
                    myEdit.Fd("rpar_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                    // rpar_site is not copied from the original row; each branch below sets it
                    // from that seller's site.
                    myEdit.Fd("rpar_selo_fkey", r["rpar_selo_fkey"].ToString());
                    myEdit.Fd("rpar_seli_fkey", r["rpar_seli_fkey"].ToString());
                    if (r["rpar_buoi_fkey"].ToString().IsNullOrWhiteSpace()) myEdit.Fd("rpar_buoi_fkey", "NULL", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                    else myEdit.Fd("rpar_buoi_fkey", r["rpar_buoi_fkey"].ToString());
                    if (r["rpar_buyo_fkey"].ToString().IsNullOrWhiteSpace()) myEdit.Fd("rpar_buyo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                    else myEdit.Fd("rpar_buyo_fkey", r["rpar_buyo_fkey"].ToString());

                    myEdit.Fd("rpar_prod_fkey", r["rpar_prod_fkey"].ToString());
                    myEdit.Fd("rpar_prazo_medio_venda", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                    myEdit.Fd("rpar_prazo_medio_compras", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                    // Unit cost and participant percentage are copied unscaled into both rows.
                    myEdit.Fd("rpar_unitario_compra", Convert.ToDecimal(r["rpar_unitario_compra"]), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                    myEdit.Fd("rpar_idade", 0, SQLEdit.eSQLEdit_DataType.caltarix_Decimal);

                    if (r["rpar_participante_dist_fkey"].ToString().IsNullOrWhiteSpace()) myEdit.Fd("rpar_participante_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.caltarix_Numeric);
                    else myEdit.Fd("rpar_participante_dist_fkey", r["rpar_participante_dist_fkey"].ToString());

                    myEdit.Fd("rpar_participante_perc", Convert.ToDecimal(r["rpar_participante_perc"]), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);

                    if (i == 0)
                    {
                        // Each scaled value is rounded to 2 places away from zero, so the two
                        // halves may not add back to the original: 100.01 at 50/50 gives 50.01
                        // twice, 100.02 in total.
                        myEdit.Fd("rpar_venda_total_vp", Math.Round((Convert.ToDecimal(r["rpar_venda_total_vp"]) * Convert.ToDecimal(r["selo_sell_1_participacao_perc"]) / 100), 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_compra_total_vp", Math.Round((Convert.ToDecimal(r["rpar_compra_total_vp"]) * Convert.ToDecimal(r["selo_sell_1_participacao_perc"]) / 100), 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_valor_rt_rateado", Math.Round((Convert.ToDecimal(r["rpar_valor_rt_rateado"]) * Convert.ToDecimal(r["selo_sell_1_participacao_perc"]) / 100), 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_sell_fkey", r["selo_sell_fkey"].ToString());
                        myEdit.Fd("rpar_participacao_vendedor", Convert.ToDecimal(r["selo_sell_1_participacao_perc"]), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_site", r["Filial_V1"]);
                    }
                    else
                    {
                        myEdit.Fd("rpar_venda_total_vp", Math.Round((Convert.ToDecimal(r["rpar_venda_total_vp"]) * Convert.ToDecimal(r["selo_sell_2_participacao_perc"]) / 100), 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_compra_total_vp", Math.Round((Convert.ToDecimal(r["rpar_compra_total_vp"]) * Convert.ToDecimal(r["selo_sell_2_participacao_perc"]) / 100), 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_valor_rt_rateado", Math.Round((Convert.ToDecimal(r["rpar_valor_rt_rateado"]) * Convert.ToDecimal(r["selo_sell_2_participacao_perc"]) / 100), 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_sell_fkey", r["selo_sell2_fkey"].ToString());
                        myEdit.Fd("rpar_participacao_vendedor", Convert.ToDecimal(r["selo_sell_2_participacao_perc"]), SQLEdit.eSQLEdit_DataType.caltarix_Decimal);
                        myEdit.Fd("rpar_site", r["Filial_V2"]);
                    }
                    myEdit.CreateSQL();
                    myConexao.Executar_Sql(myEdit.SQL);
                }

                // The original 100% row is removed only after both replacement rows have been
                // inserted.
                myConexao.Executar_Sql(string.Format("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_pkey = '{0}'", Texto_Sql(r["rpar_pkey"])));                
            }
            // Returns null when done. Failures from the database calls propagate as exceptions,
            // since nothing here catches them.
            return null;
        }

        /// <summary>
        /// Doubles single quotes for embedding in a quoted SQL literal; null or DBNull become an
        /// empty string through Convert.ToString.
        /// </summary>
        private static string Texto_Sql(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds a comma list for an IN clause. All-digit items stay bare; others are escaped
        /// and quoted. For example, "010062, '010093', ab" becomes 010062, '010093', 'ab'. Blank
        /// items are skipped, and a null or empty list yields an empty string.
        /// </summary>
        private static string Lista_Sql(string sLista)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string sParte in (sLista ?? string.Empty).Split(','))
            {
                string sItem = sParte.Trim();
                if (sItem.Length == 0) continue;

                bool lNumerico = true;
                foreach (char c in sItem)
                    if (!char.IsDigit(c)) lNumerico = false;

                if (!lNumerico)
                {
                    // An item already in quotes is unwrapped and unescaped first, so 'a''b'
                    // becomes a'b and then 'a''b' again, never quoted twice.
                    if (sItem.Length >= 2 && sItem.StartsWith("'") && sItem.EndsWith("'"))
                        sItem = sItem.Substring(1, sItem.Length - 2).Replace("''", "'");
                    sItem = "'" + Texto_Sql(sItem) + "'";
                }

                if (sb.Length > 0) sb.Append(", ");
                sb.Append(sItem);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Discounts a purchase total over an installment plan. Each plan row takes tald_perc
        /// percent of dTotal_Item plus dTaxa_Encargos percent, falls due tald_days after
        /// dEmissao_Pedido_Vencimento, and is discounted to the sale date at the monthly rate.
        /// </summary>
        private decimal FENVETOR_Get_Valor_Presente_Compra(string sBuyo_tall_fkey, decimal dTotal_Item, DateTime dEmissao_Pedido_Vencimento, decimal dTaxa_Juros_Mes, decimal dTaxa_Encargos, DateTime dEmissao_Pedido_Venda) 
        {
            decimal dr_Valor = 0;
            decimal dt_Valor_Presente = 0;
            decimal dt_Valor = 0;
            int dt_Dias_Mes = 0;
            int dt_Dias = 0;
            DateTime dValor_Aux;

            StringBuilder myText = new StringBuilder();
            myText.AppendLine("SELECT * FROM Installmenting_Day WHERE tald_tall_fkey = '" + Texto_Sql(sBuyo_tall_fkey) + "' ORDER BY tald_days");

            DataSet myDataSet = myConexao.Carregar_DataSet(myText.ToString());
            
            foreach (DataRow r in myDataSet.Tables[0].Rows) 
            {
                // For example, a total of 1000 with tald_perc 50 and 10% charges gives 550 for
                // that installment.
                dt_Valor = (Convert.ToDecimal(r["tald_perc"]) / 100) * dTotal_Item;                
                dt_Valor *= (1 + (dTaxa_Encargos / 100));

                dValor_Aux = dEmissao_Pedido_Vencimento.AddDays(Convert.ToInt32(r["tald_days"]));

                // The month length is the day count of the span back to the same day one month
                // earlier, so it varies with the due date.
                DateTime dtSubtrair = dValor_Aux.AddMonths(-1);
                dt_Dias_Mes = (dValor_Aux.Date - dtSubtrair.Date).Days;

                // Days run from the sale issue date, so each installment is valued as of the sale.
                // A due date before the sale makes dt_Dias negative and raises the value instead
                // of lowering it.
                dt_Dias = (dValor_Aux.Date - dEmissao_Pedido_Venda.Date).Days;

                // With 3% and dt_Dias 60 over dt_Dias_Mes 30, the divisor is 1.03² = 1.0609, so
                // 550 becomes about 518.43.
                dr_Valor = dt_Valor / 
                           Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + (dTaxa_Juros_Mes / 100)), 
                                                        (Convert.ToDouble(dt_Dias) / dt_Dias_Mes)));

                dt_Valor_Presente += dr_Valor;                
            }
            // With no plan rows, the total is returned as is, without the charges applied.
            if (dt_Valor_Presente == 0) dt_Valor_Presente = dTotal_Item;

            return dt_Valor_Presente;

        }

        /// <summary>
        /// Sums the payables tied to the sale document, each discounted from its original due date
        /// back to the order issue date at the monthly rate; returns 0 when none match.
        /// </summary>
        private decimal FENVETOR_Get_Valor_Presente_Profissional(string sSelo_PKey, string sSelo_Docu_Numb, DateTime dEmissao_Pedido, decimal dTaxa_Juros_Mes)
        {
            decimal dValor = 0;
            decimal dt_Valor_Presente = 0;
            decimal dt_Valor = 0;
            int dt_Dias_Mes = 0;
            int dt_Dias = 0;

            string sDocu_Numb = sSelo_Docu_Numb;
            dt_Valor_Presente = 0;

            StringBuilder myText = new StringBuilder();
            myText.AppendLine("SELECT topa_due__date, topa_orig_due__date, topa_valu ");
            myText.AppendLine("FROM Account_ToPay ");
            // Matches payables whose number starts with the document number, excludes those with D
            // right after it and those replaced in a renegotiation, and keeps only topa_cafl_fkey
            // 010010006.
            myText.AppendLine(string.Format("WHERE LEFT(topa_docu_numb,{0})  = '{1}'", sDocu_Numb.Trim().Length, Texto_Sql(sDocu_Numb)));
            myText.AppendLine(string.Format("    AND LEFT(topa_docu_numb,{0}+1)  <> '{1}D'", sDocu_Numb.Trim().Length, Texto_Sql(sDocu_Numb)));
            myText.AppendLine("    AND topa_pkey NOT IN (SELECT repa_old__topa_fkey FROM Account_ToPay_Renegotiation)");
            myText.AppendLine("    AND topa_cafl_fkey = '010010006'");

            DataSet myDataSet = myConexao.Carregar_DataSet(myText.ToString());

            foreach (DataRow r in myDataSet.Tables[0].Rows)
            {
                dt_Valor = Convert.ToDecimal(r["topa_valu"]);                

                DateTime dtSubtrair = Convert.ToDateTime(r["topa_orig_due__date"]).AddMonths(-1);
                dt_Dias_Mes = (Convert.ToDateTime(r["topa_orig_due__date"]).Date - dtSubtrair.Date).Days;

                dt_Dias = (Convert.ToDateTime(r["topa_orig_due__date"]).Date - dEmissao_Pedido.Date).Days;

                // Same discount formula as the purchase side: 1030 due 30 days after issue, with a
                // 30-day month at 3%, gives 1000.
                dValor = dValor = dt_Valor / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + (dTaxa_Juros_Mes / 100)), (Convert.ToDouble(dt_Dias) / dt_Dias_Mes)));

                dt_Valor_Presente += dValor;
            }

            return dt_Valor_Presente;
        }

        /// <summary>
        /// Discounts an item's sale value over the receivables of every order that shares the
        /// document number.
        /// </summary>
        private decimal FENVETOR_Get_Valor_Presente_Venda(string sSelo_PKey, string sSelo_Docu_Numb, decimal dTotal_Item, decimal dTotal_Pedido, DateTime dEmissao_Pedido, decimal dTaxa_Juros_Mensal) 
        {
            decimal dValor = 0;
            decimal dt_Valor_Presente = 0;
            decimal dt_Valor = 0;
            decimal dPerc_Contribuicao = 0;
            decimal dparc_valor_proporcional = 0;
            decimal dt_dias_mes = 0;
            decimal dt_dias = 0;

            dt_Valor_Presente = 0;            

            // Totals all orders with this document number across every site, unlike the
            // site-limited count in _Processar.
            decimal nValor_Total_Pedidos = Convert.ToDecimal(myConexao.Pegar_Campo("SELECT SUM(selo_valu) AS Total FROM sell_order WHERE selo_docu_numb = '" + Texto_Sql(sSelo_Docu_Numb) + "'"));

            decimal fProporcao = 0;

            // A total of zero or less returns 0, so the item's sale value becomes zero.
            if (nValor_Total_Pedidos > 0)
            {
                // For example, orders of 400 and 600 give this 400 order a proportion of 0.4.
                fProporcao = dTotal_Pedido / nValor_Total_Pedidos;
            }
            else 
            {
                return 0;
            }
            
            StringBuilder myText = new StringBuilder();
            
            // Receivables of all those orders are grouped by original due date, excluding ones
            // created by a renegotiation.
            myText.AppendLine("SELECT CAST(tore_orig_due__date AS DATE) AS tore_orig_due__date, SUM(tore_valu) AS tore_valu");
            myText.AppendLine("FROM Account_ToReceive");
            myText.AppendLine("WHERE tore_selo_fkey IN (SELECT selo_pkey FROM Sell_Order WHERE selo_docu_numb = '" + Texto_Sql(sSelo_Docu_Numb) + "')");            
            myText.AppendLine("    AND tore_pkey NOT IN (SELECT rere_new__tore_fkey FROM Account_ToReceive_Renegotiation)");
            myText.AppendLine("GROUP BY CAST(tore_orig_due__date AS DATE)");
            
            DataSet myDataSet = myConexao.Carregar_DataSet(myText.ToString());
            foreach (DataRow r in myDataSet.Tables[0].Rows)
            {
                //  Contabilizando total das parcelas
                decimal fValor_Parcela = (Convert.ToDecimal(r["tore_valu"]));

                // An installment of 500 becomes 500 × 0.4 = 200, which is a 0.5 share of the 400
                // order, so an item of 100 takes 50 before discounting.
                decimal resultado = fValor_Parcela;

                //  Distribuindo o valor das parcelas proporcionalmente ao pedido
                resultado *= fProporcao;

                //  Verificando o percentual dos quais as parcelas representam no total do pedido
                dPerc_Contribuicao = dTotal_Pedido != 0 ? resultado / dTotal_Pedido : 0;

                //  Verificando o valor proporcional do item em referencia ao total das parcelas de aluguel
                dparc_valor_proporcional = dTotal_Item * dPerc_Contribuicao;
                DateTime datVencimento = Convert.ToDateTime(r["tore_orig_due__date"]);
                DateTime dtSubtrair = datVencimento.Date.AddMonths(-1);
                // Month length and day count are whole days, divided as decimals so that
                // fractional months are kept.
                dt_dias_mes = (decimal)Convert.ToInt32((datVencimento.Date - dtSubtrair.Date).TotalDays);
                datVencimento = Convert.ToDateTime(r["tore_orig_due__date"]);
                dt_dias = (decimal)Convert.ToInt32((datVencimento.Date - dEmissao_Pedido.Date).TotalDays);

                dValor = dparc_valor_proporcional / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + (dTaxa_Juros_Mensal / 100)), Convert.ToDouble(dt_dias / dt_dias_mes)));

                dt_Valor_Presente += dValor;
            }
            // With no receivables, or a zero sum, the undiscounted item total is returned.
            if (dt_Valor_Presente == 0) return dTotal_Item;
            else return dt_Valor_Presente;
        }

    }
}
