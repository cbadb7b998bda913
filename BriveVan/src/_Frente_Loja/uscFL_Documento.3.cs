/*
 * Shows a sales order or a quote inside a group box whose caption names the document type and its
 * number, above right-side tabs labeled "Geral" and "Avançado". The constructor builds the
 * designer layout first, then docks one of two general-panel implementations into the Geral panel,
 * picked by the logged-in company's customization ID. Callers choose the document with Novo or a
 * Carregar overload. Each of these first resets the caption to a "{0}" template for the type, then
 * fills in the placeholder, and the chosen type is stored alongside.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Frente_Loja
{    
    public class uscFL_Documento : UserControl
    {
        public enum eTipo_Documento
        {
            Indefinido,
            Pedido_Venda,
            Orcamento
        }

        /// <summary>
        /// Stays Indefinido until Novo or Carregar is called.
        /// </summary>
        private eTipo_Documento myTipo_Documento = eTipo_Documento.Indefinido;

        private uscFL_Documento_Geral myUscGeral;
        private _Especifico.PRIVERIO.Frente_Loja.uscFL_Documento_Geral myUscGeral_PRIVERIO;

        public uscFL_Documento()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because panelControl_Geral is only created there
            // and would still be null before it.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Only this customization ID gets the PRIVERIO variant; exactly one of the two panel
            // fields is ever set.
            if (Util.Logon.Empresa.ID_Customizacao == "PRISARIA")
            {
                myUscGeral_PRIVERIO = new _Especifico.PRIVERIO.Frente_Loja.uscFL_Documento_Geral();
                myUscGeral_PRIVERIO.Dock = DockStyle.Fill;
                panelControl_Geral.Controls.Add(myUscGeral_PRIVERIO);
            }
            else
            {
                myUscGeral = new uscFL_Documento_Geral();
                myUscGeral.Dock = DockStyle.Fill;
                panelControl_Geral.Controls.Add(myUscGeral);
            }
        }

        /// <summary>
        /// Swaps the caption for a template holding a {0} placeholder. For Indefinido the caption
        /// is left as it was, so the following string.Format finds no placeholder and returns the
        /// text unchanged.
        /// </summary>
        private void Ajustar_Tipo_Documento(eTipo_Documento tipo)
        {
            myTipo_Documento = tipo;

            if (myTipo_Documento == eTipo_Documento.Orcamento)
                groupControl_Documento.Text = "ORÇAMENTO: {0}";
            else if (myTipo_Documento == eTipo_Documento.Pedido_Venda)
                groupControl_Documento.Text = "PEDIDO DE VENDA: {0}";
        }

        public void Novo(eTipo_Documento tipo)
        {
            Ajustar_Tipo_Documento(tipo);

            // Example: Novo(Orcamento) yields "ORÇAMENTO: ** NOVO DOCUMENTO **". The template is
            // rewritten on every call, so repeated calls never stack values.
            groupControl_Documento.Text = string.Format(groupControl_Documento.Text, "** NOVO DOCUMENTO **");
        }

        public void Carregar(BriveVan.Objetos.clsPedido_Venda pedido)
        {
            Ajustar_Tipo_Documento(eTipo_Documento.Pedido_Venda);

            // With pedido.Numero 123 the caption becomes "PEDIDO DE VENDA: 123". A null pedido
            // throws here, which leaves the bare template as the caption.
            groupControl_Documento.Text = string.Format(groupControl_Documento.Text, pedido.Numero);
        }

        public void Carregar(BriveVan.Objetos.clsOrcamento orcamento)
        {
            Ajustar_Tipo_Documento(eTipo_Documento.Orcamento);

            groupControl_Documento.Text = string.Format(groupControl_Documento.Text, orcamento.Numero);
        }

        /// <summary>
        /// Reports the type applied by the most recent Novo or Carregar call.
        /// </summary>
        public eTipo_Documento CALTARIX_Tipo_Documento
        {
            get { return myTipo_Documento; }
        }

        #region Component Designer generated code
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.GroupControl groupControl_Documento;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Principal;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Geral;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Detalhes;
        /// <summary>
        /// Receives the general panel added in Inicializar_Componentes; the designer places nothing
        /// in it.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Geral;
        private DevExpress.XtraEditors.PanelControl panelControl_Avancado;        

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFL_Documento));
            this.groupControl_Documento = new DevExpress.XtraEditors.GroupControl();
            this.xtraTabControl_Principal = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Geral = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();            
            this.xtraTabPage_Detalhes = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl_Avancado = new DevExpress.XtraEditors.PanelControl();

            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Documento)).BeginInit();
            this.groupControl_Documento.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).BeginInit();
            this.xtraTabControl_Principal.SuspendLayout();
            this.xtraTabPage_Geral.SuspendLayout();            
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).BeginInit();
            this.xtraTabPage_Detalhes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Avancado)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Documento
            // 
            this.groupControl_Documento.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Documento.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Documento.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Documento.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl_Documento.Controls.Add(this.xtraTabControl_Principal);
            this.groupControl_Documento.Dock = DockStyle.Fill;
            
            this.groupControl_Documento.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Documento.Name = "groupControl_Documento";
            this.groupControl_Documento.Size = new System.Drawing.Size(1034, 587);
            this.groupControl_Documento.TabIndex = 2;
            this.groupControl_Documento.Text = "#####";
            // 
            // xtraTabControl_Principal
            // 
            this.xtraTabControl_Principal.Dock = DockStyle.Fill;
            this.xtraTabControl_Principal.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.xtraTabControl_Principal.Location = new System.Drawing.Point(2, 23);
            this.xtraTabControl_Principal.Name = "xtraTabControl_Principal";
            this.xtraTabControl_Principal.SelectedTabPage = this.xtraTabPage_Geral;
            this.xtraTabControl_Principal.Size = new System.Drawing.Size(1030, 562);
            this.xtraTabControl_Principal.TabIndex = 0;
            this.xtraTabControl_Principal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage_Geral, this.xtraTabPage_Detalhes });
            // 
            // xtraTabPage_Geral
            // 
            this.xtraTabPage_Geral.Appearance.PageClient.BackColor = SystemColors.Control;
            this.xtraTabPage_Geral.Appearance.PageClient.Options.UseBackColor = true;
            this.xtraTabPage_Geral.Controls.Add(this.panelControl_Geral);
            this.xtraTabPage_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Geral.ImageOptions.SvgImage")));
            this.xtraTabPage_Geral.ImageOptions.SvgImageSize = new Size(20, 20);
            this.xtraTabPage_Geral.Name = "xtraTabPage_Geral";
            this.xtraTabPage_Geral.Size = new Size(1028, 530);
            this.xtraTabPage_Geral.Text = "Geral";
            // 
            // panelControl_Geral            
            // 
            this.panelControl_Geral.Dock = DockStyle.Fill;
            this.panelControl_Geral.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Geral.Name = "panelControl_Geral";
            this.panelControl_Geral.Size = new Size(1028, 530);
            this.panelControl_Geral.TabIndex = 2;            
            // 
            // xtraTabPage_Detalhes
            // 
            this.xtraTabPage_Detalhes.Controls.Add(this.panelControl_Avancado);
            this.xtraTabPage_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Detalhes.ImageOptions.SvgImage")));
            this.xtraTabPage_Detalhes.ImageOptions.SvgImageSize = new Size(20, 20);
            this.xtraTabPage_Detalhes.Name = "xtraTabPage_Detalhes";
            this.xtraTabPage_Detalhes.Size = new Size(1028, 530);
            this.xtraTabPage_Detalhes.Text = "Avançado";
            // 
            // panelControl_Avancado
            // 
            this.panelControl_Avancado.Dock = DockStyle.Fill;
            this.panelControl_Avancado.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Avancado.Name = "panelControl_Avancado";
            this.panelControl_Avancado.Size = new Size(1028, 530);
            this.panelControl_Avancado.TabIndex = 0; 
            // 
            // uscFL_Documento
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Documento);
            this.Name = "uscFL_Documento";
            this.Size = new Size(1034, 587);            

            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Documento)).EndInit();
            this.groupControl_Documento.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Principal)).EndInit();
            this.xtraTabControl_Principal.ResumeLayout(false);
            this.xtraTabPage_Geral.ResumeLayout(false);            
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).EndInit();
            this.xtraTabPage_Detalhes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Avancado)).EndInit();
            this.ResumeLayout(false);            
        }
        #endregion
    }
}
