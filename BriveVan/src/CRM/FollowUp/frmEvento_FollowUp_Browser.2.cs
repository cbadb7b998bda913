/*
 * Shows the follow-up events for a single business record inside a hosted browser control. There
 * are ten constructors, one for each record type, such as a customer, supplier, order or invoice.
 * Each one calls InitializeComponent, then Inicializar_Componentes, then the matching Carregar
 * overload, in that order, because the control only exists after Inicializar_Componentes runs.
 * When the control raises its close event, this form closes.
 */
using CALTARIX.Importacao.Plan;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Tabelas;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;

namespace BriveVan.CRM.FollowUp
{
    public partial class frmEvento_FollowUp_Browser : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in Inicializar_Componentes; it is null until then, so Carregar must follow that
        /// call.
        /// </summary>
        uscEvento_FollowUp_Browser myEvento_FollowUp_Browser;

        /// <summary>
        /// All ten constructors repeat the same three steps and differ only in which Carregar
        /// overload receives the record.
        /// </summary>
        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsCliente objCliente)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objCliente);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsFornecedor objFornecedor)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objFornecedor);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsPedido_Venda objPedido_Venda)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objPedido_Venda);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsPedido_Compra objPedido_Compra)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objPedido_Compra);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsOrdem_Servico objOrdem_Servico)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objOrdem_Servico);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Propria)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objNota_Propria);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsOrdem_Producao objOP)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objOP);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsOrcamento objOrcamento)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objOrcamento);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsTitulo_Pagar objTitulo_Pagar)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objTitulo_Pagar);
        }

        public frmEvento_FollowUp_Browser(BriveVan.Objetos.clsTitulo_Receber objTitulo_Receber)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objTitulo_Receber);
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            // Set after the adjust call, so the window keeps its control box whatever that call
            // left.
            this.ControlBox = true;

            myEvento_FollowUp_Browser = new uscEvento_FollowUp_Browser
            {
                Dock = System.Windows.Forms.DockStyle.Fill,
            };

            // Lets the hosted control close its host form without holding a reference to it.
            myEvento_FollowUp_Browser.CALTARIX_Fechar += (s, e) => this.Close();

            // Added to the designer-created panel, which fills the layout.
            this.xtraUserControl_Conteudo.Controls.Add(myEvento_FollowUp_Browser);
        }
    }
}
