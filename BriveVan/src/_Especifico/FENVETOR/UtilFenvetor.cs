/*
 * Runs follow-up steps for a pre-invoice's fiscal validation and for purchase orders linked to
 * sales orders. The chain runs from pre-invoice product lines to purchase-order items, their
 * purchase orders, and sales orders whose document number is a prefix of the purchase-order
 * number. Along that chain it moves sales-order items to a new position and stamps the server date
 * as the current delivery date on purchase-order items. It can also open one purchase-order form
 * per sales order and preferred distributor, and record a follow-up event when a delivery date
 * changes.
 */
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos.Pre_DFe.NFe;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using static BriveVan.Util;

namespace BriveVan._Especifico.FENVETOR
{
    class UtilFenvetor
    {

        /// <summary>
        /// Position changes run before delivery-date updates. Both queries read the same
        /// pre-invoice ID through the same join chain on the given connection.
        /// </summary>
        public static void Aplicar_Ajustes_na_Validacao_Fiscal(CALTARIX.ConexaoSqlClient objConexao, clsPre_DFe_NFe objPre_DFe_NFe)
        {
            Alterar_Status_Item_PV(objConexao, objPre_DFe_NFe);
            Atualizar_Data_Entrega_PC(objConexao, objPre_DFe_NFe);
        }

        private static void Alterar_Status_Item_PV(CALTARIX.ConexaoSqlClient objConexao, clsPre_DFe_NFe objPre_DFe_NFe)
        {
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.AppendLine("SELECT buyo_docu_numb, selo_docu_numb, seli_pkey, seli_selip_id");
            sbSQL.AppendLine("FROM Pre_DFe_NFe_Det_Prod");
            sbSQL.AppendLine("INNER JOIN Pre_DFe_NFe_Det ON pdnfe_det_prod_pdnfe_det_id = pdnfe_det_id");
            sbSQL.AppendLine("INNER JOIN Buy_Order_Iten ON pdnfe_det_buoi_fkey = buoi_pkey");
            sbSQL.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
            // The sales-order number must be a prefix of the purchase-order number, and the next
            // character must not be a digit. For example, sales order 1234 matches purchase orders
            // 1234 and 1234-A, but not 12345. For an exact match, SUBSTRING past the end returns
            // an empty string, which passes NOT LIKE '[0-9]'.
            sbSQL.AppendLine("INNER JOIN Sell_Order ON selo_docu_numb = LEFT(buyo_docu_numb, LEN(selo_docu_numb)) AND SUBSTRING(buyo_docu_numb, LEN(selo_docu_numb) + 1, 1) NOT LIKE '[0-9]'");
            sbSQL.AppendLine("INNER JOIN Sell_Order_Iten ON seli_selo_fkey = selo_pkey AND seli_prod_fkey = pdnfe_det_prod_fkey");
            sbSQL.AppendLine("WHERE pdnfe_det_pdnfe_id = " + objPre_DFe_NFe.ID);
            // ISNULL maps a missing position to -1. That value is not in the list, so items with
            // no position are always updated.
            sbSQL.AppendLine("    AND ISNULL(seli_selip_id, -1) NOT IN (4, 6, 9, 12, 14, 15, 16, 17, 19, 21, 23)");

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

            // A sales-order item is handled once for each row returned. An item reached through
            // several pre-invoice lines is repositioned each time.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                BriveVan.Objetos.clsPedido_Venda_Item objPedido_Venda_Item = new BriveVan.Objetos.clsPedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao);
                objPedido_Venda_Item.Pkey = dr["seli_pkey"].ToString();

                BriveVan.Negocios.Vendas.Pedidos.Pedido_Venda_Item bllPedido_Venda_Item = new Negocios.Vendas.Pedidos.Pedido_Venda_Item(Util.Sessao.Sessao_Atual, objConexao, objPedido_Venda_Item);

                BriveVan.Objetos.clsPosicao_Item_Pedido_Venda objNovaPosicao = new BriveVan.Objetos.clsPosicao_Item_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao);
                objNovaPosicao.ID = "3";//Enviado para Faturamento

                // The text passed here is the reason recorded with the position change.
                bllPedido_Venda_Item.Alterar_Posicao(objNovaPosicao, "ALTERADO VIA ATMOS | PRÉ-NOTA | VALIDAÇÃO FISCAL");
            }
        }

        private static void Atualizar_Data_Entrega_PC(CALTARIX.ConexaoSqlClient objConexao, clsPre_DFe_NFe objPre_DFe_NFe)
        {
            StringBuilder sbSQL = new StringBuilder();

            sbSQL.AppendLine("SELECT buoi_pkey, buoi_deli_date ");
            sbSQL.AppendLine("FROM Pre_DFe_NFe_Det_Prod");
            sbSQL.AppendLine("INNER JOIN Pre_DFe_NFe_Det ON pdnfe_det_prod_pdnfe_det_id = pdnfe_det_id");
            sbSQL.AppendLine("INNER JOIN Buy_Order_Iten ON pdnfe_det_buoi_fkey = buoi_pkey");
            sbSQL.AppendLine("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey");
            sbSQL.AppendLine("INNER JOIN Sell_Order ON selo_docu_numb = LEFT(buyo_docu_numb, LEN(selo_docu_numb)) AND SUBSTRING(buyo_docu_numb, LEN(selo_docu_numb) + 1, 1) NOT LIKE '[0-9]'");
            sbSQL.AppendLine("INNER JOIN Sell_Order_Iten ON seli_selo_fkey = selo_pkey AND seli_prod_fkey = pdnfe_det_prod_fkey");
            // Unlike the position query, this one has no position filter. Every linked
            // purchase-order item gets a new date, even if its sales-order item was skipped above.
            // buoi_deli_date is selected but not read.
            sbSQL.AppendLine("WHERE pdnfe_det_pdnfe_id = " + objPre_DFe_NFe.ID);

            DataSet ds = objConexao.Carregar_DataSet(sbSQL.ToString());

            clsPedido_Compra_Item objPedido_Compra_Item;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                objPedido_Compra_Item = new clsPedido_Compra_Item(Util.Sessao.Sessao_Atual, objConexao);
                objPedido_Compra_Item.Pkey = dr["buoi_pkey"].ToString();

                // The new delivery date comes from the database server, not the local clock.
                objPedido_Compra_Item.Alterar_Data_Entrega_Atual(objConexao.Pegar_Data_Servidor());
            }
        }

        public static Exception Baixar_Titulos_Previsao_PC(clsNota_Fiscal_Terceiros objNF_Terceiro)
        {
            // The call passes the note's ID and number, with an explicitly typed null connection.
            return BriveVan.Negocios._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_Previsao_PC(objNF_Terceiro.ID, objNF_Terceiro.Numero, (CALTARIX.ConexaoSqlClient)null);
        }

        /// <summary>
        /// Failures come back as the returned Exception rather than being thrown, and null means
        /// success. A null or empty key list returns a parameter exception without opening a
        /// connection.
        /// </summary>
        public static Exception Gerar_PC_de_PV(List<string> chaves_seli_pkey)
        {
            if (chaves_seli_pkey == null || chaves_seli_pkey.Count == 0) return new CALTARIX.Exceptions.ParametroInvalido_Exception("Chaves: NULL ou Vazia");
            CALTARIX.ConexaoSqlClient objConexaoUtil = null;

            try
            {
                objConexaoUtil = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                string chaves = string.Empty;
                foreach (string chave in chaves_seli_pkey)
                {
                    // Each key is wrapped in quotes with embedded quotes doubled, and a null key
                    // becomes an empty string. For example, ["10", "O'1"] gives '10','O''1' after
                    // the trailing comma is trimmed.
                    chaves += "'" + (chave ?? string.Empty).Replace("'", "''") + "',";
                }
                chaves = chaves.TrimEnd(',');

                StringBuilder sbSQL = new StringBuilder();
                sbSQL.AppendLine("SELECT RTRIM(LTRIM(selo_docu_numb)) AS selo_docu_numb, ISNULL(proq_dist_fkey, '') AS proq_dist_fkey, MAX(selo_regi_date) AS selo_regi_date");
                sbSQL.AppendLine("FROM Sell_Order_Iten");
                sbSQL.AppendLine("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey");
                // The LEFT JOIN keeps items with no preferred quotation. Their distributor becomes
                // '' and they form their own group.
                sbSQL.AppendLine("LEFT JOIN Product_Quotation ON (proq_prod_fkey = seli_prod_fkey AND proq_preferencial = 1)");
                sbSQL.AppendLine("WHERE seli_pkey IN (" + chaves + ")");
                sbSQL.AppendLine("GROUP BY selo_docu_numb, proq_dist_fkey");
                sbSQL.AppendLine("ORDER BY selo_docu_numb, proq_dist_fkey");

                DataSet ds = objConexaoUtil.Carregar_DataSet(sbSQL.ToString());
                // One form opens per distinct pair of sales-order number and distributor. The
                // negotiation date is the latest registration date in that group.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Trabalho.Iniciar(true);

                    DateTime data_negociacao = Convert.ToDateTime(dr["selo_regi_date"]);

                    BriveVan.Compras.Manutencao_Pedido_Compra.frmPedido_Compra frmPC = new BriveVan.Compras.Manutencao_Pedido_Compra.frmPedido_Compra(true);
                    // Each form receives the full key string, not just the keys of its own group.
                    frmPC.Novo_PV_FENVETOR(chaves, dr["selo_docu_numb"].ToString().Trim(), dr["proq_dist_fkey"].ToString().Trim(), data_negociacao);

                    // The busy indicator is stopped before the modal dialog opens. Forms therefore
                    // appear one after another, each waiting until the previous one closes.
                    Trabalho.Descansar();
                    frmPC.ShowDialog();

                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only when it is open, whether the loop finished or
                // threw.
                if (objConexaoUtil != null && objConexaoUtil.Estado_Conexao == ConnectionState.Open)
                {
                    objConexaoUtil.Fechar();
                }
            }
        }


        public void Ajustar_Numero_PC(string sNumero_PV, int iBuyo_ID)
        {
        }
        public static void Gerar_Log_Alteracao_Prazo_PC(string sBuyo_pkey, string sCodigo_Item, DateTime entrega_anterior, DateTime nova_entrega)
        {
            #region Adiciona um FollowUp relatando a alteração na data de entrega
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsEvento_FollowUp objFL = new BriveVan.Objetos.clsEvento_FollowUp(Util.Sessao.Sessao_Atual, objConexao);

            // The event runs from midnight today to midnight tomorrow, covering one full day.
            objFL.Data_Hora_Inicio = DateTime.Now.Date;
            objFL.Data_Hora_Termino = DateTime.Now.Date.AddDays(1);
            objFL.Assunto = string.Format("DATA DE EMBARQUE ALTERADA DE {0:dd/MM/yyyy} PARA {1:dd/MM/yyyy}", entrega_anterior, nova_entrega);
            objFL.Anotacoes = string.Format("O ITEM [{0}] SOFREU ALTERAÇÃO NA DATA DE EMBARQUE DE {1:dd/MM/yyyy} PARA {2:dd/MM/yyyy}", sCodigo_Item, entrega_anterior, nova_entrega);

            // The purchase order is referenced only by its key, built with a null session.
            objFL.Pedido_Compra = new clsPedido_Compra((clsSessao)null) { Pkey = sBuyo_pkey };
            objFL.Proprietario = Util.Logon.Usuario_Interno_Sistema;
            objFL.Ultima_Alteracao_Usuario = Util.Logon.Usuario_Logado;
            objFL.Salvar();

            // Fechar runs only after Salvar returns.
            objConexao.Fechar();
            #endregion
        }
    }
}
