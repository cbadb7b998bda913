/*
 * Keeps a service order's items as flat grid rows and writes edits back to the database.
 * Ordem_Servico_Item copies one item, from a database row or an item object, into GridCol values
 * and carries an edit state. Ordem_Servico_Itens loads every item of an order through a stored
 * procedure and sorts them into three lists by the invoice flag and by whether the product is a
 * service. Adicionar and Excluir change those lists in memory, and deletions are queued. Salvar
 * then applies the queued deletions and the inserted or altered rows of the main list in one
 * transaction. Carregar or Adicionar must run before Excluir, because Excluir uses the main list.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Negocios.Produtos;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Edit state of a row. Salvar writes only Inserido and Alterado rows and skips every other
        /// state. Deletions are tracked by the removed-rows queue, not by Excluido.
        /// </summary>
        public enum eCRUD_Situacao
        {
            Indefinido,
            Carregado,
            Alterado,
            Excluido,
            Inserido
        }
        private clsOrdem_Servico_Item myItem = null;

        /// <summary>
        /// Both Carregar overloads set this to Carregado; Adicionar then overwrites it with the
        /// caller's choice.
        /// </summary>
        public eCRUD_Situacao CRUD_Situacao { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }


        public clsOrdem_Servico_Item Item
        {
            get { return myItem; }
            private set { myItem = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// The GridCol values are a snapshot taken at load time. Salvar builds the stored record
        /// from them, not from Item.
        /// </summary>
        public String GridCol_ID { get; private set; }
        public String GridCol_Prod_Pkey { get; private set; }
        public String GridCol_Codigo { get; private set; }
        public String GridCol_Descricao { get; private set; }
        public String GridCol_UN { get; private set; }
        public Decimal GridCol_Quantidade_Real { get; private set; }
        public Decimal GridCol_Quantidade_Prevista { get; private set; }
        public Decimal GridCol_Unitario_Real { get; private set; }
        public Decimal GridCol_Unitario_Previsto { get; private set; }
        /// <summary>
        /// Worked out on every read and never stored: a quantity of 2.5 at a unit price of 10 gives
        /// 25.
        /// </summary>
        public Decimal GridCol_SubTotal_Real { get { return GridCol_Quantidade_Real * GridCol_Unitario_Real; } }
        public Decimal GridCol_SubTotal_Previsto { get { return GridCol_Quantidade_Prevista * GridCol_Unitario_Previsto; } }
        public Boolean GridCol_Movimenta_Estoque { get; private set; }
        public Boolean GridCol_Sai_Impresso { get; private set; }
        public Boolean GridCol_Garantia { get; private set; }
        public String GridCol_Observacoes { get; private set; }

        public Ordem_Servico_Item(clsSessao objSessao)
            : base(objSessao)
        {
        }

        public Ordem_Servico_Item(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }

        public Ordem_Servico_Item(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }

        /// <summary>
        /// Fills from a row of sp_Negocios_Ordem_Servico_Itens_Carregar. The row must carry every
        /// column named here, and Convert.ToDecimal or Convert.ToBoolean throws on a DBNull value.
        /// </summary>
        public void Carregar(System.Data.DataRow dr)
        {
            this.myItem = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            // Item receives only its key here; its other values are not read from the database.
            this.myItem.ID = dr["osit_pkey"].ToString();

            this.CRUD_Situacao = eCRUD_Situacao.Carregado;
            this.GridCol_ID = dr["osit_pkey"].ToString();
            this.GridCol_Prod_Pkey = dr["osit_prod_fkey"].ToString();
            this.GridCol_Codigo = dr["prod_bar__code"].ToString();
            this.GridCol_Descricao = dr["prod_desc"].ToString();
            this.GridCol_UN = dr["prod_unit"].ToString();
            this.GridCol_Quantidade_Real = Convert.ToDecimal(dr["osit_qtde"]);
            this.GridCol_Quantidade_Prevista = Convert.ToDecimal(dr["osit_qtde_prev"]);
            this.GridCol_Unitario_Real = Convert.ToDecimal(dr["osit_unit_price"]);
            this.GridCol_Unitario_Previsto = Convert.ToDecimal(dr["osit_unit_price_prev"]);
            this.GridCol_Movimenta_Estoque = Convert.ToBoolean(dr["osit_movi_estoque"]);
            this.GridCol_Sai_Impresso = Convert.ToBoolean(dr["osit_sai_impresso"]);
            this.GridCol_Garantia = Convert.ToBoolean(dr["osit_garantia"]);
            this.GridCol_Observacoes = dr["osit_memo"].ToString();
        }

        /// <summary>
        /// Item must have Produto and Produto.Unidade_Medida set, because their members are read
        /// directly. GridCol_ID takes Item.ID, and Salvar later uses it to decide whether a removed
        /// row has a stored record to delete.
        /// </summary>
        public void Carregar(clsOrdem_Servico_Item Item)
        {
            this.myItem = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myItem = Item;

            this.CRUD_Situacao = eCRUD_Situacao.Carregado;
            this.GridCol_ID = Item.ID;
            this.GridCol_Prod_Pkey = Item.Produto.Pkey;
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
        /// <summary>
        /// The items that do not go on the invoice. The two lists below hold invoiced items, split
        /// into products and services. Only this list is changed by Excluir and written by Salvar.
        /// </summary>
        private List<Ordem_Servico_Item> myItens;
        private List<Ordem_Servico_Item> myItens_Faturamento_Produtos;
        private List<Ordem_Servico_Item> myItens_Faturamento_Servicos;

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public clsOrdem_Servico Ordem_Servico { get; set; }
        public List<Ordem_Servico_Item> Itens
        {
            get { return myItens; }
            private set { myItens = value;  NotifyPropertyChanged(); }
        }
        public List<Ordem_Servico_Item> Itens_Faturamento_Produtos
        {
            get { return myItens_Faturamento_Produtos; }
            private set { myItens_Faturamento_Produtos = value;  NotifyPropertyChanged(); }
        }
        public List<Ordem_Servico_Item> Itens_Faturamento_Servicos
        {
            get { return myItens_Faturamento_Servicos; }
            private set { myItens_Faturamento_Servicos = value; NotifyPropertyChanged(); }
        }

        /// <summary>
        /// Rows removed by Excluir are kept here until Salvar deletes their records; Carregar
        /// discards them.
        /// </summary>
        List<Ordem_Servico_Item> myItens_Excluidos = new List<Ordem_Servico_Item>();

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
        /// Returns null on success, or the caught exception.
        /// </summary>
        public Exception Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            try
            {
                this.Ordem_Servico = objOrdem_Servico;

                Stored_Procedure sp = new Stored_Procedure("sp_Negocios_Ordem_Servico_Itens_Carregar");
                sp.Adicionar_Parametro("@oser_id", SqlDbType.Int, this.Ordem_Servico.ID, false);
                this.myConexao.Carregar_Stored_Procedure(sp);
                // The lists are replaced rather than cleared, so lists handed out earlier keep
                // their old contents. If a row fails to convert, the fields hold partly filled
                // lists and no PropertyChanged is raised.
                myItens = new List<Ordem_Servico_Item>();
                myItens_Faturamento_Produtos = new List<Ordem_Servico_Item>();
                myItens_Faturamento_Servicos = new List<Ordem_Servico_Item>();
                foreach (DataRow drw in sp.Retorno_DataSet.Tables[0].Rows)
                {
                    // Routing rule: osit_sai_nota false goes to Itens; true with prod_service
                    // false goes to the product list; true with prod_service true goes to the
                    // service list.
                    if (!Convert.ToBoolean(drw["osit_sai_nota"]))
                    {
                        Ordem_Servico_Item _newItem = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                        _newItem.Carregar(drw);
                        this.myItens.Add(_newItem);
                    }
                    else
                    {
                        if (!Convert.ToBoolean(drw["prod_service"]))
                        {
                            Ordem_Servico_Item _newItem = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                            _newItem.Carregar(drw);
                            this.myItens_Faturamento_Produtos.Add(_newItem);
                        }
                        else
                        {
                            Ordem_Servico_Item _newItem = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                            _newItem.Carregar(drw);
                            this.myItens_Faturamento_Servicos.Add(_newItem);
                        }
                    }
                }
                // Reassigning the same lists through the properties raises PropertyChanged once
                // for each of the three.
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
        /// With the default state Carregado, Salvar ignores the added row. Pass Inserido for a new
        /// item or Alterado for a stored one to have it written.
        /// </summary>
        public void Adicionar(clsOrdem_Servico_Item objItem, Ordem_Servico_Item.eCRUD_Situacao crudSituacao = Ordem_Servico_Item.eCRUD_Situacao.Carregado)
        {
            var _newItem = new Ordem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            _newItem.Carregar(objItem);
            _newItem.CRUD_Situacao = crudSituacao;

            // The lists are created on demand, so Adicionar works even before Carregar.
            if (myItens == null)
                myItens = new List<Ordem_Servico_Item>();
            if (myItens_Faturamento_Produtos == null)
                myItens_Faturamento_Produtos = new List<Ordem_Servico_Item>();
            if (myItens_Faturamento_Servicos == null)
                myItens_Faturamento_Servicos = new List<Ordem_Servico_Item>();

            // Same routing as Carregar, but read from Sai_na_Nota and Produto.Eh_Servico. Only the
            // list that received the row raises PropertyChanged.
            if (!objItem.Sai_na_Nota)
            {
                myItens.Add(_newItem);
                Itens = myItens;
            }
            else
            {
                if (!objItem.Produto.Eh_Servico)
                {
                    myItens_Faturamento_Produtos.Add(_newItem);
                    Itens_Faturamento_Produtos = myItens_Faturamento_Produtos;
                }
                else
                {
                    myItens_Faturamento_Servicos.Add(_newItem);
                    Itens_Faturamento_Servicos = myItens_Faturamento_Servicos;
                }
            }
        }

        /// <summary>
        /// Acts on Itens only. The row is queued for deletion at the next Salvar whether or not it
        /// was found in the list.
        /// </summary>
        public void Excluir(Ordem_Servico_Item item)
        {
            myItens.Remove(item);
            myItens_Excluidos.Add(item);
            Itens = myItens;
        }

        public Exception Salvar()
        {
            try
            {
                myConexao.Transacao_Begin();
                // Deletions run first. A row with a blank GridCol_ID has no stored record, so
                // nothing is deleted for it.
                foreach (var _itemExcluir in myItens_Excluidos)
                {
                    if (!_itemExcluir.GridCol_ID.IsNullOrWhiteSpace())
                    {
                        new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao)
                        {
                            ID = _itemExcluir.GridCol_ID
                        }.Excluir();
                    }
                }

                if (myItens != null)
                {
                    foreach (Ordem_Servico_Item _item in myItens)
                    {
                        clsOrdem_Servico_Item _newItem = new clsOrdem_Servico_Item(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
                        // Carregado rows are skipped. Inserido builds a new record tied to
                        // Ordem_Servico. Alterado first reads the stored record by ID, so any
                        // fields not set below keep their stored values.
                        if (_item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Inserido || _item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Alterado)
                        {
                            if (_item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Inserido)
                                _newItem.Ordem_Servico = this.Ordem_Servico;
                            else if (_item.CRUD_Situacao == Ordem_Servico_Item.eCRUD_Situacao.Alterado)
                            {
                                _newItem.ID = _item.GridCol_ID;
                                _newItem.Carregar();
                            }

                            _newItem.Produto = new clsProduto(mySessao) { Pkey = _item.GridCol_Prod_Pkey };
                            _newItem.Quantidade_Real = _item.GridCol_Quantidade_Real;
                            _newItem.Unitario_Real = _item.GridCol_Unitario_Real;
                            _newItem.Quantidade_Prevista = _item.GridCol_Quantidade_Prevista;
                            _newItem.Unitario_Previsto = _item.GridCol_Unitario_Previsto;
                            _newItem.Movimenta_Estoque = _item.GridCol_Movimenta_Estoque;
                            // Every row in Itens came from the not-invoiced side, so the flag is
                            // written as false; Lote is written empty.
                            _newItem.Sai_na_Nota = false;
                            _newItem.Sai_Impresso = _item.GridCol_Sai_Impresso;
                            _newItem.Em_Garantia = _item.GridCol_Garantia;
                            _newItem.Observacoes = _item.GridCol_Observacoes;
                            _newItem.Lote = string.Empty;
                            _newItem.Salvar();
                        }
                    }
                }
                // The queue is cleared only on success. After a rollback it still holds its rows,
                // so a later Salvar tries those deletions again.
                myItens_Excluidos.Clear();

                myConexao.Transacao_Commit(false);
                return null;
            }
            catch (Exception ex)
            {
                // Any failure rolls back deletions and saves together, and the exception is
                // returned.
                myConexao.Transacao_Rollback();
                return ex;
            }
        }
    }
}
