/*
 * Shows one summary control inside a navigation panel, below a ribbon with a single page. The
 * constructor builds the designer layout, subscribes to the panel's selection event, then
 * registers one group and one item and selects that item. On selection, the handler gives the
 * control the ribbon page for its commands and then has it load its data. The side menu, title and
 * status bar are hidden afterwards, so only the ribbon and the control stay visible.
 */
#region

using DevExpress.XtraBars.Ribbon;
using System;

#endregion

namespace BriveVan.Cadastros.Materiais.Manutencao_Embalagem_Despacho
{
    public class frmManutencao_Embalagem_Despacho : RibbonForm
    {
        /// <summary>
        /// A single instance is created with the form, so the control that is registered, selected
        /// and received by the handler is the same object.
        /// </summary>
        private readonly uscManutencao_Embalagem_Despacho_Sintetico myManutencao_Embalagem_Despacho_Sintetico = new uscManutencao_Embalagem_Despacho_Sintetico();
        private System.ComponentModel.IContainer components = null;
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Embalagem_Despacho;
        public frmManutencao_Embalagem_Despacho()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes so that the initial
            // CALTARIX_Selecionar_Item call reaches it and the summary view builds its ribbon
            // commands and loads its data on open.
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_Selecionar += new EventHandler<Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar);

            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_Adicionar_Item("Sintético", myManutencao_Embalagem_Despacho_Sintetico, true);
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_EndUpdate();
            // Selection happens after CALTARIX_EndUpdate so the item already exists in the panel
            // when it is selected.
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_Selecionar_Item(myManutencao_Embalagem_Despacho_Sintetico);
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao_Embalagem_Despacho.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
        private void CaltarixMenu_Navegacao_XXXXX_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Any other control passed by the event is ignored, so the ribbon page only ever gets
            // commands from this summary control.
            if (e.Controle is uscManutencao_Embalagem_Despacho_Sintetico)
            {
                ((uscManutencao_Embalagem_Despacho_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Embalagem_Despacho_Sintetico)e.Controle).Carregar();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components, which this
            // layout does not.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Controls are added fill-panel first, so the ribbon and status bar take their edges
        /// before the panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Embalagem_Despacho = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // 
            // caltarixMenu_Navegacao_Embalagem_Despacho
            // 
            this.caltarixMenu_Navegacao_Embalagem_Despacho.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Embalagem_Despacho.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Embalagem_Despacho.Name = "caltarixMenu_Navegacao_Embalagem_Despacho";
            this.caltarixMenu_Navegacao_Embalagem_Despacho.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Embalagem_Despacho.TabIndex = 7;
            // 
            // frmManutencao_Embalagem_Despacho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Embalagem_Despacho);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Embalagem_Despacho";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Embalagem_Despacho";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
