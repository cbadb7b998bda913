/*
 * A DevExpress ribbon form hosts a navigation menu with two sync panels, one for clients and one
 * for products, each created once as a field. The constructor builds the designer layout,
 * subscribes to the menu's selection event, then fills the menu and selects the clients panel. On
 * each selection the handler has the chosen panel build its ribbon content on the single shared
 * page and then load its data.
 */
using System.Windows.Forms;
namespace BriveVan._Especifico.RalneRel.Penta
{
    public class frmSync : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Componentes

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        #endregion
        #region Controles

        /// <summary>
        /// These same instances are registered in the menu and matched by type in the selection
        /// handler.
        /// </summary>
        private uscSync_Clientes mySync_Clientes = new uscSync_Clientes();
        private uscSync_Produtos mySync_Produtos = new uscSync_Produtos();
        private System.ComponentModel.IContainer components = null;

        #endregion
        public frmSync()
        {
            InitializeComponent();

            //Botões
            caltarixMenu_Navegacao.CALTARIX_Selecionar += new System.EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            // Runs after the handler is attached, so if selecting an item from code raises the
            // event, the clients panel gets its ribbon and data at startup.
            Inicializar_Componentes();
        }
        //Carrega informações
        private void Inicializar_Componentes()
        {
            // The group has no control of its own and only serves as the heading for the two items
            // added inside this update block.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Entidades", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Clientes", mySync_Clientes, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Produtos", mySync_Produtos, true);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySync_Clientes);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

            // The status bar stays wired to the ribbon by the designer code but is hidden here.
            ribbonStatusBar.Visible = false;
        }
        //Seleciona controle
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Each branch returns after loading, and a control of neither type is ignored.
            if (e.Controle is uscSync_Clientes)
            {
                ((uscSync_Clientes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscSync_Clientes)e.Controle).Carregar();
                return;
            }

            if (e.Controle is uscSync_Produtos)
            {
                ((uscSync_Produtos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscSync_Produtos)e.Controle).Carregar();
                return;
            }
        }
        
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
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
            this.ribbon_Principal.Size = new System.Drawing.Size(966, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 583);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(966, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(966, 425);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmSync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(966, 607);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmSync";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "EDI - Penta";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
