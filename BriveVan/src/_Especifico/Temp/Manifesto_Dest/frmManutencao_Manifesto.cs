/*
 * A DevExpress ribbon form hosts a navigation menu with one "Sintético" entry, backed by a single
 * user control instance. The constructor builds the designer controls, subscribes to the menu's
 * selection event, registers the group and item, and selects that item. Its selection handler has
 * the control add its items to the main ribbon page and load its data. The menu, its title and the
 * status bar are hidden afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using BriveVan.Componentes;
using BriveVan.Fiscal.Manifesto;

namespace BriveVan._Especifico.Temp.Manifesto_Dest
{
    class ManifestoDestino
    {
    }

    public partial class frmManutencao_Manifesto : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Manifesto;

        /// <summary>
        /// The same instance is registered as the menu item and selected at startup, so the
        /// selection handler receives it.
        /// </summary>
        private uscManutencao_Manifesto_Sintetico myManutencao_Manifesto_Sintetico = new uscManutencao_Manifesto_Sintetico();

        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Manifesto()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes runs, so the initial
            // CALTARIX_Selecionar_Item call can raise it and build the ribbon and load data while
            // the form is being constructed.
            caltarixMenu_Navegacao_Manifesto.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Manifesto_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes()
        {
            caltarixMenu_Navegacao_Manifesto.CALTARIX_BeginUpdate();

            // Adiciona o grupo e o item de navegação
            caltarixMenu_Navegacao_Manifesto.CALTARIX_Adicionar_Grupo("Opções", null, true);
            // The group and item are added between the begin and end update calls, and the
            // selection below only runs after the end call.
            caltarixMenu_Navegacao_Manifesto.CALTARIX_Adicionar_Item("Sintético", myManutencao_Manifesto_Sintetico, true, "", null);

            caltarixMenu_Navegacao_Manifesto.CALTARIX_EndUpdate();

            // Define o item inicial
            caltarixMenu_Navegacao_Manifesto.CALTARIX_Selecionar_Item(myManutencao_Manifesto_Sintetico);

            // These are hidden only after the initial selection has already run.
            caltarixMenu_Navegacao_Manifesto.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Manifesto.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }
        private void CaltarixMenu_Navegacao_Manifesto_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // The handler acts only on this control type and does nothing for any other selected
            // control.
            if (e.Controle is uscManutencao_Manifesto_Sintetico myManutencao_Manifesto_Sintetico)
            {
                // Ribbon items are added to the form's main page before the data is loaded.
                myManutencao_Manifesto_Sintetico.Criar_Ribbon(ribbonPage_Principal);
                myManutencao_Manifesto_Sintetico.Carregar();
            }
           
        }

    }
    partial class frmManutencao_Manifesto
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The menu is added to Controls before the status bar and ribbon, so its Fill docking
        /// takes the space those two leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Manifesto = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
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
            // caltarixMenu_Navegacao_Manifesto
            //
            this.caltarixMenu_Navegacao_Manifesto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Manifesto.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Manifesto.Name = "caltarixMenu_Navegacao_Manifesto";
            this.caltarixMenu_Navegacao_Manifesto.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Manifesto.TabIndex = 7;
            // 
            // frmManutencao_Manifesto
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Manifesto);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Manifesto";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de XXXXX";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
