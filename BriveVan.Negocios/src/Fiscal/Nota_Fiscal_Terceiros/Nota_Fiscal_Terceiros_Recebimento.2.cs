/*
 * Posts a third-party invoice into stock and links each stock movement back to its invoice item.
 * Receber loads the invoice if needed and picks the destination warehouse, which is the quarantine
 * warehouse when the invoice's warehouse requires one. Inside one transaction it moves each
 * eligible item, records the resulting kardex ID on the item and attaches the item's lots. After
 * the commit, a branch on the logged-on company's customization ID either creates lots for pending
 * quantities or settles predicted titles. Failures come back as the return value rather than being
 * thrown.
 */
using System;
using System.Data;
using CALTARIX;
using AtmosGlb = BriveVan.Global;
using AtmosObj = BriveVan.Objetos;
using AtmosNeg = BriveVan.Negocios;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
  public class Nota_Fiscal_Terceiros_Recebimento : AtmosObj.ClasseBaseConexao
  {
    private BriveVan.Objetos.clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros;

    private Nota_Fiscal_Terceiros_Recebimento(AtmosObj.clsSessao objSessao, AtmosObj.clsNota_Fiscal_Terceiros objNota)
        : base(objSessao) { }
    private Nota_Fiscal_Terceiros_Recebimento(AtmosObj.clsSessao objSessao, string sString_Conexao, AtmosObj.clsNota_Fiscal_Terceiros objNota)
        : base(objSessao, sString_Conexao) { }
    public Nota_Fiscal_Terceiros_Recebimento(AtmosObj.clsSessao objSessao, ConexaoSqlClient objConexao, AtmosObj.clsNota_Fiscal_Terceiros objNota)
        : base(objSessao, objConexao)
    {
      // A new invoice object is created with only the ID copied from objNota, and Receber loads
      // its full data lazily.
      myNota_Fiscal_Terceiros = new BriveVan.Objetos.clsNota_Fiscal_Terceiros(mySessao, objConexao)
      {
        ID = objNota.ID
      };
    }

    /// <summary>
    /// Returns null on success and the caught exception otherwise, so callers must inspect the
    /// result.
    /// </summary>
    public Exception Receber()
    {
      try
      {
        // The Carregado check skips a second load when the invoice data is already present.
        if (!myNota_Fiscal_Terceiros.Carregado) myNota_Fiscal_Terceiros.Carregar();

        BriveVan.Objetos.clsAlmoxarifado objDestino;
        if (myNota_Fiscal_Terceiros.Almoxarifado.Exige_Passagem_Quarentena)
        {
          objDestino = myNota_Fiscal_Terceiros.Almoxarifado.Pegar_Almoxarifado_Quarentena();
        }
        else
        {
          objDestino = myNota_Fiscal_Terceiros.Almoxarifado;
        }

        // The destination uses this class's connection, so its load and later cost queries run on
        // the same connection as the transaction.
        objDestino.Conexao = myConexao;
        objDestino.Carregar();

        // Read once before the transaction begins. A value of exactly "1" makes each movement use
        // the server date, while any other value, including the "" default, uses the invoice entry
        // date.
        bool blnUsar_Date_Servidor = BriveVan.Objetos.clsParametro.Pegar(myConexao, "STOCK_LOCK_RETR", "").Valor == "1";

        // Stock moves, item updates and lot links for all items commit together or roll back
        // together in the catch.
        myConexao.Transacao_Begin();
        foreach (BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item objItem in myNota_Fiscal_Terceiros.Itens_Nota)
        {
          // Items already flagged as having moved stock, services, disposable products, movement
          // types that don't move stock and quantities of zero or less are skipped.
          if (objItem.Movimentou_Estoque) continue;
          if (objItem.Produto.Eh_Servico) continue;
          if (objItem.Produto.Eh_Produto_Descartavel) continue;
          if (!objItem.TipoMovimento.Movimenta_Estoque) continue;
          if (objItem.Quantidade <= 0) continue;

          DateTime dataM;
          // The server date is fetched again for every item, so items in one call can get
          // different timestamps.
          if (blnUsar_Date_Servidor) dataM = myConexao.Pegar_Data_Servidor();
          else dataM = myNota_Fiscal_Terceiros.Data_Entrada;

          decimal decCusto;
               // The zero-cost flag is checked first, so a movement type with both flags set posts
               // at cost 0. Average cost is taken at the movement date for the destination
               // warehouse.
               if (objItem.TipoMovimento.Forcar_Custo_Zerado)     decCusto = 0;
          else if (objItem.TipoMovimento.Forcar_Custo_Medio)      decCusto = objDestino.Pegar_Custo_Medio(dataM, objItem.Produto);
          else                                                    decCusto = objItem.Custo_Unitario;

          BriveVan.Objetos.Complexos.clsKardex_Origem objOrigem = new BriveVan.Objetos.Complexos.clsKardex_Origem(mySessao, myConexao);
          objOrigem.Nota_Fiscal_Terceiros = myNota_Fiscal_Terceiros;
          objOrigem.Nota_Fiscal_Terceiros_Item = objItem;
          BriveVan.Objetos.Complexos.clsKardex objKardex;

          BriveVan.Objetos.Complexos.clsEstoque est = new BriveVan.Objetos.Complexos.clsEstoque(mySessao, myConexao);
          // Movimentar returns the created kardex entry through objKardex, and the next steps need
          // its ID and its lot links.
          est.Movimentar(dataM, objItem.TipoMovimento, objDestino, objItem.Produto, null, objOrigem, string.Empty, objItem.Quantidade, decCusto, string.Empty, null, null,
                         out objKardex);

          // Stores the kardex ID against the item key, tying the item to its stock movement.
          Stored_Procedure spFiit = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Item");
          spFiit.Adicionar_Parametro("@fiit_pkey", SqlDbType.Char, objItem.Pkey, false);
          spFiit.Adicionar_Parametro("@fiit_kard_fkey", SqlDbType.Int, objKardex.ID, false);
          myConexao.Executar_Stored_Procedure(spFiit);


          // Lots are looked up by the item's Pre_DFe_NFe_Det_ID. Each lot is loaded by number and
          // product, saved, and then linked to the kardex entry with its own quantity.
          Stored_Procedure spLotes = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes");
          spLotes.Adicionar_Parametro("@pdnfe_lote_det_prod_pdnfe_det_id", SqlDbType.Int, objItem.Pre_DFe_NFe_Det_ID, false);
          myConexao.Carregar_Stored_Procedure(spLotes);
          foreach (DataRow dr in spLotes.Retorno_DataSet.Tables[0].Rows)
          {
            BriveVan.Objetos.clsLote objLote = new BriveVan.Objetos.clsLote(mySessao, myConexao);
            objLote.Numero = dr["pdnfe_lote_numero"].ToString().Trim();
            objLote.Produto = objItem.Produto;
            objLote.Carregar();
            objLote.Salvar();
            objKardex.Associar_Lote(dataM, objLote, Convert.ToDecimal(dr["pdnfe_lote_qtde"]), false);
          }
        }

        // Everything after this runs outside the transaction, so a failure there is still returned
        // but rolls nothing back because Em_Transacao is then false.
        myConexao.Transacao_Commit(false);

        if (AtmosGlb.GlobalUtil.Logon.Empresa.ID_Customizacao == "AZ")
        {
          #region Inserir os Lotes pendentes
          Stored_Procedure spSFiititens = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes_Pendentes");
          spSFiititens.Adicionar_Parametro("@fiit_fiin_fkey", SqlDbType.Char, myNota_Fiscal_Terceiros.Pkey, false);
          myConexao.Carregar_Stored_Procedure(spSFiititens);
          foreach (DataRow dr in spSFiititens.Retorno_DataSet.Tables[0].Rows)
          {
            // Only rows with a positive pending quantity get a new lot.
            if (Convert.ToDecimal(dr["Pendente"]) > 0)
            {
              Stored_Procedure spLotesNum = new Stored_Procedure("sp_clsNota_Fiscal_Terceiros_Receber_Pegar_Lotes_Numero");
              myConexao.Carregar_Stored_Procedure(spLotesNum);

              if (spLotesNum.Retorno_DataSet.Tables[0].Rows.Count > 0)
              {
                // The new number is "AZ" followed by the highest existing number plus one, so an
                // Ultimo of 41 gives "AZ42".
                string strNumero = string.Format("AZ{0}", Convert.ToInt32(spLotesNum.Retorno_DataSet.Tables[0].Rows[0]["Ultimo"]) + 1);

                BriveVan.Objetos.clsLote objCriarLote = new BriveVan.Objetos.clsLote(mySessao, myConexao);
                objCriarLote.Numero = strNumero;
                // The product carries only the key read from the row and is built with a null
                // session.
                objCriarLote.Produto = new BriveVan.Objetos.clsProduto((AtmosObj.clsSessao)null) { Pkey = dr["fiit_prod_fkey"].ToString() };
                objCriarLote.Carregar();
                objCriarLote.Salvar();

                BriveVan.Objetos.Complexos.clsKardex objPegarKardex = new BriveVan.Objetos.Complexos.clsKardex(mySessao, myConexao);
                objPegarKardex.ID = dr["fiit_kard_fkey"].ToString();
                // The link uses the date from the row's fiin_in___date column, not dataM, and
                // passes true where the item loop passes false.
                objPegarKardex.Associar_Lote(Convert.ToDateTime(dr["fiin_in___date"]), objCriarLote, Convert.ToDecimal(dr["Pendente"]), true);
              }
            }
          }
          #endregion
        }
        else if (AtmosGlb.GlobalUtil.Logon.Empresa.ID_Customizacao == "FENVETOR_ALTEDOR")
        {
          // Receives only the invoice ID and runs after the stock commit.
          AtmosNeg._Especifico.FENVETOR.UtilFenvetor.Baixar_Titulos_PC_Previstos(myNota_Fiscal_Terceiros.ID);
        }

        return null;
      }
      catch (Exception ex)
      {
        // A rollback happens only while a transaction is still open, so errors raised before
        // Transacao_Begin or after the commit skip it.
        if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
        return ex;
      }
    }
  }
}
