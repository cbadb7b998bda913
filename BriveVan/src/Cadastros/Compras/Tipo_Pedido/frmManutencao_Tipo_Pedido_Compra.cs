/*
 * Hosts the purchase order type list inside a navigation menu on a ribbon form. The constructor
 * builds the designer controls, subscribes to the menu's selection event and then registers and
 * selects a single "Sintético" item. The selection handler gives the list control this form's
 * ribbon page and then loads it. After that the menu, its title and the status bar are hidden.
 */
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Compras.Tipo_Pedido
{
    /// <summary>
    /// The list control is created with the form, so the same instance is registered as the menu
    /// item, selected, and then recognised in the selection handler.
    /// </summary>
    public class frmManutencao_Tipo_Pedido_Compra : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        // --------------------------------------------------------------------------------
        // Propriedades
        // --------------------------------------------------------------------------------
        private uscManutencao_Tipo_Pedido_Compra_Sintetico myManutencao_Tipo_Pedido_Compra_Sintetico = new uscManutencao_Tipo_Pedido_Compra_Sintetico();
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Construtores
        // --------------------------------------------------------------------------------
        public frmManutencao_Tipo_Pedido_Compra()
        {
            //Inicializa os componentes
            this.InitializeComponent();

            //Adiciona eventos
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_Selecionar += this.CaltarixMenu_Navegacao_Manutencao_Tipo_Pedido_CALTARIX_Selecionar;


            //Carrega os componentes
            this.Inicializar_Componentes();
        }
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Procedimentos
        // --------------------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            //Opções do menu
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_BeginUpdate();
            // Adding the group and item between CALTARIX_BeginUpdate and CALTARIX_EndUpdate
            // batches the menu changes; the item wraps the existing control instance rather than a
            // new one.
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_Tipo_Pedido_Compra_Sintetico, true, "", null, null);
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_EndUpdate();
            // The CALTARIX_Selecionar handler is attached in the constructor before this runs, so
            // this selection reaches the handler that builds the ribbon and loads the list.
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_Selecionar_Item(this.myManutencao_Tipo_Pedido_Compra_Sintetico);


            //Oculta o Ribbon
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_Exibir_Menu = false;
            // These run only after the selection above has already built the ribbon groups and
            // started loading the list.
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Eventos
        // --------------------------------------------------------------------------------
        private void CaltarixMenu_Navegacao_Manutencao_Tipo_Pedido_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the list control type gets this handling; Criar_Ribbon runs before Carregar, so
            // the control already has its ribbon when loading starts.
            if (e.Controle is uscManutencao_Tipo_Pedido_Compra_Sintetico) { ((uscManutencao_Tipo_Pedido_Compra_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal); ((uscManutencao_Tipo_Pedido_Compra_Sintetico)e.Controle).Carregar(); }
        }
        // --------------------------------------------------------------------------------

        // --------------------------------------------------------------------------------
        // Dispose e InitializeComponent
        // --------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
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
            // caltarixMenu_Navegacao_Manutencao_Tipo_Pedido
            // 
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.Name = "caltarixMenu_Navegacao_Manutencao_Tipo_Pedido";
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido.TabIndex = 7;
            // 
            // frmManutencao_Tipo_Pedido
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Manutencao_Tipo_Pedido);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Tipo_Pedido";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Tipo de Pedido";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        /// <summary>
        /// The navigation menu fills the space between the ribbon and the status bar and holds the
        /// list control as its only item.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Manutencao_Tipo_Pedido;
        // --------------------------------------------------------------------------------
    }
}
