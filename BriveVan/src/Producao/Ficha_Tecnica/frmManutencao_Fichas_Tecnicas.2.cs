/*
 * Hosts the structure maintenance panels in a navigation menu and switches between them. The
 * constructor builds the menu with a structure panel, three summary panels and an Excel importer,
 * then selects the structure panel. Each time a panel is selected, its ribbon is rebuilt and the
 * panel is reloaded. The two summary panels raise a drill-down event carrying a product ID; the
 * form loads that product on its own connection, passes it to the structure panel and switches the
 * menu to that panel.
 */
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Extensions;
using DevExpress.XtraBars;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using imgs = CALTARIX.Resources.Icones_24;
using BriveVan.Idiomas;
using static BriveVan.Util;

namespace BriveVan.Producao.Ficha_Tecnica
{
    public partial class frmManutencao_Fichas_Tecnicas : RibbonForm
    {
        #region "Componentes"

        /// <summary>
        /// Each panel is created once with the form and then reused; the menu items hold these same
        /// instances, which is how the selection handler and the drill-down find them.
        /// </summary>
        uscFicha_Tecnica myFicha_Tecnica = new uscFicha_Tecnica();
        uscManutencao_Fichas_Tecnicas_Sintetico myFichas_Tecnicas_Sintetico = new uscManutencao_Fichas_Tecnicas_Sintetico();
        uscManutencao_Fichas_Tecnicas_Analitico myFichas_Tecnicas_Analitico = new uscManutencao_Fichas_Tecnicas_Analitico();
        uscFicha_Tecnica_Recursividade myFicha_Tecnica_Recursividade = new uscFicha_Tecnica_Recursividade();        
        _Especifico.Alrera.Importador_Estrutura.uscImportador_Estrutura myImportador_Estrutura_Excel = new _Especifico.Alrera.Importador_Estrutura.uscImportador_Estrutura();
        #endregion        
        public frmManutencao_Fichas_Tecnicas()
        {
            InitializeComponent();
            // The handler is attached before Inicializar_Componentes selects the first panel.
            this.uscMenu_Navegacao_Ficha.CALTARIX_Selecionar += UscMenu_Navegacao_Ficha_CALTARIX_Selecionar;
            this.Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_Ficha_CALTARIX_Selecionar(object sender, _Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // The selected control is matched by type, and Criar_Ribbon runs before Carregar on
            // every selection. Only the structure panel builds its ribbon without the form's main
            // page. The importer matches no branch, so nothing is called for it.
            if (e.Controle is uscFicha_Tecnica)
            {
                ((uscFicha_Tecnica)e.Controle).Criar_Ribbon();
                ((uscFicha_Tecnica)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Fichas_Tecnicas_Sintetico)
            {
                ((uscManutencao_Fichas_Tecnicas_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Fichas_Tecnicas_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is uscManutencao_Fichas_Tecnicas_Analitico)
            {
                ((uscManutencao_Fichas_Tecnicas_Analitico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Fichas_Tecnicas_Analitico)e.Controle).Carregar();
            }        
            else if (e.Controle is uscFicha_Tecnica_Recursividade)
            {
                ((uscFicha_Tecnica_Recursividade)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscFicha_Tecnica_Recursividade)e.Controle).Carregar();
            }
        }
        #region "Métodos"
        private void Inicializar_Componentes()
        {
            // Menu changes are batched between CALTARIX_BeginUpdate and CALTARIX_EndUpdate; the
            // image keys used below must match the names registered in svgImageCollection by
            // InitializeComponent.
            this.uscMenu_Navegacao_Ficha.CALTARIX_BeginUpdate();

            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP01, null);
            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP01_01, myFicha_Tecnica, this.svgImageCollection["Estrutura"].CALTARIX_GetImage(20, 20));
            
            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02, null);
            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02_01, this.myFichas_Tecnicas_Sintetico, this.svgImageCollection["Sintetico"].CALTARIX_GetImage(20, 20));
            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02_02, this.myFichas_Tecnicas_Analitico, this.svgImageCollection["Analitico"].CALTARIX_GetImage(20, 20));
            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP02_03, this.myFicha_Tecnica_Recursividade, this.svgImageCollection["Recursividade"].CALTARIX_GetImage(20, 20));
            
            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Grupo(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP03, null);
            this.uscMenu_Navegacao_Ficha.CALTARIX_Adicionar_Item(Mensagens_Telas.frmManutencao_Fichas_Tecnicas__Menu__GRP03_01, this.myImportador_Estrutura_Excel, this.svgImageCollection["Excel"].CALTARIX_GetImage(20, 20));

            this.uscMenu_Navegacao_Ficha.CALTARIX_EndUpdate();
            this.uscMenu_Navegacao_Ficha.CALTARIX_Exibir_Menu = true;
            this.uscMenu_Navegacao_Ficha.CALTARIX_Exibir_Titulo = true;

            // Runs after the items are added, so the structure panel instance is already in the
            // menu when it is selected.
            this.uscMenu_Navegacao_Ficha.CALTARIX_Selecionar_Item(this.myFicha_Tecnica);
            
            this.ribbonStatusBar.Visible = false;


            // Both summary panels share one drill-down handler.
            myFichas_Tecnicas_Sintetico.CALTARIX_Detalhar_Estrutura += MyFichas_Tecnicas_CALTARIX_Detalhar_Estrutura;
            myFichas_Tecnicas_Analitico.CALTARIX_Detalhar_Estrutura += MyFichas_Tecnicas_CALTARIX_Detalhar_Estrutura;
        }


        #endregion
        #region "Eventos"

        private void MyFichas_Tecnicas_CALTARIX_Detalhar_Estrutura(object sender, DetEstrutura_EvtArgs e)
        {
            // Blank or whitespace IDs are ignored before any connection is opened.
            if (e.ID.IsNullOrWhiteSpace())
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Each drill-down gets a new connection built from the logon string, and the
                // finally block closes it whatever the outcome.
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                clsProduto objProduto = new clsProduto(Sessao.Sessao_Atual, objConexao);
                objProduto.Pkey = e.ID;

                // If no product is found by Pkey, nothing changes and no message is shown;
                // otherwise its structure is loaded into the structure panel, while the connection
                // is still open, before the menu switches to it.
                if (objProduto.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.Pkey))
                {
                    this.myFicha_Tecnica.Carregar_Ficha_Tecnica(objProduto);
                    this.uscMenu_Navegacao_Ficha.CALTARIX_Selecionar_Item(this.myFicha_Tecnica);
                }
            }
            finally
            {
                // objConexao is still null if its constructor threw, and only an open connection
                // is closed.
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }

        }
        #endregion
    }
}
