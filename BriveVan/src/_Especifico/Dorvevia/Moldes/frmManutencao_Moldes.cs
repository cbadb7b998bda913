/*
 * Hosts a single molds maintenance control inside a ribbon window, using a navigation menu that
 * holds only that one entry and is then hidden along with its title and the status bar. The
 * constructor builds the layout, subscribes to the menu's selection event, and then registers and
 * selects the entry. The selection handler passes the ribbon page to the selected control so it
 * can add its commands, and then has it load its data.
 */
namespace BriveVan._Especifico.Dorvevia.Moldes
{
    using DevExpress.XtraBars.Ribbon;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmManutencao_Moldes : RibbonForm
    {
        private RibbonControl ribbon_Principal = null;
        private RibbonPage ribbonPage_Principal = null;
        private RibbonStatusBar ribbonStatusBar = null;
        private _Componentes.uscMenu_Navegacao uscMenu_Navegacao_Importaca_Pedido = null;
  
        /// <summary>
        /// Created at field initialization, before InitializeComponent runs; it is both the
        /// registered menu item and the object the selection handler matches by type.
        /// </summary>
        private uscManutencao_Moldes myManutencao_Moldes = new uscManutencao_Moldes();
        private System.ComponentModel.IContainer components = null;
 
        public frmManutencao_Moldes()
        {
            InitializeComponent();

            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar += uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Moldes, true);
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_EndUpdate();

            // Selecting the summary view raises CALTARIX_Selecionar, so the handler must already
            // be subscribed (done in the constructor before this method) for its ribbon commands
            // and data to load on open.
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Selecionar_Item(this.myManutencao_Moldes);
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
          
        }

        private void uscMenu_Navegacao_Importaca_Pedido_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Controls of any other type are ignored, so Criar_Ribbon and Carregar run only for
            // the molds control, once per selection event.
            if (e.Controle is uscManutencao_Moldes Manutencao_Moldes)
            {
                Manutencao_Moldes.Criar_Ribbon(ribbonPage_Principal);
                Manutencao_Moldes.Carregar();

            }

 
        }



        protected override void Dispose(bool disposing)
        {
            // The components field is never assigned here and stays null, so only base.Dispose
            // releases the child controls.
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
            this.uscMenu_Navegacao_Importaca_Pedido = new BriveVan._Componentes.uscMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(50, 53, 50, 53);
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.OptionsMenuMinWidth = 550;
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1433, 271);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 793);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1433, 42);
            // 
            // uscMenu_Navegacao_Importaca_Pedido
            // 
            this.uscMenu_Navegacao_Importaca_Pedido.CALTARIX_Largura_Menu = 264;
            this.uscMenu_Navegacao_Importaca_Pedido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Importaca_Pedido.Location = new System.Drawing.Point(0, 271);
            this.uscMenu_Navegacao_Importaca_Pedido.Margin = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.uscMenu_Navegacao_Importaca_Pedido.Name = "uscMenu_Navegacao_Importaca_Pedido";
            this.uscMenu_Navegacao_Importaca_Pedido.Size = new System.Drawing.Size(1433, 522);
            this.uscMenu_Navegacao_Importaca_Pedido.TabIndex = 4;
            // 
            // frmManutencao_Moldes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1433, 835);
            this.Controls.Add(this.uscMenu_Navegacao_Importaca_Pedido);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.Name = "frmManutencao_Moldes";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Moldes";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
