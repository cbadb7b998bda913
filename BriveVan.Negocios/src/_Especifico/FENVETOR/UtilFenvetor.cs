/*
 * Helper routines for FENVETOR that read sales and purchase data and settle financial titles.
 * Pegar_Profissional looks up the distributor alias on a customer's latest sale of a product.
 * Pegar_Codigo_SV_Royaltie rewrites a bar code into its SV royalty code.
 * Baixar_Titulos_Previsao_PC loads the purchase items of an incoming fiscal document through a
 * stored procedure. Inside one transaction it splits each item's received value between forecast
 * payables and purchase-advance receivables, receives the matching royalty item, and then settles
 * the document's own payables with the summed advance share. It reports failure by returning the
 * exception rather than throwing it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Negocios.Compras.Pedido_Compra;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    /// <summary>
    /// Classe utilitária com métodos exclusivos do FENVETOR.
    /// </summary>
    public class UtilFenvetor
    {
        //Método que verifica se tem profissional associado ao pedido pelo Produto
        public static String Pegar_Profissional(ConexaoSqlClient objConexao, string sCust_Pkey, string sProd_Pkey)
        {
            // Finds the distributor alias on the most recent sale order, by selo_regi_date, that
            // holds this product for this customer. Null keys are treated as empty, and single
            // quotes are doubled before the keys are embedded in the SQL text.
            StringBuilder SQL = new StringBuilder();

            //Pegar o profissional do útimo pedido de venda baseado no cliente e produto
            SQL.AppendLine("SELECT TOP 1 ISNULL(dist_alia, '<SEM PROFISSIONAL INFORMADO>') AS dist_alia");
            SQL.AppendLine("FROM Sell_Order_Iten");
            SQL.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey= selo_pkey");
            SQL.AppendLine("LEFT JOIN Sell_Order_Participantes ON selo_pkey = sepa_selo_fkey");
            SQL.AppendLine("LEFT JOIN Distributor ON sepa_dist_fkey = dist_pkey");
            SQL.AppendLine("WHERE");
            SQL.AppendLine("	selo_cust_fkey = '" + (sCust_Pkey ?? string.Empty).Replace("'", "''") + "'");
            SQL.AppendLine("	AND seli_prod_fkey = '" + (sProd_Pkey ?? string.Empty).Replace("'", "''") + "'	");
            SQL.AppendLine("ORDER BY selo_regi_date DESC");


            DataSet objDS = objConexao.Carregar_DataSet(SQL.ToString());



            // An empty string means no matching order exists at all, which callers can tell apart
            // from the placeholder returned when an order exists but names no professional.
            if (objDS.Tables[0].Rows.Count > 0)
            {
                return objDS.Tables[0].Rows[0]["dist_alia"].ToString().Trim();
            }

            return string.Empty;
        }


        /// <summary>
        /// Obtém o código do produto para o royaltie do SAFE VOLUME.
        /// Exclusivo para FENVETOR.
        /// </summary>
        public static String Pegar_Codigo_SV_Royaltie(String sCodigo_Original)
        {
            // A code without a hyphen comes back unchanged. Otherwise everything from the first
            // hyphen on is kept after the SV prefix, so "ABC-123" becomes "SV-123". A null
            // argument throws on Contains.
            if (!sCodigo_Original.Contains("-"))
                return sCodigo_Original;

            return "SV" + sCodigo_Original.Substring(sCodigo_Original.IndexOf("-"));
        }


        public static void Baixar_Titulos_PC_Previstos(int iFiin_ID)
        {
        }


        /// <summary>
        /// Baixa os títulos de previsão gerados pela entrada de nota.
        /// </summary>
        public static Exception Baixar_Titulos_Previsao_PC(int iFiin_ID, String sNumero_Nota, ConexaoSqlClient objConexao = null)
        {
            // bFechar_Conexao marks a connection created here, so finally closes only that one.
            // bExecutou_Inicio_Transacao tells the catch block whether a rollback is still owed by
            // this method.
            bool bFechar_Conexao = false;
            bool bExecutou_Inicio_Transacao = false;

            try
            {
                if (objConexao == null)
                {
                    // With no connection passed in, one is built from the logged-on connection
                    // string and owned by this method. A caller-supplied connection is left open
                    // for the caller.
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar_Conexao = true;
                }

                //sp_FENVETOR_Baixar_Titulos_Previsao_PC_Pegar
                Stored_Procedure objSP = new Stored_Procedure("sp_FENVETOR_Baixar_Titulos_Previsao_PC_Pegar");

                objSP.Adicionar_Parametro("@fiin_id", SqlDbType.Int, iFiin_ID, false);
                // The stored procedure runs before the transaction starts. Each row of its first
                // table drives one loop pass and is read for buoi_id, buyo_docu_numb,
                // prod_bar__code, Total_Emitido and Total_Recebido.
                objConexao.Carregar_Stored_Procedure(objSP);

                // Every step from here to the commit shares this transaction: title movements, the
                // status update, event logging and item receipt. A failure in any of them undoes
                // the whole batch.
                objConexao.Transacao_Begin();
                bExecutou_Inicio_Transacao = true;

                // This observation is written on every title settled in steps 1 and 2. The final
                // settlement of the document's payables uses its own text instead.
                String sObsTitulo = String.Format("ATMOS: BAIXA AUTOMÁTICA POR RECEBIMENTO DA NOTA FISCAL {0} | ID: {1}", sNumero_Nota, iFiin_ID);

                String sMetodoRefATMOS = "BriveVan.Negocios._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_Previsao_PC()";

                // Collects the advance share of every item across the loop. After the loop it is
                // rounded and applied to the fiscal document's payables.
                Decimal TotalAdiantamentoCompra = 0;
                List<String> NumerosPedidoCompra = new List<string>();

                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {

                    StringBuilder SQLAdiantamento = new StringBuilder();
                    SQLAdiantamento.AppendLine("SELECT SUM(topa_valu)");
                    SQLAdiantamento.AppendLine("FROM Account_ToPay");
                    SQLAdiantamento.AppendLine("WHERE");
                    SQLAdiantamento.AppendLine(string.Format("    topa_buoi_id = {0}", dr["buoi_id"]));
                    SQLAdiantamento.AppendLine("    AND topa_acpo_fkey = '01036'");

                    Decimal TotalAdiantamento = 0;
                    Decimal TotalEmitido = 0;

                    // Sums the item's payables carrying code '01036'. SUM gives NULL when none
                    // match, which leaves the advance at zero.
                    Object AdiantamentoReturn = objConexao.Pegar_Campo(SQLAdiantamento.ToString(), null);
                    if (AdiantamentoReturn != null && AdiantamentoReturn != DBNull.Value)
                    {
                        TotalAdiantamento = Convert.ToDecimal(AdiantamentoReturn);
                    }

                    if (dr["Total_Emitido"] != DBNull.Value)
                    {
                        TotalEmitido = Convert.ToDecimal(dr["Total_Emitido"]);
                    }

                    Decimal PercMerc = 1;
                    Decimal PercAdiantamento = 0;

                    // Splits the received value in proportion to what was already advanced.
                    // Example: emitted 1000 and advanced 300 give PercMerc 0.7 and
                    // PercAdiantamento 0.3, so a received value of 500 sends 350 to forecast
                    // payables and 150 to advance receivables. With no advance or no emitted
                    // total, everything goes to the payables.
                    if (TotalAdiantamento > 0 && TotalEmitido > 0)
                    {
                        PercMerc = 1 - TotalAdiantamento / TotalEmitido;
                        PercAdiantamento = TotalAdiantamento / TotalEmitido;
                    }

                    Decimal VTotalRecebidoTemp = Convert.ToDecimal(dr["Total_Recebido"]) * PercMerc;

                    #region 1) Baixa primeiro os títulos a pagar.

                    StringBuilder SQL_TP = new StringBuilder();
                    SQL_TP.AppendLine("SELECT topa_pkey, topa_valu_liqu ");
                    SQL_TP.AppendLine("FROM Account_ToPay");
                    SQL_TP.AppendLine("WHERE");
                    SQL_TP.AppendLine(string.Format("    topa_buoi_id = {0}", dr["buoi_id"]));
                    SQL_TP.AppendLine("    AND topa_valu_liqu > 0");
                    SQL_TP.AppendLine("    AND topa_acpo_fkey = '01001'"); //Previsão de Compra
                    SQL_TP.AppendLine("ORDER BY topa_due__date");

                    // Settles forecast payables oldest due date first, each taking the smaller of
                    // its open balance and what remains. Example: 350 against open balances 200
                    // and 300 settles the first in full and 150 of the second, then stops.
                    foreach (DataRow drTP in objConexao.Carregar_DataSet(SQL_TP.ToString()).Tables[0].Rows)
                    {
                        Decimal tpValuLiqu = Convert.ToDecimal(drTP["topa_valu_liqu"]);

                        Decimal ValorBaixa = VTotalRecebidoTemp >= tpValuLiqu ? tpValuLiqu : VTotalRecebidoTemp;

                        VTotalRecebidoTemp -= ValorBaixa;

                        // The movement type is created and loaded afresh on each iteration with
                        // the same ID, using the shared connection.
                        var MovFinDev_TMB = new clsTipo_Movimento_Financeiro(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        //010004 = BAIXA TOTAL
                        MovFinDev_TMB.ID = "010004";
                        MovFinDev_TMB.Carregar();

                        var TPFin_Mov = new clsTitulo_Pagar(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        TPFin_Mov.Pkey = drTP["topa_pkey"].ToString();

                        // The movement is dated with the database server's clock, not the
                        // client's.
                        TPFin_Mov.Movimentar(MovFinDev_TMB, objConexao.Pegar_Data_Servidor(), ValorBaixa, sObsTitulo);

                        if (VTotalRecebidoTemp <= 0)
                            break;
                    }

                    #endregion

                    // The same received value is reused, now scaled by the advance share. Because
                    // the two shares add up to 1, steps 1 and 2 together apportion exactly
                    // Total_Recebido.
                    VTotalRecebidoTemp = Convert.ToDecimal(dr["Total_Recebido"]) * PercAdiantamento;

                    // This runs before the positive check, so a zero share simply adds nothing.
                    TotalAdiantamentoCompra += VTotalRecebidoTemp;

                    #region 2) Depois baixa os títulos a receber apenas se o valor recebido for maior que zero.

                    if (VTotalRecebidoTemp > 0)
                    {
                        String Num_Pedido_Temp = dr["buyo_docu_numb"].ToString().Trim();
                        // Each order number is recorded once, and only for items with a positive
                        // advance share. The list feeds the observation of the final settlement.
                        if (!NumerosPedidoCompra.Contains(Num_Pedido_Temp))
                            NumerosPedidoCompra.Add(Num_Pedido_Temp);

                        StringBuilder SQL_TR = new StringBuilder();
                        SQL_TR.AppendLine("SELECT tore_pkey, tore_valu_liqu ");
                        SQL_TR.AppendLine("FROM Account_ToReceive");
                        SQL_TR.AppendLine("WHERE");
                        SQL_TR.AppendLine(string.Format("    tore_buoi_id = {0}", dr["buoi_id"]));
                        SQL_TR.AppendLine("    AND tore_valu_liqu > 0");
                        SQL_TR.AppendLine("    AND tore_acpo_fkey = '01036'"); //ADIANTAMENTO DE COMPRA
                        SQL_TR.AppendLine("ORDER BY tore_due__date");

                        // Uses the same greedy allocation as step 1, here over the item's open
                        // advance receivables by due date.
                        foreach (DataRow drTR in objConexao.Carregar_DataSet(SQL_TR.ToString()).Tables[0].Rows)
                        {
                            Decimal tpValuLiqu = Convert.ToDecimal(drTR["tore_valu_liqu"]);

                            Decimal ValorBaixa = VTotalRecebidoTemp >= tpValuLiqu ? tpValuLiqu : VTotalRecebidoTemp;

                            VTotalRecebidoTemp -= ValorBaixa;

                            var MovFinDev_TMB = new clsTipo_Movimento_Financeiro(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            MovFinDev_TMB.ID = "010004"; //010004 = BAIXA TOTAL
                            MovFinDev_TMB.Carregar();

                            var TPFin_Mov = new clsTitulo_Receber(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                            TPFin_Mov.Pkey = drTR["tore_pkey"].ToString();

                            TPFin_Mov.Movimentar(MovFinDev_TMB, objConexao.Pegar_Data_Servidor(), ValorBaixa, sObsTitulo);

                            if (VTotalRecebidoTemp <= 0)
                                break;
                        }
                    }

                    #endregion


                    #region 3) Recebe o item de compra caso seja o código SAFEVOLUME.

                    // A bar code without a hyphen is searched for as it stands. Rows whose bar
                    // code is blank skip the royalty step.
                    String Cod_Royaltie = Pegar_Codigo_SV_Royaltie(dr["prod_bar__code"].ToString());
                    if (!String.IsNullOrWhiteSpace(Cod_Royaltie))
                    {
                        //Existe uma chance do número do pedido ter sido modificado pelo ERP.
                        //Devemos fazer a consulta com o "R" anexado ao final do pedido.
                        String Num_Pedido = dr["buyo_docu_numb"].ToString().Trim() + "R";

                        StringBuilder SQL = new StringBuilder();

                        SQL.AppendLine("SELECT");
                        SQL.AppendLine("    topa_pkey, buoi_id, buoi_pkey, buoi_sequ, buoi_qtde_pendente_calc,");
                        SQL.AppendLine("    RTRIM(LTRIM(prod_bar__code)) AS prod_bar__code, prod_desc, buyo_id");
                        SQL.AppendLine("FROM Buy_Order_Iten");
                        SQL.AppendLine("INNER JOIN Product ON buoi_prod_fkey = prod_pkey");
                        SQL.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
                        SQL.AppendLine("LEFT JOIN Account_ToPay ON buoi_id = topa_buoi_id");
                        SQL.AppendLine("WHERE");
                        SQL.AppendLine(String.Format("    prod_bar__code = '{0}'", Cod_Royaltie.Replace("'", "''")));
                        SQL.AppendLine(String.Format("    AND buyo_docu_numb = '{0}'", Num_Pedido.Replace("'", "''")));

                        DataSet objDS_C = objConexao.Carregar_DataSet(SQL.ToString());

                        // Only the first matching row is used. Because of the LEFT JOIN to
                        // Account_ToPay, an item with no payable still matches, with topa_pkey
                        // null.
                        if (objDS_C.Tables[0].Rows.Count > 0)
                        {
                            DataRow Row = objDS_C.Tables[0].Rows[0];

                            StringBuilder MsgInfo = new StringBuilder();
                            // Builds the event observation. The Recebido figure is the item's
                            // pending quantity, which is also the quantity received below.
                            MsgInfo.Append(String.Format("Item: {0}", Row["buoi_sequ"]));
                            MsgInfo.Append(String.Format(" | {0}", Row["prod_bar__code"]));
                            MsgInfo.Append(String.Format(" | {0}", Row["prod_desc"]));
                            MsgInfo.Append(String.Format(" | Recebido: {0}", Row["buoi_qtde_pendente_calc"]));
                            MsgInfo.Append(String.Format(" | ID: {0}", Row["buoi_id"]));

                            // The status change and its event happen only when a payable was
                            // joined. Item receipt below runs either way.
                            if (Row["topa_pkey"] != DBNull.Value)
                            {
                                //1) Alterar o status do título de previsão de compra
                                //	topa_acpo_fkey = '01037' [PREVISÃO ROYALTIE RECEBIDA]

                                var SQLTP = new SQLEdit();
                                SQLTP.Edit("Account_ToPay", String.Format("WHERE topa_pkey = '{0}'", Row["topa_pkey"]), SQLEdit.eType.Sql_Server);
                                SQLTP.Fd("topa_acpo_fkey", "01037");
                                SQLTP.CreateSQL();
                                objConexao.Executar_Sql(SQLTP.SQL);

                                var Param = new clsCALTARIX_Evento_Params_Full();
                                Param.Documento = Num_Pedido;
                                Param.Info_Chave = Row["topa_pkey"].ToString();
                                Param.Info_Observacoes = MsgInfo.ToString();
                                Param.Fonte = sMetodoRefATMOS;
                                GlobalUtil.Seguranca.Registrar_Evento(objConexao, BriveVan.Objetos.Eventos.eEventos.FENVETOR_Royaltie_Baixa_Financeiro, Param, null);
                            }

                            var Param_P = new clsCALTARIX_Evento_Params_Full();
                            Param_P.Documento = Num_Pedido;
                            Param_P.Info_Chave = Row["buyo_id"].ToString();
                            Param_P.Info_Observacoes = MsgInfo.ToString();
                            Param_P.Fonte = sMetodoRefATMOS;

                            // Receives the item's full pending quantity on the same connection,
                            // inside the open transaction. A non-null result signals failure.
                            var Ex_PCI = Pedido_Compra_Itens.Receber_Item_Manual(Param_P, new clsPedido_Compra_Item(null)
                            {
                                ID = Convert.ToInt32(Row["buoi_id"])
                            }, Convert.ToDecimal(Row["buoi_qtde_pendente_calc"]), objConexao);

                            if (Ex_PCI != null)
                            {
                                // Rolls back here and clears the flag, so the catch block cannot
                                // roll back a second time. Finally still closes a connection this
                                // method owns.
                                objConexao.Transacao_Rollback();
                                bExecutou_Inicio_Transacao = false;
                                return Ex_PCI;
                            }
                        }
                    }

                    #endregion
                }

                // Rounds the summed advance shares to two decimals, for example 150.4567 to
                // 150.46, before they are spread over titles.
                Decimal VTotalAdiantamento = Math.Round(TotalAdiantamentoCompra, 2);

                if (VTotalAdiantamento > 0)
                {
                    String sObsTemp = "ATMOS: BAIXA AUTOMÁTICA DO ADIANTAMENTO DO(S) PEDIDO(S) DE COMPRA " + String.Join(", ", NumerosPedidoCompra);
                    // Caps the observation at 512 characters, since it may list many order
                    // numbers.
                    if (sObsTemp.Length > 512)
                        sObsTemp = sObsTemp.Substring(0, 512);

                    StringBuilder SQL_TP = new StringBuilder();
                    SQL_TP.AppendLine("SELECT topa_pkey, topa_valu_liqu");
                    SQL_TP.AppendLine("FROM Account_ToPay");
                    SQL_TP.AppendLine("INNER JOIN Fiscal_Document_In ON topa_fiin_fkey = fiin_pkey");
                    SQL_TP.AppendLine("WHERE");
                    SQL_TP.AppendLine(String.Format("    fiin_id = {0}", iFiin_ID));
                    SQL_TP.AppendLine("    AND topa_valu_liqu > 0");
                    // Unlike step 1, this picks every open payable of the fiscal document
                    // regardless of its account code. Ordering by due date and then id settles
                    // equal due dates in a stable order.
                    SQL_TP.AppendLine("ORDER BY topa_due__date, topa_id");

                    foreach (DataRow drTP in objConexao.Carregar_DataSet(SQL_TP.ToString()).Tables[0].Rows)
                    {
                        Decimal tpValuLiqu = Convert.ToDecimal(drTP["topa_valu_liqu"]);

                        Decimal ValorBaixa = VTotalAdiantamento >= tpValuLiqu ? tpValuLiqu : VTotalAdiantamento;

                        VTotalAdiantamento -= ValorBaixa;

                        var MovFinDev_TMB = new clsTipo_Movimento_Financeiro(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        //010004 = BAIXA TOTAL
                        MovFinDev_TMB.ID = "010004";
                        MovFinDev_TMB.Carregar();

                        var TPFin_Mov = new clsTitulo_Pagar(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        TPFin_Mov.Pkey = drTP["topa_pkey"].ToString();

                        TPFin_Mov.Movimentar(MovFinDev_TMB, objConexao.Pegar_Data_Servidor(), ValorBaixa, sObsTemp);

                        if (VTotalAdiantamento <= 0)
                            break;
                    }
                }

                // The commit happens only after every item and the final settlement succeed. The
                // flag is cleared before null is returned to signal success.
                objConexao.Transacao_Commit(false);
                bExecutou_Inicio_Transacao = false;
                return null;
            }
            catch (Exception Ex)
            {
                // Rolls back only when the connection is open, this method began the transaction,
                // and it is still active. Rollback errors are swallowed so that the original
                // exception is the one returned.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bExecutou_Inicio_Transacao)
                    {
                        if (objConexao.Em_Transacao)
                        {
                            try
                            {
                                objConexao.Transacao_Rollback();
                            }
                            catch { }

                            bExecutou_Inicio_Transacao = false;
                        }
                    }
                }

                return Ex;
            }
            finally
            {
                // Closes the connection only when this method opened it, whether the method
                // succeeded, failed, or returned early.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar_Conexao)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }
    }
}
