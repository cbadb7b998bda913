/*
 * Hosts a data-export screen as a ribbon form whose navigation component holds a single item, the
 * pedidos user control, with the menu, the title and the status bar hidden. When the navigation
 * component reports a selection, the handler has that control add its own buttons to the form's
 * one ribbon page and then load its data.
 */
using BriveVan.Componentes;
using BriveVan.Negocios._Especifico.RALNEREL;

namespace BriveVan._Especifico.RalneRel
{
    public class frmExportacao_Dados : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created with the form, so the same instance is the one registered as the menu item, the
        /// one selected, and the one the handler receives as e.Controle.
        /// </summary>
        private uscExportacao_Dados_Pedidos myUscExportacao_Dados_Pedidos = new uscExportacao_Dados_Pedidos();

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Exportacao;

        public frmExportacao_Dados()
        {
            InitializeComponent();

            // Subscribed before Inicializar_Componentes, so that if the programmatic selection
            // there raises the event, this form handles it.
            caltarixMenu_Navegacao_Exportacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Exportacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Groups and items are added between BeginUpdate and EndUpdate, and the single item is
            // selected only after EndUpdate.
            caltarixMenu_Navegacao_Exportacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao_Exportacao.CALTARIX_Adicionar_Grupo("Opções", null);
            caltarixMenu_Navegacao_Exportacao.CALTARIX_Adicionar_Item("Sintético", myUscExportacao_Dados_Pedidos, true);
            caltarixMenu_Navegacao_Exportacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao_Exportacao.CALTARIX_Selecionar_Item(myUscExportacao_Dados_Pedidos);

            caltarixMenu_Navegacao_Exportacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Exportacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Only the pedidos control is handled, and selections of any other control type are
        /// ignored. Criar_Ribbon runs before Carregar, so the control's ribbon page is filled
        /// before its data loads.
        /// </summary>
        private void CaltarixMenu_Navegacao_Exportacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Criar Ribbon
            if (e.Controle is uscExportacao_Dados_Pedidos)
            {
                ((uscExportacao_Dados_Pedidos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscExportacao_Dados_Pedidos)e.Controle).Carregar();
            }
        }


        #region Código gerado pelo Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Exportacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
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
            // caltarixMenu_Navegacao_Exportacao
            // 
            this.caltarixMenu_Navegacao_Exportacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Exportacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Exportacao.Name = "caltarixMenu_Navegacao_Exportacao";
            this.caltarixMenu_Navegacao_Exportacao.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Exportacao.TabIndex = 7;
            // 
            // frmExportacao_Dados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Exportacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmExportacao_Dados";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Exportação de Dados";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Código gerado pelo Designer
    }
}
