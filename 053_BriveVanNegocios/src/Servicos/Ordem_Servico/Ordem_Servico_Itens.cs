/*
 * Manages the item lines of a service order for display and editing. Ordem_Servico_Item wraps one
 * line, copies its values into read-only GridCol_ properties when loaded, and tracks a CRUD state.
 * Ordem_Servico_Itens loads every line of an order and sorts it into three lists by the
 * osit_sai_nota and prod_service flags: a main list, invoice products and invoice services. It
 * queues removals from the main list, and Salvar deletes the queued lines and then writes the
 * inserted and altered lines of the main list, all in one transaction. The GridCol_ setters are
 * private and only the Carregar overloads set them, so Salvar writes back the values captured at
 * load time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Global;
using BriveVan.Objetos;

using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using Stored_Procedure = CALTARIX.Stored_Procedure;
using CALTARIX.Std.Extensions;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    /// <summary>
    /// One item line as shown in a grid. The GridCol_ values are a snapshot taken by either
    /// Carregar overload.
    /// </summary>
    public class Ordem_Servico_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Declarações e Estruturas

        /// <summary>
        /// Holds the wrapped item. From a DataRow it is a new object with only ID set, and from an
        /// object it is the passed instance itself.
        /// </summary>
        private clsOrdem_Servico_Item myItem;

        #endregion Declarações e Estruturas

        #region Eventos, Gatilhos e Disparadores
        // ------------------------------------------------------------------------------------- \\

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // ------------------------------------------------------------------------------------- \\
        #endregion Eventos, Gatilhos e Disparadores

        public clsOrdem_Servico_Item Item
        {
            get
            {
                return this.myItem;
            }
            private set
            {
                this.myItem = value;
                this.NotifyPropertyChanged();
            }
        }

        public string GridCol_ID { get; private set; }

        public string GridCol_Prod_Pkey { get; private set; }
        public string GridCol_Codigo { get; private set; }
        public string GridCol_Descricao { get; private set; }
        public string GridCol_UN { get; private set; }
        public double GridCol_Quantidade_Real { get; private set; }
        public double GridCol_Quantidade_Prevista { get; private set; }
        public double GridCol_Unitario_Real { get; private set; }
        public double GridCol_Unitario_Previsto { get; private set; }
        /// <summary>
        /// Computed on every read and never stored. For example, a quantity of 2.5 times a unit
        /// price of 4.0 gives 10.0.
        /// </summary>
        public double GridCol_SubTotal_Real
        {
            get
            {
                return this.GridCol_Quantidade_Real * this.GridCol_Unitario_Real;
            }
        }
        /// <summary>
        /// Computed the same way from the forecast quantity and forecast unit price.
        /// </summary>
        public double GridCol_SubTotal_Previsto
        {
            get
            {
                return this.GridCol_Quantidade_Prevista * this.GridCol_Unitario_Previsto;
            }
        }
        public bool GridCol_Movimenta_Estoque { get; private set; }
        public bool GridCol_Sai_Impresso { get; private set; }
        public bool GridCol_Garantia { get; private set; }
        public string GridCol_Observacoes { get; private set; }

        /// <summary>
        /// Salvar writes only lines marked Inserido or Alterado and skips every other state.
        /// Deletion is driven by the removal queue, not by this state.
        /// </summary>
        public enum eCRUD_Situacao
        {
            Indefinido,
            Carregado,
            Alterado,
            Excluido,
            Inserido
        }
        /// <summary>
        /// Starts as Indefinido. Both Carregar overloads set it to Carregado, and Adicionar then
        /// overrides it with its own argument.
        /// </summary>
        public eCRUD_Situacao CRUD_Situacao { get; set; } = eCRUD_Situacao.Indefinido;

        public Ordem_Servico_Item(clsSessao objSessao) : base(objSessao)
        {

        }

        public Ordem_Servico_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Ordem_Servico_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Expects every column read below to be present. A DBNull in a numeric or flag column
        /// makes Convert throw. Both the item ID and GridCol_ID come from osit_pkey.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            this.myItem = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myItem.ID = dr["osit_pkey"].ToString();
            this.CRUD_Situacao = eCRUD_Situacao.Carregado;

            this.GridCol_ID = dr["osit_pkey"].ToString();
            this.GridCol_Prod_Pkey = dr["osit_prod_fkey"].ToString();
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["prod_desc"].ToString();
            this.GridCol_UN = dr["prod_unit"].ToString();
            // Real and forecast values are kept separately, and each subtotal multiplies its own
            // pair.
            this.GridCol_Quantidade_Real = Convert.ToDouble(dr["osit_qtde"]);
            this.GridCol_Quantidade_Prevista = Convert.ToDouble(dr["osit_qtde_prev"]);
            this.GridCol_Unitario_Real = Convert.ToDouble(dr["osit_unit_price"]);
            this.GridCol_Unitario_Previsto = Convert.ToDouble(dr["osit_unit_price_prev"]);
            this.GridCol_Movimenta_Estoque = Convert.ToBoolean(dr["osit_movi_estoque"]);
            this.GridCol_Sai_Impresso = Convert.ToBoolean(dr["osit_sai_impresso"]);
            this.GridCol_Garantia = Convert.ToBoolean(dr["osit_garantia"]);
            this.GridCol_Observacoes = dr["osit_memo"].ToString();
        }

        /// <summary>
        /// Keeps a reference to the passed item and copies its values. Item.Produto and its
        /// Unidade_Medida must be non-null. Here the unit column comes from Unidade_Medida.ID,
        /// whereas the DataRow overload reads prod_unit.
        /// </summary>
        public void Carregar(clsOrdem_Servico_Item Item)
        {
            this.myItem = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myItem = Item;
            this.CRUD_Situacao = eCRUD_Situacao.Carregado;

            this.GridCol_ID = Item.ID;

            this.GridCol_Prod_Pkey = Item.Produto.ID;
            this.GridCol_Codigo = Item.Produto.Codigo;
            this.GridCol_Descricao = Item.Produto.Descricao;
            this.GridCol_UN = Item.Produto.Unidade_Medida.ID;
            this.GridCol_Quantidade_Real = Item.Quantidade_Real;
            this.GridCol_Quantidade_Prevista = Item.Quantidade_Prevista;
            this.GridCol_Unitario_Real = Item.Unitario_Real;
            this.GridCol_Unitario_Previsto = Item.Unitario_Previsto;
            this.GridCol_Movimenta_Estoque = Item.Movimenta_Estoque;
            this.GridCol_Sai_Impresso = Item.Sai_Impresso;
            this.GridCol_Garantia = Item.Em_Garantia;
            this.GridCol_Observacoes = Item.Observacoes;
        }

    }

    public class Ordem_Servico_Itens : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Declarações e Estruturas

        /// <summary>
        /// Lines that are not invoiced (osit_sai_nota false). This is the only list Salvar writes.
        /// </summary>
        private List<Ordem_Servico_Item> myItens;
        /// <summary>
        /// Lines removed through Excluir and waiting for deletion. The queue is cleared on Carregar
        /// and after a successful Salvar.
        /// </summary>
        private List<Ordem_Servico_Item> myItens_Excluidos = new List<Ordem_Servico_Item>();

        /// <summary>
        /// Invoiced lines, split into products and services. This class loads and adds to these
        /// lists but never saves them.
        /// </summary>
        private List<Ordem_Servico_Item> myItens_Faturamento_Produtos;
        private List<Ordem_Servico_Item> myItens_Faturamento_Servicos;

        #endregion Declarações e Estruturas

        #region Eventos, Gatilhos e Disparadores
        // ------------------------------------------------------------------------------------- \\

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        // ------------------------------------------------------------------------------------- \\
        #endregion Eventos, Gatilhos e Disparadores

        public clsOrdem_Servico Ordem_Servico { get; set; }

        public List<Ordem_Servico_Item> Itens
        {
            get
            {
                return this.myItens;
            }
            private set
            {
                this.myItens = value;
                this.NotifyPropertyChanged();
            }
        }

        public List<Ordem_Servico_Item> Itens_Faturamento_Produtos
        {
            get
            {
                return this.myItens_Faturamento_Produtos;
            }
            private set
            {
                this.myItens_Faturamento_Produtos = value;
                this.NotifyPropertyChanged();
            }
        }

        public List<Ordem_Servico_Item> Itens_Faturamento_Servicos
        {
            get
            {
                return this.myItens_Faturamento_Servicos;
            }
            private set
            {
                this.myItens_Faturamento_Servicos = value;
                this.NotifyPropertyChanged();
            }
        }

        public Ordem_Servico_Itens(clsSessao objSessao) : base(objSessao)
        {

        }

        public Ordem_Servico_Itens(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {

        }

        public Ordem_Servico_Itens(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {

        }

        /// <summary>
        /// Replaces all three lists with new ones and clears the removal queue, so deletions
        /// pending from an earlier load are not applied to this order.
        /// </summary>
        public Exception Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            try
            {
                this.Ordem_Servico = objOrdem_Servico;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Servico_Itens_Carregar");
                sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, Ordem_Servico.ID);
                myConexao.Carregar_Stored_Procedure(sp);

                this.myItens = new List<Ordem_Servico_Item>();
                this.myItens_Faturamento_Produtos = new List<Ordem_Servico_Item>();
                this.myItens_Faturamento_Servicos = new List<Ordem_Servico_Item>();
                foreach (DataRow dr in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // For example, a row with osit_sai_nota true and prod_service false goes to
                    // the products list. A row with osit_sai_nota false goes to the main list
                    // whatever its prod_service value.
                    if (!Convert.ToBoolean(dr["osit_sai_nota"]))
                    {
                        Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        item.Carregar(dr);
                        this.myItens.Add(item);
                    }
                    else
                    {
                        if (!Convert.ToBoolean(dr["prod_service"]))
                        {
                            Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                            item.Carregar(dr);
                            this.myItens_Faturamento_Produtos.Add(item);
                        }
                        else
                        {
                            Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                            item.Carregar(dr);
                            this.myItens_Faturamento_Servicos.Add(item);
                        }
                    }
                }
                // Assigning the same lists back through the setters raises one PropertyChanged for
                // each list.
                this.Itens = this.myItens;
                this.Itens_Faturamento_Produtos = this.myItens_Faturamento_Produtos;
                this.Itens_Faturamento_Servicos = this.myItens_Faturamento_Servicos;
                this.myItens_Excluidos.Clear();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        /// <summary>
        /// Routes the line by Sai_na_Nota and Produto.Eh_Servico, the same way Carregar routes
        /// rows. The default state Carregado means Salvar skips the line unless the caller passes
        /// Inserido or Alterado. Lists are created on demand when Carregar has not run.
        /// </summary>
        public void Adicionar(clsOrdem_Servico_Item objItem, Ordem_Servico_Item.eCRUD_Situacao crudSituacao = Ordem_Servico_Item.eCRUD_Situacao.Carregado)
        {
            Ordem_Servico_Item item = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
            item.Carregar(objItem);
            item.CRUD_Situacao = crudSituacao;

            if (myItens == null)
                myItens = new List<Ordem_Servico_Item>();

            if (!objItem.Sai_na_Nota)
            {
                this.myItens.Add(item);
                this.Itens = this.myItens;
            }
            else
            {
                if (!objItem.Produto.Eh_Servico)
                {
                    if (myItens_Faturamento_Produtos == null)
                        myItens_Faturamento_Produtos = new List<Ordem_Servico_Item>();

                    this.myItens_Faturamento_Produtos.Add(item);
                    this.Itens_Faturamento_Produtos = this.myItens_Faturamento_Produtos;
                }
                else
                {
                    if (myItens_Faturamento_Servicos == null)
                        myItens_Faturamento_Servicos = new List<Ordem_Servico_Item>();

                    this.myItens_Faturamento_Servicos.Add(item);
                    this.Itens_Faturamento_Servicos = this.myItens_Faturamento_Servicos;
                }
            }
        }

        /// <summary>
        /// Acts only on the main list. The line is queued for deletion even when Remove finds
        /// nothing, and Salvar then deletes it by its GridCol_ID.
        /// </summary>
        public void Excluir(Ordem_Servico_Item item)
        {
            this.myItens.Remove(item);
            this.myItens_Excluidos.Add(item);
            this.Itens = this.myItens;
        }

        /// <summary>
        /// Deletions run before inserts and updates, and all of them share one transaction that is
        /// rolled back on any exception. The removal queue is cleared only after success, so a
        /// failed save keeps it for another attempt.
        /// </summary>
        public Exception Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();

                foreach (Ordem_Servico_Item item in myItens_Excluidos)
                {
                    // A line with a blank ID has no stored record to delete by ID, so it is
                    // skipped.
                    if (!item.GridCol_ID.IsNullOrWhiteSpace())
                    {
                        clsOrdem_Servico_Item it = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);
                        it.ID = item.GridCol_ID;
                        it.Excluir();
                    }
                }

                if (myItens != null)
                {
                    foreach (Ordem_Servico_Item item in myItens)
                    {
                        // A new persistence object is built for each line. Lines in any other
                        // state leave it unused.
                        clsOrdem_Servico_Item it = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, myConexao);

                        if ((item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Inserido)
                            || (item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Alterado))
                        {
                            // An inserted line gets only its order link. An altered line first
                            // loads its stored record by ID, so any fields not assigned below keep
                            // their stored values.
                            if (item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Inserido)
                            {
                                it.Ordem_Servico = this.Ordem_Servico;
                            }
                            else if (item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Alterado)
                            {
                                it.ID = item.GridCol_ID;
                                it.Carregar();
                            }

                            // The product is referenced by ID alone, taken from the row's product
                            // key.
                            it.Produto = new clsProduto(this.mySessao) { ID = item.GridCol_Prod_Pkey };
                            it.Quantidade_Real = item.GridCol_Quantidade_Real;
                            it.Unitario_Real = item.GridCol_Unitario_Real;
                            it.Quantidade_Prevista = item.GridCol_Quantidade_Prevista;
                            it.Unitario_Previsto = item.GridCol_Unitario_Previsto;
                            it.Movimenta_Estoque = item.GridCol_Movimenta_Estoque;

                            // NÃO SALVA ITENS PARA NOTA, SO SERÃO USADO NO FATURAMENTO
                            it.Sai_na_Nota = false;

                            it.Sai_Impresso = item.GridCol_Sai_Impresso;
                            it.Em_Garantia = item.GridCol_Garantia;
                            it.Observacoes = item.GridCol_Observacoes;
                            // Lote is written as empty for every line this method saves.
                            it.Lote = string.Empty;

                            it.Salvar();
                        }
                    }
                }

                this.myItens_Excluidos.Clear();

                // Committed only after every deletion and every write has succeeded.
                myConexao.Transacao_Commit(false);

                return null;
            }
            catch (Exception ex)
            {
                // Also undoes deletions already made in this call, and the removal queue keeps its
                // entries.
                myConexao.Transacao_Rollback();
                return ex;
            }
        }

    }
}
