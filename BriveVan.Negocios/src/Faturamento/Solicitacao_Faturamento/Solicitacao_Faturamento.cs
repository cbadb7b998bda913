/*
 * Adds, removes and checks off products on a billing request tied to a sales order, with each
 * product identified by a code. Each public method reloads the request by ID on the inherited
 * connection, picks a single target row with a first-fit search, and then changes that row's
 * quantity through the item object. Nothing is thrown to the caller: rule failures come back as
 * MensagemInformativa_Exception, other errors come back as the caught exception, and null means
 * the change went through. Conference additions and removals share one routine that tells them
 * apart by the sign of the quantity.
 */
using System;
using System.Data;
using System.Xml.Serialization;

using CALTARIX.Std.Extensions;
using CALTARIX.Exceptions;
using CALTARIX.IO;

using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;

using BriveVan.Objetos;

namespace BriveVan.Negocios.Faturamento.Solicitacao_Faturamento
{
    public class Solicitacao_Faturamento : ClasseBaseConexao
    {
        /// <summary>
        /// Message returned by Adicionar_Item and Remover_Item when the request fails to load;
        /// _Conferir writes the same text inline, so editing this field does not change that
        /// message.
        /// </summary>
        public string cntMsgSolNaoExiste = "A solicitação informada não existe.";
        #region Construtores
        public Solicitacao_Faturamento(clsSessao objSessao) : base(objSessao) { }
        public Solicitacao_Faturamento(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }
        public Solicitacao_Faturamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }
        #endregion

        public Exception Adicionar_Item(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, string sCodigo_Produto, decimal dQuantidade)
        {
            Exception Retorno = null;

            try
            {
                // The caller's request object supplies only its ID; a fresh instance on this
                // connection is loaded, so the checks run against what the database holds now.
                clsPedido_Venda_Solicitacao_Liberacao oSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                oSolicitacao.ID = Solicitacao.ID;
                if (!oSolicitacao.Carregar())
                {
                    return new MensagemInformativa_Exception(cntMsgSolNaoExiste);
                }

                Stored_Procedure oSP = new Stored_Procedure("sp_Negocios_Solicitacao_Faturamento_Pegar_Itens_PV_Pendentes");
                // Guid.Parse throws if the sales order Pkey is not a GUID; that exception is
                // caught below and returned like any other error.
                oSP.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(oSolicitacao.Pedido_Venda.Pkey));
                oSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, sCodigo_Produto);
                myConexao.Carregar_Stored_Procedure(oSP);
                if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O pedido " + oSolicitacao.Pedido_Venda.Numero + " não possui o item " + sCodigo_Produto + ".");
                }

                string sSeliPkeyParaAdicionarQuantidade = string.Empty;
                // Takes the first row that fits rather than summing across rows. With pending
                // quantities 3 and 10 and dQuantidade 5, the second row is chosen; dQuantidade 12
                // finds no row and fails even though 13 is pending in total.
                foreach(DataRow drItem in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    if (Convert.ToDecimal(drItem["Qtde_Pendente_Alocacao"]) >= dQuantidade)
                    {
                        sSeliPkeyParaAdicionarQuantidade = drItem["seli_pkey"].ToString();
                        break;
                    }
                }
                if (sSeliPkeyParaAdicionarQuantidade == string.Empty)
                {
                    // A quantity of exactly 1 gets the message that no balance is left, while any
                    // other amount is reported as exceeding the pending balance.
                    if (dQuantidade == 1) return new MensagemInformativa_Exception("Este produto não possui mais saldo pendente de alocação neste pedido de venda.");
                    return new MensagemInformativa_Exception($"A quantidade informada ({dQuantidade}) supera o saldo pendente de alocação neste pedido de venda.");
                }

                //Verificar se o item do pedido de venda já existe na solicitação de faturamento
                clsPedido_Venda_Solicitacao_Liberacao_Item oItem = new clsPedido_Venda_Solicitacao_Liberacao_Item(Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                oItem.Pedido_Venda_Solicitacao_Liberacao = oSolicitacao;
                oItem.Pedido_Venda_Item = new clsPedido_Venda_Item(Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao) { Pkey = sSeliPkeyParaAdicionarQuantidade };
                // Looks up the chosen sales order item within this request. If none exists, a new
                // item is saved with dQuantidade; otherwise the amount is added to the existing
                // item.
                if (!oItem.Carregar_Por_Item_Pedido_Venda())
                {
                    oItem.Quantidade = dQuantidade;
                    oItem.Salvar();
                }
                else
                {
                    oItem.Adicionar_Quantidade(dQuantidade);
                }
            }
            catch (Exception ex)
            {
                Retorno = ex;
            }

            return Retorno;
        }

        public Exception Remover_Item(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, string sCodigo_Produto, decimal dQuantidade)
        {
            Exception Retorno = null;
            try
			{
                clsPedido_Venda_Solicitacao_Liberacao oSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                oSolicitacao.ID = Solicitacao.ID;
                if (!oSolicitacao.Carregar())
                {
                    return new MensagemInformativa_Exception(cntMsgSolNaoExiste);
                }

                clsPedido_Venda_Solicitacao_Liberacao_Item oItem = null;
                // Items without a sales order item are skipped. The product must match by Codigo
                // or Codigo_GTIN, compared case-insensitively through ToUpper, and the first match
                // holding at least dQuantidade is taken.
                foreach(clsPedido_Venda_Solicitacao_Liberacao_Item oItemSolicitacao in oSolicitacao.Itens)
                {
                    if(oItemSolicitacao.Pedido_Venda_Item != null)
                    {
                        if ((oItemSolicitacao.Pedido_Venda_Item.Produto.Codigo.ToUpper() == sCodigo_Produto.ToUpper()) ||
                            (oItemSolicitacao.Pedido_Venda_Item.Produto.Codigo_GTIN.ToUpper() == sCodigo_Produto.ToUpper()))
                        {
                            if (oItemSolicitacao.Quantidade >= dQuantidade)
                            {
                                oItem = oItemSolicitacao;
                                break;
                            }
                        }
                    }
                    
                }

                if(oItem == null)
                {
                    return new MensagemInformativa_Exception("A solicitação ID " + oSolicitacao.ID + " não possui o item " + sCodigo_Produto + ".");
                }

                // The chosen item holds at least dQuantidade, so one branch always runs: an exact
                // match deletes the item and a larger quantity is reduced. Example: an item with 4
                // is deleted when 4 are removed and reduced by 3 when 3 are removed.
                if(oItem.Quantidade == dQuantidade)
                {
                    oItem.Excluir();
                } else if(oItem.Quantidade > dQuantidade)
                {
                    oItem.Remover_Quantidade(dQuantidade);
                }
            }
            catch (Exception ex)
            {
                Retorno = ex;
            }

            return Retorno;
        }

        public Exception Conferencia_Adicionar(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, string sCodigo_Produto, decimal dQuantidade)
        {
            return _Conferir(Solicitacao, sCodigo_Produto, dQuantidade);
        }

        public Exception Conferencia_Remover(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, string sCodigo_Produto, decimal dQuantidade)
        {
            // Removal reuses the same routine with the quantity negated, so _Conferir receives a
            // positive number for an addition and a negative one for a removal.
            return _Conferir(Solicitacao, sCodigo_Produto, (dQuantidade*-1));
        }

		/// <summary>
		/// The sign of dQuantidade picks the matching rule, and zero matches neither branch, so a
		/// zero quantity always ends with the message about no returnable balance.
		/// </summary>
		private Exception _Conferir(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, string sCodigo_Produto, decimal dQuantidade)
        {
            Exception Retorno = null;
            try
            {
                //Busca solicitação
                clsPedido_Venda_Solicitacao_Liberacao oSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(Global.GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                oSolicitacao.ID = Solicitacao.ID;
                if (!oSolicitacao.Carregar())
                {
                    return new MensagemInformativa_Exception("A solicitação informada não existe.");
                }

                Stored_Procedure oSP = new Stored_Procedure("sp_Negocios_Solicitacao_Faturamento_Pegar_Itens_Conferencia_Pendentes");
                // Reads the pending conference rows for this request and product code; an empty
                // result means the product is not on the request at all.
                oSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, oSolicitacao.ID);
                oSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, sCodigo_Produto);
                myConexao.Carregar_Stored_Procedure(oSP);
                if (oSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
                {
                    return new MensagemInformativa_Exception("O item " + sCodigo_Produto + " não existe nesta solicitação para faturamento.");
                }

                string sSolbiParaConferir = string.Empty;
                // For additions, the first row whose pending conference quantity covers the amount
                // wins. For removals, the row must have conferred enough to give back: removing 2
                // sends -2, so a row with Qtde_Conferida 1 gives -1 and is skipped, while one with
                // 4 gives 2 and is chosen.
                foreach (DataRow drItem in oSP.Retorno_DataSet.Tables[0].Rows)
                {
                    if (dQuantidade > 0)
                    {
                        if (Convert.ToDecimal(drItem["Qtde_Pendente_Conferencia"]) >= dQuantidade)
                        {
                            sSolbiParaConferir = drItem["solbi_id"].ToString();
                            break;
                        }
                    } else if (dQuantidade < 0)
                    {
                        if (Convert.ToDecimal(drItem["Qtde_Conferida"]) + dQuantidade >= 0)
                        {
                            sSolbiParaConferir = drItem["solbi_id"].ToString();
                            break;
                        }
                    }

                }
                if (sSolbiParaConferir == string.Empty)
                {
                    if (dQuantidade > 0) return new MensagemInformativa_Exception("Este produto não possui saldo pendente de conferência dentro desta solicitação para faturamento.");
                    return new MensagemInformativa_Exception("Este produto não possui saldo de conferência que possa ser devolvido.");
                }

                // The item object carries only the chosen ID, and Adicionar_Conferência receives
                // the signed quantity unchanged, which is negative for removals.
                clsPedido_Venda_Solicitacao_Liberacao_Item oItem = new clsPedido_Venda_Solicitacao_Liberacao_Item(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
                oItem.ID = sSolbiParaConferir;
                oItem.Adicionar_Conferência(dQuantidade);
            }
            catch (Exception ex)
            {
                Retorno = ex;
            }

            return Retorno;
        }
    }
}
