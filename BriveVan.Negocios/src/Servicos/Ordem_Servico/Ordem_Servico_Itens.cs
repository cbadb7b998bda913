/*
 * Holds a service order's items in three lists and writes changes back to the database inside a
 * transaction. Loading and adding both route items the same way: items that do not go out on an
 * invoice go to Itens, and invoiced ones go to Itens_Faturamento_Produtos or
 * Itens_Faturamento_Servicos depending on whether the product is a service. Excluir moves an item
 * from Itens into a pending-deletion list. Salvar deletes the pending items and inserts or updates
 * the others according to their CRUD state, using the connection inherited from ClasseBaseConexao.
 */
using System;
using System.Collections.Generic;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        private List<Ordem_Servico_Item> myItens;
        private List<Ordem_Servico_Item> myItens_Faturamento_Produtos;
        private List<Ordem_Servico_Item> myItens_Faturamento_Servicos;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Set by Carregar. Salvar assigns it as the owner of inserted items, so it must be set
        /// before new items are saved.
        /// </summary>
        public clsOrdem_Servico Ordem_Servico { get; set; }
        public List<Ordem_Servico_Item> Itens
        {
            get { return myItens; }
            private set
            {
                myItens = value;
                NotifyPropertyChanged("Itens");
            }
        }

        public List<Ordem_Servico_Item> Itens_Faturamento_Produtos
        {
            get { return myItens_Faturamento_Produtos; }
            private set
            {
                myItens_Faturamento_Produtos = value;
                NotifyPropertyChanged("Itens_Faturamento_Produtos");
            }
        }
        public List<Ordem_Servico_Item> Itens_Faturamento_Servicos
        {
            get { return myItens_Faturamento_Servicos; }
            private set
            {
                myItens_Faturamento_Servicos = value;
                NotifyPropertyChanged("Itens_Faturamento_Servicos");
            }
        }

        #region | Variáveis locais |
        /// <summary>
        /// Items removed from Itens that Salvar still has to delete. The list is cleared after a
        /// load and during a save.
        /// </summary>
        private List<Ordem_Servico_Item> myItens_Excluidos = new List<Ordem_Servico_Item>();
        #endregion

        public Ordem_Servico_Itens(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Ordem_Servico_Itens(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Ordem_Servico_Itens(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Rebuilds all three lists from the procedure's rows, with each item created on this
        /// object's connection. It then reassigns the lists through the setters to raise
        /// PropertyChanged and drops pending deletions. Errors are returned, not thrown.
        /// </summary>
        public Exception Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            try
            {
                Ordem_Servico = objOrdem_Servico;

                Stored_Procedure spCarregar = new Stored_Procedure("sp_Negocios_Ordem_Servico_Itens_Carregar");
                spCarregar.Adicionar_Parametro("@oser_id", SqlDbType.Int, Ordem_Servico.ID);
                myConexao.Carregar_Stored_Procedure(spCarregar);

                myItens = new List<Ordem_Servico_Item>();
                myItens_Faturamento_Produtos = new List<Ordem_Servico_Item>();
                myItens_Faturamento_Servicos = new List<Ordem_Servico_Item>();
                foreach (DataRow linha in spCarregar.Retorno_DataSet.Tables[0].Rows)
                {
                    // When osit_sai_nota is false, the row goes to Itens. Otherwise prod_service
                    // chooses between the product list and the service invoicing list.
                    if (!Convert.ToBoolean(linha["osit_sai_nota"]))
                    {
                        Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        item.Carregar(linha);
                        myItens.Add(item);
                    }
                    else
                    {
                        if (!Convert.ToBoolean(linha["prod_service"]))
                        {
                            Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                            item.Carregar(linha);
                            myItens_Faturamento_Produtos.Add(item);
                        }
                        else
                        {
                            Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                            item.Carregar(linha);
                            myItens_Faturamento_Servicos.Add(item);
                        }
                    }
                }  
                Itens = myItens;
                Itens_Faturamento_Produtos = myItens_Faturamento_Produtos;
                Itens_Faturamento_Servicos = myItens_Faturamento_Servicos;
                myItens_Excluidos.Clear();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Routes the item with Sai_na_Nota and Produto.Eh_Servico from the business object,
        /// creating each list on first use. crudSituacao defaults to Carregado, which Salvar does
        /// not write, so new items must be added as Inserido to be stored.
        /// </summary>
        public void Adicionar(clsOrdem_Servico_Item objItem, Ordem_Servico_Item.eCRUD_Situacao crudSituacao = Ordem_Servico_Item.eCRUD_Situacao.Carregado)
        {
            Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            item.Carregar(objItem);
            item.CRUD_Situacao = crudSituacao;

            if (myItens == null) myItens = new List<Ordem_Servico_Item>();

            if (!objItem.Sai_na_Nota)
            {
                myItens.Add(item);
                Itens = myItens;
            }
            else
            {
                // vai para uma nota
                if (!objItem.Produto.Eh_Servico)
                {
                    if (myItens_Faturamento_Produtos == null) myItens_Faturamento_Produtos = new List<Ordem_Servico_Item>();
                    myItens_Faturamento_Produtos.Add(item);
                    Itens_Faturamento_Produtos = myItens_Faturamento_Produtos;
                }
                else
                {
                    if (myItens_Faturamento_Servicos == null) myItens_Faturamento_Servicos = new List<Ordem_Servico_Item>();
                    myItens_Faturamento_Servicos.Add(item);
                    Itens_Faturamento_Servicos = myItens_Faturamento_Servicos;
                }
            }
            
        }

        /// <summary>
        /// Works on Itens only. The item is queued in myItens_Excluidos for Salvar to delete, and
        /// the Itens setter raises PropertyChanged.
        /// </summary>
        public void Excluir(Ordem_Servico_Item item)
        {
            myItens.Remove(item);
            myItens_Excluidos.Add(item);
            Itens = myItens;
        }

        /// <summary>
        /// Runs deletions first and then saves, all in one transaction on myConexao; any error
        /// rolls back the whole batch and is returned. Only Itens is written here, and every saved
        /// item gets Sai_na_Nota false.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                // Inicia uma transação para garantir a integridade do relacionamento dos itens do pedido!
                myConexao.Transacao_Begin();

                // Remove os pedidos que foram excluídos
                foreach (Ordem_Servico_Item ohd_excluido in myItens_Excluidos)
                {
                    // Items with a blank GridCol_ID are skipped, because there is no stored row ID
                    // to delete.
                    if (!ohd_excluido.GridCol_ID.IsNullOrWhiteSpace())
                    {
                        clsOrdem_Servico_Item objOrdem_Servico_Item_Excluir = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        objOrdem_Servico_Item_Excluir.ID = ohd_excluido.GridCol_ID;
                        objOrdem_Servico_Item_Excluir.Excluir();
                    }
                }

                if (myItens != null)
                {
                    // Salva os pedidos listados
                    foreach (Ordem_Servico_Item ohd in myItens)
                    {
                        clsOrdem_Servico_Item objOrdem_Servico_Item = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        // Inserted items get this order as their owner. Altered items are first
                        // loaded by ID, and then the grid values overwrite the editable fields.
                        // Items in any other state, such as Carregado, are not written.
                        if (ohd.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Inserido ||
                            ohd.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Alterado)
                        {
                            if (ohd.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Inserido)
                            {
                                objOrdem_Servico_Item.Ordem_Servico = this.Ordem_Servico;
                            }
                            else if (ohd.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Alterado)
                            {
                                objOrdem_Servico_Item.ID = ohd.GridCol_ID;
                                objOrdem_Servico_Item.Carregar();
                            }
                            objOrdem_Servico_Item.Produto = new clsProduto(mySessao) { Pkey = ohd.GridCol_Prod_Pkey };
                            objOrdem_Servico_Item.Quantidade_Real = ohd.GridCol_Quantidade_Real;
                            objOrdem_Servico_Item.Unitario_Real = ohd.GridCol_Unitario_Real;
                            objOrdem_Servico_Item.Quantidade_Prevista = ohd.GridCol_Quantidade_Prevista;
                            objOrdem_Servico_Item.Unitario_Previsto = ohd.GridCol_Unitario_Previsto;
                            objOrdem_Servico_Item.Movimenta_Estoque = ohd.GridCol_Movimenta_Estoque;
                            objOrdem_Servico_Item.Sai_na_Nota = false;
                            objOrdem_Servico_Item.Sai_Impresso = ohd.GridCol_Sai_Impresso;
                            objOrdem_Servico_Item.Em_Garantia = ohd.GridCol_Garantia;
                            objOrdem_Servico_Item.Observacoes = ohd.GridCol_Observacoes;
                            objOrdem_Servico_Item.Lote = String.Empty;
                            objOrdem_Servico_Item.Salvar();
                        }
                    }
                }
                myItens_Excluidos.Clear();

                // Commits the deletions and saves together, so either all of them persist or, on
                // failure, none do.
                myConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                myConexao.Transacao_Rollback();
                return ex;
            }
        }
    }
}
