/*
 * Shows a history of restriction releases for a chosen period in a grid and adds ribbon buttons
 * that act on the focused row. The owner must call Carregar to fill the grid: the first call also
 * sets up the grid, the period picker and the saved layouts, and later calls only reload.
 * Criar_Ribbon stores the ribbon that Gerenciar_Ribbon uses to turn the two row buttons on or off.
 * Gerenciar_Ribbon runs after each reload and whenever the focus or the column filter changes.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Restricao_Asalreraa.Liberacao {

    [ToolboxItem(false)]
    public partial class uscfrmLiberacao_Asalreraa_Historico : UserControl {
        /*/ Variáveis /*/
        private Form myOwner;
        /// <summary>
        /// Id under which this grid's saved layouts are loaded for the logged-in user; changing it
        /// loses access to layouts already saved under it.
        /// </summary>
        private const string myGrid_Layout_ID = "3F8B6C1E-5A2D-4E7B-9C41-8D0A6E2F7B35";
        /// <summary>
        /// Null until Criar_Ribbon runs; Gerenciar_Ribbon does nothing while it is null.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set after the first Carregar so later calls skip Inicializar_Componentes.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Same format as the label text set in the designer; {0} receives the server time of the
        /// last reload.
        /// </summary>
        private const string cntMsgAtualizacao = " Lista atualizada às: {0}";

        /*/ Inicialização /*/

        public uscfrmLiberacao_Asalreraa_Historico(Form owner) {
            // Passed on to clsLiberacao_Asalreraa_Documento.Detalhar when the details button is
            // clicked.
            this.myOwner = owner;

            InitializeComponent();

            // The refresh icon is set here from the image collection, which InitializeComponent
            // fills first.
            this.simpleButton_AtualizarGrid.ImageOptions.SvgImage = this.svgImageCollection["actions_refresh"];

            // The refresh button, focus changes and filter changes are hooked once here, so they
            // also work before Carregar is first called.
            this.simpleButton_AtualizarGrid.Click += (s, e) => { this.Atualizar_Grid(); };
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
        }

        private void Inicializar_Componentes() {
            // The options bar only works on the grid view assigned to it here.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Runs only once, from the first Carregar, because it reads the logged-in user.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new Componentes.Extensoes.ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // Marcar is called before the dates are set, so the default period is the last 30 days
            // up to now.
            this.caltarixPeriodo_Historico.Marcar();
            this.caltarixPeriodo_Historico.CALTARIX_Data_Final = DateTime.Now;
            this.caltarixPeriodo_Historico.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);

            // Usually returns at once, because the ribbon is normally created later by
            // Criar_Ribbon.
            this.Gerenciar_Ribbon();
        }

        /*/ Procedimentos /*/

        public void Carregar() {
            if (!this.myCarregado) {
                this.Inicializar_Componentes();
            }

            this.Atualizar_Grid();

            // Set after Atualizar_Grid even if the reload failed, since Atualizar_Grid handles its
            // own errors and does not throw.
            this.myCarregado = true;
        }

        /*/ Manipulação da Grid /*/

        private void Atualizar_Grid() {
            // Puts the grid in its busy state; the finally block takes it out again on every path,
            // including the early return.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                // The focused row's ID is saved as text so the same record can be focused again
                // after the list is replaced.
                string cod_linha_selecionada = string.Empty;

                if (gridView_Sintetico.FocusedRowHandle >= 0 && gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID") != null) {
                    cod_linha_selecionada = gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID").ToString();
                }

                System.Collections.Generic.List<Negocios.Seguranca.Restricao_Asalreraa.Restricao> lstItens = null;

                // The query returns an Exception instead of throwing; a non-null result means
                // lstItens must not be used.
                Exception error = new Negocios.Seguranca.Restricao_Asalreraa(Util.Sessao.Sessao_Atual.ID.ToString(), Util.Logon.String_Conexao).Pegar_Historico(this.caltarixPeriodo_Historico.CALTARIX_Data_Inicial, this.caltarixPeriodo_Historico.CALTARIX_Data_Final, out lstItens);

                if (error != null) {
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(error);
                    return;
                }

                // A separate connection is opened only to read the server clock, so the label
                // shows server time, not local time.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                this.labelControl_Ult_Atualizacao.Text = string.Format(cntMsgAtualizacao, objConexao.Pegar_Data_Servidor().ToString("dd/MM/yyyy HH:mm:ss"));

                // Replacing DataSource resets the focus, which is why the saved ID is looked up
                // next.
                gridControl_Sintetico.DataSource = lstItens;

                if (!string.IsNullOrWhiteSpace(cod_linha_selecionada)) {
                    // Linear scan for the first row whose ID text matches; for example, if ID 42
                    // was focused and now sits at row 5, row 5 gets focus. With no match the focus
                    // stays where the grid put it.
                    for (int index = 0; index < gridView_Sintetico.RowCount; index++) {
                        if (gridView_Sintetico.GetRowCellValue(index, "GridCol_ID").ToString() == cod_linha_selecionada) {
                            gridView_Sintetico.FocusedRowHandle = index;
                            break;
                        }
                    }
                }

                // Called again because reloading and refocusing can change which row is focused.
                this.Gerenciar_Ribbon();
            }
            catch (Exception exc) {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(exc);
            }
            finally {
                // The server-time connection is closed only if it was created and is still open.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                    objConexao.Fechar();
                }

                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /*/ Ribbon /*/

        private void Gerenciar_Ribbon() {
            if (this.myRibbonControl == null)
                return;

            try {
                // Both buttons are enabled only when a row is focused and Pode_Abrir accepts its
                // record; with no focused row Pode_Abrir is not called.
                bool confidencial = this.gridView_Sintetico.FocusedRowHandle >= 0 && clsLiberacao_Asalreraa_Documento.Pode_Abrir(this.gridView_Sintetico.GetFocusedRow() as Negocios.Seguranca.Restricao_Asalreraa.Restricao);

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = confidencial;
                // Any exception from the lookup or assignment is caught and ignored, so the
                // buttons keep their previous state.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Informacoes").Enabled = confidencial;
            }
            catch {
            }
        }

        /// <summary>
        /// Cria os controles do Ribbon para este componente
        /// </summary>
        /// <param name="objRibbonPage">Página do Ribbon onde os controles serão criados</param>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            // Stored so Gerenciar_Ribbon can later find the buttons by name on this ribbon.
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objPageGroup_Principal.Tag = "##";

            BarButtonItem objBotao_Detalhes = objPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes.Caption = "Detalhar Documento";
            objBotao_Detalhes.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);

            // Its name "barButtonItem_Informacoes" is the one Gerenciar_Ribbon looks up to enable
            // or disable it.
            objPageGroup_Principal.CALTARIX_Criar_Botao(
                "Central de Informações",
                "barButtonItem_Informacoes",
                this.svgImageCollection["bo_mydetails"]).ItemClick += new ItemClickEventHandler(ObjBotao_Informacoes_ItemClick);

            RibbonPageGroup objPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objPageGroup_Fechar.Tag = "##";

            // Closes the form that hosts this control, not only the control.
            objPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { this.ParentForm.Close(); };

            // Sets the new buttons at once to match the currently focused row.
            this.Gerenciar_Ribbon();
        }

        private void ObjBotao_Informacoes_ItemClick(object sender, ItemClickEventArgs e) {
            // Without a focused row, nothing is opened.
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            clsLiberacao_Asalreraa_Documento.Abrir_Central_Informacoes(this.gridView_Sintetico.GetFocusedRow() as BriveVan.Negocios.Seguranca.Restricao_Asalreraa.Restricao);
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e) {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The owner form from the constructor is passed so the detail view is tied to it.
            clsLiberacao_Asalreraa_Documento.Detalhar(this.myOwner, this.gridView_Sintetico.GetFocusedRow() as BriveVan.Negocios.Seguranca.Restricao_Asalreraa.Restricao);
        }
    }
}
