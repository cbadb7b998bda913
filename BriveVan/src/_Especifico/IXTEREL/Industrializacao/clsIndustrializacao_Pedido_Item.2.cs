/*
 * Tracks which sales order items are set aside for made-to-order industrialization. Each marking
 * is a row in IXTEREL_Industrializacao_Pedido_Item that links an order item to the raw product to
 * be sent out. A screen looks up an order and marks or unmarks its items. It then builds a
 * shipment from grid rows with Montar_Remessa and passes that object to Vincular_Processo, which
 * ties the chosen markings to an industrialization process. Every public method returns an
 * Exception instead of throwing, with null meaning success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    public class clsIndustrializacao_Pedido_Item : ClasseBaseConexao
    {
        /// <summary>
        /// A marking counts as free when it has no process, or when no Industrialization row with
        /// that key has indu_stat other than 4. So a process at status 4, or one whose row no
        /// longer exists, frees the item again. Both Desmarcar and Vincular_Processo append this
        /// filter.
        /// </summary>
        private const string cntFiltro_Livre = "(agii_indu_fkey IS NULL OR NOT EXISTS (SELECT 1 FROM Industrialization WHERE indu_pkey = agii_indu_fkey AND indu_stat <> 4))";
     
        #region Métodos Especiais

        public clsIndustrializacao_Pedido_Item(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsIndustrializacao_Pedido_Item(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsIndustrializacao_Pedido_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Database methods call this first, inside their try blocks, so the thrown message comes
        /// back to the caller as the returned exception.
        /// </summary>
        private void _Checar_Conexao()
        {
            if (myConexao == null || myConexao.Estado_Conexao != ConnectionState.Open)
                throw new MensagemInformativa_Exception("Não há conexão aberta para a marcação de industrialização.");
        }

        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Devolve o cabeçalho e os itens de um pedido de venda, para a tela de marcação.
        /// </summary>
        public Exception Buscar_Pedido(string sNumero, string sFilial_ID, out DataTable dtPedido, out DataTable dtItens)
        {
            // Both outputs are cleared first so that every failure path leaves the caller with
            // null tables.
            dtPedido = null;
            dtItens = null;

            try
            {
                _Checar_Conexao();

                if (string.IsNullOrWhiteSpace(sNumero))
                    return new MensagemInformativa_Exception("Informe o número do pedido de venda.");

                Stored_Procedure sp = new Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Pedido_Item_Buscar_Pedido");
                sp.Adicionar_Parametro("@selo_docu_numb", SqlDbType.VarChar, sNumero.Trim());

                if (!string.IsNullOrWhiteSpace(sFilial_ID))
                    sp.Adicionar_Parametro("@selo_site", SqlDbType.VarChar, sFilial_ID.Trim());
                else
                    sp.Adicionar_Parametro("@selo_site", SqlDbType.VarChar, DBNull.Value);

                myConexao.Carregar_Stored_Procedure(sp);

                // The procedure must return two result sets, with the header first and the items
                // second. If fewer come back, the indexing throws, and that exception is caught
                // and returned.
                dtPedido = sp.Retorno_DataSet.Tables[0];
                dtItens = sp.Retorno_DataSet.Tables[1];

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Itens que aguardam remessa.
        /// </summary>
        public Exception Buscar_Aguardando_Remessa(out DataTable dtItens)
        {
            dtItens = null;

            try
            {
                _Checar_Conexao();

                Stored_Procedure sp = new Stored_Procedure("sp_IXTEREL_clsIndustrializacao_Pedido_Item_Aguardando_Remessa");
                myConexao.Carregar_Stored_Procedure(sp);

                dtItens = sp.Retorno_DataSet.Tables[0];

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Marca um item do pedido como produção por encomenda, informando o produto bruto que vai ser cortado.
        /// </summary>
        public Exception Marcar(string sPedido_Venda_Item_ID, string sProduto_C_ID)
        {
            try
            {
                _Checar_Conexao();

                // The order item key must parse as a GUID. The parsed value, not the raw text, is
                // what gets formatted into the SQL below.
                if (!Guid.TryParse(sPedido_Venda_Item_ID, out Guid ID_Item))
                    return new MensagemInformativa_Exception("Escolha o item do pedido de venda que vai para industrialização.");

                if (String.IsNullOrWhiteSpace(sProduto_C_ID))
                    return new MensagemInformativa_Exception("Informe o produto bruto que será remetido ao fornecedor.");

                // Allows one marking per order item. A null, DBNull or empty result means the item
                // is not yet marked.
                Object objJaMarcado = myConexao.Pegar_Campo(String.Format("SELECT agii_id FROM IXTEREL_Industrializacao_Pedido_Item WHERE agii_seli_fkey = '{0}'", ID_Item));
                if (objJaMarcado != null && objJaMarcado != DBNull.Value && objJaMarcado.ToString() != String.Empty)
                    return new MensagemInformativa_Exception("Este item já está marcado para industrialização. Para trocar o produto bruto, desmarque o item e marque de novo.");

                // INSERT ... SELECT takes the site from the order header through the join, and the
                // user from the session. Quotes in the product ID are doubled. If no
                // Sell_Order_Iten row matches, zero rows are inserted and the method still returns
                // null.
                String sSql = "INSERT INTO IXTEREL_Industrializacao_Pedido_Item (agii_site, agii_seli_fkey, agii_prod_c_fkey, agii_regi_date, agii_regi_cuse_fkey) " +
                              "SELECT selo_site, seli_pkey, '" + sProduto_C_ID.Replace("'", "''") + "', GETDATE(), '" + mySessao.Usuario.ID.ToString() + "' " +
                              "FROM Sell_Order_Iten INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey " +
                              String.Format("WHERE seli_pkey = '{0}'", ID_Item);

                myConexao.Executar_Sql(sSql);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Tira a marcação de um item, desde que ele ainda não tenha saído numa remessa. Se já saiu, não há o que desmarcar.
        /// </summary>
        public Exception Desmarcar(string sID)
        {
            try
            {
                _Checar_Conexao();

                // Unmarking uses the integer marking key agii_id, not the GUID order item key that
                // Marcar takes.
                if (!Int32.TryParse(sID, out Int32 ID))
                    return new MensagemInformativa_Exception("Escolha um item marcado para desmarcar.");

                // Só desmarca o que ainda não foi para remessa.
                Object objExiste = myConexao.Pegar_Campo(String.Format("SELECT agii_id FROM IXTEREL_Industrializacao_Pedido_Item WHERE agii_id = {0} AND {1}", ID, cntFiltro_Livre));
                if (objExiste == null || objExiste == DBNull.Value || objExiste.ToString() == String.Empty)
                    return new MensagemInformativa_Exception("Este item já saiu numa remessa e não pode ser desmarcado aqui. Para desfazer, exclua ou cancele o processo de industrialização dele.");

                // The check above and this delete are separate statements, so the delete removes
                // the row by key alone.
                myConexao.Executar_Sql(String.Format("DELETE FROM IXTEREL_Industrializacao_Pedido_Item WHERE agii_id = {0}", ID));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Monta a remessa a partir do que foi marcado na grade: produto de retorno, a lista de itens e as quantidades.
        /// </summary>
        public Exception Montar_Remessa(List<DataRow> listLinhas, out Remessa objRemessa)
        {
            objRemessa = null;

            try
            {
                // No connection check is needed here, because only the given grid rows are read.
                if (listLinhas == null || listLinhas.Count == 0)
                    return new MensagemInformativa_Exception("Marque na lista os itens que vão nesta remessa.");

                // O processo de industrialização devolve um produto só, que é o que o fornecedor faz com o bruto. Marcar
                // itens de produtos finais diferentes na mesma remessa não faz sentido.
                List<String> listaProdutosFinais = listLinhas.Select(x => String.Format("{0} - {1}", x["Produto_A_Codigo"], x["Produto_A_Descricao"])).Distinct().ToList();
                // Rows are grouped by the text "code - description". For example, three rows where
                // two share a final product and one differs give Count 2, and the method returns a
                // message listing both products.
                if (listaProdutosFinais.Count > 1)
                    return new MensagemInformativa_Exception(String.Format("Os itens escolhidos são de {0} produtos finais diferentes, e o processo de industrialização devolve um produto só:\n\n{1}\n\nPara resolver, gere uma remessa para cada produto final.", listaProdutosFinais.Count, String.Join("\n", listaProdutosFinais)));

                Remessa objNova = new Remessa();
                // The return product is read from the first row, because the check above has left
                // a single final product text.
                objNova.Produto_Retorno_ID = listLinhas[0]["Produto_A_ID"].ToString();

                foreach (DataRow rw in listLinhas)
                {
                    // IDs and Itens are filled in the same order, one entry per row. A quantity
                    // that cannot convert to decimal throws, and the exception is returned.
                    objNova.IDs.Add(rw["agii_id"].ToString());
                    objNova.Itens.Add(new Remessa_Item { Produto_C_ID = rw["Produto_C_ID"].ToString(), Quantidade = Convert.ToDecimal(rw["Quantidade"]) });
                }

                objRemessa = objNova;

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Amarra os itens da remessa ao processo de industrialização informado.
        /// </summary>
        public Exception Vincular_Processo(Remessa objRemessa, string sProcesso_ID)
        {
            try
            {
                _Checar_Conexao();

                if (objRemessa == null || objRemessa.IDs.Count == 0)
                    return new MensagemInformativa_Exception("Nenhum item para vincular ao processo de industrialização.");

                // The process key must be a GUID. It is formatted from the parsed value when
                // placed in the UPDATE.
                if (String.IsNullOrWhiteSpace(sProcesso_ID) || !Guid.TryParse(sProcesso_ID, out Guid ID_Processo))
                    return new MensagemInformativa_Exception("O processo de industrialização não foi informado.");

                // Each ID is parsed as an integer, so only numbers reach the IN list. For example,
                // "12" and "15" become "12,15". A non-numeric ID throws FormatException, which is
                // caught and returned.
                String sIDs = String.Join(",", objRemessa.IDs.Select(x => Int32.Parse(x)));

                // The free filter limits the update to unbound markings. Markings already tied to
                // a process whose status is not 4 are left unchanged without notice, and the
                // method still returns null.
                myConexao.Executar_Sql(String.Format("UPDATE IXTEREL_Industrializacao_Pedido_Item SET agii_indu_fkey = '{0}' WHERE agii_id IN ({1}) AND {2}", ID_Processo, sIDs, cntFiltro_Livre));

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        #endregion

        #region Classes Internas

        /// <summary>
        /// A remessa que a tela monta a partir da grade.
        /// </summary>
        public class Remessa
        {
            /// <summary>
            /// Holds the Produto_A_ID of the shared final product that the process returns. It
            /// stays empty until Montar_Remessa sets it.
            /// </summary>
            public String Produto_Retorno_ID { get; set; } = String.Empty;
            /// <summary>
            /// Holds agii_id values as text, in the same order as Itens. Vincular_Processo parses
            /// them as integers.
            /// </summary>
            public List<String> IDs { get; } = new List<String>();
            public List<Remessa_Item> Itens { get; } = new List<Remessa_Item>();

            /// <summary>
            /// Total de bruto que a remessa leva.
            /// </summary>
            public decimal Quantidade_Prevista => Itens.Sum(x => x.Quantidade);
        }

        /// <summary>
        /// One line per grid row, giving the raw product and its quantity. Quantidade_Prevista sums
        /// these quantities, so items of 2.5 and 4 give 6.5.
        /// </summary>
        public class Remessa_Item
        {
            public String Produto_C_ID { get; set; } = String.Empty;
            public decimal Quantidade { get; set; } = 0;
        }

        #endregion
    }
}
