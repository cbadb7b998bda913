/*
 * Runs the business steps for one client's flow, linking purchase orders, sales orders,
 * pre-invoices and third-party invoices. Fiscal validation of a pre-invoice uses the caller's
 * connection: it moves the matching sales order items to another position and sets the current
 * delivery date on the linked purchase order items. When a third-party invoice is received,
 * `Baixar_Titulos_Previsao_PC` opens its own connection and transaction. It splits each received
 * amount between open payable titles and ICMS freight receivable titles, then reclassifies and
 * receives the matching royalty purchase order item. The other methods open purchase order forms
 * from selected sales order items and record follow-up events for changed delivery dates.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios;
using BriveVan.Negocios._Especifico.FENVETOR;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan._Especifico.FENVETOR
{
    class UtilFenvetor
    {
        /// <summary>
        /// Both steps run on the caller's connection and add no transaction of their own, so any
        /// transaction the caller opened covers both updates; errors from either step propagate to
        /// the caller.
        /// </summary>
        public static void Aplicar_Ajustes_na_Validacao_Fiscal(ConexaoSqlClient objConexao, BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe objPre_DFe_NFe)
        {
            Alterar_Status_Item_PV(objConexao, objPre_DFe_NFe);
            Atualizar_Data_Entrega_PC(objConexao, objPre_DFe_NFe);
        }

        private static void Alterar_Status_Item_PV(ConexaoSqlClient objConexao, BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe objPre_DFe_NFe)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            sbSql.AppendLine("SELECT buyo_docu_numb, selo_docu_numb, seli_pkey, seli_selip_id");
            sbSql.AppendLine("FROM Pre_DFe_NFe_Det_Prod");
            sbSql.AppendLine("INNER JOIN Pre_DFe_NFe_Det ON pdnfe_det_prod_pdnfe_det_id = pdnfe_det_id");
            sbSql.AppendLine("INNER JOIN Buy_Order_Iten ON pdnfe_det_buoi_fkey = buoi_pkey");
            sbSql.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
            // A sales order matches when its number is a prefix of the purchase order number and
            // the next character is not a digit. With sales order 1234, purchase orders 1234 and
            // 1234A match but 12345 does not. For an exact match, SUBSTRING past the end yields an
            // empty string, which passes NOT LIKE '[0-9]'.
            sbSql.AppendLine("INNER JOIN Sell_Order ON selo_docu_numb = LEFT(buyo_docu_numb, LEN(selo_docu_numb)) AND SUBSTRING(buyo_docu_numb, LEN(selo_docu_numb) + 1, 1) NOT LIKE '[0-9]'");
            sbSql.AppendLine("INNER JOIN Sell_Order_Iten ON seli_selo_fkey = selo_pkey AND seli_prod_fkey = pdnfe_det_prod_fkey");
            sbSql.AppendLine("WHERE pdnfe_det_pdnfe_id = " + objPre_DFe_NFe.ID);
            // A NULL position is mapped to -1 so items with no position yet are still selected;
            // items already in one of the listed positions are left as they are.
            sbSql.AppendLine("    AND ISNULL(seli_selip_id, -1) NOT IN (4, 6, 9, 15, 17, 19, 21)");

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Each matching sales order item is loaded only by its key, and its position is
                // changed to ID 3 with a fixed note that is recorded with the change.
                BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Item objPV_Item = new BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao, new BriveVan.Objetos.clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao) { Pkey = row["seli_pkey"].ToString() });

                objPV_Item.Alterar_Posicao(new BriveVan.Objetos.clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { ID = "3" }, "ALTERADO VIA ATMOS | PRÉ-NOTA | VALIDAÇÃO FISCAL");
            }
        }

        /// <summary>
        /// Uses the same joins as the status change but without the position filter. Because the
        /// joins are inner, a purchase order item with no matching sales order item is not updated.
        /// One item can appear in several rows and be updated more than once with the same date.
        /// </summary>
        private static void Atualizar_Data_Entrega_PC(ConexaoSqlClient objConexao, BriveVan.Objetos.Pre_DFe.NFe.clsPre_DFe_NFe objPre_DFe_NFe)
        {
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            sbSql.AppendLine("SELECT buoi_pkey, buoi_deli_date ");
            sbSql.AppendLine("FROM Pre_DFe_NFe_Det_Prod");
            sbSql.AppendLine("INNER JOIN Pre_DFe_NFe_Det ON pdnfe_det_prod_pdnfe_det_id = pdnfe_det_id");
            sbSql.AppendLine("INNER JOIN Buy_Order_Iten ON pdnfe_det_buoi_fkey = buoi_pkey");
            sbSql.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
            sbSql.AppendLine("INNER JOIN Sell_Order ON selo_docu_numb = LEFT(buyo_docu_numb, LEN(selo_docu_numb)) AND SUBSTRING(buyo_docu_numb, LEN(selo_docu_numb) + 1, 1) NOT LIKE '[0-9]'");
            sbSql.AppendLine("INNER JOIN Sell_Order_Iten ON seli_selo_fkey = selo_pkey AND seli_prod_fkey = pdnfe_det_prod_fkey");
            sbSql.AppendLine("WHERE pdnfe_det_pdnfe_id = " + objPre_DFe_NFe.ID);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                clsPedido_Compra_Item objPC_Item = new clsPedido_Compra_Item(Util.Sessao.Sessao_Atual, objConexao);
                objPC_Item.Pkey = row["buoi_pkey"].ToString();
                // The new current delivery date is the database server's date, not the local
                // machine clock.
                objPC_Item.Alterar_Data_Entrega_Atual(objConexao.Pegar_Data_Servidor());
            }
        }

        /// <summary>
        /// Opens its own connection and returns null on success. When the manual royalty receipt
        /// returns an exception, that exception is returned at once, before the commit is reached.
        /// Any thrown error rolls back the open transaction and is rethrown. The connection is
        /// always closed in the finally block.
        /// </summary>
        public static Exception Baixar_Titulos_Previsao_PC(clsNota_Fiscal_Terceiros objNF_Terceiro)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Stored_Procedure objSP_Parcelas = new Stored_Procedure("sp_FENVETOR_Baixar_Titulos_Previsao_PC_Pegar");

                objSP_Parcelas.Adicionar_Parametro("@fiin_id", System.Data.SqlDbType.Int, objNF_Terceiro.ID, false);

                // The installment list is loaded before the transaction begins, so an error here
                // propagates without a rollback.
                objConexao.Carregar_Stored_Procedure(objSP_Parcelas);

                objConexao.Transacao_Begin();

                foreach (DataRow objDR_Parcelas in objSP_Parcelas.Retorno_DataSet.Tables[0].Rows)
                {
                    /***************************************************/
                    // TÍTULO A PAGAR DO ICMS FRETE - PARA REDUÇÃO BC ICMS
                    System.Text.StringBuilder sbSql_Reducao_BC_ICMS = new System.Text.StringBuilder();
                    // SUM returns NULL when the purchase order item has no payable with this
                    // account, which is why the result is checked against DBNull before
                    // conversion.
                    sbSql_Reducao_BC_ICMS.AppendLine("SELECT SUM(topa_valu)");
                    sbSql_Reducao_BC_ICMS.AppendLine("FROM Account_ToPay");
                    sbSql_Reducao_BC_ICMS.AppendLine("WHERE");
                    sbSql_Reducao_BC_ICMS.AppendLine(string.Format("    topa_buoi_id = {0}", objDR_Parcelas["buoi_id"]));
                    sbSql_Reducao_BC_ICMS.AppendLine("    AND topa_acpo_fkey = '01036'"); // 3.03.02.01 - ICMS - SERVIÇO DE TRANSPORTE (FRETE)

                    decimal valor_Reducao_BC_ICMS = 0;
                    decimal valor_total_Emitido = 0;

                    if (objConexao.Pegar_Campo(sbSql_Reducao_BC_ICMS.ToString()) != System.DBNull.Value)
                    {
                        valor_Reducao_BC_ICMS = Convert.ToDecimal(objConexao.Pegar_Campo(sbSql_Reducao_BC_ICMS.ToString()));
                    }

                    if (objDR_Parcelas["Total_Emitido"] != System.DBNull.Value)
                    {
                        valor_total_Emitido = Convert.ToDecimal(objDR_Parcelas["Total_Emitido"]);
                    }

                    decimal perc_red_BC_ICMS_Frete = 0;
                    decimal acerto_Total_Emitido = decimal.One;
                    decimal acerto_valor_Red_BC_ICMS_Frete = 0;

                    // With no ICMS freight payable, the factors stay at 1 and 0: the whole
                    // received amount goes to the payables and the receivable pass is skipped. For
                    // example, a reduction of 100 on 1000 emitted gives 0.9 for payables and 0.1
                    // for receivables.
                    if (valor_Reducao_BC_ICMS > 0)
                    {
                        perc_red_BC_ICMS_Frete = (valor_Reducao_BC_ICMS / valor_total_Emitido) * 100.0m;
                        acerto_Total_Emitido = decimal.One - (valor_Reducao_BC_ICMS / valor_total_Emitido);
                        acerto_valor_Red_BC_ICMS_Frete = valor_Reducao_BC_ICMS / valor_total_Emitido;
                    }

                    // Continuing the example, a received total of 500 leaves 450 to settle against
                    // the payables. The remaining 50 is computed after this loop for the ICMS
                    // freight receivables.
                    decimal valor_Restante = Convert.ToDecimal(objDR_Parcelas["Total_Recebido"]) * acerto_Total_Emitido;

                    // Executar Baixas a Pagar
                    System.Text.StringBuilder sbSql_Sel_Titulo = new System.Text.StringBuilder();
                    // Only payables with an open net value and account '01001' are settled,
                    // earliest due date first, so the oldest titles are paid off before later
                    // ones.
                    sbSql_Sel_Titulo.AppendLine("SELECT topa_pkey, topa_valu_liqu ");
                    sbSql_Sel_Titulo.AppendLine("FROM Account_ToPay");
                    sbSql_Sel_Titulo.AppendLine("WHERE");
                    sbSql_Sel_Titulo.AppendLine(string.Format("    topa_buoi_id = {0}", objDR_Parcelas["buoi_id"]));
                    sbSql_Sel_Titulo.AppendLine("    AND topa_valu_liqu > 0");
                    sbSql_Sel_Titulo.AppendLine("    AND topa_acpo_fkey = '01001'");
                    sbSql_Sel_Titulo.AppendLine("ORDER BY topa_due__date");

                    DataSet ds_Parcelas = objConexao.Carregar_DataSet(sbSql_Sel_Titulo.ToString());

                    foreach (System.Data.DataRow objDR_Parc_Baixa in ds_Parcelas.Tables[0].Rows)
                    {
                        decimal topa_valu_liqu = Convert.ToDecimal(objDR_Parc_Baixa["topa_valu_liqu"]);
                        decimal valorRecebido;

                        // Greedy allocation: each title takes the smaller of its open value and
                        // what remains. With 450 remaining and titles of 300 and 200, the first is
                        // fully settled and the second gets 150. If nothing remains at the start,
                        // the first title is moved with 0 and the loop then stops.
                        if (valor_Restante >= topa_valu_liqu)
                        {
                            valorRecebido = topa_valu_liqu;
                        }
                        else
                        {
                            valorRecebido = valor_Restante;
                        }

                        valor_Restante = valor_Restante - valorRecebido;

                        // The movement type 010004 is loaded again for every title and is used in
                        // both the payable and receivable passes.
                        clsTipo_Movimento_Financeiro objTMF = new clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010004" };
                        objTMF.Carregar();

                        clsTitulo_Pagar objTPagar = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, objConexao);
                        objTPagar.Pkey = objDR_Parc_Baixa["topa_pkey"].ToString();
                        // The settlement uses the server date, and its note carries the invoice
                        // number and ID so the movement can be traced back to the invoice.
                        objTPagar.Movimentar(objTMF, objConexao.Pegar_Data_Servidor(), valorRecebido, $"ATMOS: BAIXA AUTOMÁTICA POR RECEBIMENTO DA NOTA FISCAL {objNF_Terceiro.Numero} | ID: {objNF_Terceiro.ID}");

                        if (valor_Restante <= 0)
                        {
                            break;
                        }
                    }

                    /***************************************************/

                    valor_Restante = Convert.ToDecimal(objDR_Parcelas["Total_Recebido"]) * acerto_valor_Red_BC_ICMS_Frete;

                    // The receivable pass uses the same earliest-due greedy allocation as the
                    // payables. It runs only when the invoice carries an ICMS freight reduction
                    // share greater than zero.
                    if (valor_Restante > 0)
                    {
                        // Executar Baixas a Pagar - ICMS FRETE - PARA REDUÇÃO BC ICMS

                        sbSql_Sel_Titulo = new System.Text.StringBuilder();
                        sbSql_Sel_Titulo.AppendLine("SELECT tore_pkey, tore_valu_liqu ");
                        sbSql_Sel_Titulo.AppendLine("FROM Account_ToReceive");
                        sbSql_Sel_Titulo.AppendLine("WHERE");
                        sbSql_Sel_Titulo.AppendLine(string.Format("    tore_buoi_id = {0}", objDR_Parcelas["buoi_id"]));
                        sbSql_Sel_Titulo.AppendLine("    AND tore_valu_liqu > 0");
                        sbSql_Sel_Titulo.AppendLine("    AND tore_acpo_fkey = '01036'"); // 3.03.02.01 - ICMS - SERVIÇO DE TRANSPORTE (FRETE)
                        sbSql_Sel_Titulo.AppendLine("ORDER BY tore_due__date");

                        ds_Parcelas = objConexao.Carregar_DataSet(sbSql_Sel_Titulo.ToString());

                        foreach (System.Data.DataRow objDR_Parc_Baixa in ds_Parcelas.Tables[0].Rows)
                        {
                            decimal tore_valu_liqu = Convert.ToDecimal(objDR_Parc_Baixa["tore_valu_liqu"]);
                            decimal valorRecebido;

                            if (valor_Restante >= tore_valu_liqu)
                            {
                                valorRecebido = tore_valu_liqu;
                            }
                            else
                            {
                                valorRecebido = valor_Restante;
                            }

                            valor_Restante = valor_Restante - valorRecebido;

                            clsTipo_Movimento_Financeiro objTMF = new clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual, objConexao) { ID = "010004" };
                            objTMF.Carregar();

                            clsTitulo_Receber objTReceber = new clsTitulo_Receber(Util.Sessao.Sessao_Atual, objConexao);
                            objTReceber.Pkey = objDR_Parc_Baixa["tore_pkey"].ToString();
                            objTReceber.Movimentar(objTMF, objConexao.Pegar_Data_Servidor(), valorRecebido, $"ATMOS: BAIXA AUTOMÁTICA POR RECEBIMENTO DA NOTA FISCAL {objNF_Terceiro.Numero} | ID: {objNF_Terceiro.ID}");

                            if (valor_Restante <= 0)
                            {
                                break;
                            }
                        }
                    }

                    #region Alterar Conta Gerencial e Gerar Log PO
                    /***************************************************/
                    // BAIXAR TÍTULO ROYALTIE

                    string codigo_SV_Royaltie = BriveVan.Negocios._Especifico.FENVETOR.UtilFenvetor.Pegar_Codigo_SV_Royaltie(objDR_Parcelas["prod_bar__code"].ToString());

                    // The royalty code comes from the product bar code through the other
                    // `UtilFenvetor` class. A blank code means the item has no royalty, and
                    // royalty handling is skipped for it.
                    if (!codigo_SV_Royaltie.IsNullOrWhiteSpace())
                    {
                        // The royalty purchase order number is the trimmed purchase order number
                        // with R appended; for example, 1234 becomes 1234R.
                        string sPedido_Numero_Royaltie = objDR_Parcelas["buyo_docu_numb"].ToString().Trim() + "R";

                        System.Text.StringBuilder sbSql_Royaltie = new System.Text.StringBuilder();
                        sbSql_Royaltie.AppendLine("SELECT");
                        sbSql_Royaltie.AppendLine("    topa_pkey, buoi_id, buoi_pkey, buoi_sequ, buoi_qtde_pendente_calc,");
                        sbSql_Royaltie.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, prod_desc, buyo_id");
                        sbSql_Royaltie.AppendLine("FROM Buy_Order_Iten");
                        sbSql_Royaltie.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey");
                        sbSql_Royaltie.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
                        // The LEFT JOIN keeps the royalty item even when it has no payable title;
                        // in that case `topa_pkey` is NULL and only the receipt runs.
                        sbSql_Royaltie.AppendLine("LEFT JOIN Account_ToPay ON buoi_id = topa_buoi_id");
                        sbSql_Royaltie.AppendLine("WHERE");
                        sbSql_Royaltie.AppendLine("    prod_bar__code = '" + codigo_SV_Royaltie.Replace("'", "''") + "'");
                        sbSql_Royaltie.AppendLine("    AND buyo_docu_numb = '" + sPedido_Numero_Royaltie.Replace("'", "''") + "'");

                        DataSet ds_Royaltie = objConexao.Carregar_DataSet(sbSql_Royaltie.ToString());

                        if (ds_Royaltie.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row is used. If the royalty item has several payable
                            // titles, only that row's title is reclassified.
                            System.Data.DataRow objDR_Royaltie = ds_Royaltie.Tables[0].Rows[0];

                            System.Text.StringBuilder sbRoyaltie_Observacoes = new System.Text.StringBuilder();
                            sbRoyaltie_Observacoes.Append(string.Format("Item: {0}", objDR_Royaltie["buoi_sequ"]));
                            sbRoyaltie_Observacoes.Append(string.Format(" | {0}", objDR_Royaltie["prod_bar__code"]));
                            sbRoyaltie_Observacoes.Append(string.Format(" | {0}", objDR_Royaltie["prod_desc"]));
                            sbRoyaltie_Observacoes.Append(string.Format(" | Recebido: {0}", objDR_Royaltie["buoi_qtde_pendente_calc"]));
                            sbRoyaltie_Observacoes.Append(string.Format(" | ID: {0}", objDR_Royaltie["buoi_id"]));


                            #region CONTA GERENCIAL
                            // The payable's account is changed to '01037' and an event is recorded
                            // with the title key and the item summary as observations.
                            if (objDR_Royaltie["topa_pkey"] != System.DBNull.Value)
                            {
                                CALTARIX.SQLEdit sql = new CALTARIX.SQLEdit();

                                sql.Edit("Account_ToPay", $"WHERE topa_pkey = '{objDR_Royaltie["topa_pkey"].ToString().Replace("'", "''")}'", SQLEdit.eType.Atualizar);
                                sql.Fd("topa_acpo_fkey", "01037", CALTARIX.SQLEdit.eSQLEdit_DataType.Texto);
                                sql.CreateSQL();

                                objConexao.Executar_Sql(sql.SQL);

                                clsCALTARIX_Evento_Params_Full obj_Ev_Params = new clsCALTARIX_Evento_Params_Full();
                                obj_Ev_Params.Documento = sPedido_Numero_Royaltie;
                                obj_Ev_Params.Info_Chave = objDR_Royaltie["topa_pkey"].ToString();
                                obj_Ev_Params.Info_Observacoes = sbRoyaltie_Observacoes.ToString();
                                obj_Ev_Params.Fonte = "BriveVan._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_Previsao_PC()";
                                GlobalUtil.Seguranca.Registrar_Evento(objConexao, eEventos.FENVETOR_Royaltie_Baixa_Financeiro, obj_Ev_Params);
                            }
                            #endregion

                            #region EXECUTAR RECEBIMENTO
                            clsCALTARIX_Evento_Params_Full objEvento_Params = new clsCALTARIX_Evento_Params_Full();
                            objEvento_Params.Documento = sPedido_Numero_Royaltie;
                            objEvento_Params.Info_Chave = objDR_Royaltie["buyo_id"].ToString();
                            objEvento_Params.Info_Observacoes = sbRoyaltie_Observacoes.ToString();
                            objEvento_Params.Fonte = "BriveVan._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_Previsao_PC()";

                            // The item is received for its full pending quantity on the same
                            // connection, so the receipt falls inside the transaction opened
                            // above.
                            Exception exc = Pedido_Compra_Itens.Receber_Item_Manual(objEvento_Params, new clsPedido_Compra_Item(null) { ID = Convert.ToInt32(objDR_Royaltie["buoi_id"]) }, Convert.ToDecimal(objDR_Royaltie["buoi_qtde_pendente_calc"]), objConexao);

                            if (exc != null) return exc;
                            #endregion
                        }
                    }
                    #endregion
                }

                // The commit happens only after every installment is processed, so the payable,
                // receivable and royalty changes for all installments are committed together.
                objConexao.Transacao_Commit(false);
                return null;
            }
            catch
            {
                // Errors raised before `Transacao_Begin` find no open transaction, so they are
                // only rethrown.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Errors are returned rather than thrown; a null or empty key list returns
        /// `ParametroInvalido_Exception` without opening a connection.
        /// </summary>
        public static Exception Gerar_PC_de_PV(List<string> chaves_seli_pkey)
        {
            if (chaves_seli_pkey == null || chaves_seli_pkey.Count == 0) return new ParametroInvalido_Exception("Chaves: NULL ou Vazia");

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                string chaves_pkey = string.Empty;

                // Each key is quoted with its single quotes doubled for the IN list; a null key
                // becomes an empty string. Keys A and B give 'A','B' after the trailing comma is
                // trimmed.
                foreach (string chave in chaves_seli_pkey) { chaves_pkey += "'" + (chave ?? string.Empty).Replace("'", "''") + "',"; }

                chaves_pkey = chaves_pkey.TrimEnd(',');

                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

                // Rows are grouped by sales order number and preferred supplier, so one purchase
                // order form opens per pair. Products with no preferred quotation fall into the ''
                // supplier group. The latest sales order registration date is taken within each
                // group.
                sbSql.AppendLine("SELECT RTRIM(LTRIM(selo_docu_numb)) AS selo_docu_numb, ISNULL(proq_dist_fkey, '') AS proq_dist_fkey, MAX(selo_regi_date) AS selo_regi_date");
                sbSql.AppendLine("FROM Sell_Order_Iten");
                sbSql.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
                sbSql.AppendLine("LEFT JOIN Product_Quotation ON (proq_prod_fkey = seli_prod_fkey AND proq_preferencial = 1)");
                sbSql.AppendLine("WHERE seli_pkey IN (" + chaves_pkey + ")");
                sbSql.AppendLine("GROUP BY selo_docu_numb, proq_dist_fkey");
                sbSql.AppendLine("ORDER BY selo_docu_numb, proq_dist_fkey");

                DataSet ds_Itens = objConexao.Carregar_DataSet(sbSql.ToString());

                foreach (DataRow row in ds_Itens.Tables[0].Rows)
                {
                    // The busy indicator covers only building the form and is stopped before the
                    // modal dialog opens. The dialogs open one after another, and each blocks
                    // until it is closed.
                    Util.Trabalho.Iniciar(true);

                    DateTime selo_regi_date = Convert.ToDateTime(row["selo_regi_date"]);

                    BriveVan.Compras.Manutencao_Pedido_Compra.frmPedido_Compra frmPedido_Compra = new BriveVan.Compras.Manutencao_Pedido_Compra.frmPedido_Compra(true);
                    // Each form receives the full quoted key list, together with its group's sales
                    // order number, supplier and date.
                    frmPedido_Compra.Novo_PV_FENVETOR(chaves_pkey, row["selo_docu_numb"].ToString().Trim(), row["proq_dist_fkey"].ToString().Trim(), selo_regi_date);

                    Util.Trabalho.Descansar();

                    frmPedido_Compra.ShowDialog();
                }
                return null;
            }
            catch (Exception exc) { return exc; }
            finally { if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar(); }
        }

        public void Ajustar_Numero_PC(string sNumero_PV, int iBuyo_ID)
        {
        }

        /// <summary>
        /// Opens its own connection, saves one follow-up event on the purchase order, then closes
        /// the connection.
        /// </summary>
        public static void Gerar_Log_Alteracao_Prazo_PC(string sBuyo_pkey, string sCodigo_Item, DateTime entrega_anterior, DateTime nova_entrega)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsEvento_FollowUp objEventoFollowUp = new clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);

            // The event spans from today's local midnight to the next midnight, based on the
            // client clock rather than the server date.
            objEventoFollowUp.Data_Hora_Inicio = DateTime.Now.Date;
            objEventoFollowUp.Data_Hora_Termino = DateTime.Now.Date.AddDays(1);
            // Dates are formatted as day/month/year in both the subject and the notes. For
            // example, a change from 5 March to 12 March reads 05/03/yyyy to 12/03/yyyy.
            objEventoFollowUp.Assunto = string.Format("DATA DE EMBARQUE ALTERADA DE {0:dd/MM/yyyy} PARA {1:dd/MM/yyyy}", entrega_anterior, nova_entrega);
            objEventoFollowUp.Anotacoes = string.Format("O ITEM [{0}] SOFREU ALTERAÇÃO NA DATA DE EMBARQUE DE {1:dd/MM/yyyy} PARA {2:dd/MM/yyyy}", sCodigo_Item, entrega_anterior, nova_entrega);
            objEventoFollowUp.Pedido_Compra = new clsPedido_Compra(null) { Pkey = sBuyo_pkey };
            // The owner is the internal system user, while the logged-in user is recorded as the
            // last change author.
            objEventoFollowUp.Proprietario = Util.Logon.Usuario_Interno_Sistema;
            objEventoFollowUp.Ultima_Alteracao_Usuario = Util.Logon.Usuario_Logado;

            objEventoFollowUp.Salvar();
            objConexao.Fechar();
        }
    }
}
