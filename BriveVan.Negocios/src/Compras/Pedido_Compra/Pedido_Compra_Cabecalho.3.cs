/*
 * Holds the header of one purchase order and prepares it in one of three ways: a blank order
 * filled with configured defaults, a copy of the loaded order reset to unsaved, or an order read
 * from the database with its related objects touched. Novo and Carregar replace the order through
 * the field, so only assigning the Pedido property raises PropertyChanged. Defaults and the server
 * date are read over a separate connection built from the logon connection string and closed
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using BriveVan.Objetos;
using BriveVan.Negocios;
using CALTARIX.Exceptions.Global;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Global;
using CALTARIX;
using CALTARIX.IO;
using CALTARIX.Extensions;
using CALTARIX.Email;
using CALTARIX.Prints;
using CALTARIX.Security;

namespace BriveVan.Negocios.Compras.Pedido_Compra
{
    /// <summary>
    /// Define a classe de negócios responsável por manipular o cabeçalho de um pedido de compra.
    /// Responsabilidade:
    /// => Criar um novo pedido com os valores padrão.
    /// => Duplicar o pedido carregado.
    /// => Carregar o pedido do banco de dados.
    /// </summary>
    public class Pedido_Compra_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
    {
        #region "Variáveis Locais"

        #endregion

        #region "Eventos"

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region "Propriedades"
        private clsPedido_Compra myPedido;

        public clsPedido_Compra Pedido
        {
            get
            {
                return myPedido;
            }
            set
            {
                myPedido = value;
                NotifyPropertyChanged();
            }
        }
        #endregion

        #region "Construtores"

        public Pedido_Compra_Cabecalho(clsSessao objSessao) : base(objSessao)
        {
        }

        public Pedido_Compra_Cabecalho(clsSessao objSessao, String sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public Pedido_Compra_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos"

        /// <summary>
        /// Each default is applied only when its parameter value is not blank; otherwise that field
        /// stays as the new order sets it.
        /// </summary>
        public void Novo()
        {
            this.myPedido = new clsPedido_Compra(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);

            ConexaoSqlClient myConexao_Default = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Carregar os padrões de: Conta de Fluxo de Caixa, Transportadora, Condição de Pagamento
            string sCAFL_ID = clsParametro.Pegar(myConexao_Default, "BUYO_CAFL_DEFAULT", "").Valor;
            if (!sCAFL_ID.IsNullOrWhiteSpace())
            {
                // The cash flow account ID is "01001" followed by the result of
                // CALTARIX_Pegar_Direita(4) on the parameter value.
                this.myPedido.Conta_Fluxo_Caixa = new clsConta_Fluxo_Caixa(null) { ID = "01001" + sCAFL_ID.CALTARIX_Pegar_Direita(4) };
            }
            
            // The same local variable is reused for the carrier and payment condition parameters.
            sCAFL_ID = clsParametro.Pegar(myConexao_Default, "BUYO_CARR_DEFAULT", "").Valor;
            if (!sCAFL_ID.IsNullOrWhiteSpace())
            {
                this.myPedido.Transportadora = new clsTransportadora(null) { ID = sCAFL_ID };
            }
            
            sCAFL_ID = clsParametro.Pegar(myConexao_Default, "BUYO_TALL_DEFAULT", "").Valor;
            if (!sCAFL_ID.IsNullOrWhiteSpace())
            {
                this.myPedido.Condicao_Pagamento = new clsCondicao_Pagamento(null) { ID = sCAFL_ID };
            }

            myConexao_Default.Fechar();
        }

        /// <summary>
        /// Keeps every other field of the loaded order but clears its identity. ID int.MinValue is
        /// the unsaved marker that Carregar also tests, and Pkey and Numero are blanked so the copy
        /// no longer carries the original's key and number.
        /// </summary>
        public void Duplicar()
        {
            this.myPedido.ID = int.MinValue;
            this.myPedido.Pkey = String.Empty;
            this.myPedido.Numero = String.Empty;
            ConexaoSqlClient myConexao_Default = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
            // The emission date comes from the database server clock, not the local machine.
            this.myPedido.Data_Emissao = myConexao_Default.Pegar_Data_Servidor();
            myConexao_Default.Fechar();
        }

        /// <summary>
        /// An ID of int.MinValue yields an empty order with no load, so an unsaved order passed in
        /// stays blank.
        /// </summary>
        public void Carregar(clsPedido_Compra objPedido)
        {
           
            this.myPedido = new clsPedido_Compra(GlobalUtil.Sessao.Sessao_Atual, this.myConexao);
            if (objPedido.ID != int.MinValue)
            {
                myPedido.ID = objPedido.ID;
                myPedido.Carregar();
                // Each discard assignment runs the property's getter now, while the order uses
                // myConexao, so whatever those getters fetch happens during Carregar. Comprador?.
                // skips the employee when there is no buyer.
                _ = myPedido.Fornecedor;
                _ = myPedido.Comprador;
                _ = myPedido.Comprador?.Funcionario;
                _ = myPedido.Condicao_Pagamento;
                _ = myPedido.Usuario_Criacao;
                _ = myPedido.Filial;
                _ = myPedido.Filial_Faturamento;
                _ = myPedido.Moeda;
                _ = myPedido.Tipo_Pedido_Compra;
                _ = myPedido.Transportadora;
                _ = myPedido.Conta_Fluxo_Caixa;
                _ = myPedido.Carteira_Titutlo;
                _ = myPedido.Tipo_Movimento;
                _ = myPedido.Almoxarifado;
            }
        }
        #endregion
    }
}
