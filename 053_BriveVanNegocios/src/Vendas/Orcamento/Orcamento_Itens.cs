/*
 * Keeps a budget's items in memory, works out totals from them and writes changes to the database.
 * Items come from a stored procedure, from purchase requisitions priced with the last winning
 * online-quote reply, or one at a time through Adicionar. Excluir moves an item to a separate
 * removal list, after checking on its own connection that none of it was delivered. Salvar deletes
 * the stored removed items and then walks the current list, all in one transaction on the
 * base-class connection. Adicionar and Excluir renumber GridCol_Sequencia through Ordenar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EVRANO;
using BriveVan.Objetos;
using CALTARIX.Std.Extensions;
using System.Data;
using BriveVan.Global;
using CALTARIX.Exceptions;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    public class Orcamento_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        // Events
        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        public clsOrcamento Orcamento { get; set; }

        /// <summary>
        /// Items taken out by Excluir wait here until Salvar deletes them. The list is cleared
        /// after a successful save and by Duplicar.
        /// </summary>
        private List<Orcamento_Item> myItens_Excluidos = new List<Orcamento_Item>();
        private List<Orcamento_Item> myItens = new List<Orcamento_Item>();
        public List<Orcamento_Item> Itens
        {
            get { return myItens; }
            private set 
            {
                myItens = value;
                NotifyPropertyChanged();
            }
        }

        /// <summary>
        /// Each total is summed again from the items on every read, so an empty list gives 0; no
        /// PropertyChanged is raised for the totals.
        /// </summary>
        public Double Total_Produto
        {
            get
            {
                return myItens.Sum(item => item.GridCol_Total_Produto);
            }
        }

        public Double Total_IPI
        {
            get
            {
                return myItens.Sum(item => item.GridCol_IPI_Valor);
            }
        }
        public Double Total_ICMS_ST
        {
            get
            {
                return myItens.Sum(item => item.GridCol_ICMS_ST_Valor);
            }
        }
        public Double Total_Pedido
        {
            get
            {
                return myItens.Sum(item => item.GridCol_Total);
            }
        }
        public Orcamento_Itens(clsSessao objSessao) : base(objSessao) { }

        public Orcamento_Itens(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Orcamento_Itens(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        public Exception Carregar(clsOrcamento objOrcamento)
        {
            try
            {
                myItens = new List<Orcamento_Item>();
                this.Orcamento = objOrcamento;
                if (this.Orcamento.Pkey.IsNullOrWhiteSpace())
                {
                    this.Orcamento.Conexao = this.myConexao;
                    this.Orcamento.Carregar_Atributo(this.Orcamento, "Pkey");
                    this.Orcamento.Conexao = null;
                }

                var sp = new Stored_Procedure("sp_Negocios_Pedido_Compra_Itens_Carregar");
                sp.Adicionar_Parametro("@buyo_id", SqlDbType.Int, objOrcamento.ID, false);
                myConexao.Carregar_Stored_Procedure(sp);

                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    Orcamento_Item item = new Orcamento_Item(GlobalUtil.Sessao.Sessao_Atual);
                    item.Carregar(dr);
                    myItens.Add(item);
                }
                this.NotifyPropertyChanged("Itens");
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Builds a new list, not merged with the current one, with one item per requisition, each
        /// reloaded by ID on this connection. Unit price and IPI rate come from the winning
        /// supplier's reply in the requisition's last online quote, or stay 0 when there is none.
        /// The delivery date is the requisition's, or the current time when it has none. All other
        /// taxes start at zero with a 100% ICMS base, and each item is marked Inserido.
        /// </summary>
        public void Carregar_Por_Requisicao(List<clsRequisicao_Compra> requisicoes)
        {
            myItens = new List<Orcamento_Item>();
            Int32 ordem = 1;
            foreach (clsRequisicao_Compra requisicao in requisicoes)
            {
                clsRequisicao_Compra obj_requisicao = new clsRequisicao_Compra(mySessao, myConexao);
                obj_requisicao.ID = requisicao.ID;
                obj_requisicao.Carregar();
      
                Double ipi = 0;
                Double unitario = 0;

                // BUSCA DADOS DO ÚLTIMO FORNECEDOR GANHADOR
                clsCotacao_Online_Itens_Resposta resposta = obj_requisicao.Pegar_Resposta_Fornecedor_Ganhador_Ultima_Cotacao_Online();
                if (resposta != null)
                {
                    resposta.Conexao = myConexao;
                    resposta.Carregar();
                    ipi = resposta.Produto_IPI;
                    unitario = resposta.Produto_Unitario;
                }

                clsProduto produto = obj_requisicao.Produto;
                clsUnidade_Medida unidade_medida = obj_requisicao.Produto.Unidade_Medida;

                clsPedido_Compra_Item objItem = new clsPedido_Compra_Item(mySessao, myConexao);
                objItem.Produto = obj_requisicao.Produto;

                if (obj_requisicao.Data_Entrega != DateTime.MinValue)
                    objItem.Data_Entrega = obj_requisicao.Data_Entrega;
                else
                    objItem.Data_Entrega = DateTime.Now;

                objItem.Data_Entrega_Fornecedor = objItem.Data_Entrega;
                objItem.Data_Entrega_Fornecedor_Original = objItem.Data_Entrega;
                objItem.Unitario = unitario;
                objItem.Unitario_Sem_Desconto = unitario;
                objItem.Desconto_Valor = 0;
                objItem.Desconto_Percentual = 0;
                objItem.Descricao_Produto = obj_requisicao.Produto.Descricao;
                objItem.Documento_Atendido = obj_requisicao.Numero;
                objItem.ICMS_Aliquota = 0;
                objItem.ICMS_Base_Calculo_Percentual = 100;
                objItem.ICMS_ST_IVA = 0;
                objItem.ICMS_ST_Valor = 0;
                objItem.ICMS_ST_Valor_Base = 0;
                objItem.IPI_Aliquota = ipi;
                objItem.IPI_Valor = 0;
                objItem.Observacoes = String.Empty;
                objItem.Observacoes_Tipo = clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Observacao_Comercial;
                objItem.Ordem = ++ordem;
                objItem.Part_Number = String.Empty;
                objItem.Peso_Liquido_Unitario = 0;
                objItem.Quantidade = obj_requisicao.Quantidade;

                Orcamento_Item item = new Orcamento_Item(mySessao, myConexao);
                item.Carregar(objItem);
                item.CRUD_Situacao = Orcamento_Item.eCRUD_Situacao.Inserido;

                myItens.Add(item);
            }
        }

        /// <summary>
        /// Defaults to Carregado; pass Inserido for an item that is not in the database yet.
        /// Creates the list if it is null and then renumbers every item.
        /// </summary>
        public void Adicionar(clsPedido_Compra_Item objItem, Orcamento_Item.eCRUD_Situacao crudSituacao = Orcamento_Item.eCRUD_Situacao.Carregado)
        {
            Orcamento_Item item = new Orcamento_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            item.Carregar(objItem);
            item.CRUD_Situacao = crudSituacao;
            if (myItens == null)
                myItens = new List<Orcamento_Item>();

            myItens.Add(item);
            this.Ordenar();
        }

        /// <summary>
        /// Reloads the item on a connection of its own and returns a message instead of removing it
        /// when any quantity was already delivered. Otherwise the item only moves to the removal
        /// list, and nothing is deleted until Salvar runs. Returns null on success or the caught
        /// exception.
        /// </summary>
        public Exception Excluir(Orcamento_Item item)
        {
            ConexaoSqlClient myConexaoLocal = null;
            try
            {
                myConexaoLocal = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                clsPedido_Compra_Item obj = new clsPedido_Compra_Item(GlobalUtil.Sessao.Sessao_Atual, myConexaoLocal);
                obj.ID = item.GridCol_ID;
                obj.Pkey = item.GridCol_Pkey;
                obj.Carregar();
                if (obj.Quantidade_Entregue > 0)
                {
                    return new MensagemInformativa_Exception(String.Format(Negocios.Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00001, obj.Produto.Codigo, obj.Descricao_Produto));
                }
                // List.Remove matches by Equals, so the instance taken from Itens should be
                // passed.
                myItens.Remove(item);
                myItens_Excluidos.Add(item);
                
                this.Ordenar();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (myConexaoLocal != null)
                    if (myConexaoLocal.Estado_Conexao == System.Data.ConnectionState.Open) myConexaoLocal.Fechar();
            }
        }

        /// <summary>
        /// Numbers the items 1..n by list position; for example, removing the second of items 1, 2,
        /// 3 leaves 1, 2.
        /// </summary>
        public void Ordenar()
        {
            for (Int32 i = 0; i < myItens.Count; i++ )
            {
                myItens[i].GridCol_Sequencia = i + 1;
            }
            this.NotifyPropertyChanged("Itens");
        }


        /// <summary>
        /// Empties the removal list so that saving the copy deletes nothing from the budget it came
        /// from; then each item runs its own Duplicar.
        /// </summary>
        public void Duplicar()
        {
            myItens_Excluidos = new List<Orcamento_Item>();
            foreach (Orcamento_Item item in myItens)
            {
                item.Duplicar();
            }
        }

        /// <summary>
        /// Runs in a transaction on the base-class connection. The delivered-quantity check is
        /// repeated on the values each removed item holds. The first delivered one rolls back and
        /// returns a message, so no deletion made by this call is kept.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();
                foreach (Orcamento_Item item in myItens_Excluidos)
                {
                    // An item whose ID is Int32.MinValue was never stored, so there is nothing to
                    // delete.
                    if(item.GridCol_ID != Int32.MinValue)
                    {
                        if (item.GridCol_Quantidade_Entregue > 0)
                        {
                            myConexao.Transacao_Rollback();
                            return new MensagemInformativa_Exception(String.Format(Negocios.Idiomas.Mensagens.Pedido_Compra_Itens_Msg_00001, item.GridCol_Codigo, item.GridCol_Descricao));
                        }
                        clsOrcamento_Item objPedido = new clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        // The clsOrcamento_Item key used here is the item's Pkey.
                        objPedido.ID = item.GridCol_Pkey;
                        objPedido.Excluir();
                    }
                }

                if (myItens != null)
                {
                    foreach (Orcamento_Item item in myItens)
                    {
                        clsOrcamento_Item objPedido = new clsOrcamento_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        // Items still marked Carregado are left alone; Inserido items are bound to
                        // the budget, and Alterado items are loaded by Pkey.
                        if (item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Inserido || item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Alterado)
                        {
                            if (item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Inserido)
                            {
                                objPedido.Orcamento = this.Orcamento;
                            }
                            else if (item.CRUD_Situacao == Orcamento_Item.eCRUD_Situacao.Alterado)
                            {
                                objPedido.ID = item.GridCol_Pkey;
                                objPedido.Carregar();
                            }
                        }
                    }
                }

                // Cleared only after the loops succeeded, so after a failure the removals stay
                // queued for the next save.
                myItens_Excluidos.Clear();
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
