/*
 * Keeps the installment rows of one purchase order in memory and writes their pending changes back
 * in one database transaction. Carregar resets both lists and fills the rows from a stored
 * procedure keyed by the order's numeric ID. Adicionar and Excluir then change the lists without
 * writing to the database, and Excluir moves a row into a separate removed list. Salvar deletes
 * the removed rows that were saved before, then inserts or updates rows by their CRUD state.
 * Carregar, Excluir and Salvar return a failure as an Exception instead of throwing it, and null
 * means success.
 */
using CALTARIX.Std.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedido_Compra_Duplicatas : ClasseBaseConexao, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Set by Carregar; Salvar attaches it to each newly inserted installment.
        /// </summary>
        public clsPedido_Compra Pedido_Compra { get; set; }

        public List<Pedido_Compra_Duplicata> Itens
        {
            get
            {
                return this.myItens;
            }
            private set
            {
                this.myItens = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Rows taken out by Excluir. They are kept until Salvar deletes them from the database,
        /// and Carregar and Duplicar reset the list.
        /// </summary>
        private List<Pedido_Compra_Duplicata> myItens_Excluidos = new List<Pedido_Compra_Duplicata>();

        private List<Pedido_Compra_Duplicata> myItens = new List<Pedido_Compra_Duplicata>();

        public Pedido_Compra_Duplicatas(clsSessao objSessao) : base(objSessao)
        {

        }

        public Pedido_Compra_Duplicatas(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Pedido_Compra_Duplicatas(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        public Exception Carregar(clsPedido_Compra objPedido)
        {
            try
            {
                myItens = new List<Pedido_Compra_Duplicata>();
                myItens_Excluidos = new List<Pedido_Compra_Duplicata>();
                this.Pedido_Compra = objPedido;

                // When the order comes without its Pkey, only that attribute is fetched. This
                // object's connection is lent to the order for that call and then detached again.
                if (this.Pedido_Compra.Pkey.IsNullOrWhiteSpace())
                {
                    this.Pedido_Compra.Conexao = this.myConexao;
                    this.Pedido_Compra.Carregar_Atributo(this.Pedido_Compra, nameof(clsPedido_Compra.Pkey));
                    this.Pedido_Compra.Conexao = null;
                }

                EVRANO.Stored_Procedure executar = new EVRANO.Stored_Procedure("sp_Negocios_Pedido_Compra_Duplicatas_Carregar");
                executar.Adicionar_Parametro("@buyo_id", System.Data.SqlDbType.Int, objPedido.ID);

                myConexao.Carregar_Stored_Procedure(executar);

                foreach (System.Data.DataRow dr in executar.Retorno_DataSet.Tables[0].Rows)
                {
                    var item = new Pedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual);
                    item.Carregar(dr);
                    myItens.Add(item);
                }

                // Raised once, after the whole list is filled, because the field was replaced
                // without going through the Itens setter.
                NotifyPropertyChanged(nameof(Itens));

                return null;

            }
            catch (Exception ex)
            {
                // A failure partway through leaves the rows read so far in the list.
                return ex;
            }
        }

        /// <summary>
        /// The state defaults to Carregado, which Salvar skips, so pass Inserido or Alterado if the
        /// row must be written.
        /// </summary>
        public void Adicionar(clsPedido_Compra_Duplicata objItem, Pedido_Compra_Duplicata.eCRUD_Situacao crudSituacao = Pedido_Compra_Duplicata.eCRUD_Situacao.Carregado)
        {
            var drop = new Pedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            drop.Carregar(objItem);
            drop.CRUD_Situacao = crudSituacao;

            if (myItens == null)
                myItens = new List<Pedido_Compra_Duplicata>();

            myItens.Add(drop);

        }

        public Exception Excluir(Pedido_Compra_Duplicata item)
        {
            EVRANO.ConexaoSqlClient objConexao = null;
            try
            {
                // Opens a separate connection from the logon string instead of using myConexao,
                // and the finally block closes it if it is still open.
                objConexao = new EVRANO.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                var executar = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                executar.ID = item.GridCol_ID;
                // A row that was never saved (ID int.MinValue) has nothing to load.
                if (item.GridCol_ID != int.MinValue)
                    executar.Carregar();

                // Nothing is deleted here. The row only moves to the removed list, and Salvar
                // sends the delete later.
                myItens.Remove(item);
                myItens_Excluidos.Add(item);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        public void Duplicar()
        {
            // Dropping the removed list means no deletes are sent for the rows of the source
            // order.
            myItens_Excluidos = new List<Pedido_Compra_Duplicata>();
            foreach (var item in myItens)
            {
                item.Duplicar();
            }
        }

        public Exception Salvar()
        {
            try
            {
                // Deletes, inserts and updates all run in one transaction on myConexao, so the
                // rollback below undoes all of them together.
                myConexao.Transacao_Begin();

                foreach (var item in myItens_Excluidos)
                {
                    // A removed row whose ID is still int.MinValue never reached the database, so
                    // there is nothing to delete.
                    if (item.GridCol_ID != int.MinValue)
                    {
                        var drop = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        drop.ID = item.GridCol_ID;
                        drop.Excluir();
                    }
                }

                if (myItens != null)
                {
                    foreach (var item in myItens)
                    {
                        var drop = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                        // Only Inserido and Alterado rows are written, and rows in any other state
                        // are left alone.
                        if ((item.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Inserido) ||
                            (item.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Alterado))
                        {
                            // A new record is tied to the order. An existing record is first
                            // loaded by ID, so fields not copied below keep their stored values.
                            if (item.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Inserido)
                            {
                                drop.Pedido_Compra = this.Pedido_Compra;
                            }
                            else if (item.CRUD_Situacao == Pedido_Compra_Duplicata.eCRUD_Situacao.Alterado)
                            {
                                drop.ID = item.GridCol_ID;
                                drop.Carregar();
                            }

                            drop.Dias = item.GridCol_Dias;
                            drop.Percentual = item.GridCol_Percentual;

                            // An empty payment-type key clears the reference instead of pointing
                            // at a blank ID.
                            if (!item.GridCol_Acpa_Pkey.IsNullOrWhiteSpace())
                                drop.Tipo_Pagamento = new clsTipo_Pagamento(mySessao) { ID = item.GridCol_Acpa_Pkey };
                            else
                                drop.Tipo_Pagamento = null;

                            drop.Salvar();
                        }
                    }
                }

                myItens_Excluidos.Clear();

                myConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception ex)
            {
                // A failure on any row, even after earlier rows were written, rolls back the whole
                // transaction.
                myConexao.Transacao_Rollback();
                return ex;
            }
        }
    }
}
