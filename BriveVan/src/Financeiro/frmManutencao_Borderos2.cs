using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Bordero;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro
{
    public partial class frmManutencao_Borderos2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Construtores

        public frmManutencao_Borderos2()
        {
            InitializeComponent();
            // The list panels take this form as their owner, so they are created here.
            mySintetico = new uscManutencao_Borderos_Sintetico(this);
            myAnalitico = new uscManutencao_Borderos_Analitico(this);

            // Ações
            caltarixMenu_Navegacao.CALTARIX_Selecionar += (s, e) =>
            {
                if (e.Controle is uscManutencao_Borderos_Sintetico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Borderos_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Borderos_Sintetico)e.Controle).Carregar();
                }
                else if (e.Controle is uscManutencao_Borderos_Analitico)
                {
                    xtraUserControl_Filtros.Visible = true;
                    ((uscManutencao_Borderos_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                    ((uscManutencao_Borderos_Analitico)e.Controle).Carregar();
                }
            };

            myFiltros.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // Filter changes only refresh when one of the two batch views is active. Each
                // case refreshes its own view with no item to reselect.
                if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Borderos_Sintetico)
                {
                    Atualizar_Dados_Sintetico(String.Empty);
                }
                else if (caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscManutencao_Borderos_Analitico)
                {
                    Atualizar_Dados_Analitico(String.Empty);
                }
            };

            // Atualizar Grid
            mySintetico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Sintetico(e.ID_Item_Selecionado);
            };

            myAnalitico.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Dados_Analitico(e.ID_Item_Selecionado);
            };

            // Runs after the handlers are attached, so the initial selection of the summary view
            // below already goes through CALTARIX_Selecionar.
            Inicializar_Componentes();
        }

        #endregion
        #region Funções

        private void Inicializar_Componentes()
        {
            // Adiciona os controles
            myFiltros.Dock = DockStyle.Fill;
            xtraUserControl_Filtros.Controls.Add(myFiltros);

            // Both views get the same filter panel so each can show or hide it.
            mySintetico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;
            myAnalitico.CALTARIX_Painel_Filtros = xtraUserControl_Filtros;

            // Adiciona os itens
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Borderôs");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintêtico", mySintetico, svgImageCollection["payment"].CALTARIX_GetImage(16,16));
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", myAnalitico, svgImageCollection["payment"].CALTARIX_GetImage(16, 16));
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true; // false = grid fixo
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false; // false = não exibe o título
            ribbonStatusBar.Visible = false; // Não exibe a statusbar
        }

        public async void Atualizar_Dados_Sintetico(string sID_Item_Selecionado)
        {
        }

        public async void Atualizar_Dados_Analitico(string sID_Item_Selecionado)
        {
        }
        #endregion
    }
}
