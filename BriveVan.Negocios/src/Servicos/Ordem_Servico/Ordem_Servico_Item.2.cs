/*
 * Represents one service-order item as a grid row: it keeps the item object and copies its values
 * into read-only GridCol properties, either from a query DataRow or from an already built item.
 * Both loads set CRUD_Situacao to Carregado, and other states can be set through its public
 * setter. Subtotals are computed on each read from the copied quantity and unit price.
 */
using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;

using System;
using System.ComponentModel;
using System.Data;

namespace BriveVan.Negocios.Servicos.Ordem_Servico
{
    public class Ordem_Servico_Item : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region Event custom
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region Propriedades

        private clsOrdem_Servico_Item myItem;
        public clsOrdem_Servico_Item Item
        {
            get
            {
                return myItem;
            }
            private set
            {
                myItem = value;
                NotifyPropertyChanged();
            }
        }
        #region CRUD
        /// <summary>
        /// Stays Indefinido until a Carregar runs; this class itself only ever sets Carregado.
        /// </summary>
        public eCRUD_Situacao CRUD_Situacao { get; set; } = eCRUD_Situacao.Indefinido;
        #endregion

        public string GridCol_ID { get; private set; }
        public string GridCol_Prod_Pkey { get; private set; }
        public string GridCol_Codigo { get; private set; }
        public string GridCol_Descricao { get; private set; }
        public string GridCol_UN { get; private set; }
        public decimal GridCol_Quantidade_Real { get; private set; }
        public decimal GridCol_Quantidade_Prevista { get; private set; }
        public decimal GridCol_Unitario_Real { get; private set; }
        public decimal GridCol_Unitario_Previsto { get; private set; }
        /// <summary>
        /// Computed on each read and never stored; e.g. quantity 2.5 at unit price 10 gives 25. Its
        /// inputs have private setters, so only Carregar changes the result.
        /// </summary>
        public decimal GridCol_SubTotal_Real { get => GridCol_Quantidade_Real * GridCol_Unitario_Real; }
        public decimal GridCol_SubTotal_Previsto { get => GridCol_Quantidade_Prevista * GridCol_Unitario_Previsto; }
        public bool GridCol_Movimenta_Estoque { get; private set; }
        public bool GridCol_Sai_Impresso { get; private set; }
        public bool GridCol_Garantia { get; private set; }
        public string GridCol_Observacoes { get; private set; }

        #endregion

        public Ordem_Servico_Item(clsSessao objSessao) : base(objSessao)
        {
        }
        public Ordem_Servico_Item(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }
        public Ordem_Servico_Item(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Métodos
        /// <summary>
        /// Expects a row with the item, product and unit columns named below; Convert.ToDecimal and
        /// Convert.ToBoolean throw on DBNull, so those columns must hold values. Only the key is
        /// put on the item object.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            // Fields are set directly, so no PropertyChanged is raised for Item or the grid
            // columns.
            myItem = new clsOrdem_Servico_Item(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myItem.ID = dr["osit_pkey"].ToString();

            CRUD_Situacao = eCRUD_Situacao.Carregado;

            GridCol_ID = dr["osit_pkey"].ToString();
            GridCol_Prod_Pkey = dr["osit_prod_fkey"].ToString();
            GridCol_Codigo = dr["prod_bar__code"].ToString();
            GridCol_Descricao = dr["prod_desc"].ToString();
            GridCol_UN = dr["prod_unit"].ToString();
            GridCol_Quantidade_Real = Convert.ToDecimal(dr["osit_qtde"]);
            GridCol_Quantidade_Prevista = Convert.ToDecimal(dr["osit_qtde_prev"]);
            GridCol_Unitario_Real = Convert.ToDecimal(dr["osit_unit_price"]);
            GridCol_Unitario_Previsto = Convert.ToDecimal(dr["osit_unit_price_prev"]);
            GridCol_Movimenta_Estoque = Convert.ToBoolean(dr["osit_movi_estoque"]);
            GridCol_Sai_Impresso = Convert.ToBoolean(dr["osit_sai_impresso"]);
            GridCol_Garantia = Convert.ToBoolean(dr["osit_garantia"]);
            GridCol_Observacoes = dr["osit_memo"].ToString();
        }

        /// <summary>
        /// Keeps the passed item itself as Item, replacing the object created just before it, and
        /// copies values from it and its Produto; Produto and Unidade_Medida must be non-null or a
        /// NullReferenceException is thrown.
        /// </summary>
        public void Carregar(clsOrdem_Servico_Item Item)
        {
            myItem = new clsOrdem_Servico_Item(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao);
            myItem = Item;

            CRUD_Situacao = eCRUD_Situacao.Carregado;

            GridCol_ID = Item.ID;
            GridCol_Prod_Pkey = Item.Produto.Pkey;
            GridCol_Codigo = Item.Produto.Codigo;
            GridCol_Descricao = Item.Produto.Descricao;
            GridCol_UN = Item.Produto.Unidade_Medida.ID;
            GridCol_Quantidade_Real = Item.Quantidade_Real;
            GridCol_Quantidade_Prevista = Item.Quantidade_Prevista;
            GridCol_Unitario_Real = Item.Unitario_Real;
            GridCol_Unitario_Previsto = Item.Unitario_Previsto;
            GridCol_Movimenta_Estoque = Item.Movimenta_Estoque;
            GridCol_Sai_Impresso = Item.Sai_Impresso;
            GridCol_Garantia = Item.Em_Garantia;
            GridCol_Observacoes = Item.Observacoes;
        }
        #endregion

        #region Classes

        /// <summary>
        /// Edit state of a row, with explicit values from 0 for undefined to 4 for inserted.
        /// </summary>
        public enum eCRUD_Situacao
        {
            Indefinido = 0,
            Carregado = 1,
            Alterado = 2,
            Excluido = 3,
            Inserido = 4
        }
        #endregion Classes
    }
}
