/*
 * Wraps one installment of a purchase order for display in a grid, together with a state flag that
 * tells the collection class which rows to insert or update. Either Carregar overload copies the
 * values into the GridCol properties and sets the state to Carregado. Duplicar turns the row into
 * a new one, and Marcar_Salvo returns it to Carregado after a save. The collection's Salvar reads
 * the GridCol values, not Item, when writing to the database.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Objetos;
using BriveVan.Negocios;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Global;
using CALTARIX;
using System.Data;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Define a classe de negócios que representa uma duplicata de um pedido de compra na grade.
    /// Responsabilidade:
    /// => Carregar a duplicata a partir de um registro ou de um objeto.
    /// => Controlar a situação de alteração da duplicata.
    /// => Preparar a duplicata para duplicação do pedido.
    /// </summary>
    public class Pedido_Compra_Duplicata : ClasseBaseConexao, INotifyPropertyChanged
    {
        /// <summary>
        /// Pedido_Compra_Duplicatas.Salvar writes only rows in Inserido or Alterado. Deletion is
        /// decided by its separate removed list, not by this state.
        /// </summary>
        public enum eCRUD_Situacao
        {
            Indefinido = 0,
            Carregado = 1,
            Alterado = 2,
            Excluido = 3,
            Inserido = 4
        }

        #region "Variáveis Locais"

        private Pedido_Compra_Duplicata.eCRUD_Situacao myCRUD_Situacao;
        private clsPedido_Compra_Duplicata myDuplicata; 
        #endregion

        #region "Eventos"

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region "Propriedades"

        public Pedido_Compra_Duplicata.eCRUD_Situacao CRUD_Situacao
        {
            get
            {
                return this.myCRUD_Situacao;
            }
            set
            {
                // Once a row is Inserido the setter ignores every later value, so reloading it or
                // marking it Alterado cannot turn a new row into an update. Only Marcar_Salvo,
                // which writes the field directly, leaves that state.
                if (this.myCRUD_Situacao != eCRUD_Situacao.Inserido)
                {
                    this.myCRUD_Situacao = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public clsPedido_Compra_Duplicata Item
        {
            get
            {
                return myDuplicata;
            }
            private set
            {
                myDuplicata = value;
                NotifyPropertyChanged();
            }
        }

        public int GridCol_ID { get; private set; }

        public int GridCol_Dias { get; private set; }

        public decimal GridCol_Percentual { get; private set; }

        public string GridCol_Acpa_Pkey { get; private set; }

        public string GridCol_Tipo_Pagamento { get; private set; }
        #endregion

        #region "Construtores"

        bool myCarregando = false;

        public Pedido_Compra_Duplicata(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Compra_Duplicata(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Compra_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        /// <summary>
        /// Item becomes a new empty object; the row's values go only into the GridCol properties.
        /// </summary>
        public void Carregar(DataRow dr)
        {
            this.myCarregando = true;
            this.myDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            CRUD_Situacao = Pedido_Compra_Duplicata.eCRUD_Situacao.Carregado;
            // Convert.ToInt32 and Convert.ToDecimal throw on DBNull, so these three columns must
            // hold values, while the two string columns below turn DBNull into an empty string.
            this.GridCol_ID = Convert.ToInt32(dr["buytp_id"]);
            this.GridCol_Dias = Convert.ToInt32(dr["buytp_dias"]);
            this.GridCol_Percentual = Convert.ToDecimal(dr["buytp_perc"]);
            this.GridCol_Acpa_Pkey = Convert.ToString(dr["buytp_acpa_fkey"]);
            this.GridCol_Tipo_Pagamento = Convert.ToString(dr["acpa_nome"]);
            this.myCarregando = false;
        }

        /// <summary>
        /// Item replaces the wrapped object, and its Tipo_Pagamento must be non-null because its
        /// Nome is read.
        /// </summary>
        public void Carregar(clsPedido_Compra_Duplicata Item)
        {
            this.myCarregando = true;
            this.myDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            this.myDuplicata = Item;
            CRUD_Situacao = Pedido_Compra_Duplicata.eCRUD_Situacao.Carregado;
            this.GridCol_ID = Item.ID;
            this.GridCol_Dias = Item.Dias;
            this.GridCol_Percentual = Item.Percentual;
            this.GridCol_Acpa_Pkey = Item.Tipo_Pagamento_ID;
            this.GridCol_Tipo_Pagamento = Item.Tipo_Pagamento.Nome;
            myCarregando = false;
        }

        /// <summary>
        /// Marks the installment as saved: it takes the stored ID and leaves the Inserido or
        /// Alterado state, so a later save does not write it again.
        /// </summary>
        internal void Marcar_Salvo(int iID)
        {
            this.GridCol_ID = iID;
            this.myCRUD_Situacao = eCRUD_Situacao.Carregado;
            NotifyPropertyChanged(nameof(CRUD_Situacao));
        }

        /// <summary>
        /// Makes the row a pending insert for a copied order: state Inserido and ID int.MinValue,
        /// which the delete and save code treat as never stored.
        /// </summary>
        public void Duplicar()
        {
            this.myCarregando = true;
            CRUD_Situacao = Pedido_Compra_Duplicata.eCRUD_Situacao.Inserido;
            GridCol_ID = int.MinValue;
            this.myCarregando = false;
        }
    }
}
