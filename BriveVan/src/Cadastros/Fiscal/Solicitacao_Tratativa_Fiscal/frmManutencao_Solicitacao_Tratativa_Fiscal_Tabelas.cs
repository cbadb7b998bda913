/*
 * A DevExpress ribbon form hosts a navigation menu with one group of three user controls: types,
 * returns and reasons. The constructor builds the designer layout, attaches the menu's selection
 * handler, then fills the menu and preselects the types control. On each selection the handler
 * passes the form's single ribbon page to the chosen control so it can build its ribbon, and then
 * tells that control to load.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Fiscal.Solicitacao_Tratativa_Fiscal
{
    public class frmManutencao_Solicitacao_Tratativa_Fiscal_Tabelas : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico myTratativa_Fiscal_Tipo = new uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico();
        private uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico myTratativa_Fiscal_Retorno = new uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico();
        private uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico myTratativa_Fiscal_Motivo = new uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico();
        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Solicitacao_Tratativa_Fiscal_Tabelas()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes fills the menu and selects an
            // item, so any selection event raised during that setup reaches it.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao);
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            // Items are added between BeginUpdate and EndUpdate, and the first item is selected
            // only after EndUpdate has run.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Tabelas", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tipos", myTratativa_Fiscal_Tipo, true, string.Empty, null, null);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Retornos", myTratativa_Fiscal_Retorno, true, string.Empty, null, null);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Motivos", myTratativa_Fiscal_Motivo, true, string.Empty, null, null);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myTratativa_Fiscal_Tipo);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;
            // The designer creates and assigns the status bar, but this form hides it.
            ribbonStatusBar.Visible = false;
        }
        /// <summary>
        /// Controls of any other type are ignored. All three controls receive the same
        /// ribbonPage_Principal, so they share one page.
        /// </summary>
        private void CaltarixMenu_Navegacao(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico)
            {
                ((uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Solicitacao_Tratativa_Fiscal_Tipo_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico)
            {
                ((uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Solicitacao_Tratativa_Fiscal_Retorno_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico)
            {
                ((uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Solicitacao_Tratativa_Fiscal_Motivo_Sintetico)e.Controle).Carregar();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Controls are added with the fill-docked menu first. WinForms docks the last-added
        /// controls first, so the ribbon and status bar claim their edges, and the menu fills the
        /// space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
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
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmManutencao_Solicitacao_Tratativa_Fiscal_Tabelas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Solicitacao_Tratativa_Fiscal_Tabelas";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = " Solicitação de Tratativa Fiscal - Tabelas";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
