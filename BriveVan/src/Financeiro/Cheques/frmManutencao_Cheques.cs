using System;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using BriveVan.Financeiro.Extrato_Bancario;

/// <summary>
/// Janela principal da manutenção de cheques.
/// Utiliza componentes genéricos de navegação/ribbon e integra os usercontrols
/// de filtro e grid da funcionalidade de cheques (fluxo de extrato).
/// </summary>
namespace BriveVan.Financeiro.Cheques
{
    #region Classe Principal

    public partial class frmManutencao_Cheques : RibbonForm
    {
        #region Construtores (Métodos)

        /// <summary>
        /// Abre a tela de manutenção de cheques, opcionalmente já reduzida
        /// aos cheques de um título específico.
        /// </summary>
        /// <param name="sTitulo_Pkey">Chave do título a limitar (vazio = todos os cheques).</param>
        /// <param name="bReceber">True quando o título é de receber; false quando é de pagar.</param>
        /// <param name="sDescricao">Descrição amigável do título exibida no cabeçalho do filtro.</param>
        public static void Abrir(string sTitulo_Pkey = "", bool bReceber = false, string sDescricao = ""
        )
        {
            frmManutencao_Cheques oForm = null;

            // Only one window exists per MDI parent; without an MDI parent a new window is always
            // created.
            if (Util.FormularioMDI != null)
            {
                foreach (Form f in Util.FormularioMDI.MdiChildren)
                {
                    if (f is frmManutencao_Cheques)
                    {
                        oForm = (frmManutencao_Cheques)f;
                        break;
                    }
                }
            }

            if (oForm == null)
            {
                oForm = new frmManutencao_Cheques();
                oForm.MdiParent = Util.FormularioMDI;

                // An empty or blank key leaves the window unlimited; on an already open window it
                // also leaves any current limit in place.
                if (!string.IsNullOrWhiteSpace(sTitulo_Pkey))
                    oForm.Limitar_Titulo(sTitulo_Pkey, bReceber, sDescricao
                    );

                oForm.Show();
            }
            else
            {
                // Reusing the window keeps its filter; a new limit is applied after activation and
                // requeries the grid immediately.
                oForm.Activate();

                if (!string.IsNullOrWhiteSpace(sTitulo_Pkey))
                    oForm.Limitar_Titulo(sTitulo_Pkey, bReceber, sDescricao
                    );
            }
        }

        /// <summary>
        /// Limita a tela a um título específico (ou limpa o limite quando sTitulo_Pkey = "").
        /// </summary>
        public void Limitar_Titulo(string sTitulo_Pkey, bool bReceber, string sDescricao
        )
        {
            // Before Load the filter is not ready, so the limit is only stored; Load clears the
            // filter and then applies the stored values. Calling here after Load updates the
            // filter and requeries at once.
            if (!myForm_Carregado)
            {
                //  Tela ainda nao totalmente construida: fica guardado e aplicado no Load
                myTitulo_Pkey = sTitulo_Pkey ?? string.Empty;
                myTitulo_Receber = bReceber;
                myTitulo_Descricao = sDescricao ?? string.Empty;
            }
            else
            {
                // The filter is updated before the grid so the query reads the new limit.
                myFiltro_Cheques.Limitar_Titulo(sTitulo_Pkey, bReceber, sDescricao
                );
                myCheques.Atualizar_Grid(
                );
            }
        }

        /// <summary>
        /// Atualiza o título da janela no cabeçalho conforme o limite ativo.
        /// </summary>
        private void Atualizar_Titulo_Tela(
        )
        {
            // The limit is read back from the filter, so the title follows whatever limit the
            // filter holds rather than the stored fields.
            this.Text = string.IsNullOrWhiteSpace(myFiltro_Cheques.Titulo_Pkey)
                ? "Manutenção de Cheques"
                : "Manutenção de Cheques - cheques do título " + myFiltro_Cheques.Titulo_Descricao
            ;
        }
        #endregion
        #region Atributos

        /// <summary>
        /// Created with the form so event wiring in the constructor can reference both controls
        /// before InitializeComponent finishes laying out.
        /// </summary>
        private uscManutencao_Extrato_Bancario_Cheques_Filtro myFiltro_Cheques = new uscManutencao_Extrato_Bancario_Cheques_Filtro(
        );
        private uscManutencao_Extrato_Bancario_Cheques myCheques = new uscManutencao_Extrato_Bancario_Cheques(
        );
        // Guardas para Limitar_Titulo chamados antes da tela terminar de abrir
        private bool myForm_Carregado = false;
        private bool myCheques_Carregados = false;
        private string myTitulo_Pkey = string.Empty;
        private bool myTitulo_Receber = false;
        private string myTitulo_Descricao = string.Empty;
        #endregion
        #region Construtores

        public frmManutencao_Cheques(
        )
        {
            InitializeComponent(
            );

            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar
            );

            //
            //  Atualiza a grid sempre que o filtro solicita
            //
            myFiltro_Cheques.CALTARIX_Atualizar_Grid += (s, e) =>
                myCheques.Atualizar_Grid(
                )
            ;

            //
            //  Atualiza a grid quando o filtro muda (limite de título, etc.)
            //
            myFiltro_Cheques.CALTARIX_Filtro_Alterado += (s, e) =>
                myCheques.Atualizar_Grid(
                )
            ;

            //
            //  Atualiza o título da janela quando o limite de título é alterado
            //
            myFiltro_Cheques.CALTARIX_Limite_Titulo_Alterado += (s, e) =>
                Atualizar_Titulo_Tela(
                )
            ;

            // Runs after the filter events are wired, since selecting the item here can already
            // trigger the selection handler.
            Inicializar_Componentes(
            );

            this.Load += frmManutencao_Cheques_Load;
        }
        #endregion
        #region Eventos

        private void frmManutencao_Cheques_Load(object sender, EventArgs e
        )
        {
            //
            //  Começa sempre com o filtro limpo, aplicando
            //  o limite de título imposto pela abertura contextual, se houver
            //
            myFiltro_Cheques.Limpar_Filtros(
            );

            if (!string.IsNullOrWhiteSpace(myTitulo_Pkey))
                myFiltro_Cheques.Limitar_Titulo(myTitulo_Pkey, myTitulo_Receber, myTitulo_Descricao
                );

            // Set only after the stored limit is applied, so a Limitar_Titulo arriving later goes
            // straight to the filter instead of being overwritten.
            myForm_Carregado = true;

            //
            //  Marca como carregados e dispara a primeira consulta apenas uma vez
            //
            if (!myCheques_Carregados)
            {
                // Set before querying so the selection handler will not run the first query again.
                myCheques_Carregados = true;
                myCheques.Atualizar_Grid(
                );
            }
        }
        #endregion
        #region Métodos

        private void Inicializar_Componentes(
        )
        {
            //
            //  Liga o filtro ao componente de grid antes de criar as abas
            //
            myCheques.CALTARIX_Componente_Filtro = myFiltro_Cheques;
            // The filter must be linked before the item is added and selected, because selection
            // loads the filter through the grid.
            myCheques.CALTARIX_Manutencao = true;

            //
            //  Adiciona o componente de cheques ao menu de navegação
            //
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate(
            );
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Consultas"
            );
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cheques"
                , myCheques
            );
            caltarixMenu_Navegacao.CALTARIX_EndUpdate(
            );

            // Selecting triggers CaltarixMenu_Navegacao_CALTARIX_Selecionar, which builds the ribbon; the
            // first grid query is still held back until Load.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myCheques
            );

            //
            //  Controla a exibição do painel de menu lateral
            //
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            // With a single item, the side menu and its title are hidden.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }
        #endregion
        #region Eventos

        /// <summary>
        /// Reage à seleção de um componente no menu de navegação,
        /// carregando o Ribbon/Filtro apropriados.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e
        )
        {
            // Ribbon, data and filter are loaded only for the cheques control; other selections
            // are ignored.
            if (e.Controle is uscManutencao_Extrato_Bancario_Cheques)
            {
                myCheques.Criar_Ribbon(ribbonPage_Principal
                );
                myCheques.Carregar(
                );
                myCheques.Carregar_Filtro(
                );

                //
                //  Primeira consulta da grid: só é disparada aqui depois do Load da tela
                //
                if (myForm_Carregado && !myCheques_Carregados)
                {
                    // The Load handler may already have run the first query; the shared flag keeps
                    // the grid from being queried twice on opening, whichever of Load or selection
                    // comes second.
                    myCheques_Carregados = true;
                    myCheques.Atualizar_Grid(
                    );
                }
            }
        }
        #endregion
    }
    #endregion
}
