/*
 * Shows a read-only grid of transfer rows returned by a stored procedure, with ribbon buttons
 * enabled from the grid's current keys. The host first calls Criar_Ribbon, which stores the form's
 * ribbon and adds the Principal and Fechar groups. It then calls Carregar, which configures the
 * grid once and refreshes the data. Each refresh, and each focus, selection or filter change, ends
 * in Gerenciar_Ribbon, so the button states follow the grid.
 */
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using System;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraTreeList;
using CALTARIX.Resources;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Transferencia_Almoxarifados {
    [ToolboxItem(false)]
    public partial class uscManutencao_Transferencias_Sintetico : UserControl {

        #region "Definições"
        /// <summary>
        /// Parsed as a Guid in Inicializar_Componentes to choose which saved grid layouts are
        /// loaded for the logged user.
        /// </summary>
        const string myGrid_Layout_ID = "2ea38117-f8c2-4d1c-bd88-4acb2936a719";
        #endregion

        #region "Variáveis de Acesso"
        /// <summary>
        /// Null until Criar_Ribbon runs; grid events that call Gerenciar_Ribbon before that end in
        /// its empty catch.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        #endregion

        #region "Construtores"
        public uscManutencao_Transferencias_Sintetico() {
            InitializeComponent();
            // Subscribed in the constructor, so each handler is attached exactly once per
            // instance, however often Carregar runs.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };


            //Define 2 cliques na grid como sendo o evento Detalhes
            gridView_Sintetico.DoubleClick += (s, ee) => { this.ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes can each alter the keys that Gerenciar_Ribbon
            // reads, so all three re-evaluate the buttons.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { this.Gerenciar_Ribbon(); };
        }

        #endregion

        #region "Inicializadores"
        /// <summary>
        /// Runs only on the first Carregar. It binds the options bar to the grid, loads the saved
        /// layouts and applies the fixed view attributes, then sets the buttons and clears the
        /// filters.
        /// </summary>
        private void Inicializar_Componentes() {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            //Fixar parâmetros da grade
            var myAtributos = new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False, Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True, Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False, Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True, Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False, Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True, Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False, Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False, Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = true };
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(myAtributos);

            //Gerenciar Ribbon
            Gerenciar_Ribbon();

            Limpar_Filtros();
        }

        #endregion

        #region Funções

        /// <summary>
        /// The first call runs setup once, guarded by myCarregado. Every call, the first included,
        /// reloads the data with no row refocused.
        /// </summary>
        public void Carregar() {
            if (!myCarregado) Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }

        private bool myCarregado = false;
        /// <summary>
        /// The filter panel of this screen holds no filter, so clearing it leaves nothing to reset.
        /// </summary>
        private void Limpar_Filtros() {
        }

        /// <summary>
        /// Passes an empty ID, which the overload below treats as no row to refocus.
        /// </summary>
        private void Atualizar_Grid() {
            this.Atualizar_Grid(String.Empty);
        }
        private void Atualizar_Grid(string sID_Item_Selecionado) {
            // Paired with Util.Trabalho.Descansar in finally, so it is undone even when the
            // procedure call throws.
            Util.Trabalho.Iniciar(true);

            // Declared outside the try block so that finally can close whatever connection was
            // opened.
            ConexaoSqlClient Cx = null;
            try {
                //Mapeia campos com SQL
                Cx = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure SP = new Stored_Procedure("sp_uscManutencao_XXXXX_Sintetico_Atualizar_Grid");
                Cx.Carregar_Stored_Procedure(SP);

                // Only the first table of the returned DataSet is bound.
                this.gridControl_Sintetico.DataSource = SP.Retorno_DataSet.Tables[0];

                // An empty or whitespace ID skips the search.
                if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado)) {
                    for (int i = 0; i < gridView_Sintetico.RowCount; i++) {
                        // Scans rows in order and focuses the first whose ID value matches
                        // regardless of case. With "ab12", a row holding "AB12" is focused and the
                        // scan stops.
                        if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper().Equals(sID_Item_Selecionado.ToUpper())) {
                            gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }
            }
            finally {
                // The connection is closed even on failure. Cx stays null if its constructor
                // threw, which is why it is checked.
                if (Cx != null) Cx.Fechar();
                Cx = null;

                // Runs on success and on failure alike, so the buttons match whatever the grid now
                // holds.
                Gerenciar_Ribbon();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Aqui vamos validar o que o usuário fez e habilitar ou não os botões do ribbon
        /// </summary>
        private void Gerenciar_Ribbon() {
            try {
                // Detalhes needs at least one key and Qualquer exactly one: with three keys,
                // Detalhes is enabled and Qualquer disabled. Any exception, such as a null ribbon
                // or a missing button, is swallowed and leaves the buttons unchanged.
                List<string> tmpChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("campo_id", false);
                ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false)).Enabled = tmpChaves.Count > 0;
                ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer", false)).Enabled = tmpChaves.Count == 1;
            }
            catch { }
        }

        #endregion

        #region Faixa de Opções do Form

        /// <summary>
        /// Aqui você cria o ribbon que será inserido no form
        /// </summary>
        /// <param name="objRibbonPage"></param>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {

            //Salva o Ribbon que está no form, para facilitar a programação
            myRibbonControl = objRibbonPage.Ribbon;

            // The ribbon stored above is the one Gerenciar_Ribbon searches by button name, so the
            // name barButtonItem_Qualquer must stay the same in both places.
            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";//Esse grupo é considerado nível 2 para ser semper visível

            BarButtonItem objBotao_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem objBotao_Qualquer = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Botão Qualquer", "barButtonItem_Qualquer", Icones_16.Atmos_1, Icones_32.Atmos_1, null, true, false);
            objBotao_Qualquer.ItemClick += ObjBotao_Qualquer_ItemClick;

            var objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##"; //Esse grupo é considerado nível 2 para ser semper visível
            BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the hosting form, not only this control.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Also called on a grid double-click, which passes null event args.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e) {
        }

        /// <summary>
        /// The template button of this screen has no action yet, as Detalhes above.
        /// </summary>
        private void ObjBotao_Qualquer_ItemClick(object sender, ItemClickEventArgs e) {
        }

        /// <summary>
        /// Descarta a possibilidade de criar registros nos Sintéticos, pois os objetos criados não seriam exibidos nos mesmos (E seriam um problema na sequência de uso do usuário)
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e) {
            return;
        }

        #endregion

    }
}
