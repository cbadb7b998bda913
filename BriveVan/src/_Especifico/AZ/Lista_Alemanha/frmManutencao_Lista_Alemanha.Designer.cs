using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Lista_Alemanha
{
    public class frmManutencao_Lista_Alemanha : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        //=========================================
        // COMPONENTS
        //=========================================   
        #region COMPONENTS
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        #endregion
        //=========================================
        // PROPERTYS
        //========================================= 
        #region PROPERTYS
        private uscManutencao_Lista_Alemanha myManutencao_XXXXX_Sintetico = new uscManutencao_Lista_Alemanha();
        private System.ComponentModel.IContainer components = null;
        #endregion
        //=========================================
        // EVENTS    
        //=========================================
        #region EVENTS
        #region private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Lista_Alemanha)
            {
                ((uscManutencao_Lista_Alemanha)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Lista_Alemanha)e.Controle).Carregar();
            }
        }
        #endregion
        //=========================================
        #endregion
        //=========================================
        // INIT    
        //========================================= 
        #region INIT
        #region Constructor
        public frmManutencao_Lista_Alemanha()
        {
            this.InitializeComponent();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);

            this.Inicializar_Componentes();
        }
        #endregion
        //========================================= 
        #region private void Inicializar_Componentes()
        private void Inicializar_Componentes()
        {
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.myManutencao_XXXXX_Sintetico, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myManutencao_XXXXX_Sintetico);

            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }
        #endregion
        //=========================================
        #endregion
        //=========================================
        // Windows Form Designer generated code
        //========================================= 
        #region Windows Form Designer generated code
        #region Dispose       
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        //========================================= 
        #region InitializeComponent()
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();

            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();

            // Barra de Ribbon
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.ribbon_Principal.ExpandCollapseItem, this.ribbon_Principal.SearchEditItem });
            this.ribbon_Principal.Location = new Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { this.ribbonPage_Principal });
            this.ribbon_Principal.Size = new Size(953, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;

            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";

            // StatusBar de Ribbon
            this.ribbonStatusBar.Location = new Point(0, 546);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new Size(953, 24);

            this.caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new Size(953, 388);
            this.caltarixMenu_Navegacao.TabIndex = 7;

            // frmManutencao_Lista_Alemanha
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(953, 570);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Lista_Alemanha";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Lista Alemanha - Geração de Romaneios";

            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        //========================================= 
        #endregion
        //=========================================
    }
}
