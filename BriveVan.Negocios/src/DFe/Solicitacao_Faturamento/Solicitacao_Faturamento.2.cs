/*
 * Edits the items of a billing request by product code: adding or removing allocated quantity, and
 * adding or returning checked quantity. Each operation reloads the request by ID on myConexao,
 * returns an informative exception when it is not found, picks the first candidate row or item
 * whose balance covers the requested quantity, and then calls the matching item method. Every
 * error is caught and returned as an Exception, with null meaning success. The two checking
 * operations share _Conferir, with removal expressed as a negative quantity.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Data;

namespace BriveVan.Negocios.DFe.Solicitacao_Faturamento
{
  public class Solicitacao_Faturamento : ClasseBaseConexao
  {

    #region Atributos

    /// <summary>
    /// Used by Adicionar_Item and Remover_Item; _Conferir returns its own copy of the same text.
    /// </summary>
    public string cntMsgSolNaoExiste = "A solicitação informada não existe.";

    #endregion

    #region Construtores

    public Solicitacao_Faturamento(clsSessao objSessao) : base(objSessao) { }
    public Solicitacao_Faturamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Solicitacao_Faturamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    #endregion

    #region Metodos Globais

    public Exception Adicionar_Item(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, 
                                    string sCodigo_Produto, 
                                    decimal dQuantidade)
    { 

      Exception Retorno = null;

      try
      {

        // Only the ID is taken from the caller's object; everything else is reloaded from the
        // database.
        clsPedido_Venda_Solicitacao_Liberacao objSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(GlobalUtil.Sessao.Sessao_Atual,
                                                                                                         myConexao);

        objSolicitacao.ID = Solicitacao.ID;

        if (objSolicitacao.Carregar() == false)
        {
          return new MensagemInformativa_Exception(cntMsgSolNaoExiste);
        }

        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Solicitacao_Faturamento_Pegar_Itens_PV_Pendentes");

        // The sales order Pkey is parsed as a Guid, so a key that is not a GUID throws
        // FormatException, which is caught and returned below.
        objSP.Adicionar_Parametro("@seli_selo_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objSolicitacao.Pedido_Venda.Pkey), false);
        objSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, sCodigo_Produto, false);

        myConexao.Carregar_Stored_Procedure(objSP);

        if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
        {
          return new MensagemInformativa_Exception($"O pedido {objSolicitacao.Pedido_Venda.Numero} não possui o item {sCodigo_Produto}.");
        }

        string sSeli_Pkey = string.Empty;

        // The first row with enough pending allocation wins and the quantity is never split across
        // rows: with rows pending 2 and 5 and a request of 3, the second row is used.
        foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
        {
          if (Convert.ToDecimal(objRow["Qtde_Pendente_Alocacao"]) >= dQuantidade)
          {
            sSeli_Pkey = objRow["seli_pkey"].ToString();

            break;
          }
        }

        if (sSeli_Pkey == string.Empty)
        {

          // A request of exactly 1 means no balance is left at all, so it gets a different
          // message.
          if (dQuantidade == 1)
            return new MensagemInformativa_Exception("Este produto não possui mais saldo pendente de alocação neste pedido de venda.");
          else
            return new MensagemInformativa_Exception($"A quantidade informada ({dQuantidade}) supera o saldo pendente de alocação neste pedido de venda.");

        }

        clsPedido_Venda_Solicitacao_Liberacao_Item objItem = new clsPedido_Venda_Solicitacao_Liberacao_Item(GlobalUtil.Sessao.Sessao_Atual,
                                                                                                            myConexao);

        objItem.Pedido_Venda_Solicitacao_Liberacao = objSolicitacao;
        objItem.Pedido_Venda_Item = new clsPedido_Venda_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao)
                                      { Pkey = sSeli_Pkey };

        // When no request item exists yet for this order line, a new one is saved with the
        // quantity; otherwise the quantity is added to the existing item.
        if (objItem.Carregar_Por_Item_Pedido_Venda() == false)
        {

          objItem.Quantidade = dQuantidade;
          objItem.Salvar();

        }
        else
        {

          objItem.Adicionar_Quantidade(dQuantidade);

        }

      }
      catch (Exception ex)
      {
        Retorno = ex;
      }

      return Retorno;

    }

    public Exception Remover_Item(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, 
                                  string sCodigo_Produto, 
                                  decimal dQuantidade)
    {

      Exception Retorno = null;

      try
      {

        clsPedido_Venda_Solicitacao_Liberacao objSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(GlobalUtil.Sessao.Sessao_Atual,
                                                                                                         myConexao);

        objSolicitacao.ID = Solicitacao.ID;

        if (objSolicitacao.Carregar() == false)
        {
          return new MensagemInformativa_Exception(cntMsgSolNaoExiste);
        }

        clsPedido_Venda_Solicitacao_Liberacao_Item objItemRemover = null;

        // Items without a sales order item are skipped; the code matches either Codigo or
        // Codigo_GTIN, compared after ToUpper on both sides.
        foreach (clsPedido_Venda_Solicitacao_Liberacao_Item objItem in objSolicitacao.Itens)
        {

          if (objItem.Pedido_Venda_Item != null)
          {

            if (objItem.Pedido_Venda_Item.Produto.Codigo.ToUpper() == sCodigo_Produto.ToUpper() ||
                objItem.Pedido_Venda_Item.Produto.Codigo_GTIN.ToUpper() == sCodigo_Produto.ToUpper())
            {

              // Only an item holding at least the requested quantity qualifies, so the not-found
              // message below also covers an item that exists with too little quantity.
              if (objItem.Quantidade >= dQuantidade)
              {
                objItemRemover = objItem;
                break;
              }

            }

          }

        }

        if (objItemRemover == null)
        {
          return new MensagemInformativa_Exception($"A solicitação ID {objSolicitacao.ID} não possui o item {sCodigo_Produto}.");
        }

        // Equal quantity deletes the item, and a larger one only reduces it: holding 5, removing 5
        // deletes it, while removing 2 leaves 3.
        if (objItemRemover.Quantidade == dQuantidade)
        {
          objItemRemover.Excluir();
        }
        else if (objItemRemover.Quantidade > dQuantidade)
        {
          objItemRemover.Remover_Quantidade(dQuantidade);
        }

      }
      catch (Exception ex)
      {
        Retorno = ex;
      }

      return Retorno;

    }

    public Exception Conferencia_Adicionar(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, 
                                           string sCodigo_Produto, 
                                           decimal dQuantidade)
    {
      return _Conferir(Solicitacao, sCodigo_Produto, dQuantidade);
    }

    public Exception Conferencia_Remover(clsPedido_Venda_Solicitacao_Liberacao Solicitacao, 
                                         string sCodigo_Produto, 
                                         decimal dQuantidade)
    {
      // Negating the quantity turns the removal into a return of already checked quantity inside
      // _Conferir.
      return _Conferir(Solicitacao, sCodigo_Produto, (dQuantidade * -1));
    }

    private Exception _Conferir(clsPedido_Venda_Solicitacao_Liberacao Solicitacao,
                                string sCodigo_Produto,
                                decimal dQuantidade)
    { 

      Exception Retorno = null;

      try
      {

        clsPedido_Venda_Solicitacao_Liberacao objSolicitacao = new clsPedido_Venda_Solicitacao_Liberacao(GlobalUtil.Sessao.Sessao_Atual,
                                                                                                         myConexao);

        objSolicitacao.ID = Solicitacao.ID;

        if (objSolicitacao.Carregar() == false)
        {
          return new MensagemInformativa_Exception("A solicitação informada não existe.");
        }

        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Solicitacao_Faturamento_Pegar_Itens_Conferencia_Pendentes");

        objSP.Adicionar_Parametro("@solbp_id", SqlDbType.Int, objSolicitacao.ID, false);
        objSP.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, sCodigo_Produto, false);

        myConexao.Carregar_Stored_Procedure(objSP);

        if (objSP.Retorno_DataSet.Tables[0].Rows.Count == 0)
        {
          return new MensagemInformativa_Exception($"O item {sCodigo_Produto} não existe nesta solicitação para faturamento.");
        }

        string sID_Solicitacao_Liberacao_Item = string.Empty;

        foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
        {

          // A positive quantity needs Qtde_Pendente_Conferencia of at least that amount, and a
          // negative one needs Qtde_Conferida plus it to stay at or above zero; with 3 checked and
          // a return of 2, 3 + (-2) = 1 selects the row. A zero quantity matches no row.
          if (dQuantidade > 0)
          {

            if (Convert.ToDecimal(objRow["Qtde_Pendente_Conferencia"]) >= dQuantidade)
            {
              sID_Solicitacao_Liberacao_Item = objRow["solbi_id"].ToString();

              break;
            }

          }
          else if (dQuantidade < 0)
          {

            if (Convert.ToDecimal(objRow["Qtde_Conferida"]) + dQuantidade >= 0)
            {
              sID_Solicitacao_Liberacao_Item = objRow["solbi_id"].ToString();

              break;
            }

          }

        }

        if (sID_Solicitacao_Liberacao_Item == string.Empty)
        {

          // A zero quantity also lands on the second message, since it is not greater than zero.
          if (dQuantidade > 0)
            return new MensagemInformativa_Exception("Este produto não possui saldo pendente de conferência dentro desta solicitação para faturamento.");
          else
            return new MensagemInformativa_Exception("Este produto não possui saldo de conferência que possa ser devolvido.");

        }

        clsPedido_Venda_Solicitacao_Liberacao_Item Item = new clsPedido_Venda_Solicitacao_Liberacao_Item(GlobalUtil.Sessao.Sessao_Atual,
                                                                                                          myConexao);

        // The item is identified by ID only and is not loaded before the signed quantity is
        // applied.
        Item.ID = sID_Solicitacao_Liberacao_Item;
        Item.Adicionar_Conferência(dQuantidade);

      }
      catch (Exception ex)
      {
        Retorno = ex;
      }

      return Retorno;

    }

    #endregion

  }
}
