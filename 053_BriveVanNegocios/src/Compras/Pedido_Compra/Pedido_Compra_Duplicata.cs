/*
 * Wraps one payment-term row of a purchase order for a grid. It keeps the installment as an
 * object, plus flat GridCol values for ID, days, percentage and payment type. It also tracks
 * whether the row was loaded, changed, deleted or inserted. Rows come either from a DataRow or
 * from an existing installment object, and Duplicar turns a loaded row into one to be inserted.
 * Once the state is Inserido it can no longer change, and the load methods are bound by that as
 * well.
 */
using System;
using BriveVan.Objetos;
using EVRANO;
using ConexaoSqlClient = CALTARIX.ConexaoSqlClient;
using BriveVan.Global;
using System.Data;
using System.Runtime.CompilerServices;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedido_Compra_Duplicata : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region "   Constructors"

        public Pedido_Compra_Duplicata(clsSessao objSessao) : base(objSessao) { }

        public Pedido_Compra_Duplicata(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao) { }

        public Pedido_Compra_Duplicata(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        #endregion

        #region "   Attributes"

        private Boolean myCarregando = false;
        /// <summary>
        /// Starts at Indefinido (0) until a load method or Duplicar sets it.
        /// </summary>
        private eCRUD_Situacao myCRUD_Situacao;
        private clsPedido_Compra_Duplicata myDuplicata;

        #endregion

        #region "   Enums"

        /// <summary>
        /// Row state, with explicit numeric values from 0 to 4.
        /// </summary>
        public enum eCRUD_Situacao
        {
            Indefinido = 0,
            Carregado = 1,
            Alterado = 2,
            Excluido = 3,
            Inserido = 4
        }

        #endregion

        #region "   Events"

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region "   Properties"

        #region "       CRUD_Situacao"

        public eCRUD_Situacao CRUD_Situacao
        {
            get => myCRUD_Situacao;
            set
            {
                // Inserido is final. For example, after Duplicar, setting Carregado or Excluido is
                // ignored without any error and no event fires.
                if (myCRUD_Situacao != eCRUD_Situacao.Inserido)
                {
                    myCRUD_Situacao = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion

        #region "       Item"

        public clsPedido_Compra_Duplicata Item
        {
            get => myDuplicata;
            private set
            {
                myDuplicata = value;
                NotifyPropertyChanged();
            }
        }

        #endregion

        #region "       GridCol_ID"

        public Int32 GridCol_ID { get; private set; }

        #endregion

        #region "       GridCol_Dias"

        public Int32 GridCol_Dias { get; private set; }

        #endregion

        #region "       GridCol_Percentual"

        public Double GridCol_Percentual { get; private set; }

        #endregion

        #region "       GridCol_Acpa_Pkey"

        public String GridCol_Acpa_Pkey { get; private set; }

        #endregion
           
        #region "       GridCol_Tipo_Pagamento"

        public String GridCol_Tipo_Pagamento { get; private set; }

        #endregion

        #endregion

        #region "   Public"

        #region "       Carregar"

        public void Carregar(DataRow dr)
        {
            myCarregando = true;

            // The object created here is new and empty. The row's values go only into the GridCol
            // properties, not into this object, and the field is set without raising
            // PropertyChanged.
            myDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            
            // The value goes through the setter, so a row already marked Inserido stays Inserido.
            CRUD_Situacao = eCRUD_Situacao.Carregado;

            // Convert throws on a DBNull in buytp_id, buytp_dias or buytp_perc. The two ToString
            // reads below turn a DBNull into an empty string instead.
            GridCol_ID = Convert.ToInt32(dr["buytp_id"]);
            GridCol_Dias = Convert.ToInt32(dr["buytp_dias"]);
            GridCol_Percentual = Convert.ToDouble(dr["buytp_perc"]);
            GridCol_Acpa_Pkey = dr["buytp_acpa_fkey"].ToString();
            GridCol_Tipo_Pagamento = dr["acpa_nome"].ToString();
            myCarregando = false;
        }

        public void Carregar(clsPedido_Compra_Duplicata Item)
        {
            myCarregando = true;

            this.myDuplicata = new clsPedido_Compra_Duplicata(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            myDuplicata = Item;


            CRUD_Situacao = eCRUD_Situacao.Carregado;

            GridCol_ID = Item.ID;
            GridCol_Dias = Item.Dias;
            GridCol_Percentual = Item.Percentual;
            GridCol_Acpa_Pkey = Item.Tipo_Pagamento_ID;

            // Item.Tipo_Pagamento must be non-null here. The other grid values are copied straight
            // from Item.
            GridCol_Tipo_Pagamento = Item.Tipo_Pagamento.Nome;
            myCarregando = false;
        }

        #endregion

        #region "   Novo"

        public void Duplicar()
        {
            myCarregando = true;

            // Sets the final Inserido state and clears the grid ID to int.MinValue, the same no-ID
            // marker the order header uses. Item and the other grid values are kept as they are.
            this.CRUD_Situacao = eCRUD_Situacao.Inserido;
            this.GridCol_ID = int.MinValue;
            myCarregando = false;
        }

        #endregion

        #endregion
    }
}
