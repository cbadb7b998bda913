/*
 * Holds the header of one purchase order being edited and prepares it to be created, copied or
 * loaded. Novo and Carregar replace the held order with a new object bound to this class's
 * connection. Duplicar works on whatever order is already held, so one of those two must run
 * first. int.MinValue serves as the no-ID marker in both Carregar and Duplicar.
 */
using System;
using BriveVan.Objetos;
using EVRANO;
using System.Runtime.CompilerServices;
using CALTARIX.Std.Extensions;
using BriveVan.Global;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    public class Pedido_Compra_Cabecalho : ClasseBaseConexao, System.ComponentModel.INotifyPropertyChanged
    {
        #region "   Constructors"

        public Pedido_Compra_Cabecalho(clsSessao objSessao) : base(objSessao)
        {}

        public Pedido_Compra_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {}

        public Pedido_Compra_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {}

        #endregion

        #region "   Attributes"

        private clsPedido_Compra myPedido;

        #endregion

        #region "   Events"

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;


        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region "   Properties"

        #region "       Pedido"

        public clsPedido_Compra Pedido
        {
            get => myPedido;
            set
            {
                myPedido = value;
                this.NotifyPropertyChanged();
            }
        }

        #endregion

        #endregion

        #region "   Public Methods"

        /// <summary>
        /// Assigns the field directly, so no PropertyChanged event is raised. Carregar does the
        /// same.
        /// </summary>
        public void Novo()
        {
            this.myPedido = new clsPedido_Compra(GlobalUtil.Sessao.Sessao_Atual, myConexao);
        }

        /// <summary>
        /// Clears the ID, key and number of the held order and keeps every other field. The issue
        /// date is taken from the server's current date, read on a separate temporary connection
        /// that is closed again.
        /// </summary>
        public void Duplicar()
        {
            this.myPedido.ID = int.MinValue;
            this.myPedido.Pkey = String.Empty;
            this.myPedido.Numero = String.Empty;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            this.myPedido.Data_Emissao = objConexao.Pegar_Data_Servidor();
            objConexao.Fechar();
        }

        public void Carregar(clsPedido_Compra objPedido)
        {
            this.myPedido = new clsPedido_Compra(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

            // An order whose ID is int.MinValue has no stored record to read, so the result stays
            // an empty new order.
            if (objPedido.ID != int.MinValue)
            {
                this.myPedido.ID = objPedido.ID;
                this.myPedido.Carregar();

                // The values are discarded. These reads exist only for whatever the property
                // getters do when accessed, and they run while the order is still bound to this
                // connection.
                _ = this.myPedido.Fornecedor;
                _ = this.myPedido.Comprador;
                _ = this.myPedido.Condicao_Pagamento;
            }
        }
        #endregion
    }
}
