/*
 * Manages the installment list of one purchase order in memory and writes it back. Carregar reads
 * the rows from the database. Adicionar and Excluir edit two lists: myItens holds current rows and
 * myItens_Excluidos holds removed rows waiting to be deleted. Duplicar turns every current row
 * into a new insert. Salvar applies the pending deletions, then the inserts and updates, inside
 * one transaction on myConexao, so a database failure rolls back all of them. Salvar uses
 * Pedido_Compra for new rows, which Carregar sets. Carregar, Excluir and Salvar return errors
 * rather than throw them.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using CALTARIX.Extensions;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
  public partial class Pedido_Compra_Duplicatas : ClasseBaseConexao
  {
    public Exception Carregar(clsPedido_Compra objPedido)
    {
      try
      {
        myItens = new System.Collections.Generic.List<Pedido_Compra_Duplicata>();
        myItens_Excluidos = new System.Collections.Generic.List<Pedido_Compra_Duplicata>();
        this.Pedido_Compra = objPedido;

        // Loads only the Pkey when it is blank, lending this object's connection to the order and
        // detaching it afterwards.
        if (Pedido_Compra.Pkey.IsNullOrWhiteSpace())
        {
          Pedido_Compra.Conexao = myConexao;
          Pedido_Compra.Carregar_Atributo(Pedido_Compra, "Pkey");
          Pedido_Compra.Conexao = null;
        }

        Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Pedido_Compra_Duplicatas_Carregar");
        sp.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, objPedido.ID);
        myConexao.Carregar_Stored_Procedure(sp);

        foreach (System.Data.DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
        {
          // Rows built here get only the session and no connection.
          Pedido_Compra_Duplicata duplicata = new Pedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual);
          duplicata.Carregar(dr);
          myItens.Add(duplicata);
        }

        // Raised by hand because myItens was replaced through the field, which skips the Itens
        // setter.
        this.NotifyPropertyChanged("Itens");

        return null;
      }
      catch (Exception e)
      {
        return e;
      }
    }

    /// <summary>
    /// With the default Carregado, the added row is skipped by Salvar unless the caller passes
    /// Inserido or Alterado.
    /// </summary>
    public void Adicionar(clsPedido_Compra_Duplicata objItem, Pedido_Compra_Duplicata.eCRUD_Situacao crudSituacao = Pedido_Compra_Duplicata.eCRUD_Situacao.Carregado)
    {
      Pedido_Compra_Duplicata objDuplicata = new Pedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
      objDuplicata.Carregar(objItem);
      objDuplicata.CRUD_Situacao = crudSituacao;
      if (this.myItens == null)
      {
        myItens = new System.Collections.Generic.List<Pedido_Compra_Duplicata>();
      }

      this.myItens.Add(objDuplicata);
    }

    /// <summary>
    /// A saved record is loaded before the row leaves the list, so if loading throws, the list is
    /// unchanged. The database delete happens only in Salvar.
    /// </summary>
    public Exception Excluir(Pedido_Compra_Duplicata item)
    {

      ConexaoSqlClient conn = null;
      try
      {
        conn = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
        clsPedido_Compra_Duplicata lcl_objItem = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, conn);
        lcl_objItem.ID = item.GridCol_ID;
        // A row that was never saved (ID int.MinValue) has nothing to load.
        if (item.GridCol_ID != int.MinValue)
        {
          lcl_objItem.Carregar();
        }

        myItens.Remove(item);
        myItens_Excluidos.Add(item);

        return null;
      }
      catch (Exception e)
      {
        return e;
      }
      finally
      {
        if (conn != null && conn.Estado_Conexao == System.Data.ConnectionState.Open)
        {
          conn.Fechar();
        }
      }
    }

    /// <summary>
    /// Emptying the pending-deletion list means that no row of the source order is deleted when the
    /// copy is saved.
    /// </summary>
    public void Duplicar()
    {
      myItens_Excluidos = new System.Collections.Generic.List<Pedido_Compra_Duplicata>();

      foreach (Pedido_Compra_Duplicata duplicata in myItens)
      {
        duplicata.Duplicar();
      }
    }

    /// <summary>
    /// Deletions run before inserts and updates, all in one transaction. Rows still marked
    /// Carregado are left untouched.
    /// </summary>
    public Exception Salvar()
    {
      try
      {
        var salvos = new System.Collections.Generic.List<Tuple<Pedido_Compra_Duplicata, clsPedido_Compra_Duplicata>>();
        myConexao.Transacao_Begin();

        foreach (Pedido_Compra_Duplicata duplicata in myItens_Excluidos)
        {
          // A row never saved has no database record to delete.
          if (duplicata.GridCol_ID != int.MinValue)
          {
            clsPedido_Compra_Duplicata objDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            objDuplicata.ID = duplicata.GridCol_ID;

            objDuplicata.Excluir();
          }
        }

        if (myItens is null == false)
        {
          foreach (Pedido_Compra_Duplicata duplicata in myItens)
          {
            clsPedido_Compra_Duplicata objDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            if ((duplicata.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Inserido) ||
                (duplicata.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Alterado))
            {

              if (duplicata.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Inserido)
              {
                // New rows are linked to the current order, which must be set before saving.
                objDuplicata.Pedido_Compra = this.Pedido_Compra;
              }
              else if (duplicata.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Alterado)
              {
                objDuplicata.ID = duplicata.GridCol_ID;
                // An altered row reloads its stored record first, so fields not edited in the grid
                // keep their saved values.
                objDuplicata.Carregar();
              }

              objDuplicata.Dias = duplicata.GridCol_Dias;
              objDuplicata.Percentual = duplicata.GridCol_Percentual;
              if (!duplicata.GridCol_Acpa_Pkey.IsNullOrWhiteSpace())
              {
                objDuplicata.Tipo_Pagamento = new clsTipo_Pagamento(this.mySessao);
                objDuplicata.Tipo_Pagamento.ID = duplicata.GridCol_Acpa_Pkey;
              }
              else
              {
                // A blank payment-type key clears the payment type on the record.
                objDuplicata.Tipo_Pagamento = null;
              }

              objDuplicata.Salvar();
              salvos.Add(Tuple.Create(duplicata, objDuplicata));
            }
          }
        }

        // This runs only after every write succeeded, so an earlier failure keeps the pending
        // deletions for a retry.
        myItens_Excluidos.Clear();

        myConexao.Transacao_Commit(false);

        // Rows are marked as saved only after the commit, with the IDs the records hold at that
        // point.
        foreach (var salvo in salvos)
        {
          salvo.Item1.Marcar_Salvo(salvo.Item2.ID);
        }

        return null;
      }
      catch (Exception e)
      {
        myConexao.Transacao_Rollback();
        return e;
      }
    }
  }
}
