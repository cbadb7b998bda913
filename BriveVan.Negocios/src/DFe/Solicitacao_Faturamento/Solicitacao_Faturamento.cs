/*
 * Manages the items of a billing request in two stages: separation allocates pending sales-order
 * quantities to the request, and conference records checked quantities against it. Every public
 * method reloads the request by the ID of the object passed in, using this class's connection, and
 * treats everything else on that object as ignored. It then finds the first matching item whose
 * balance covers the whole quantity and hands the change to the item object. Failures are returned
 * rather than thrown, so a null return means success; validation problems come back as
 * MensagemInformativa_Exception with a user-facing message.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Bancario;

using CALTARIX.NFe;
using CALTARIX.NFe.Dominio;
using CALTARIX.NFe.Dominio.Interfaces;
using CALTARIX.NFe.v3_10;
using BriveVan.Global;
using BriveVan.Objetos;

using System.Resources;

using CALTARIX.IO;
using CALTARIX.IO.Mascaras;
using CALTARIX.XML.Serializacao;

using CALTARIX.Security.Cryptography.XmlSignatures;
using CALTARIX.Bancario.Constantes;
using BriveVan.Objetos.CFOPs;
using CALTARIX.NFe.Object;
using BriveVan.Negocios.COFINS;
using BriveVan.Negocios.ICMS;
using BriveVan.Negocios.INDPRES;
using BriveVan.Negocios.LOTEINSULINA;
using BriveVan.Negocios.PIS;
using BriveVan.Negocios.UFs;
using BriveVan.Negocios.FCP;

using Chilkat;
using BriveVan.Global.ConversorPlataforma;

using nfeObject = CALTARIX.NFe.v3_10;
using CALTARIX.FCI;
using BriveVan.Negocios.ICMS.Despesa_Acessoria;
using CALTARIX.NFe.Schemas;
using CALTARIX.NFe.NFe.v3_10.Exceptions;
using BriveVan.Negocios.PedidoVenda;
using BriveVan.Negocios.PedidoCompra;
using CALTARIX.Exceptions;

using nfeExceptions = CALTARIX.NFe.Exceptions;
using CALTARIX.Zip;

namespace BriveVan.Negocios.DFe.Solicitacao_Faturamento;

public class Solicitacao_Faturamento : ClasseBaseConexao
{
    /// <summary>
    /// Message shared by Adicionar_Item and Remover_Item when the request ID does not load;
    /// _Conferir returns the same text as a literal.
    /// </summary>
    public String cntMsgSolNaoExiste = "A solicitação informada não existe.";

    public Solicitacao_Faturamento(clsSessao objSessao) : base(objSessao)
    {}

    public Solicitacao_Faturamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
    { }

    public Solicitacao_Faturamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
    { }

    #region Separação

    /// <summary>
    /// Allocates dQuantidade of the product, matched by code, to the request, taking it from one
    /// sales-order item that still has enough unallocated balance.
    /// </summary>
    public Exception Adicionar_Item(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, String sCodigo_Produto, decimal dQuantidade)
    {
        Exception exRetorno = null;

        try
        {
            #region Carregar Solicitação

            // A fresh instance is loaded so the lookups below use stored data, including the
            // request's sales order, not the caller's copy.
            clsPedido_Venda_Solicitacao_Liberacao objSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            objSolicitacao.ID = Solicitacao.ID;
            if (!objSolicitacao.Carregar())
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(cntMsgSolNaoExiste);

            #endregion

            #region Verificar item no pedido de venda

            // The procedure is keyed by the sales order's Pkey parsed as a Guid. A Pkey that is
            // not a GUID throws FormatException, which the catch below turns into the return
            // value.
            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Solicitacao_Faturamento_Pegar_Itens_PV_Pendentes");
            sp.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objSolicitacao.Pedido_Venda.Pkey), false);
            sp.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, sCodigo_Produto, false);
            this.myConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("O pedido {0} não possui o item {1}.", objSolicitacao.Pedido_Venda.Numero, sCodigo_Produto));

            String sPedido_Venda_Item = String.Empty;
            foreach (DataRow drItem in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // The first row whose pending quantity covers the whole request wins, and
                // quantities are never split across rows. Example: rows pending 2 and 5 with
                // dQuantidade 3 select the second row.
                if (Convert.ToDecimal(drItem["Qtde_Pendente_Alocacao"]) >= dQuantidade)
                {
                    sPedido_Venda_Item = drItem["seli_pkey"].ToString();
                    break;
                }
            }

            // Reaching here means matching rows existed but none had enough balance, which is a
            // different case from the missing-item message above.
            if (sPedido_Venda_Item == String.Empty)
            {
                if (dQuantidade == 1)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este produto não possui mais saldo pendente de alocação neste pedido de venda.");
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("A quantidade informada ({0}) supera o saldo pendente de alocação neste pedido de venda.", dQuantidade));
            }

            #endregion

            #region Adicionar

            clsPedido_Venda_Solicitacao_Liberacao_Item objSolicitacao_Item = new clsPedido_Venda_Solicitacao_Liberacao_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            objSolicitacao_Item.Pedido_Venda_Solicitacao_Liberacao = objSolicitacao;
            objSolicitacao_Item.Pedido_Venda_Item = new clsPedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao) { Pkey = sPedido_Venda_Item };

            // If the request already has a line for this sales-order item, its quantity is
            // increased instead of saving a second line for the same item.
            if (!objSolicitacao_Item.Carregar_Por_Item_Pedido_Venda())
            {
                objSolicitacao_Item.Quantidade = dQuantidade;
                objSolicitacao_Item.Salvar();
            }
            else
                objSolicitacao_Item.Adicionar_Quantidade(dQuantidade);

            #endregion

        }
        catch (Exception ex)
        {
            // Any exception from loading, the procedure or saving is handed back to the caller
            // instead of propagating.
            exRetorno = ex;
        }

        return exRetorno;
    }

    /// <summary>
    /// Takes dQuantidade of a product off the request. Lines are matched in memory against the
    /// loaded Itens, not through a procedure.
    /// </summary>
    public Exception Remover_Item(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, String sCodigo_Produto, decimal dQuantidade)
    {
        Exception exRetorno = null;

        try
        {
            #region Verificar se existe a solicitação

            clsPedido_Venda_Solicitacao_Liberacao objSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            objSolicitacao.ID = Solicitacao.ID;
            if (!objSolicitacao.Carregar())
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(cntMsgSolNaoExiste);

            #endregion

            #region Verificar item

            clsPedido_Venda_Solicitacao_Liberacao_Item objItem = null;
            foreach (clsPedido_Venda_Solicitacao_Liberacao_Item objI in objSolicitacao.Itens)
            {
                // Lines without a sales-order item are skipped, which keeps the Produto access
                // below from running on a missing reference.
                if (objI.Pedido_Venda_Item != null)
                {
                    // Either the product code or the GTIN matches, compared case-insensitively
                    // through ToUpper.
                    if (objI.Pedido_Venda_Item.Produto.Codigo.ToUpper() == sCodigo_Produto.ToUpper() || objI.Pedido_Venda_Item.Produto.Codigo_GTIN.ToUpper() == sCodigo_Produto.ToUpper())
                    {
                        // The line must hold at least the quantity being removed. A line of 4 with
                        // a removal of 5 is passed over, and if no other line qualifies the caller
                        // gets the "does not have the item" message.
                        if (objI.Quantidade >= dQuantidade)
                        {
                            objItem = objI;
                            break;
                        }
                    }
                }
            }

            if (objItem == null)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("A solicitação ID {0} não possui o item {1}.", objSolicitacao.ID, sCodigo_Produto));

            #endregion

            #region Remover

            // Because selection required Quantidade >= dQuantidade, exactly one branch runs: an
            // equal quantity deletes the line, and a larger one is reduced.
            if (objItem.Quantidade == dQuantidade)
                objItem.Excluir();
            else if(objItem.Quantidade > dQuantidade)
                objItem.Remover_Quantidade(dQuantidade);

            #endregion

        }
        catch (Exception ex)
        {
            exRetorno = ex;
        }

        return exRetorno;
    }

    #endregion

    #region Conferência

    public Exception Conferencia_Adicionar(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, String sCodigo_Produto, decimal dQuantidade)
    {
        return _Conferir(Solicitacao, sCodigo_Produto, dQuantidade);
    }

    /// <summary>
    /// Negating the quantity is what tells _Conferir to reverse conference instead of adding it.
    /// </summary>
    public Exception Conferencia_Remover(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, String sCodigo_Produto, decimal dQuantidade)
    {
        return _Conferir(Solicitacao, sCodigo_Produto, dQuantidade*-1);
    }

    /// <summary>
    /// Shared conference routine. The sign of dQuantidade picks the direction: positive consumes
    /// the pending conference balance, and negative returns quantity that was already conferred.
    /// </summary>
    private Exception _Conferir(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, String sCodigo_Produto, decimal dQuantidade)
    {
        Exception exRetorno = null;

        try
        {
            #region Verificar se existe a solicitação

            clsPedido_Venda_Solicitacao_Liberacao objSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            objSolicitacao.ID = Solicitacao.ID;
            if (!objSolicitacao.Carregar())
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("A solicitação informada não existe.");

            #endregion

            #region Verificar Item

            Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Solicitacao_Faturamento_Pegar_Itens_Conferencia_Pendentes");
            sp.Adicionar_Parametro("@solbp_id", SqlDbType.Int, objSolicitacao.ID, false);
            sp.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, sCodigo_Produto, false);
            this.myConexao.Carregar_Stored_Procedure(sp);

            if (sp.Retorno_DataSet.Tables[0].Rows.Count == 0)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(String.Format("O item {0} não existe nesta solicitação para faturamento.", sCodigo_Produto));

            String sSolicitacao_Item = String.Empty;
            foreach (DataRow drItem in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // When adding, the row must have pending conference of at least the quantity.
                // Pending 2 with dQuantidade 3 skips the row.
                if (dQuantidade > 0)
                {
                    if (Convert.ToDecimal(drItem["Qtde_Pendente_Conferencia"]) >= dQuantidade)
                    {
                        sSolicitacao_Item = drItem["solbi_id"].ToString();
                        break;
                    }
                }
                else if (dQuantidade < 0)
                {
                    // When removing, the conferred amount must stay non-negative. Conferred 3 with
                    // -2 leaves 1 and the row is chosen, while -4 would leave -1 and the row is
                    // skipped.
                    if (Convert.ToDecimal(drItem["Qtde_Conferida"]) + dQuantidade >= 0)
                    {
                        sSolicitacao_Item = drItem["solbi_id"].ToString();
                        break;
                    }
                }
            }

            // A zero quantity matches neither branch, so it always ends here with the
            // returned-conference message.
            if (sSolicitacao_Item == String.Empty)
            {
                if(dQuantidade > 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este produto não possui saldo pendente de conferência dentro desta solicitação para faturamento.");
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Este produto não possui saldo de conferência que possa ser devolvido.");
            }

            #endregion

            #region Conferir

            // The item is identified by ID alone, without Carregar, and the signed quantity is
            // passed on so one call covers both adding and removing.
            clsPedido_Venda_Solicitacao_Liberacao_Item objConferencia = new clsPedido_Venda_Solicitacao_Liberacao_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            objConferencia.ID = sSolicitacao_Item;
            objConferencia.Adicionar_Conferência(dQuantidade);

            #endregion

        }
        catch (Exception ex)
        {
            exRetorno = ex;
        }

        return exRetorno;
    }

    #endregion
}
