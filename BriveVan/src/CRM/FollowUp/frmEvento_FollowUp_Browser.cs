/*
 * Shows a browsing control that lists follow-up events for a single business record passed to one
 * of the constructors. The record can be a client, supplier, sales or purchase order, service
 * order, own invoice, production order, quote, or payable or receivable title. Each constructor
 * runs the same three steps in order: designer controls, creating and docking the browsing
 * control, and then the control's Carregar overload for that record type. The form closes when the
 * control raises CALTARIX_Fechar.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System.Windows.Forms;

namespace BriveVan.CRM.FollowUp
{
    /// <summary>
    /// Tela de exibição de Eventos CRM e Follow-up
    /// </summary>
    public class frmEvento_FollowUp_Browser : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created in Inicializar_Componentes; every constructor calls Carregar on it immediately
        /// afterwards, so that order must be kept.
        /// </summary>
        private uscEvento_FollowUp_Browser myEvento_FollowUp_Browser;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Conteudo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        #region " Construtor de Classe "

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsCliente objCliente)
        {
            // The designer must run first because Inicializar_Componentes adds the browser to
            // xtraUserControl_Conteudo.
            InitializeComponent();
            Inicializar_Componentes();
            // The compiler picks the control's Carregar overload from the parameter's static type,
            // here clsCliente.
            myEvento_FollowUp_Browser.Carregar(objCliente);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsFornecedor objFornecedor)
        {
            InitializeComponent();
            Inicializar_Componentes();
            // The same sequence, with the overload taking a supplier.
            myEvento_FollowUp_Browser.Carregar(objFornecedor);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsPedido_Venda objPedido_Venda)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objPedido_Venda);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsPedido_Compra objPedido_Compra)
        {
            InitializeComponent();
            Inicializar_Componentes();
            // The same sequence, with the overload taking a purchase order.
            myEvento_FollowUp_Browser.Carregar(objPedido_Compra);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsOrdem_Servico objOrdem_Servico)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objOrdem_Servico);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsNota_Fiscal_Propria objNota_Propria)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objNota_Propria);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsOrdem_Producao objOP)
        {
            InitializeComponent();
            Inicializar_Componentes();
            // The same sequence, with the overload taking a production order.
            myEvento_FollowUp_Browser.Carregar(objOP);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsOrcamento objOrcamento)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objOrcamento);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsTitulo_Pagar objTitulo_Pagar)
        {
            InitializeComponent();
            Inicializar_Componentes();
            // The same sequence, with the overload taking a payable title.
            myEvento_FollowUp_Browser.Carregar(objTitulo_Pagar);
        }

        /// <summary>
        /// Tela de exibição de Eventos CRM e Follow-up
        /// </summary>
        public frmEvento_FollowUp_Browser(clsTitulo_Receber objTitulo_Receber)
        {
            InitializeComponent();
            Inicializar_Componentes();
            myEvento_FollowUp_Browser.Carregar(objTitulo_Receber);
        }

        #endregion

        #region "Métodos privados"

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            // Set after the adjustment call so this value is the one that holds.
            this.ControlBox = true;

            myEvento_FollowUp_Browser = new uscEvento_FollowUp_Browser() { Dock = DockStyle.Fill };
            // Lets the hosted control close its host form.
            myEvento_FollowUp_Browser.CALTARIX_Fechar += (s, e) => { this.Close(); };
            xtraUserControl_Conteudo.Controls.Add(myEvento_FollowUp_Browser);
        }

        #endregion

        #region " Designer "

        /// <summary>
        /// Releases designer components and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one item with zero padding that fills the form and holds the container
        /// receiving the browser.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.xtraUserControl_Conteudo = new DevExpress.XtraEditors.XtraUserControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Conteudo);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1124, 585);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1124, 585);
            this.Root.TextVisible = false;
            // 
            // xtraUserControl_Conteudo
            // 
            this.xtraUserControl_Conteudo.Location = new System.Drawing.Point(2, 2);
            this.xtraUserControl_Conteudo.Name = "xtraUserControl_Conteudo";
            this.xtraUserControl_Conteudo.Size = new System.Drawing.Size(1120, 581);
            this.xtraUserControl_Conteudo.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Conteudo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1124, 585);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // frmEvento_FollowUp_Browser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1124, 585);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmEvento_FollowUp_Browser";
            this.Text = "Evento CRM e Follow-Up";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
