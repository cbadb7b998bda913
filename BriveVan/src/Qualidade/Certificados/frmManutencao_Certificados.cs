/*
 * Hosts four certificate maintenance views behind a navigation menu. Whenever a view is selected,
 * that view builds its commands on the shared ribbon page and loads its data. The constructor runs
 * the designer setup, subscribes to the menu's selection event, and then registers the views under
 * a single group and selects the first one. The four views are created once with the form and
 * reused on every selection, and ribbonPage_Principal is the one page they all write their ribbon
 * into.
 */
using BriveVan._Componentes;
using DevExpress.XtraBars.Ribbon;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Qualidade.Certificados
{
    public class frmManutencao_Certificados : RibbonForm
    {
        /// <summary>
        /// These view instances are created by field initializers, which run before the constructor
        /// body, so they already exist when Inicializar_Componentes registers them with the menu.
        /// </summary>
        private uscManutencao_Certificados_Sintetico myManutencao_Certificados_Sintetico = new uscManutencao_Certificados_Sintetico();
        private uscManutencao_Certificados_Modelos myManutencao_Certificados_Modelos = new uscManutencao_Certificados_Modelos();
        private uscManutencao_Certificados_Lotes myManutencao_Certificados_Lotes = new uscManutencao_Certificados_Lotes();
        private uscManutencao_Certificados_Observacoes myManutencao_Certificados_Observacoes = new uscManutencao_Certificados_Observacoes();

        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao_Certificados;

        private IContainer components;

        public frmManutencao_Certificados()
        {
            InitializeComponent();

            // The handler is attached before Inicializar_Componentes so that the initial
            // CALTARIX_Selecionar_Item call can raise it and the first view builds its ribbon and loads
            // its data.
            uscMenu_Navegacao_Certificados.CALTARIX_Selecionar += UscMenu_Navegacao_Certificados_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        /// <summary>
        /// All four items are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate, under the
        /// one "Opções" group.
        /// </summary>
        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Certificados.CALTARIX_BeginUpdate();
            uscMenu_Navegacao_Certificados.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao_Certificados.CALTARIX_Adicionar_Item("Certificados", myManutencao_Certificados_Sintetico, true);
            uscMenu_Navegacao_Certificados.CALTARIX_Adicionar_Item("Modelos de Certificado", myManutencao_Certificados_Modelos, true);
            uscMenu_Navegacao_Certificados.CALTARIX_Adicionar_Item("Lotes - Atributos de Entrada", myManutencao_Certificados_Lotes, true);
            uscMenu_Navegacao_Certificados.CALTARIX_Adicionar_Item("Observações Padrões - Pedido e Orçamento", myManutencao_Certificados_Observacoes, true);
            uscMenu_Navegacao_Certificados.CALTARIX_EndUpdate();
            // The certificates view is selected after CALTARIX_EndUpdate, once all four items exist,
            // making it the view shown when the window opens.
            uscMenu_Navegacao_Certificados.CALTARIX_Selecionar_Item(myManutencao_Certificados_Sintetico);
            // The menu is shown and its title hidden. The status bar stays linked to the ribbon
            // from the designer but is not visible.
            uscMenu_Navegacao_Certificados.CALTARIX_Exibir_Menu = true;
            uscMenu_Navegacao_Certificados.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Matches the selected control by its type, checked in a fixed order, and ignores a
        /// control of any other type. Each branch builds the view's ribbon on ribbonPage_Principal
        /// before calling Carregar.
        /// </summary>
        private void UscMenu_Navegacao_Certificados_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Certificados_Sintetico)
            {
                ((uscManutencao_Certificados_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Certificados_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Certificados_Modelos)
            {
                ((uscManutencao_Certificados_Modelos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Certificados_Modelos)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Certificados_Lotes)
            {
                ((uscManutencao_Certificados_Lotes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Certificados_Lotes)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Certificados_Observacoes)
            {
                ((uscManutencao_Certificados_Observacoes)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Certificados_Observacoes)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Releases the designer's component container only on an explicit dispose, then lets the
        /// base form do its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout stacks the ribbon (158 high), the menu (394) and the status bar (24) to fill
        /// the 576-pixel client height. The menu is added first, so docking gives it whatever space
        /// the ribbon and status bar leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Certificados = new BriveVan._Componentes.uscMenu_Navegacao();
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
            this.ribbon_Principal.Size = new System.Drawing.Size(1031, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 552);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1031, 24);
            // 
            // uscMenu_Navegacao_Certificados
            // 
            this.uscMenu_Navegacao_Certificados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Certificados.Location = new System.Drawing.Point(0, 158);
            this.uscMenu_Navegacao_Certificados.Name = "uscMenu_Navegacao_Certificados";
            this.uscMenu_Navegacao_Certificados.Size = new System.Drawing.Size(1031, 394);
            this.uscMenu_Navegacao_Certificados.TabIndex = 4;
            // 
            // frmManutencao_Certificados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1031, 576);
            this.Controls.Add(this.uscMenu_Navegacao_Certificados);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Certificados";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Certificados";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
