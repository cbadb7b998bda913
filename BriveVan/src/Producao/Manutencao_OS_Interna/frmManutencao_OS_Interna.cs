/*
 * Hosts the internal work-order maintenance screen. It combines a shared filter panel, a
 * navigation menu and two modules: a summary grid and an indicators panel. The constructor builds
 * the designer controls, docks the filter at the top, gives the grid module a reference to it and
 * registers both modules in the menu. Selecting a module makes it build its ribbon on the main
 * page and load data; the indicators get the filter's start and end dates. When the filter raises
 * its refresh event, only the module currently selected in the menu is reloaded.
 */
namespace BriveVan.Producao.Manutencao_OS_Interna
{
    /// <summary>Tela Principal da Manutenção de Ordem de Serviço Interna.</summary>
    public class frmManutencao_OS_Interna : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtro;

        /// <summary>
        /// These three controls are created once with the form, and this filter instance is shared
        /// by the grid module and the refresh handler.
        /// </summary>
        private uscManutencao_OS_Interna_Filtros myFiltros = new uscManutencao_OS_Interna_Filtros();
        private uscManutencao_OS_Interna myManutencao_OS = new uscManutencao_OS_Interna();
        private uscManutencao_OS_Interna_Indicadores myIndicadores = new uscManutencao_OS_Interna_Indicadores();

        /// <summary>Construtor.</summary>
        public frmManutencao_OS_Interna()
        {
            // Inicializa os componentes da tela.
            InitializeComponent();

            // Inicializa os dados da tela.
            Inicializar_Componentes();

            // Assinar Eventos.
            myFiltros.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // The selected control is checked by type; if it is neither module, the refresh
                // does nothing.
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OS_Interna)
                    myManutencao_OS.Atualizar_Grid();
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_OS_Interna_Indicadores)
                    myIndicadores.Carregar(myFiltros.Data_Inicial, myFiltros.Data_Final);
            };
        }

        /// <summary>Inicializa os componentes da Tela.</summary>
        private void Inicializar_Componentes()
        {
            // Filtros.
            myFiltros.Limpar_Filtros();
            // Fill docking makes the filter take the whole top panel, which the designer docks at
            // the top with a height of 97.
            myFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Filtro.Controls.Add(myFiltros);

            // Módulos.
            myManutencao_OS.Filtros = myFiltros;

            // Menu Navegação.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Manutenção", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_OS, true, "");

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Indicadores", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Painel", myIndicadores, true, "");

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // The handler is subscribed before the initial selection below; if subscribed after
            // it, that selection would not reach this handler.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_OS);

            // Personalização.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        /// <summary>Ocorre quando um Módulo seleciona.</summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Both branches build the module's ribbon on the same main page before loading its
            // data.
            if (e.Controle is uscManutencao_OS_Interna)
            {
                ((uscManutencao_OS_Interna)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OS_Interna)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_OS_Interna_Indicadores)
            {
                ((uscManutencao_OS_Interna_Indicadores)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_OS_Interna_Indicadores)e.Controle).Carregar(myFiltros.Data_Inicial, myFiltros.Data_Final);
            }
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The filter control is a child of the filter panel, so it is disposed through the
                // base call rather than here.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            xtraUserControl_Filtro = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem });
            ribbon.Location = new System.Drawing.Point(0, 0);
            ribbon.MaxItemId = 1;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon.Size = new System.Drawing.Size(860, 143);
            ribbon.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 568);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new System.Drawing.Size(860, 31);
            // 
            // caltarixMenu_Navegacao
            // 
            caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 240);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 328);
            caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // xtraUserControl_Filtro
            // 
            xtraUserControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            xtraUserControl_Filtro.Location = new System.Drawing.Point(0, 143);
            xtraUserControl_Filtro.Name = "xtraUserControl_Filtro";
            xtraUserControl_Filtro.Size = new System.Drawing.Size(860, 97);
            xtraUserControl_Filtro.TabIndex = 10;
            // 
            // frmManutencao_OS_Interna
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(860, 599);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(xtraUserControl_Filtro);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Name = "frmManutencao_OS_Interna";
            Ribbon = ribbon;
            StatusBar = ribbonStatusBar;
            Text = "Manutenção de Ordem de Serviço Interna";
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
