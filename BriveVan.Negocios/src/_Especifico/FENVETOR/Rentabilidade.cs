/*
 * Computes per-sale-item profitability figures and stores them in Report_Fenvetor_Rentabilidade. A
 * public Processar overload fills the five rate fields, either from stored parameters or from its
 * arguments, and then calls _Processar. _Processar first purges report rows whose items are gone
 * or cancelled. It then selects the sale items of a date range (optionally one branch) or of one
 * document number, limited to a list of movement types. For each item it discounts the receivables
 * to a present sale value, derives a cost from a matching purchase order or from the product buy
 * price, and discounts the participant payables. It writes the participant figure back onto
 * Sell_Order and inserts one report row at a 100 seller share. A last pass replaces each such row
 * of an order with a second seller by two rows weighted by each seller's percentage. The rate
 * fields are state shared by these steps, so a Processar overload must set them before _Processar
 * reads them through the Pegar_Taxa_* getters.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// This writes one Report_Fenvetor_Rentabilidade row per sold item with the present values of
    /// the sale, the cost and the participant share, then replaces rows of orders with two sellers
    /// by one row per seller.
    /// </summary>
    public class Rentabilidade : ClasseBaseConexao
    {
        /// <summary>
        /// Progress payload for CALTARIX_Progresso; _Processar creates one instance and mutates it
        /// for every sale item instead of creating a new one per event.
        /// </summary>
        public class Progresso_EvtArs : EventArgs
        {
            /// <summary>
            /// Number of sale item rows returned by the main query, fixed before the loop starts.
            /// </summary>
            public int Total { get; set; }
            /// <summary>
            /// Position of the item being processed, starting at 1 and incremented right after each
            /// event is raised.
            /// </summary>
            public int Atual { get; set; }
        };

        #region Atributos

        /// <summary>
        /// Monthly interest rate as a percentage: the formulas divide it by 100, so a value of 2
        /// means 2% per month.
        /// </summary>
        private decimal myTaxa_Juros_Mensal;
        /// <summary>
        /// Percentage charge added to purchase cost on the default movement-type branch when a
        /// purchase order is used; it applies only to orders on or after dataFixa.
        /// </summary>
        private decimal myTaxa_Encargos_Encomenda;
        /// <summary>
        /// Percentage charge used for product family 01460101 and for the buy-price fallback on the
        /// default movement-type branch.
        /// </summary>
        private decimal myTaxa_Encargos_Show_Room;
        /// <summary>
        /// Percentage charge chosen when the movement type is 010062.
        /// </summary>
        private decimal myTaxa_Encargos_Corporativo;
        /// <summary>
        /// Percentage charge chosen when the movement type is 010088.
        /// </summary>
        private decimal myTaxa_Encargos_Srv_Assistido;

        /// <summary>
        /// Cutoff compared with the date part of the order emission; orders before it get fixed
        /// rates from the Pegar_Taxa_* getters, and the fields are ignored for them.
        /// </summary>
        private DateTime dataFixa = new DateTime(2025, 07, 01);

        #endregion Atributos

        #region Eventos do objeto

        /// <summary>
        /// Raised once per sale item, before that item's values are computed, always with the same
        /// Progresso_EvtArs instance.
        /// </summary>
        public event EventHandler<Progresso_EvtArs> CALTARIX_Progresso;

        #endregion Eventos do objeto

        #region Construtores

        /// <summary>
        /// The constructors only forward to ClasseBaseConexao; the rate fields keep their default
        /// of zero until a Processar overload assigns them.
        /// </summary>
        public Rentabilidade(clsSessao objSessao) : base(objSessao)
        {
        }

        public Rentabilidade(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Rentabilidade(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion Construtores

        #region Propriedades

        private decimal Pegar_Taxa_Juros_Mensal(DateTime Emissao_Pedido)
        {
            // Only the date part of the emission is compared, so an order emitted at any hour on
            // the cutoff day already uses the configured field.
            if (Emissao_Pedido.Date < dataFixa)
            {
                return 3.0M; // 3% até ser desativado depois de atualizar os produtos
            }
            // Reached for orders on or after the cutoff; the value is whatever the last Processar
            // call stored.
            return myTaxa_Juros_Mensal;
        }

        private decimal Pegar_Taxa_Encargos_Encomenda(DateTime Emissao_Pedido)
        {
            if (Emissao_Pedido.Date < dataFixa)
            {
                // Orders before the cutoff get a fixed 25% charge, whatever the parameter holds.
                return 25.0M;
            }
            return myTaxa_Encargos_Encomenda;
        }

        private decimal Pegar_Taxa_Encargos_Show_Room(DateTime Emissao_Pedido)
        {
            if (Emissao_Pedido.Date < dataFixa)
            {
                // Before the cutoff this charge and the two below return zero, so those branches
                // add nothing to cost for older orders.
                return 0.0M;
            }
            return myTaxa_Encargos_Show_Room;
        }

        private decimal Pegar_Taxa_Encargos_Corporativo(DateTime Emissao_Pedido)
        {
            if (Emissao_Pedido.Date < dataFixa)
            {
                return 0.0M;
            }
            return myTaxa_Encargos_Corporativo;
        }

        private decimal Pegar_Taxa_Encargos_Srv_Assistido(DateTime Emissao_Pedido)
        {
            if (Emissao_Pedido.Date < dataFixa)
            {
                return 0.0M;
            }
            return myTaxa_Encargos_Srv_Assistido;
        }

        #endregion Propriedades

        #region Métodos públicos

        /// <summary>
        /// Processa a rentabilidade das vendas entre as datas informadas
        /// </summary>
        /// <param name="dData_Inicial"></param>
        /// <param name="dData_Final"></param>
        public Exception Processar(DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, String sMoty_Pkey)
        {
            // Each rate is read as a stored parameter with "0" as the fallback; a value
            // Convert.ToDecimal cannot convert throws here, before _Processar deletes any report
            // rows.
            myTaxa_Juros_Mensal = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_JUROS", "0"));
            myTaxa_Encargos_Encomenda = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS", "0"));
            myTaxa_Encargos_Show_Room = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_SHOW_ROOM", "0"));
            myTaxa_Encargos_Corporativo = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_CORPORATIVO", "0"));
            myTaxa_Encargos_Srv_Assistido = Convert.ToDecimal(clsParametro.Pegar(myConexao, "FENVETOR_RENTAB_ENCARGOS_SRV_ASSISTIDO", "0"));

            // Passing String.Empty as the document number makes _Processar use the date range and
            // the optional branch filter.
            return _Processar(dData_Inicial, dData_Final, objFilial, String.Empty, sMoty_Pkey);
        }

        /// <summary>
        /// Processa a rentabilidade das vendas de forma manual entre as datas informadas
        /// </summary>
        /// <param name="dTaxa_Juros_Mensal"></param>
        /// <param name="dTaxa_Encargos_Encomenda"></param>
        /// <param name="dTaxa_Encargos_Show_Room"></param>
        /// <param name="dTaxa_Encargos_Corporativo"></param>
        /// <param name="dTaxa_Encargos_Srv_Assistido"></param>
        /// <param name="sSelo_Docu_Numb_Especifico"></param>
        public Exception Processar(decimal dTaxa_Juros_Mensal, decimal dTaxa_Encargos_Encomenda, decimal dTaxa_Encargos_Show_Room, decimal dTaxa_Encargos_Corporativo, decimal dTaxa_Encargos_Srv_Assistido, String sSelo_Docu_Numb_Especifico, String sMoty_Pkey)
        {
            // Manual run for a single document: the caller supplies the rates, and they apply to
            // every order on or after the cutoff.
            myTaxa_Juros_Mensal = dTaxa_Juros_Mensal;
            myTaxa_Encargos_Encomenda = dTaxa_Encargos_Encomenda;
            myTaxa_Encargos_Show_Room = dTaxa_Encargos_Show_Room;
            myTaxa_Encargos_Corporativo = dTaxa_Encargos_Corporativo;
            myTaxa_Encargos_Srv_Assistido = dTaxa_Encargos_Srv_Assistido;

            // The dates and branch are placeholders here; a non-blank document number makes
            // _Processar ignore them in both queries.
            return _Processar(DateTime.MinValue, DateTime.MinValue, null, sSelo_Docu_Numb_Especifico, sMoty_Pkey);
        }
        /// <summary>
        /// Manual run over a date range and optional branch, with caller-supplied rates instead of
        /// stored parameters.
        /// </summary>
        public Exception Processar(decimal dTaxa_Juros_Mensal, decimal dTaxa_Encargos_Encomenda, decimal dTaxa_Encargos_Show_Room, decimal dTaxa_Encargos_Corporativo, decimal dTaxa_Encargos_Srv_Assistido, DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, String sMoty_Pkey)
        {
            myTaxa_Juros_Mensal = dTaxa_Juros_Mensal;
            myTaxa_Encargos_Encomenda = dTaxa_Encargos_Encomenda;
            myTaxa_Encargos_Show_Room = dTaxa_Encargos_Show_Room;
            myTaxa_Encargos_Corporativo = dTaxa_Encargos_Corporativo;
            myTaxa_Encargos_Srv_Assistido = dTaxa_Encargos_Srv_Assistido;

            return _Processar(dData_Inicial, dData_Final, objFilial, String.Empty, sMoty_Pkey);
        }

        #endregion Métodos públicos

        #region Métodos privados

        /// <summary>
        /// Processa a rentabilidade das vendas entre as datas informadas ou apenas do selo específico
        /// </summary>
        /// <param name="dData_Inicial"></param>
        /// <param name="dData_Final"></param>
        /// <param name="sSelo_Docu_Numb_Especifico"></param>
        private Exception _Processar(DateTime dData_Inicial, DateTime dData_Final, clsFilial objFilial, String sSelo_Docu_Numb_Especifico, String sMoty_Pkey)
        {
            #region Variáveis

            String Buyo_pkey;
            String Buoi_Pkey;
            Decimal VLR_Unit_Final;

            Decimal VP_Venda_Total;
            Decimal VP_Compra_Total;
            Decimal VP_Repasse_Total;

            String Dist_Fkey;
            Decimal Perc_Repasse_Total;
            DateTime Data_Entrega;

            StringBuilder sb;

            String sCodigo_SV_Royaltie = String.Empty;

            DataSet ds_BO;
            DataSet ds_TP;
            DataRow dr_BO;
            SQLEdit csql;
            // True while the purchase-order path is used for cost; set false when the sale
            // happened after the purchase's first payable due date.
            bool FENVETOR_CalcTotal;

            sb = new StringBuilder();
            // Runs over the whole report table, not just the requested range, and drops rows whose
            // sale item no longer exists.
            sb.Append("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey NOT IN (SELECT seli_pkey FROM Sell_Order_Iten)");
            myConexao.Executar_Sql(sb.ToString());

            sb = new StringBuilder();
            // Also table-wide: drops rows for any item with a cancelled quantity. The main query
            // below skips such items, so without this their old rows would never be replaced.
            sb.AppendLine("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey IN (");
            sb.AppendLine("    SELECT rpar_seli_fkey");
            sb.AppendLine("    FROM Report_Fenvetor_Rentabilidade");
            sb.AppendLine("    INNER JOIN Sell_Order_Iten ON rpar_seli_fkey  = seli_pkey");
            sb.AppendLine("    WHERE seli_qty_cancelado <> 0");
            sb.AppendLine(")");
            myConexao.Executar_Sql(sb.ToString());
            #endregion Variáveis

            #region Primeiro calculamos os valorem presente da venda

            sb = new StringBuilder();
            // For movement types 010062 and 010093 the returned unit price includes IPI when
            // seli_perc_ipi is positive: a price of 100 with 10 percent IPI comes back as 110. The
            // document number is trimmed, which matters later because its length drives the prefix
            // matches.
            sb.AppendLine("SELECT selo_pkey, seli_pkey, seli_prod_fkey, prod_buy__pric, RTRIM(LTRIM(selo_docu_numb)) AS selo_docu_numb,");
            sb.AppendLine("    prod_regi_date, selo_regi_date, selo_site, seli_qty, ");
            // Se for garantia estendida pega o total do item e acrescenta o IPI
            sb.AppendLine("    CASE WHEN selo_moty_fkey IN('010062', '010093') THEN seli_unit_pric * (1 + (CASE WHEN seli_perc_ipi > 0 THEN seli_perc_ipi / 100 ELSE 0 END)) ");
            sb.AppendLine("    ELSE seli_unit_pric END AS seli_unit_pric, ");
            sb.AppendLine("    selo_valu, RTRIM(LTRIM(prod_Bar__code)) AS prod_bar__code, selo_sell_fkey,");
            sb.AppendLine("    selo_sell2_fkey, selo_site AS Filial, prod_fal3_fkey, selo_moty_fkey");
            sb.AppendLine("FROM Sell_Order_Iten");
            sb.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
            sb.AppendLine("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey");
            // The first seller must have a user row or the item is left out; the second seller is
            // optional because of the LEFT JOIN.
            sb.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S1 ON selo_sell_fkey = Cuse_S1.cuse_empl_fkey");
            sb.AppendLine("LEFT JOIN CALTARIX_User AS Cuse_S2 ON selo_sell2_fkey = Cuse_S2.cuse_empl_fkey");
            sb.AppendLine("INNER JOIN Product ON seli_prod_fkey = prod_pkey");
            // A document number takes precedence over the date range; single quotes are doubled
            // before being placed in the literal.
            if (!sSelo_Docu_Numb_Especifico.IsNullOrWhiteSpace())
            {
                sb.AppendLine("WHERE selo_docu_numb = '" + sSelo_Docu_Numb_Especifico.Replace("'", "''") + "'");
            }
            else
            {
                // The range covers whole days, from the start of the initial day to the last
                // second of the final day.
                sb.AppendLine("WHERE selo_regi_date BETWEEN '" + dData_Inicial.ToString("yyyy-MM-dd 00:00:00") + "' AND '" + dData_Final.ToString("yyyy-MM-dd 23:59:59") + "'");
                if (objFilial != null)
                {
                    // A branch matches when it is either the order's site or its second site.
                    sb.AppendLine("    AND (selo_site = '" + Sql_Texto(objFilial.ID) + "' OR ISNULL(selo_site_2, '') = '" + Sql_Texto(objFilial.ID) + "')");
                }
            }
            // Only the movement types in the caller's list are processed; Montar_Lista_Sql turns
            // that list into quoted SQL literals.
            sb.AppendLine("    AND selo_moty_fkey IN (" + Montar_Lista_Sql(sMoty_Pkey) + ")");
            // Items with zero or negative quantity and items with any cancelled quantity are never
            // recalculated.
            sb.AppendLine("    AND seli_qty > 0");
            sb.AppendLine("    AND seli_qty_cancelado = 0");
            sb.AppendLine("ORDER BY selo_docu_numb");
            // All selected items are loaded at once, and the loop below issues several further
            // queries for each of them.
            DataSet ds_Sell_Order = myConexao.Carregar_DataSet(sb.ToString());

            // One event object serves the whole loop, so a handler that keeps a reference sees it
            // change.
            Progresso_EvtArs Evt = new Progresso_EvtArs();
            Evt.Atual = 1;
            Evt.Total = ds_Sell_Order.Tables[0].Rows.Count;

            foreach (DataRow drProd in ds_Sell_Order.Tables[0].Rows)
            {
                #region Chamada de progresso

                // Only when a debugger is attached, execution stops on one specific product
                // barcode; otherwise this has no effect.
                if (System.Diagnostics.Debugger.IsAttached && drProd["prod_bar__code"].ToString().ToUpper() == "PV-20911.1/1/5".ToUpper())
                {
                    System.Diagnostics.Debugger.Break();
                }

                // Raised before the increment, so the first call reports Atual 1 out of Total.
                CALTARIX_Progresso?.Invoke(this, Evt);
                Evt.Atual++;

                #endregion Chamada de progresso

                // Se for garantia estendida pega o total do item
                if (drProd["selo_moty_fkey"].ToString().ToUpper() == "010062".ToUpper())
                {
                    // Movement type 010062 is not discounted: the sale value is quantity times the
                    // IPI-inclusive unit price from the query, so 2 units at 110 give 220.
                    VP_Venda_Total = (Convert.ToDecimal(drProd["seli_qty"]) * Convert.ToDecimal(drProd["seli_unit_pric"]));
                }
                else
                {
                    // Other types spread the document's receivables over this item and discount
                    // each installment, using the interest rate picked by the order's emission
                    // date.
                    VP_Venda_Total = FENVETOR_Get_Valor_Presente_Venda(drProd["selo_pkey"].ToString(), drProd["selo_docu_numb"].ToString(), Convert.ToDecimal(drProd["seli_qty"]) * Convert.ToDecimal(drProd["seli_unit_pric"]), Convert.ToDecimal(drProd["selo_valu"]),
                                                                                      Convert.ToDateTime(drProd["selo_regi_date"]), Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(drProd["selo_regi_date"])));
                }

                #region Calcular a compra total

                #region Comandos SQL

                // Finds purchase items of the same product whose purchase document number starts
                // with the sale document number and whose next character is not a digit.
                sb = new StringBuilder();
                sb.AppendLine("SELECT buoi_pkey, buoi_buyo_fkey, buyo_regi_date, ");
                sb.AppendLine("    buoi_unit_pric, ");
                sb.AppendLine("    buoi_unit_pric_final, ");
                sb.AppendLine("    buyo_tall_fkey, buoi_tax2_valu, buoi_deli_date, buoi_orig_deli_date, RTRIM(LTRIM(buyo_docu_numb)) AS buyo_docu_numb, ");
                sb.AppendLine("    selo_tall_fkey, RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code ");
                sb.AppendLine("FROM Buy_Order_Iten ");
                sb.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey ");
                sb.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey ");
                sb.AppendLine("LEFT JOIN Sell_Order_Iten ON buoi_seli_fkey = seli_pkey ");
                sb.AppendLine("LEFT JOIN Sell_Order ON seli_selo_fkey = selo_pkey ");
                sb.AppendLine(String.Format("WHERE buoi_prod_fkey = '{0}'", Sql_Texto(drProd["seli_prod_fkey"])));
                // With sale document 1234, purchase documents 1234 and 1234A match while 12345
                // does not; for 1234 itself the SUBSTRING is empty, which passes NOT LIKE.
                sb.AppendLine(String.Format("    AND LEFT(buyo_docu_numb, {0:N0}) = '{1}'", drProd["selo_docu_numb"].ToString().Length, Sql_Texto(drProd["selo_docu_numb"])));
                sb.AppendLine(String.Format("    AND SUBSTRING(buyo_docu_numb, {0}, 1) NOT LIKE '[0-9]'", drProd["selo_docu_numb"].ToString().Length + 1));

                #endregion Comandos SQL

                ds_BO = myConexao.Carregar_DataSet(sb.ToString());

                // Without a matching purchase item the cost falls to the buy-price branch further
                // down.
                if (ds_BO.Tables[0].Rows.Count > 0)
                {
                    // Only the first returned purchase item is used, even when several match.
                    dr_BO = ds_BO.Tables[0].Rows[0];

                    FENVETOR_CalcTotal = true;

                    #region Comandos SQL

                    // Earliest payable due date of that purchase order, reached through its
                    // inbound fiscal document.
                    sb = new StringBuilder();
                    sb.AppendLine("SELECT TOP 1 topa_due__date ");
                    sb.AppendLine("FROM Fiscal_Document_In_Item_Buy_Order_Item ");
                    sb.AppendLine("INNER JOIN Account_ToPay ON fioi_fiin_fkey = topa_fiin_fkey ");
                    sb.AppendLine(string.Format("WHERE fioi_buyo_fkey = '{0}'", Sql_Texto(dr_BO["buoi_buyo_fkey"])));
                    sb.AppendLine("ORDER BY topa_due__date");

                    #endregion Comandos SQL

                    ds_TP = myConexao.Carregar_DataSet(sb.ToString());
                    // When the purchase has no payable at all, FENVETOR_CalcTotal stays true and
                    // the purchase order is used.
                    if (ds_TP.Tables[0].Rows.Count > 0)
                    {
                        // Pegamos o primeiro vencimento do pagamento da compra
                        if (Convert.ToDateTime(drProd["selo_regi_date"]).Date > Convert.ToDateTime(ds_TP.Tables[0].Rows[0]["topa_due__date"]).Date)
                        {
                            // Se a data da venda for maior do que o pagamento da compra, usa o custo do produto
                            FENVETOR_CalcTotal = false;
                        }
                    }

                    if (FENVETOR_CalcTotal)
                    {
                        Buyo_pkey = dr_BO["buoi_buyo_fkey"].ToString();
                        Buoi_Pkey = dr_BO["buoi_pkey"].ToString();
                        // Final purchase unit price plus the buoi_tax2_valu percentage: 50 with 10
                        // becomes 55.
                        VLR_Unit_Final = Convert.ToDecimal(dr_BO["buoi_unit_pric_final"]) * (1 + Convert.ToDecimal(dr_BO["buoi_tax2_valu"]) / 100);
                        Data_Entrega = Convert.ToDateTime(dr_BO["buyo_regi_date"]).Date;

                        // Agora verifica no SV pegando a PV e buscando o unitário final e adicionanddo caso exista
                        sCodigo_SV_Royaltie = UtilFenvetor.Pegar_Codigo_SV_Royaltie(dr_BO["prod_bar__code"].ToString());
                        // Stays zero when no royalty line is found, so the unit price is then left
                        // unchanged.
                        decimal FENVETOR_Valor_Unit_SV = 0;
                        #region Comandos SQL
                        sb = new StringBuilder();
                        sb.AppendLine("SELECT buoi_unit_pric_final");
                        sb.AppendLine("FROM Buy_Order_Iten");
                        sb.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
                        sb.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey");
                        // The royalty line is looked up on a purchase document whose number is the
                        // trimmed purchase number followed by R, for the code UtilFenvetor derives
                        // from the barcode.
                        sb.AppendLine("WHERE buyo_docu_numb = '" + Sql_Texto(dr_BO["buyo_docu_numb"].ToString().Trim()) + "R' AND prod_bar__code = '" + Sql_Texto(sCodigo_SV_Royaltie) + "'");
                        #endregion
                        DataSet dsSVR = myConexao.Carregar_DataSet(sb.ToString());
                        if (dsSVR.Tables[0].Rows.Count > 0)
                        {
                            FENVETOR_Valor_Unit_SV = Convert.ToDecimal(dsSVR.Tables[0].Rows[0]["buoi_unit_pric_final"]);
                        }

                        // The royalty unit value is added on top: 55 plus 5 gives a unit cost of
                        // 60.
                        VLR_Unit_Final += FENVETOR_Valor_Unit_SV;

                        // Product family 01460101 ignores the purchase unit price and the payment
                        // terms: cost is quantity times the product buy price plus the show room
                        // charge, undiscounted.
                        if (drProd["prod_fal3_fkey"].ToString() == "01460101")
                        {
                            VP_Compra_Total = Convert.ToDecimal(drProd["seli_qty"]) *
                                (Convert.ToDecimal(drProd["prod_buy__pric"]) * (1 + Pegar_Taxa_Encargos_Show_Room(Convert.ToDateTime(drProd["selo_regi_date"])) / 100));
                        }
                        else
                        {
                            // The charge depends on the movement type: 010062 uses the corporate
                            // rate, 010088 the assisted service rate, and any other the order
                            // rate. For 010062 the installments come from the payment terms of the
                            // sale linked to the purchase item, otherwise from the purchase's own.
                            // If the link is empty, no installments are found and the undiscounted
                            // item total is used.
                            decimal taxaEncargos = 0;
                            if (drProd["selo_moty_fkey"].ToString() == "010062") // Action de venda
                            {
                                taxaEncargos = Pegar_Taxa_Encargos_Corporativo(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                            }
                            else if (drProd["selo_moty_fkey"].ToString() == "010088") // Action Serviço assistido
                            {
                                taxaEncargos = Pegar_Taxa_Encargos_Srv_Assistido(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                            }
                            else
                            {
                                taxaEncargos = Pegar_Taxa_Encargos_Encomenda(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                            }

                            // Calculo Valor presente de compra
                            if (drProd["selo_moty_fkey"].ToString() == "010062") // Action de venda emissão de uma nota para filial
                            {
                                // Calcula o presente da venda
                                VP_Compra_Total = FENVETOR_Get_Valor_Presente_Compra(dr_BO["selo_tall_fkey"].ToString(), Convert.ToDecimal(drProd["seli_qty"]) * VLR_Unit_Final,
                                    Convert.ToDateTime(dr_BO["buoi_orig_deli_date"]), Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(drProd["selo_regi_date"]).Date), taxaEncargos, Convert.ToDateTime(drProd["selo_regi_date"]));
                            }
                            else
                            {
                                // Calcula o presente da compra
                                VP_Compra_Total = FENVETOR_Get_Valor_Presente_Compra(dr_BO["buyo_tall_fkey"].ToString(), Convert.ToDecimal(drProd["seli_qty"]) * VLR_Unit_Final,
                                    Convert.ToDateTime(dr_BO["buoi_orig_deli_date"]), Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(drProd["selo_regi_date"]).Date), taxaEncargos, Convert.ToDateTime(drProd["selo_regi_date"]));
                            }
                        }
                    }
                    else
                    {
                        // This is the fallback when the sale came after the purchase's first due
                        // date. The purchase keys stay empty, so the report row gets NULL keys and
                        // a zero purchase unit price.
                        Buyo_pkey = String.Empty;
                        Buoi_Pkey = String.Empty;
                        VLR_Unit_Final = 0.0M;
                        Data_Entrega = DateTime.MinValue;
                        decimal taxaEncargos = 0;
                        if (drProd["selo_moty_fkey"].ToString() == "010062") // Action de venda de garantia estendida
                        {
                            taxaEncargos = Pegar_Taxa_Encargos_Corporativo(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                        }
                        else if (drProd["selo_moty_fkey"].ToString() == "010088") // Action Serviço assistido
                        {
                            taxaEncargos = Pegar_Taxa_Encargos_Srv_Assistido(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                        }
                        else
                        {
                            // Unlike the purchase-order branch, the default type here uses the
                            // show room rate, not the order rate.
                            taxaEncargos = Pegar_Taxa_Encargos_Show_Room(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                        }
                        // Quantity 2 at a buy price of 40 with a 10 percent charge gives 88.
                        VP_Compra_Total = Convert.ToDecimal(drProd["seli_qty"]) * (Convert.ToDecimal(drProd["prod_buy__pric"]) * (1 + taxaEncargos / 100));
                    }
                }
                else
                {
                    // No purchase item matched, so the cost is built exactly as in the fallback
                    // above.
                    Buyo_pkey = String.Empty;
                    Buoi_Pkey = String.Empty;
                    VLR_Unit_Final = 0.0M;
                    Data_Entrega = DateTime.MinValue;
                    decimal taxaEncargos = 0;
                    if (drProd["selo_moty_fkey"].ToString() == "010062") // Action de venda de garantia estendida
                    {
                        taxaEncargos = Pegar_Taxa_Encargos_Corporativo(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                    }
                    else if (drProd["selo_moty_fkey"].ToString() == "010088") // Action Serviço assistido
                    {
                        taxaEncargos = Pegar_Taxa_Encargos_Srv_Assistido(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                    }
                    else
                    {
                        taxaEncargos = Pegar_Taxa_Encargos_Show_Room(Convert.ToDateTime(drProd["selo_regi_date"]).Date);
                    }
                    VP_Compra_Total = Convert.ToDecimal(drProd["seli_qty"]) * (Convert.ToDecimal(drProd["prod_buy__pric"]) * (1 + taxaEncargos / 100));
                }

                #endregion Calcular a compra total

                #region Verificar se tem participante

                #region Comandos SQL

                // Participants of the order; only the first returned row supplies the participant
                // and percentage.
                sb = new StringBuilder();
                sb.AppendLine("SELECT sepa_dist_fkey, sepa_comissao");
                sb.AppendLine("FROM Sell_Order_Participantes");
                sb.AppendLine(String.Format("WHERE sepa_selo_fkey = '{0}'", Sql_Texto(drProd["selo_pkey"])));

                #endregion Comandos SQL

                ds_TP = myConexao.Carregar_DataSet(sb.ToString());
                if (ds_TP.Tables[0].Rows.Count > 0)
                {
                    DataRow drTP = ds_TP.Tables[0].Rows[0];
                    Dist_Fkey = drTP["sepa_dist_fkey"].ToString();
                    Perc_Repasse_Total = Convert.ToDecimal(drTP["sepa_comissao"]);

                    // The participant value is the discounted sum of all matching payables of the
                    // document, not a product of the stored percentage.
                    VP_Repasse_Total = FENVETOR_Get_Valor_Presente_Profissional(drProd["Selo_Pkey"].ToString(), drProd["selo_docu_numb"].ToString(), Convert.ToDateTime(drProd["selo_regi_date"]), Pegar_Taxa_Juros_Mensal(Convert.ToDateTime(drProd["selo_regi_date"]).Date));
                }
                else
                {
                    // Without a participant every participant amount is zero, so the order
                    // adjustment below is skipped and the prorated column ends at zero.
                    Dist_Fkey = String.Empty;
                    Perc_Repasse_Total = 0.0M;
                    VP_Repasse_Total = 0.0M;
                }

                #endregion Verificar se tem participante

                #region Se for nota para corporativo ajustamos o valor total participante na nota ***********

                // Primeiro tem que ver se é mesmo da nota, se for int o valor total para depois dividir pelo item de venda
                // atual e multiplicar pelo VP Total de Repasse

                if (Convert.ToDecimal(drProd["selo_valu"]) > 0 && VP_Repasse_Total > 0)
                {
                    // Vendas internas (são duas)
                    if (Convert.ToDecimal(myConexao.Pegar_Campo(String.Format("SELECT COUNT(0) FROM Sell_Order WHERE selo_docu_numb = '{0}' AND selo_site = '{1}'", Sql_Texto(drProd["selo_docu_numb"]), Sql_Texto(drProd["Filial"])), null)) > 1)
                    {
                        #region Calcular valor pela nota

                        // Todos os valores dos selos das notas
                        decimal dTotal_Todos_Selos_Nota;
                        // Several orders share this document number and site, so the participant
                        // value is scaled by this order's share. Orders of 300 and 700 with this
                        // one at 300 turn a value of 100 into 30.
                        dTotal_Todos_Selos_Nota = Convert.ToDecimal(myConexao.Pegar_Campo(String.Format("SELECT SUM(selo_valu) FROM Sell_Order WHERE selo_docu_numb = '{0}' AND selo_site = '{1}'", Sql_Texto(drProd["selo_docu_numb"]), Sql_Texto(drProd["Filial"])), null));

                        // Verifica se o selo está igual ao total do selo de todas as notas, senão coloca o participante em cada selo
                        if (dTotal_Todos_Selos_Nota != Convert.ToDecimal(drProd["selo_valu"]))
                        {
                            // When this order alone equals the sum, the value is left as it is.
                            VP_Repasse_Total = (Convert.ToDecimal(drProd["selo_valu"]) / dTotal_Todos_Selos_Nota) * VP_Repasse_Total;
                        }


                        #endregion
                    }
                }

                #endregion Se for nota para corporativo ajustamos o valor total participante na nota ****

                #region Gravar a flag de rentabilidade

                // Stores the participant value on the order itself; every item of the same order
                // rewrites the same field with the same figure.
                csql = new SQLEdit();
                csql.Edit("Sell_Order", String.Format("WHERE selo_pkey = '{0}'", Sql_Texto(drProd["selo_pkey"])),
                    SQLEdit.eType.Sql_Server);
                csql.Fd("selo_joke_numeric_01", VP_Repasse_Total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                csql.CreateSQL();
                myConexao.Executar_Sql(csql.SQL);

                #endregion

                #region Deletar tudo caso já tenha

                // Removes every earlier row for this item, including split rows from a previous
                // run, so rerunning a range does not duplicate rows.
                sb = new StringBuilder();
                sb.AppendLine(String.Format("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_seli_fkey = '{0}'", Sql_Texto(drProd["seli_pkey"])));
                myConexao.Executar_Sql(sb.ToString());

                #endregion

                #region Fazer as gravações do bignumber que será usado para criar o relatório

                csql = new SQLEdit();
                csql.AddNew("Report_Fenvetor_Rentabilidade", SQLEdit.eType.Sql_Server);
                // The key is built by the database; it is passed with sqlEdit_NoChanges, the same
                // way the literal NULL values below are passed.
                csql.Fd("rpar_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                csql.Fd("rpar_site", drProd["Filial"].ToString());
                csql.Fd("rpar_selo_fkey", drProd["Selo_Pkey"].ToString());
                csql.Fd("rpar_seli_fkey", drProd["Seli_Pkey"].ToString());
                // An empty purchase key, as on the fallback paths, is written as NULL instead of
                // an empty string.
                if (Buoi_Pkey.IsNullOrWhiteSpace())
                {
                    csql.Fd("rpar_buoi_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                else
                {
                    csql.Fd("rpar_buoi_fkey", Buoi_Pkey);
                }

                if (Buyo_pkey.IsNullOrWhiteSpace())
                {
                    csql.Fd("rpar_buyo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                }
                else
                {
                    csql.Fd("rpar_buyo_fkey", Buyo_pkey);
                }
                csql.Fd("rpar_prod_fkey", drProd["seli_prod_fkey"].ToString());

                // The average terms and age columns are always written as zero.
                csql.Fd("rpar_prazo_medio_venda", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                csql.Fd("rpar_prazo_medio_compras", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                // Includes the tax percentage and any royalty unit on the purchase path, and is
                // zero on the fallback paths.
                csql.Fd("rpar_unitario_compra", VLR_Unit_Final, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                csql.Fd("rpar_idade", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);


                if (Dist_Fkey.IsNullOrWhiteSpace())
                {
                    csql.Fd("rpar_participante_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    csql.Fd("rpar_participante_perc", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
                else
                {
                    csql.Fd("rpar_participante_dist_fkey", Dist_Fkey);
                    csql.Fd("rpar_participante_perc", Perc_Repasse_Total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }

                csql.Fd("rpar_venda_total_vp", VP_Venda_Total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                csql.Fd("rpar_compra_total_vp", VP_Compra_Total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                // The participant value is prorated by the item's share of the order: an item of
                // 200 in an order of 1000 with a value of 50 gets 10. A non-positive order value
                // writes zero and avoids dividing by it.
                if (Convert.ToDecimal(drProd["selo_valu"]) > 0)
                {
                    csql.Fd("rpar_valor_rt_rateado", Convert.ToDecimal(drProd["seli_qty"]) * Convert.ToDecimal(drProd["seli_unit_pric"]) / Convert.ToDecimal(drProd["selo_valu"]) * VP_Repasse_Total, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
                else
                {
                    csql.Fd("rpar_valor_rt_rateado", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                }
                csql.Fd("rpar_sell_fkey", drProd["selo_sell_fkey"].ToString());
                // A share of 100 marks the row as not yet split; the second pass selects rows by
                // this value.
                csql.Fd("rpar_participacao_vendedor", 100, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                csql.CreateSQL();

                myConexao.Executar_Sql(csql.SQL);
                #endregion
            }
            #endregion

            #region Refazer os valores de venda considerando o coparticipatante

            #region Comandos SQL

            // Second pass: report rows still at 100 whose order has a second seller, where both
            // sellers have user rows. There is no movement-type filter here, so rows of other
            // types in the same range or document are picked up as well.
            sb = new StringBuilder();
            sb.AppendLine("SELECT rpar_pkey, selo_sell_1_participacao_perc, selo_sell_2_participacao_perc,");
            sb.AppendLine("    selo_sell_fkey, selo_sell2_fkey, selo_site AS Filial_V1, selo_site_2 AS Filial_V2,");
            sb.AppendLine("    Report_Fenvetor_Rentabilidade.*");
            sb.AppendLine("FROM Report_Fenvetor_Rentabilidade");
            sb.AppendLine("INNER JOIN Sell_Order ON rpar_selo_fkey = selo_pkey");
            sb.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S1 ON selo_sell_fkey = Cuse_S1.cuse_empl_fkey");
            sb.AppendLine("INNER JOIN CALTARIX_User AS Cuse_S2 ON selo_sell2_fkey = Cuse_S2.cuse_empl_fkey");
            sb.AppendLine("WHERE");
            sb.AppendLine("    NOT selo_sell2_fkey IS NULL");
            sb.AppendLine("    AND rpar_participacao_vendedor = 100");
            // Repeats the first query's scope: a single document, or the whole-day date range with
            // the optional branch.
            if (!sSelo_Docu_Numb_Especifico.IsNullOrWhiteSpace())
            {
                sb.AppendLine("    AND selo_docu_numb = '" + sSelo_Docu_Numb_Especifico.Replace("'", "''") + "'");
            }
            else
            {
                sb.AppendLine(String.Format("    AND selo_regi_date BETWEEN '{0:yyyy-MM-dd 00:00:00}' AND '{1:yyyy-MM-dd 23:59:59}'", dData_Inicial, dData_Final));
                if (objFilial != null)
                {
                    sb.AppendLine("    AND (selo_site = '" + Sql_Texto(objFilial.ID) + "' OR ISNULL(selo_site_2, '') = '" + Sql_Texto(objFilial.ID) + "')");
                }
            }
            
            #endregion Comandos SQL

            // Loaded once, before any inserts, so the split rows inserted below are not read back
            // in this run.
            ds_Sell_Order = myConexao.Carregar_DataSet(sb.ToString());

            foreach (DataRow drSell_Order in ds_Sell_Order.Tables[0].Rows)
            {
                // Two inserts per row: x 0 for the first seller and x 1 for the second, each
                // copying the keys, unit cost and participant data.
                for (int x = 0; x < 2; x++)
                {
                    csql = new SQLEdit();
                    csql.AddNew("Report_Fenvetor_Rentabilidade", SQLEdit.eType.Sql_Server);
                    csql.Fd("rpar_pkey", "NEWID()", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);

                    csql.Fd("rpar_selo_fkey", drSell_Order["rpar_selo_fkey"].ToString());
                    csql.Fd("rpar_seli_fkey", drSell_Order["rpar_seli_fkey"].ToString());
                    if (drSell_Order["rpar_buoi_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        csql.Fd("rpar_buoi_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    else
                    {
                        csql.Fd("rpar_buoi_fkey", drSell_Order["rpar_buoi_fkey"].ToString());
                    }

                    if (drSell_Order["rpar_buyo_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        csql.Fd("rpar_buyo_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    else
                    {
                        csql.Fd("rpar_buyo_fkey", drSell_Order["rpar_buyo_fkey"].ToString());
                    }
                    csql.Fd("rpar_prod_fkey", drSell_Order["rpar_prod_fkey"].ToString());

                    csql.Fd("rpar_prazo_medio_venda", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    csql.Fd("rpar_prazo_medio_compras", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    csql.Fd("rpar_unitario_compra", Convert.ToDecimal(drSell_Order["rpar_unitario_compra"]), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                    csql.Fd("rpar_idade", 0, SQLEdit.eSQLEdit_DataType.sqlEdit_Number);


                    if (drSell_Order["rpar_participante_dist_fkey"].ToString().IsNullOrWhiteSpace())
                    {
                        csql.Fd("rpar_participante_dist_fkey", "NULL", SQLEdit.eSQLEdit_DataType.sqlEdit_NoChanges);
                    }
                    else
                    {
                        csql.Fd("rpar_participante_dist_fkey", drSell_Order["rpar_participante_dist_fkey"].ToString());
                    }
                    csql.Fd("rpar_participante_perc", Convert.ToDecimal(drSell_Order["rpar_participante_perc"]), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);

                    if (x == 0)
                    {
                        // Each amount is the seller's percentage of the unsplit figure, rounded to
                        // cents away from zero. The halves can differ from the whole by a cent:
                        // 0.05 at 50 and 50 gives 0.03 twice.
                        csql.Fd("rpar_venda_total_vp", Math.Round(Convert.ToDecimal(drSell_Order["rpar_venda_total_vp"]) * Convert.ToDecimal(drSell_Order["selo_sell_1_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        csql.Fd("rpar_compra_total_vp", Math.Round(Convert.ToDecimal(drSell_Order["rpar_compra_total_vp"]) * Convert.ToDecimal(drSell_Order["selo_sell_1_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        csql.Fd("rpar_valor_rt_rateado", Math.Round(Convert.ToDecimal(drSell_Order["rpar_valor_rt_rateado"]) * Convert.ToDecimal(drSell_Order["selo_sell_1_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        csql.Fd("rpar_sell_fkey", drSell_Order["selo_sell_fkey"].ToString());
                        csql.Fd("rpar_participacao_vendedor", Convert.ToDecimal(drSell_Order["selo_sell_1_participacao_perc"]), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        // The first seller's row takes the order's site; the value is passed as
                        // the raw field, not converted to string as in the first pass.
                        csql.Fd("rpar_site", drSell_Order["Filial_V1"]);
                    }
                    else
                    {
                        csql.Fd("rpar_venda_total_vp", Math.Round(Convert.ToDecimal(drSell_Order["rpar_venda_total_vp"]) * Convert.ToDecimal(drSell_Order["selo_sell_2_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        csql.Fd("rpar_compra_total_vp", Math.Round(Convert.ToDecimal(drSell_Order["rpar_compra_total_vp"]) * Convert.ToDecimal(drSell_Order["selo_sell_2_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        csql.Fd("rpar_valor_rt_rateado", Math.Round(Convert.ToDecimal(drSell_Order["rpar_valor_rt_rateado"]) * Convert.ToDecimal(drSell_Order["selo_sell_2_participacao_perc"]) / 100, 2, MidpointRounding.AwayFromZero), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        csql.Fd("rpar_sell_fkey", drSell_Order["selo_sell2_fkey"].ToString());
                        csql.Fd("rpar_participacao_vendedor", Convert.ToDecimal(drSell_Order["selo_sell_2_participacao_perc"]), SQLEdit.eSQLEdit_DataType.sqlEdit_Number);
                        // The second seller's row takes the order's second site, which comes from
                        // selo_site_2.
                        csql.Fd("rpar_site", drSell_Order["Filial_V2"]);
                    }
                    csql.CreateSQL();
                    myConexao.Executar_Sql(csql.SQL);
                }
                // The unsplit row is deleted only after both inserts; if an insert throws, it
                // remains at 100 and qualifies for this pass again.
                myConexao.Executar_Sql(String.Format("DELETE FROM Report_Fenvetor_Rentabilidade WHERE rpar_pkey = '{0}'", Sql_Texto(drSell_Order["rpar_pkey"])));
            }
            #endregion

            // Reaching the end returns null; nothing here catches the database or conversion
            // errors, so they propagate to the caller instead of being returned.
            return null;
        }

        /// <summary>
        /// Calcula o valor presente das compras avaliando cada parcela começando pelo sua data de entrega
        /// </summary>
        /// <param name="sBuyo_tall_fkey"></param>
        /// <param name="dTotal_Item"></param>
        /// <param name="dEmissao_Pedido_Vencimento"></param>
        /// <param name="dTaxa_Juros_Mes"></param>
        /// <param name="dEmissao_Pedido_Venda"></param>
        /// <returns></returns>
        private decimal FENVETOR_Get_Valor_Presente_Compra(String sBuyo_tall_fkey, decimal dTotal_Item, DateTime dEmissao_Pedido_Vencimento, decimal dTaxa_Juros_Mes, decimal dTaxa_Encargos, DateTime dEmissao_Pedido_Venda)
        {
            #region Variáveis

            Decimal VP_Parcela;
            Decimal Total;
            Decimal Total_Parcela;
            Decimal Dias_Tot_Mes = 0,
                    Dias_Venda = 0;

            DateTime dt;

            #endregion Variáveis

            VP_Parcela = 0; Total = 0;

            #region Pegamos a condição de pagamento das compras para prever as parcelas

            #region Comandos SQL

            StringBuilder sb = new StringBuilder();
            // Installments of the payment terms, in ascending order of days after the reference
            // date.
            sb.AppendLine("SELECT * FROM Installmenting_Day WHERE tald_tall_fkey = '" + Sql_Texto(sBuyo_tall_fkey) + "' ORDER BY tald_days");

            #endregion Comandos SQL

            DataSet ds_Installmenting_Day = myConexao.Carregar_DataSet(sb.ToString());
            foreach (DataRow drPrc in ds_Installmenting_Day.Tables[0].Rows)
            {
                // Each installment is its percentage of the item total, raised by the charge: 50
                // percent of 1000 with a 10 percent charge is 550.
                Total_Parcela = Convert.ToDecimal(drPrc["tald_perc"]) / 100 * dTotal_Item * (1 + dTaxa_Encargos / 100);
                // The due date is the purchase item's original delivery date plus the
                // installment's days.
                dt = dEmissao_Pedido_Vencimento.AddDays(Convert.ToInt32(drPrc["tald_days"]));
                // The length of the month ending on the due date, so never fewer than 28 days and
                // never zero.
                Dias_Tot_Mes = (dt.Date - dt.AddMonths(-1).Date).Days;
                // Days from the sale to the due date; the count is negative when the due date
                // comes first, which makes the divisor below 1 and the value larger.
                Dias_Venda = (dt.Date - dEmissao_Pedido_Venda.Date).Days;
                // The installment is discounted at the monthly rate raised to days over month
                // length: 1000 due one full month later at 2 percent gives 1000 / 1.02 = 980.39.
                VP_Parcela = Total_Parcela / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + dTaxa_Juros_Mes / 100), (double)Dias_Venda / (double)Dias_Tot_Mes));

                Total = Total + VP_Parcela;
            }

            // Caso for a venda com parcela a vista
            if (Total == 0)
            {
                // Terms with no installment rows return the plain item total, without the charge.
                Total = dTotal_Item;
            }
            #endregion Pegamos a condição de pagamento das compras para prever as parcelas
            return Total;
        }

        /// <summary>
        /// Calcula o valor presente dos profissionais avaliando cada parcela começando pelo seu vencimento
        /// </summary>
        /// <param name="sSelo_PKey"></param>
        /// <param name="sSelo_Docu_Numb"></param>
        /// <param name="dEmissao_Pedido"></param>
        /// <param name="dTaxa_Juros_Mensal"></param>
        /// <returns></returns>
        private decimal FENVETOR_Get_Valor_Presente_Profissional(String sSelo_PKey, String sSelo_Docu_Numb, DateTime dEmissao_Pedido,
                                                               decimal dTaxa_Juros_Mensal)
        {
            #region Variáveis

            Decimal VP_Parcela;
            Decimal Total_Parcela;
            Decimal VP;
            Decimal Dias_Tot_Mes = 0,
                    Dias_Venda = 0;

            String sTemp;

            #endregion Variáveis

            VP_Parcela = 0; VP = 0;

            #region Pegamos todos os títulos

            #region Comandos SQL

            sTemp = sSelo_Docu_Numb;

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT topa_due__date, topa_orig_due__date, topa_valu ");
            sb.AppendLine("FROM Account_ToPay ");
            // Payables whose document number starts with the sale document number, excluding those
            // that continue with D. Unlike the purchase lookup, a following digit still matches,
            // so 1234 also takes 12345.
            sb.AppendLine(String.Format("WHERE LEFT(topa_docu_numb,{0})  = '{1}'", sTemp.Trim().Length, Sql_Texto(sTemp)));
            sb.AppendLine(String.Format("    AND LEFT(topa_docu_numb,{0}+1)  <> '{1}D'", sTemp.Trim().Length, Sql_Texto(sTemp)));
            // Payables replaced by a renegotiation are skipped, and only the cash-flow class
            // 010010006 is read.
            sb.AppendLine("    AND topa_pkey NOT IN (SELECT repa_old__topa_fkey FROM Account_ToPay_Renegotiation)");
            sb.AppendLine("    AND topa_cafl_fkey = '010010006'");

            #endregion Comandos SQL

            DataSet ds_Account_ToPay = myConexao.Carregar_DataSet(sb.ToString());
            foreach (DataRow drTP in ds_Account_ToPay.Tables[0].Rows)
            {
                Total_Parcela = Convert.ToDecimal(drTP["topa_valu"]);
                // The month length is measured back from the payable's original due date, not its
                // current one.
                Dias_Tot_Mes = (Convert.ToDateTime(drTP["topa_orig_due__date"]).Date
                              - Convert.ToDateTime(drTP["topa_orig_due__date"])
                                .AddMonths(-1).Date).Days;
                // Days from order emission to the original due date; earlier due dates give a
                // negative exponent.
                Dias_Venda = (Convert.ToDateTime(drTP["topa_orig_due__date"]).Date - dEmissao_Pedido.Date).Days;
                // The full payable value is discounted the same way as the purchase installments;
                // the sum is zero when no payable matches.
                VP_Parcela = VP_Parcela = Total_Parcela / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + dTaxa_Juros_Mensal / 100), (double)Dias_Venda / (double)Dias_Tot_Mes));
                VP = VP + VP_Parcela;
            }
            #endregion Pegamos todos os títulos
            return VP;
        }

        /// <summary>
        /// Calcula o valor presente da venda avaliando cada parcela começando pelo seu vencimento
        /// </summary>
        /// <param name="sSelo_PKey"></param>
        /// <param name="sSelo_Docu_Numb"></param>
        /// <param name="dTotal_Item"></param>
        /// <param name="dTotal_Pedido"></param>
        /// <param name="dEmissao_Pedido"></param>
        /// <param name="dTaxa_Juros_Mensal"></param>
        /// <returns></returns>
        private decimal FENVETOR_Get_Valor_Presente_Venda(String sSelo_PKey, String sSelo_Docu_Numb, decimal dTotal_Item, decimal dTotal_Pedido, DateTime dEmissao_Pedido,
                                                        decimal dTaxa_Juros_Mensal)
        {
            #region Variáveis

            Decimal VP_Parcela;
            Decimal Total_Parcela, Total_Parcela_Ori;
            Decimal VP;
            Decimal Dias_Tot_Mes,
                    Dias_Venda;

            #endregion Variáveis

            VP_Parcela = 0; VP = 0;

            #region Pegamos todos os títulos a receber que tem grupo de venda e não foram renegociados

            #region Pegamos o índice para saber qual o valor o item na condição de pagamento

            // Sum of the values of all orders sharing the document number, across every site.
            decimal VLR_Total = Convert.ToDecimal(myConexao.Pegar_Campo("SELECT SUM(selo_valu) AS Total FROM sell_order WHERE selo_docu_numb = '" + Sql_Texto(sSelo_Docu_Numb) + "'", null));
            decimal FENVETOR_VLR_INDICE;
            // A non-positive sum returns zero at once, so the sale present value of the item is
            // zero.
            if (VLR_Total > 0)
            {
                // This order's share of the document: 400 out of 1000 gives 0.4.
                FENVETOR_VLR_INDICE = dTotal_Pedido / VLR_Total;
            }
            else
            {
                // Pedido sem titulo e vlr total zerado, aconteceu com pedido de consignação
                return 0;
            }
            #endregion

            #region Comandos SQL

            StringBuilder sb = new StringBuilder();
            // Receivables of every order with the document number, grouped per original due date,
            // leaving out the titles created by a renegotiation.
            sb.AppendLine("SELECT CAST(tore_orig_due__date AS DATE) AS tore_orig_due__date, SUM(tore_valu) AS tore_valu");
            sb.AppendLine("FROM Account_ToReceive");
            sb.AppendLine("WHERE tore_selo_fkey IN (SELECT selo_pkey FROM Sell_Order WHERE selo_docu_numb = '" + Sql_Texto(sSelo_Docu_Numb) + "')");
            sb.AppendLine("    AND tore_pkey NOT IN (SELECT rere_new__tore_fkey FROM Account_ToReceive_Renegotiation)");
            sb.AppendLine("GROUP BY CAST(tore_orig_due__date AS DATE)");
            #endregion Comandos SQL

            DataSet ds_Account_ToReceive = myConexao.Carregar_DataSet(sb.ToString());
            foreach (DataRow drTR in ds_Account_ToReceive.Tables[0].Rows)
            {
                // Multiplying by the index and dividing by the order value reduces to the
                // installment over the document total, so 500 out of 1000 gives 0.5.
                Total_Parcela_Ori = dTotal_Pedido != 0 ? (Convert.ToDecimal(drTR["tore_valu"]) * FENVETOR_VLR_INDICE / dTotal_Pedido) : 0;
                // That fraction applied to the item total: 0.5 of an item worth 200 is an
                // installment of 100.
                Total_Parcela = dTotal_Item * Total_Parcela_Ori;

                // Both day counts are kept as decimals and divided before conversion to double for
                // Math.Pow.
                Dias_Tot_Mes = (decimal)(Convert.ToDateTime(drTR["tore_orig_due__date"]).Date - Convert.ToDateTime(drTR["tore_orig_due__date"]).AddMonths(-1).Date).Days;
                Dias_Venda = (decimal)(Convert.ToDateTime(drTR["tore_orig_due__date"]).Date - dEmissao_Pedido.Date).Days;
                // Discounted with the same formula as the purchase installments, using the date
                // part of the emission.
                VP_Parcela = VP_Parcela = Total_Parcela / Convert.ToDecimal(Math.Pow(Convert.ToDouble(1 + dTaxa_Juros_Mensal / 100), Convert.ToDouble(Dias_Venda / Dias_Tot_Mes)));

                VP = VP + VP_Parcela;
            }

            // Caso for a venda com parcela a vista
            if (VP == decimal.Zero)
            {
                // Teve casos que a venda estava faturada e cancelada o desconto e faturada novamente e este procedimento gerou erro zerando o potencial de venda
                return dTotal_Item;
            }
            #endregion Pegamos todos os títulos a receber que tem grupo de venda e não foram renegociados

            return VP;
        }

        /// <summary>
        /// Turns any value into SQL literal text by doubling single quotes; null and DBNull become
        /// an empty string through Convert.ToString.
        /// </summary>
        private static string Sql_Texto(object oValor)
        {
            return Convert.ToString(oValor).Replace("'", "''");
        }

        /// <summary>
        /// Builds a quoted, comma-separated SQL list from a comma-separated string. Surrounding
        /// quotes on an item are removed and inner quotes doubled again, so "010062, '010093'"
        /// becomes '010062', '010093'.
        /// </summary>
        private static string Montar_Lista_Sql(String sLista)
        {
            StringBuilder sbLista = new StringBuilder();
            // A null list is treated as empty, and splitting it yields one empty item, so the
            // result is a single pair of quotes.
            foreach (String sItem in (sLista ?? String.Empty).Split(','))
            {
                String sValor = sItem.Trim();
                if (sValor.Length >= 2 && sValor.StartsWith("'") && sValor.EndsWith("'"))
                {
                    // An item that was already quoted loses its outer quotes and has its doubled
                    // quotes restored, so it is not escaped twice by the line below.
                    sValor = sValor.Substring(1, sValor.Length - 2).Replace("''", "'");
                }
                if (sbLista.Length > 0)
                {
                    sbLista.Append(", ");
                }
                sbLista.Append("'").Append(sValor.Replace("'", "''")).Append("'");
            }
            return sbLista.ToString();
        }

        #endregion Métodos privados
    }
}
