/*
 * Hosts the seller list control inside a navigation control and lets that control fill the window.
 * The constructor builds the designer layout, subscribes to the navigation control's selection
 * event, then registers and selects the "Sintético" entry. When that selection reaches the
 * handler, the list control adds its commands to the "Principal" ribbon page and loads its data.
 * The menu, its title and the status bar are hidden, leaving only the ribbon and the list control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Vendas.Vendedores
{
    public class frmManutencao_Vendedores : RibbonForm
    {
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Funcionarios;
        /// <summary>
        /// Created by the field initializer, so this one instance already exists when the
        /// constructor body runs. It is both registered as the menu item and passed when selecting
        /// it.
        /// </summary>
        private uscManutencao_Vendedores_Sintetico myManutencao_Funcionario_Sintetico = new uscManutencao_Vendedores_Sintetico();
        private IContainer components = null;

        public frmManutencao_Vendedores()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes so the selection made there
            // can raise CALTARIX_Selecionar and reach this form, adding the ribbon commands and
            // loading the list.
            caltarixMenu_Navegacao_Funcionarios.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_Funcionario_CALTARIX_Selecionar);
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // The group and item are added between BeginUpdate and EndUpdate. Selection happens
            // only after EndUpdate, once the entry is registered.
            this.caltarixMenu_Navegacao_Funcionarios.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_Funcionarios.CALTARIX_Adicionar_Grupo("Opções", (Image)null, true);
            this.caltarixMenu_Navegacao_Funcionarios.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Funcionario_Sintetico, true, "", (Image)null, (AccordionControlElement)null);
            this.caltarixMenu_Navegacao_Funcionarios.CALTARIX_EndUpdate();
            this.caltarixMenu_Navegacao_Funcionarios.CALTARIX_Selecionar_Item(myManutencao_Funcionario_Sintetico);
            this.caltarixMenu_Navegacao_Funcionarios.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao_Funcionarios.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_Funcionario_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the "Sintético" control is handled here; selections of any other control are
            // ignored.
            if (e.Controle is uscManutencao_Vendedores_Sintetico)
            {
                ((uscManutencao_Vendedores_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Vendedores_Sintetico)e.Controle).Carregar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so it stays null and this branch is
            // skipped.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Funcionarios = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();

            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.ribbon_Principal.ExpandCollapseItem, this.ribbon_Principal.SearchEditItem });
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPage_Principal });
            this.ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";

            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 24);

            this.caltarixMenu_Navegacao_Funcionarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Funcionarios.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Funcionarios.Name = "caltarixMenu_Navegacao_Funcionarios";
            this.caltarixMenu_Navegacao_Funcionarios.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Funcionarios.TabIndex = 7;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Funcionarios);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Vendedores";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Vendedores";

            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
