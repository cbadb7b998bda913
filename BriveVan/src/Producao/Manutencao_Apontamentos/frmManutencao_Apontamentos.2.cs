/*
 * Hosts four apontamento views (summary, pivot, times detail, attributes detail) in a navigation
 * menu under a ribbon, and all four share one filter control. Picking a menu item makes that view
 * build its buttons on the single ribbon page and load the filter. When the filter raises its
 * update event, only the selected view's grid is refreshed. The pivot has no refresh of its own in
 * this form: it is redrawn from the summary's update event. Each view's own
 * Inicializar_Componentes call waits until the form is first shown.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static CALTARIX.Resources.Icones_16;

namespace BriveVan.Producao.Manutencao_Apontamentos
{
    public class frmManutencao_Apontamentos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Apontamentos;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary>
        /// The one filter instance; Inicializar_Componentes hands this same reference to all four
        /// views through CALTARIX_Componente_Filtro.
        /// </summary>
        uscManutencao_Apontamentos_Filtro myUscManutencao_Apontamentos_Filtro = new uscManutencao_Apontamentos_Filtro();
        uscManutencao_Apontamentos_Sintetico myUscManutencao_Apontamentos_Sintetico = new uscManutencao_Apontamentos_Sintetico();
        uscManutencao_Apontamentos_Sintetico_Pivot myUscManutencao_Apontamentos_Sintetico_Pivot = new uscManutencao_Apontamentos_Sintetico_Pivot();
        uscManutencao_Apontamentos_Analitico myUscManutencao_Apontamentos_Analitico = new uscManutencao_Apontamentos_Analitico();
        uscManutencao_Apontamentos_Atributos myUscManutencao_Apontamentos_Atributos = new uscManutencao_Apontamentos_Atributos();

        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Apontamentos()
        {
            InitializeComponent();

            // Must be attached before Inicializar_Componentes runs, because that method ends by
            // selecting the summary view; attached later, the first selection would build no
            // ribbon.
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Apontamentos_CALTARIX_Selecionar;

            // Forwards whatever the summary's update event carries, so a refresh of the summary
            // also redraws the pivot.
            myUscManutencao_Apontamentos_Sintetico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                myUscManutencao_Apontamentos_Sintetico_Pivot.Atualizar_Grid(e);
            };

            // Each view's own setup is deferred until the window is visible and wrapped in
            // Util.Trabalho.Iniciar(true) and Descansar.
            this.Shown += (s, e) =>
            {
                Util.Trabalho.Iniciar(true);
                myUscManutencao_Apontamentos_Sintetico.Inicializar_Componentes();
                myUscManutencao_Apontamentos_Sintetico_Pivot.Inicializar_Componentes();
                myUscManutencao_Apontamentos_Analitico.Inicializar_Componentes();
                myUscManutencao_Apontamentos_Atributos.Inicializar_Componentes();
                Util.Trabalho.Descansar();
            };
            Inicializar_Componentes();
        }


        void Inicializar_Componentes()
        {
            // Groups and items are added between BeginUpdate and EndUpdate.
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Grupo("Visualizações", null, true);

            // Each item pairs a title, the view control shown when it is picked, and an icon from
            // Icones_16; both detail items use Tabela_Analitico.
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Apontamentos_Sintetico, Tabela_Sintetico);
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Tabela Dinâmica", myUscManutencao_Apontamentos_Sintetico_Pivot, PivotTable);

            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Analítico (Horários)", myUscManutencao_Apontamentos_Analitico, Tabela_Analitico);
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Adicionar_Item("Analítico (Atributos)", myUscManutencao_Apontamentos_Atributos, Tabela_Analitico);

            caltarixMenu_Navegacao_Apontamentos.CALTARIX_EndUpdate();

            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Exibir_Titulo = true;
            ribbonStatusBar.Visible = false;

            // Filters are cleared before the refresh handler is attached and before any view
            // receives the filter.
            myUscManutencao_Apontamentos_Filtro.Limpar_Filtros();
            myUscManutencao_Apontamentos_Filtro.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // With the pivot selected, this still calls the summary's Atualizar_Grid, and the
                // pivot is then updated through the handler attached in the constructor. If no
                // view matches, nothing is refreshed.
                if ((caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Sintetico) ||
                    (caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Sintetico_Pivot))
                {
                    myUscManutencao_Apontamentos_Sintetico.Atualizar_Grid();
                }
                else if ((caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Analitico))
                {
                    myUscManutencao_Apontamentos_Analitico.Atualizar_Grid();
                }
                else if ((caltarixMenu_Navegacao_Apontamentos.CALTARIX_UserControl_Selecionado is uscManutencao_Apontamentos_Atributos))
                {
                    myUscManutencao_Apontamentos_Atributos.Atualizar_Grid();
                }
            };

            // All four views get the same filter object, so criteria set while one view is shown
            // still apply after switching to another.
            myUscManutencao_Apontamentos_Sintetico.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;
            myUscManutencao_Apontamentos_Sintetico_Pivot.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;
            myUscManutencao_Apontamentos_Analitico.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;
            myUscManutencao_Apontamentos_Atributos.CALTARIX_Componente_Filtro = myUscManutencao_Apontamentos_Filtro;

            // Selecting the summary here raises CALTARIX_Selecionar, building its ribbon before the
            // form is first shown.
            caltarixMenu_Navegacao_Apontamentos.CALTARIX_Selecionar_Item(myUscManutencao_Apontamentos_Sintetico);
        }

        private void CaltarixMenu_Navegacao_Apontamentos_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Every view builds its ribbon on the same ribbonPage_Principal, then reloads the
            // shared filter. A control that matches none of the four types gets neither step.
            if (e.Controle is uscManutencao_Apontamentos_Sintetico)
            {
                myUscManutencao_Apontamentos_Sintetico.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Sintetico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Apontamentos_Sintetico_Pivot)
            {
                myUscManutencao_Apontamentos_Sintetico_Pivot.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Sintetico_Pivot.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Apontamentos_Analitico)
            {
                myUscManutencao_Apontamentos_Analitico.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Analitico.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Apontamentos_Atributos)
            {
                myUscManutencao_Apontamentos_Atributos.Criar_Ribbon(ribbonPage_Principal);
                myUscManutencao_Apontamentos_Atributos.Carregar_Filtro();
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
        /// The heights stack within the 472-pixel client height: the 158-pixel ribbon at the top,
        /// the menu filling 158 to 448, and the 24-pixel status bar, which Inicializar_Componentes
        /// hides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Apontamentos = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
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
            // caltarixMenu_Navegacao_Apontamentos
            // 
            this.caltarixMenu_Navegacao_Apontamentos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Apontamentos.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Apontamentos.Name = "caltarixMenu_Navegacao_Apontamentos";
            this.caltarixMenu_Navegacao_Apontamentos.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao_Apontamentos.TabIndex = 7;
            // 
            // frmManutencao_Apontamentos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao_Apontamentos);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Apontamentos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Apontamentos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
