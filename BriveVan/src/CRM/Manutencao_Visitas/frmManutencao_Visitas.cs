/*
 * Hosts a navigation menu with three visit views, Sintético, Tabela Dinâmica (Pivot) and Ações,
 * that all read one shared filter control. The constructor builds the designer controls,
 * subscribes to menu selection and links the Sintético grid's refresh event to the Pivot before it
 * registers the menu items. When a view is selected, it builds its ribbon on the main page and
 * loads with the shared filter. The filter's refresh event is routed to the Sintético grid when
 * Sintético or Pivot is showing, or to Ações when Ações is showing.
 */
using CALTARIX.Resources;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.CRM.Manutencao_Visitas
{
    public class frmManutencao_Visitas : RibbonForm
    {
        // Tela de Filtro + 1 tab por UC, com o filtro compartilhado entre elas.
        uscManutencao_Visitas_Filtro myUscManutencao_Visitas_Filtro = new uscManutencao_Visitas_Filtro();
        /// <summary>
        /// Each view control is created once per form and reused on every selection, and the
        /// refresh handler compares these same instances by reference against the selected control.
        /// </summary>
        uscManutencao_Visitas_Sintetico myUscManutencao_Visitas_Sintetico = new uscManutencao_Visitas_Sintetico();
        uscManutencao_Visitas_Pivot myUscManutencao_Visitas_Pivot = new uscManutencao_Visitas_Pivot();
        uscManutencao_Visitas_Acoes myUscManutencao_Visitas_Acoes = new uscManutencao_Visitas_Acoes();

        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Visitas()
        {
            InitializeComponent();
            // The handler is subscribed before Inicializar_Componentes runs, so a selection raised
            // while items are added or the first item is selected already reaches it.
            uscMenu_Navegacao_Visitas.CALTARIX_Selecionar += UscMenu_Navegacao_Visitas_CALTARIX_Selecionar;

            // Ao receber novo snapshot no grid Sintético, repassa pra UC Pivot.
            myUscManutencao_Visitas_Sintetico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                myUscManutencao_Visitas_Pivot.Atualizar_Grid(e);
            };

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao_Visitas.CALTARIX_BeginUpdate();

            uscMenu_Navegacao_Visitas.CALTARIX_Adicionar_Grupo("Visualizações", null);
            uscMenu_Navegacao_Visitas.CALTARIX_Adicionar_Item("Sintético"    , myUscManutencao_Visitas_Sintetico, Icones_16.Tabela_Sintetico);
            uscMenu_Navegacao_Visitas.CALTARIX_Adicionar_Item("Tabela Dinâmica", myUscManutencao_Visitas_Pivot  , Icones_16.PivotTable);
            uscMenu_Navegacao_Visitas.CALTARIX_Adicionar_Item("Ações"        , myUscManutencao_Visitas_Acoes  , Icones_16.Chat);

            uscMenu_Navegacao_Visitas.CALTARIX_EndUpdate();

            // The Pivot gets the shared filter here, before any view is chosen, because the
            // Sintético event forwards data to it even while another view is showing.
            myUscManutencao_Visitas_Pivot.Carregar(myUscManutencao_Visitas_Filtro);
            uscMenu_Navegacao_Visitas.CALTARIX_Selecionar_Item(myUscManutencao_Visitas_Sintetico);
            uscMenu_Navegacao_Visitas.CALTARIX_Exibir_Menu   = true;
            uscMenu_Navegacao_Visitas.CALTARIX_Exibir_Titulo = true;

            this.ribbonStatusBar.Visible = false;

            // The filters are cleared before the refresh handler below is attached.
            myUscManutencao_Visitas_Filtro.Limpar_Filtros();

            // Botão Atualizar do filtro propaga pra UC ativa.
            myUscManutencao_Visitas_Filtro.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // Sintético and Pivot both refresh through the Sintético grid: its
                // CALTARIX_Atualizar_Grid event hands the new data on to the Pivot, so the Pivot
                // is never queried directly here.
                if (uscMenu_Navegacao_Visitas.CALTARIX_UserControl_Selecionado == myUscManutencao_Visitas_Sintetico ||
                    uscMenu_Navegacao_Visitas.CALTARIX_UserControl_Selecionado == myUscManutencao_Visitas_Pivot)
                    myUscManutencao_Visitas_Sintetico.Atualizar_Grid();
                else if (uscMenu_Navegacao_Visitas.CALTARIX_UserControl_Selecionado == myUscManutencao_Visitas_Acoes)
                    myUscManutencao_Visitas_Acoes.Atualizar_Grid();
            };
        }

        private void UscMenu_Navegacao_Visitas_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Every selection rebuilds the chosen view's ribbon on the main page and reloads it
            // with the same filter instance, so switching back and forth repeats both calls; a
            // control of any other type is ignored.
            if (e.Controle is uscManutencao_Visitas_Sintetico uscSint)
            {
                uscSint.Criar_Ribbon(this.ribbonPage_Principal);
                uscSint.Carregar(myUscManutencao_Visitas_Filtro);
            }
            else if (e.Controle is uscManutencao_Visitas_Pivot uscPiv)
            {
                uscPiv.Criar_Ribbon(this.ribbonPage_Principal);
                uscPiv.Carregar(myUscManutencao_Visitas_Filtro);
            }
            else if (e.Controle is uscManutencao_Visitas_Acoes uscAc)
            {
                uscAc.Criar_Ribbon(this.ribbonPage_Principal);
                uscAc.Carregar(myUscManutencao_Visitas_Filtro);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and this check
            // skips it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao_Visitas = new BriveVan._Componentes.uscMenu_Navegacao();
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
            this.ribbon_Principal.Size = new System.Drawing.Size(1043, 143);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 502);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1043, 31);
            // 
            // uscMenu_Navegacao_Visitas
            // 
            this.uscMenu_Navegacao_Visitas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Visitas.Location = new System.Drawing.Point(0, 143);
            this.uscMenu_Navegacao_Visitas.Name = "uscMenu_Navegacao_Visitas";
            this.uscMenu_Navegacao_Visitas.Size = new System.Drawing.Size(1043, 359);
            this.uscMenu_Navegacao_Visitas.TabIndex = 4;
            // 
            // frmManutencao_Visitas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1043, 533);
            this.Controls.Add(this.uscMenu_Navegacao_Visitas);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Visitas";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Visitas";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private BriveVan._Componentes.uscMenu_Navegacao uscMenu_Navegacao_Visitas;
    }
}
