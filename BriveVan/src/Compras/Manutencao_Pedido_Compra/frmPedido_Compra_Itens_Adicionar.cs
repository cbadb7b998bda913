/*
 * Hosts an item-entry user control in a dialog and turns its button clicks into dialog results.
 * The constructor first copies its arguments into fields, and Inicializar_Componentes then passes
 * those fields to the control's constructor. Both add buttons ask the control for the item and
 * close only when one is returned: Retry for "add and new", OK for "add and close". Fechar closes
 * with Cancel. Carregar fills the control from an existing item.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public partial class frmPedido_Compra_Itens_Adicionar : XtraForm
    {
        public Objetos.clsPedido_Compra_Item Item { get; private set; }
        private clsFornecedor myFornecedor;
        private clsTipo_Movimento myTipo_Movimento;
        private string myNumero_Pedido;
        private DateTime myEmissao;
        private string mySufixo;
        private int myQtde_Itens;
        private object myEntrega_Sugerida;
        private object myEntrega_Fornecedor_Sugerida;
        private bool myImportado;
        private clsMoeda myImportado_Moeda;
        private decimal myImportado_Cotacao;
        private uscPedido_Compra_Itens_Adicionar myUscPedido_Compra_Itens_Adicionar;
        public frmPedido_Compra_Itens_Adicionar(string sNumero_Pedido, clsFornecedor fornecedor, clsTipo_Movimento tipo_movimento, int iQtde_Itens, DateTime emissao, string sufixo, bool importado, clsMoeda importado_moeda, decimal importado_cotacao, object dEntrega_Sugerida, object dEntrega_Fornecedor_Sugerida)
        {

            myFornecedor = fornecedor;
            myTipo_Movimento = tipo_movimento;
            myNumero_Pedido = sNumero_Pedido;
            myQtde_Itens = iQtde_Itens;
            myEmissao = emissao;
            mySufixo = sufixo;
            myImportado = importado;
            myImportado_Moeda = importado_moeda;
            myImportado_Cotacao = importado_cotacao;
            myEntrega_Sugerida = dEntrega_Sugerida;
            myEntrega_Fornecedor_Sugerida = dEntrega_Fornecedor_Sugerida;
            this.InitializeComponent();
            // Must run after the fields are assigned and after InitializeComponent, because it
            // reads those fields and adds the control to xtraUserControl_Main.
            Inicializar_Componentes();
            /*Main*/
            this.Shown += (s, e) => myUscPedido_Compra_Itens_Adicionar.Focus();
            simpleButton_Adicionar_Novo.Click += (s, e) =>
            {
                // When Pegar_Item returns null, the dialog stays open and Item is left null, so
                // the user can correct the entry.
                Item = myUscPedido_Compra_Itens_Adicionar.Pegar_Item();
                if (Item != null)
                {
                    // Retry sets this result apart from the OK used by Adicionar e Fechar, so the
                    // caller can tell which add button was pressed.
                    this.DialogResult = DialogResult.Retry;
                    this.Close();
                }
            };
            simpleButton_Adicionar_Fechar.Click += (s, e) =>
            {
                Item = myUscPedido_Compra_Itens_Adicionar.Pegar_Item();
                if (Item != null)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            };
            simpleButton_Fechar.Click += (s, e) =>
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };
        }
        private void Inicializar_Componentes()
        {
            /*Janela*/
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            /*Main*/
            myUscPedido_Compra_Itens_Adicionar = new uscPedido_Compra_Itens_Adicionar(myNumero_Pedido, myFornecedor, myTipo_Movimento, myQtde_Itens, myEmissao, mySufixo, myImportado, myImportado_Moeda, myImportado_Cotacao, myEntrega_Sugerida, myEntrega_Fornecedor_Sugerida);
            myUscPedido_Compra_Itens_Adicionar.Dock = DockStyle.Fill;
            this.xtraUserControl_Main.Controls.Add(myUscPedido_Compra_Itens_Adicionar);
        }
        /// <summary>
        /// Both properties read through to the control, so they can be used only after the
        /// constructor has created it.
        /// </summary>
        public object Data_Entrega_Preenchida { get { return myUscPedido_Compra_Itens_Adicionar.Data_Entrega_Preenchida; } }
        public object Data_Entrega_Fornecedor_Preenchida { get { return myUscPedido_Compra_Itens_Adicionar.Data_Entrega_Fornecedor_Preenchida; } }
        public void Carregar(Negocios.Compras.Pedido_Compra.Pedido_Compra_Item item)
        {
            myUscPedido_Compra_Itens_Adicionar.Carregar(item);
            // With this button hidden, the buttons can end an edit of a loaded item only with OK
            // or Cancel.
            simpleButton_Adicionar_Novo.Visible = false;
        }
    }
}
