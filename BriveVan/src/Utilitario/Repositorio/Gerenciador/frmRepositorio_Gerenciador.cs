/*
 * Builds a file-manager window whose ribbon and navigation menu host an explorer control. The
 * constructor builds the designer layout and fills the menu with one group and one item bound to a
 * single explorer instance. It then selects that item once the form is shown. The menu's selection
 * event is routed to a handler that, for an explorer control, adds that control's ribbon commands
 * to the main page and then loads it.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraTab;

using CALTARIX.Dominio;
using CALTARIX.Resources;
using BriveVan._Componentes;

using BriveVan.Utilitario.Repositorio.Gerenciador;


namespace BriveVan.Utilitario.Repositorio.Gerenciador
{
    public class frmRepositorio_Gerenciador : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region DevExpress

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao_Gerenciador;

        #endregion


        #region private usuários componentes
        /// <summary>
        /// Created with the form and shared by the menu item and the Shown handler, so both refer
        /// to the same control.
        /// </summary>
        uscGerenciador_Explorer myGerenciador_Explorer = new uscGerenciador_Explorer();

        #endregion

        private System.ComponentModel.IContainer components = null;


        public frmRepositorio_Gerenciador()
        {
            InitializeComponent();

            // Subscribed before the Shown handler runs, so the first selection already finds this
            // handler attached.
            uscMenu_Navegacao_Gerenciador.CALTARIX_Selecionar += UscMenu_NavegacaoGerenciador_CALTARIX_Selecionar;
            this.Shown += (s, e) => { uscMenu_Navegacao_Gerenciador.CALTARIX_Selecionar_Item(myGerenciador_Explorer); };
            
            // Runs after InitializeComponent because it uses the menu control created there.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Group and item are added between BeginUpdate and EndUpdate as one batch.
            uscMenu_Navegacao_Gerenciador.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Gerenciador.CALTARIX_Adicionar_Grupo("Gerenciador de Arquivos", null);
            uscMenu_Navegacao_Gerenciador.CALTARIX_Adicionar_Item("Explorer", myGerenciador_Explorer, Icones_ExplorerView_16.LibrarySmall);

            uscMenu_Navegacao_Gerenciador.CALTARIX_EndUpdate();
            uscMenu_Navegacao_Gerenciador.CALTARIX_Exibir_Menu = true;
            uscMenu_Navegacao_Gerenciador.CALTARIX_Exibir_Titulo = false;

            // The designer wires the status bar to the ribbon, and this hides it at run time.
            this.ribbonStatusBar.Visible = false;
        }

        #region EventosDoUsuario

        /// <summary>
        /// Works only when the selected control is an explorer: it builds the ribbon into the main
        /// page first, then loads the control's content.
        /// </summary>
        private void UscMenu_NavegacaoGerenciador_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            //Seta Control          
            if (e.Controle is uscGerenciador_Explorer)
            {
                ((uscGerenciador_Explorer)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscGerenciador_Explorer)e.Controle).Carregar();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.uscMenu_Navegacao_Gerenciador = new BriveVan._Componentes.uscMenu_Navegacao();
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
            this.ribbon_Principal.Size = new System.Drawing.Size(1005, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 631);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1005, 24);
            // 
            // uscMenu_Navegacao_Gerenciador
            // 
            this.uscMenu_Navegacao_Gerenciador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Gerenciador.Location = new System.Drawing.Point(0, 158);
            this.uscMenu_Navegacao_Gerenciador.Name = "uscMenu_Navegacao_Gerenciador";
            this.uscMenu_Navegacao_Gerenciador.Size = new System.Drawing.Size(1005, 473);
            this.uscMenu_Navegacao_Gerenciador.TabIndex = 4;
            // 
            // frmManutencao_XXXXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1005, 655);
            this.Controls.Add(this.uscMenu_Navegacao_Gerenciador);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_XXXXX";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Gerenciador de Arquivos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
