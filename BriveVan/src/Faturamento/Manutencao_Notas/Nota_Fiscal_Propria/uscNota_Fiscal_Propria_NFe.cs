/*
 * Shows one own-issued electronic invoice on three tabs: identification, event log, and a page
 * that stacks referenced documents, advance payments, links and XML access. The constructor docks
 * six child blocks into panels built by the designer code, so the same blocks are reused for every
 * invoice. The host calls Carregar to fill every block, Bloquear to lock or unlock editing, and
 * Atualizar_Objeto to hand an invoice record to the identification block. When the events block or
 * an XML attachment saves a change, the control raises Nota_Alterada so the host can reload.
 */
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class uscNota_Fiscal_Propria_NFe : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Identificacao;
        private DevExpress.XtraEditors.PanelControl panelControl_Eventos;
        private DevExpress.XtraEditors.PanelControl panelControl_NFref;
        private DevExpress.XtraEditors.PanelControl panelControl_gPagAntecipado;
        private DevExpress.XtraEditors.PanelControl panelControl_Links;
        private DevExpress.XtraEditors.PanelControl panelControl_Acesso_XML;
        /// <summary>
        /// Its three pages are Identificação, Registro de Eventos and Outras Informações, and the
        /// first is selected when the control opens.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_NFe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Identificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Identificacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Eventos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Eventos;
        /// <summary>
        /// Stacks the reference, advance-payment, links and XML-access items from top to bottom at
        /// y = 0, 140, 280 and 340 inside the third tab.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Outras_Informacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NFref;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_gPagAntecipado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Links;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acesso_XML;
        /// <summary>
        /// The blocks are created with the control, not on load, so one set is reused for every
        /// invoice shown.
        /// </summary>
        private uscNota_Fiscal_Propria_NFe_Identificacao myUscIdentificacao = new uscNota_Fiscal_Propria_NFe_Identificacao();
        private uscNota_Fiscal_Propria_NFe_Eventos myUscEventos = new uscNota_Fiscal_Propria_NFe_Eventos();
        private uscNota_Fiscal_Propria_NFe_Referenciadas myUscNFref = new uscNota_Fiscal_Propria_NFe_Referenciadas();
        /// <summary>
        /// Same class as myUscNFref; only the Tipo assigned in Inicializar_Componentes makes this
        /// block show advance payments instead of referenced documents.
        /// </summary>
        private uscNota_Fiscal_Propria_NFe_Referenciadas myUscgPagAntecipado = new uscNota_Fiscal_Propria_NFe_Referenciadas();
        private uscNota_Fiscal_Propria_NFe_Links myUscLinks = new uscNota_Fiscal_Propria_NFe_Links();
        private uscNota_Fiscal_Propria_NFe_Acesso_XML myUscAcesso_XML = new uscNota_Fiscal_Propria_NFe_Acesso_XML();
        /// <summary>
        /// InitializeComponent never assigns this field, so it stays null and Dispose skips its
        /// branch. The child controls are released by the base Dispose call instead.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscNota_Fiscal_Propria_NFe()
        {
            InitializeComponent();      
            // Must run after InitializeComponent, because the host panels are only created there
            // and would still be null before it.
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            Adicionar_Bloco(panelControl_Identificacao, myUscIdentificacao);
            Adicionar_Bloco(panelControl_Eventos, myUscEventos);
            // Both reference blocks share one class, and Tipo is what tells them apart, so it is
            // set before either block is placed or loaded.
            myUscNFref.Tipo = uscNota_Fiscal_Propria_NFe_Referenciadas.eTipo.NFref;
            myUscgPagAntecipado.Tipo = uscNota_Fiscal_Propria_NFe_Referenciadas.eTipo.gPagAntecipado;
            Adicionar_Bloco(panelControl_NFref, myUscNFref);
            Adicionar_Bloco(panelControl_gPagAntecipado, myUscgPagAntecipado);
            Adicionar_Bloco(panelControl_Links, myUscLinks);
            Adicionar_Bloco(panelControl_Acesso_XML, myUscAcesso_XML);

            // Events and an attached XML are saved by their blocks and promise a reload.
            myUscEventos.Nota_Alterada += (s, e) => Nota_Alterada?.Invoke(this, System.EventArgs.Empty);
            // Both handlers ignore the block's own sender and arguments and re-raise with this
            // control as the sender. A host subscriber therefore sees the composite control and
            // never the inner block.
            myUscIdentificacao.XML_Anexado += (s, e) => Nota_Alterada?.Invoke(this, System.EventArgs.Empty);
        }
        private void Adicionar_Bloco(Control objPainel, Control objBloco)
        {
            // Fill docking lets the block follow whatever size the layout control gives its panel.
            objBloco.Dock = DockStyle.Fill;
            // Adding the block to the panel's Controls makes the panel its parent. The block then
            // shows on that panel's tab and is disposed along with the panel.
            objPainel.Controls.Add(objBloco);
        }
        /// <summary>
        /// Raised when a block saved a change of its own, so the form reloads the invoice.
        /// </summary>
        public event System.EventHandler Nota_Alterada;

        /// <summary>
        /// Only four blocks take the lock, and true and false pass through unchanged. The events
        /// and links blocks are not called, so whatever they allow stays as it is.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            myUscIdentificacao.Bloquear(bBloquear);
            myUscNFref.Bloquear(bBloquear);
            myUscgPagAntecipado.Bloquear(bBloquear);
            myUscAcesso_XML.Bloquear(bBloquear);
        }

        public void Atualizar_Objeto(Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            // Only the identification block is involved; the other five blocks take no part in
            // this call.
            myUscIdentificacao.Atualizar_Objeto(objNota_Fiscal_Propria);
        }

        /// <summary>
        /// Reads Cabecalho.Nota_Fiscal directly, so a null invoice or header throws before any
        /// section is filled. The reference and XML-access blocks take the invoice itself (their
        /// actions save through it), the others its header record; calling this again reloads
        /// all six.
        /// </summary>
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            Objetos.clsNota_Fiscal_Propria objNF = objNota_Fiscal.Cabecalho.Nota_Fiscal;
            myUscIdentificacao.Carregar(objNF);
            myUscEventos.Carregar(objNF);
            myUscNFref.Carregar(objNota_Fiscal);
            myUscgPagAntecipado.Carregar(objNota_Fiscal);
            myUscLinks.Carregar(objNF);
            myUscAcesso_XML.Carregar(objNota_Fiscal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs whether or not disposing is true. When disposing is true, it also
            // disposes the child controls, and these include the six blocks docked in the panels.
            base.Dispose(disposing);
        }

        /// <summary>
        /// On the third tab the items stack 140 + 140 + 60 + 84 = 424 pixels high. Links is held at
        /// exactly 60 by its custom size limits.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Identificacao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Eventos = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_NFref = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_gPagAntecipado = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Links = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Acesso_XML = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup_NFe = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Identificacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Identificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Eventos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Eventos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Outras_Informacoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_NFref = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_gPagAntecipado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Links = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Acesso_XML = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Eventos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_NFref)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_gPagAntecipado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Links)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acesso_XML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_NFe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Eventos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Eventos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outras_Informacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NFref)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_gPagAntecipado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Links)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acesso_XML)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Identificacao);
            this.layoutControl1.Controls.Add(this.panelControl_Eventos);
            this.layoutControl1.Controls.Add(this.panelControl_NFref);
            this.layoutControl1.Controls.Add(this.panelControl_gPagAntecipado);
            this.layoutControl1.Controls.Add(this.panelControl_Links);
            this.layoutControl1.Controls.Add(this.panelControl_Acesso_XML);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 460);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Identificacao
            // 
            this.panelControl_Identificacao.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Identificacao.Name = "panelControl_Identificacao";
            this.panelControl_Identificacao.Size = new System.Drawing.Size(990, 420);
            this.panelControl_Identificacao.TabIndex = 4;
            // 
            // panelControl_Eventos
            // 
            this.panelControl_Eventos.Location = new System.Drawing.Point(5, 35);
            this.panelControl_Eventos.Name = "panelControl_Eventos";
            this.panelControl_Eventos.Size = new System.Drawing.Size(990, 420);
            this.panelControl_Eventos.TabIndex = 5;
            // 
            // panelControl_NFref
            // 
            this.panelControl_NFref.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_NFref.Location = new System.Drawing.Point(3, 33);
            this.panelControl_NFref.Name = "panelControl_NFref";
            this.panelControl_NFref.Size = new System.Drawing.Size(994, 140);
            this.panelControl_NFref.TabIndex = 6;
            // 
            // panelControl_gPagAntecipado
            // 
            this.panelControl_gPagAntecipado.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_gPagAntecipado.Location = new System.Drawing.Point(3, 173);
            this.panelControl_gPagAntecipado.Name = "panelControl_gPagAntecipado";
            this.panelControl_gPagAntecipado.Size = new System.Drawing.Size(994, 140);
            this.panelControl_gPagAntecipado.TabIndex = 7;
            // 
            // panelControl_Links
            // 
            this.panelControl_Links.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Links.Location = new System.Drawing.Point(3, 313);
            this.panelControl_Links.Name = "panelControl_Links";
            this.panelControl_Links.Size = new System.Drawing.Size(994, 60);
            this.panelControl_Links.TabIndex = 8;
            // 
            // panelControl_Acesso_XML
            // 
            this.panelControl_Acesso_XML.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Acesso_XML.Location = new System.Drawing.Point(3, 373);
            this.panelControl_Acesso_XML.Name = "panelControl_Acesso_XML";
            this.panelControl_Acesso_XML.Size = new System.Drawing.Size(994, 84);
            this.panelControl_Acesso_XML.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup_NFe});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 460);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup_NFe
            // 
            this.tabbedControlGroup_NFe.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup_NFe.Name = "tabbedControlGroup_NFe";
            this.tabbedControlGroup_NFe.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup_NFe.SelectedTabPage = this.layoutControlGroup_Identificacao;
            this.tabbedControlGroup_NFe.Size = new System.Drawing.Size(1000, 460);
            this.tabbedControlGroup_NFe.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Identificacao,
            this.layoutControlGroup_Eventos,
            this.layoutControlGroup_Outras_Informacoes});
            // 
            // layoutControlGroup_Identificacao
            // 
            this.layoutControlGroup_Identificacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Identificacao});
            this.layoutControlGroup_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Identificacao.Name = "layoutControlGroup_Identificacao";
            this.layoutControlGroup_Identificacao.Size = new System.Drawing.Size(994, 424);
            this.layoutControlGroup_Identificacao.Text = "Identificação";
            // 
            // layoutControlItem_Identificacao
            // 
            this.layoutControlItem_Identificacao.Control = this.panelControl_Identificacao;
            this.layoutControlItem_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Identificacao.Name = "layoutControlItem_Identificacao";
            this.layoutControlItem_Identificacao.Size = new System.Drawing.Size(994, 424);
            this.layoutControlItem_Identificacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Identificacao.TextVisible = false;
            // 
            // layoutControlGroup_Eventos
            // 
            this.layoutControlGroup_Eventos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Eventos});
            this.layoutControlGroup_Eventos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Eventos.Name = "layoutControlGroup_Eventos";
            this.layoutControlGroup_Eventos.Size = new System.Drawing.Size(994, 424);
            this.layoutControlGroup_Eventos.Text = "Registro de Eventos";
            // 
            // layoutControlItem_Eventos
            // 
            this.layoutControlItem_Eventos.Control = this.panelControl_Eventos;
            this.layoutControlItem_Eventos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Eventos.Name = "layoutControlItem_Eventos";
            this.layoutControlItem_Eventos.Size = new System.Drawing.Size(994, 424);
            this.layoutControlItem_Eventos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Eventos.TextVisible = false;
            // 
            // layoutControlGroup_Outras_Informacoes
            // 
            this.layoutControlGroup_Outras_Informacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_NFref,
            this.layoutControlItem_gPagAntecipado,
            this.layoutControlItem_Links,
            this.layoutControlItem_Acesso_XML});
            this.layoutControlGroup_Outras_Informacoes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Outras_Informacoes.Name = "layoutControlGroup_Outras_Informacoes";
            this.layoutControlGroup_Outras_Informacoes.Size = new System.Drawing.Size(994, 424);
            this.layoutControlGroup_Outras_Informacoes.Text = "Outras Informações";
            // 
            // layoutControlItem_NFref
            // 
            this.layoutControlItem_NFref.Control = this.panelControl_NFref;
            this.layoutControlItem_NFref.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_NFref.Name = "layoutControlItem_NFref";
            this.layoutControlItem_NFref.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_NFref.Size = new System.Drawing.Size(994, 140);
            this.layoutControlItem_NFref.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_NFref.TextVisible = false;
            // 
            // layoutControlItem_gPagAntecipado
            // 
            this.layoutControlItem_gPagAntecipado.Control = this.panelControl_gPagAntecipado;
            this.layoutControlItem_gPagAntecipado.Location = new System.Drawing.Point(0, 140);
            this.layoutControlItem_gPagAntecipado.Name = "layoutControlItem_gPagAntecipado";
            this.layoutControlItem_gPagAntecipado.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_gPagAntecipado.Size = new System.Drawing.Size(994, 140);
            this.layoutControlItem_gPagAntecipado.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_gPagAntecipado.TextVisible = false;
            // 
            // layoutControlItem_Links
            // 
            this.layoutControlItem_Links.Control = this.panelControl_Links;
            this.layoutControlItem_Links.Location = new System.Drawing.Point(0, 280);
            this.layoutControlItem_Links.MaxSize = new System.Drawing.Size(0, 60);
            this.layoutControlItem_Links.MinSize = new System.Drawing.Size(100, 60);
            this.layoutControlItem_Links.Name = "layoutControlItem_Links";
            this.layoutControlItem_Links.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Links.Size = new System.Drawing.Size(994, 60);
            this.layoutControlItem_Links.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Links.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Links.TextVisible = false;
            // 
            // layoutControlItem_Acesso_XML
            // 
            this.layoutControlItem_Acesso_XML.Control = this.panelControl_Acesso_XML;
            this.layoutControlItem_Acesso_XML.Location = new System.Drawing.Point(0, 340);
            this.layoutControlItem_Acesso_XML.Name = "layoutControlItem_Acesso_XML";
            this.layoutControlItem_Acesso_XML.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Acesso_XML.Size = new System.Drawing.Size(994, 84);
            this.layoutControlItem_Acesso_XML.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Acesso_XML.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_NFe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe";
            this.Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Eventos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_NFref)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_gPagAntecipado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Links)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Acesso_XML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_NFe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Eventos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Eventos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Outras_Informacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NFref)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_gPagAntecipado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Links)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Acesso_XML)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
