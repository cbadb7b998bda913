/*
 * Shows and edits the fiscal-map rules of one Saida movement type in a grid, with its actions
 * placed on a ribbon page supplied by the host. The host calls Criar_Ribbon to build the buttons
 * and keep the ribbon, then Carregar, which sets up the grid options and the movement-type filter
 * once and then sets myCarregado. Choosing a movement type reloads the grid from a stored
 * procedure, and every focus, selection or filter change recomputes which buttons are enabled.
 * Detail, duplicate and new actions open modal forms keyed by a row's mtex_pkey or mtex_hifs_id
 * and reload on OK; imports copy rules row by row, and deletion removes checked rows in one
 * transaction.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes;
using BriveVan.Negocios.Fiscal;
using BriveVan.Componentes.Wait;
using BriveVan.Global;
using BriveVan.Componentes.DataAcess;
using BriveVan.Componentes.DataAcess.Atributos;
using BriveVan.Componentes.Filtros;
using System.Data.SqlClient;
using BriveVan.Idiomas;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscMapa_Fiscal_Regras : UserControl
    {
        private enum eTipo_Importacao_Regras
        {
            Regras_Antigas = 0,
            Regras_Novas = 1
        }

        /// <summary>
        /// Variável de controle para saber se está carregado, foi criada pois tá dandoproblema ao passar pelo ganhando ao passar no construtor.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Ribbon Control
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Only wires grid and filter events. Loading data waits for Carregar, because
        /// Atualizar_Grid returns early while myCarregado is still false.
        /// </summary>
        public uscMapa_Fiscal_Regras()
        {
            InitializeComponent();

            // A double-click runs the same path as the Detalhar Regra Fiscal button. The null
            // event args are never read by that handler.
            gridView_Mapa.DoubleClick += (s, ee) => ObjBotao_Detalhar_Regra_ItemClick(s, null);
            // Focus, selection and filter changes can all alter which rows count as selected, so
            // the button states are recomputed after each one.
            gridView_Mapa.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Mapa.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Mapa.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            // Changing the chosen movement type reloads the grid for that type, then refreshes the
            // buttons. The new-condition and import buttons depend on a type being chosen.
            caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
            {
                Atualizar_Grid();
                Gerenciar_Ribbon();
            };
        }

        #region Métodos Próprios

        /// <summary>
        /// Inicializa toda a parte visual do usuário
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Links the options bar to this grid so its column, export and print buttons act on
            // gridView_Mapa. The designer leaves this link null.
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Mapa;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            // Applies the attribute set built above to gridView_Mapa in one call. To change the
            // grid's look at run time, change objAtributos rather than the designer options.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Mapa, objAtributos);

            // This connection is used only to fill the filter's list and is closed right after
            // CALTARIX_Carregar.
            ConexaoSqlClient objBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // The "all" option and the grouped sale, purchase and return options are switched off.
            // A selection is therefore a single movement type whose Pkey Atualizar_Grid can send
            // as @mtex_moty_fkey.
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Devolucao_Venda = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Compra = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Compra_e_Devolucao = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Devolucao_Compra = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Permitir_Opcao_Movimentos_Venda_e_Devolucao = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Filtros.Tipo = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
            // Runs while myCarregado is still false, so a value change raised during this fill
            // does not query the grid.
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Carregar(objBanco, false);

            objBanco.Fechar();

            // Sets the first button states from whatever type the filter holds after loading. It
            // can only reach the buttons if Criar_Ribbon has already stored the ribbon.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Método que atualiza o Grid
        /// </summary>
        private void Atualizar_Grid()
        {
            // Skips loading until Carregar has finished setup, because the filter's change event
            // can fire before then.
            if (!myCarregado)
                return;

            // With no type chosen there is no key for @mtex_moty_fkey, so the method returns and
            // the grid keeps the rows it already had.
            if (caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento == null)
                return;

            // Puts the grid in its busy state for the query. CALTARIX_Trabalho_Descansar below
            // ends it.
            gridControl_Mapa.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient objBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The first result table is bound directly. Its columns must match the designer's
            // FieldName values, such as Sel, mtex_pkey, mtex_hifs_id and the hifs_ fields, because
            // the actions read rows by those names.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscMapa_Fiscal_Regras_Atualizar_Grid");
            objSP.Adicionar_Parametro("@mtex_moty_fkey", SqlDbType.Char,this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento.Pkey,false);
            objBanco.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);
            // Replacing the DataSource takes the Sel marks from the new table, so check marks set
            // by the user do not survive a reload.
            gridControl_Mapa.DataSource = objSP.Retorno_DataSet.Tables[0];
            objBanco.Fechar();

            gridControl_Mapa.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Método Público de acesso para fazer o carregamento do Form.
        /// </summary>
        public void Carregar()
        {
            // Only the first call runs setup. Later calls leave the grid, filter and options bar
            // as they are.
            if (!myCarregado)
                Inicializar_Componentes();

            // Set after setup, not before, so events raised while the filter is being filled do
            // not reach Atualizar_Grid.
            myCarregado = true;
        }

        /// <summary>
        /// Método que importa as regras de um tipo de movimento para outro tipo de movimento.
        /// </summary>
        /// <param name="sMoty_Pkey">Pkey do tipo de movimento das regras a serem importadas.</param>
        /// <param name="objTipo_Movimento_Destino">Tipo de movimento de destino, caso seja null é porq são regras antigas.</param>
        void Importar_Regras(string sMoty_Pkey, clsTipo_Movimento objTipo_Movimento_Destino)
        {
            // pegar regras
            ConexaoSqlClient objBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Lists the links of the source movement type. Each row's mtex_pkey is used to load
            // and copy one rule.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscMapa_Fiscal_Regras_Pegar_Dados");

            // Busy indicator for the whole copy loop. It is ended by Util.Trabalho.Descansar after
            // the connection closes.
            Util.Trabalho.Iniciar(true);

            objSP.Adicionar_Parametro("@mtex_moty_fkey", SqlDbType.Char, sMoty_Pkey, false);
            objBanco.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);

            // Each row costs two saves plus a rename. On an empty result nothing is saved, but the
            // grid still reloads and the success message is still shown.
            foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // percorrer regra, salvar exceção
                clsTipo_Movimento_Excecao_Fiscal objTipo_Movimento_Excecao_Fiscal = new clsTipo_Movimento_Excecao_Fiscal(Util.Sessao.Sessao_Atual, objBanco);
                // The loaded link and its fiscal exception are built on objBanco, so every save in
                // the loop goes through the one connection closed after it.
                objTipo_Movimento_Excecao_Fiscal.ID = objLinha["mtex_pkey"].ToString();
                objTipo_Movimento_Excecao_Fiscal.Carregar();

                // salvar exceção fiscal temporária
                clsExcecao_Fiscal objExcecao_Fiscal = objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal;
                objExcecao_Fiscal.Carregar();
                // ID, Codigo and Nome are reset before Salvar, and the saved object is then
                // assigned back to the link. TEMP is only a placeholder name, replaced once the
                // link has been saved and has an ID.
                objExcecao_Fiscal.ID = string.Empty;
                objExcecao_Fiscal.Nome = "TEMP";
                objExcecao_Fiscal.Codigo = string.Empty;
                objExcecao_Fiscal.Salvar();
                objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal = objExcecao_Fiscal;

                // salvar tipo de movimento para o destino desejado
                objTipo_Movimento_Excecao_Fiscal.ID = string.Empty;

                // With a null destination (the old-rule import) the link keeps the Tipo_Movimento
                // it was loaded with. Otherwise it is moved to the type chosen in the filter.
                if (objTipo_Movimento_Destino != null)
                    objTipo_Movimento_Excecao_Fiscal.Tipo_Movimento = objTipo_Movimento_Destino;

                // The link is saved with its ID emptied. The ID read back afterwards becomes the
                // fiscal exception's name.
                objTipo_Movimento_Excecao_Fiscal.Salvar();

                // renomear pro seu ID
                objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal.Nome = objTipo_Movimento_Excecao_Fiscal.ID.ToUpper();
                // Example: if the saved link's ID reads "ab12", the fiscal exception is renamed
                // "AB12" and saved a second time.
                objTipo_Movimento_Excecao_Fiscal.Excecao_Fiscal.Salvar();
            }

            objBanco.Fechar();

            Util.Trabalho.Descansar();

            // Reloads the grid for the type in the filter, which is the destination for new-rule
            // imports. Trazer_Tela_Imprtacao_Regras reloads once more after this returns.
            Atualizar_Grid();

            Util.Mensagem.Exibir_Informacao("Mapa fiscal importado com sucesso.");
        }

        /// <summary>
        /// Enables ribbon buttons from the mtex_pkey keys of the selected rows and from whether a
        /// movement type is chosen. Example: with two rows selected, Excluir Regra is on while
        /// Detalhar Condição, the three Duplicar buttons and Detalhar Regra are off. With none
        /// selected, all of those are off, and Nova Condição and both imports follow the filter.
        /// Testar is not touched here.
        /// </summary>
        void Gerenciar_Ribbon()
        {
            // Any exception while reading keys or setting buttons is discarded. If a name yields
            // no item, the Enabled assignment throws, the method stops, and the buttons after it
            // keep their previous state. myRibbonControl must have been set by Criar_Ribbon for
            // any button to change.
            try
            {
                // Pegar as PKEYS selecionadas...
                List<string> arrMoviment_Type_Exceptions_PKEYs = gridView_Mapa.CALTARIX_Pegar_Chaves("mtex_pkey", false);

                // Nova Condição, Importar and Copiar depend only on this flag, not on the grid
                // rows.
                bool bTipoMovimentoSelecionado = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento != null;

                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo_Condicao", false)).Enabled = bTipoMovimentoSelecionado;
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar_Condicao", false)).Enabled = arrMoviment_Type_Exceptions_PKEYs.Count == 1;
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir_Regra", false)).Enabled = arrMoviment_Type_Exceptions_PKEYs.Count >= 1;

                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar_Regras", false)).Enabled = bTipoMovimentoSelecionado;
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Copiar_Regras", false)).Enabled = bTipoMovimentoSelecionado;

                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar_Condicao", false)).Enabled = arrMoviment_Type_Exceptions_PKEYs.Count == 1;
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar_UF", false)).Enabled = arrMoviment_Type_Exceptions_PKEYs.Count == 1;
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar_NCM", false)).Enabled = arrMoviment_Type_Exceptions_PKEYs.Count == 1;
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhar", false)).Enabled = arrMoviment_Type_Exceptions_PKEYs.Count == 1;
            }
            catch { }
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Criar o Ribbon.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            #region Ribbon...
            // Kept so Gerenciar_Ribbon can find the buttons by the names given below. A button
            // renamed here must be renamed there too.
            this.myRibbonControl = objRibbonPage.Ribbon;

            // Grupo de Condição
            RibbonPageGroup objRibbonPageGroupCondicao = objRibbonPage.CALTARIX_Criar_Grupo("Condição", "ribbonPageGroup_Condicao");
            objRibbonPageGroupCondicao.Tag = @"##";

            BarButtonItem objBotaoNovaRegra = objRibbonPageGroupCondicao.CALTARIX_Criar_Botao("Nova Condição de Regra", "barButtonItem_Novo_Condicao", CALTARIX.Resources.Icones_16.Novo, CALTARIX.Resources.Icones_32.Novo, null, true, false);
            objBotaoNovaRegra.ItemClick += ObjBotao_Nova_Condicao_ItemClick;

            BarButtonItem objBotaoDetalharRegra = objRibbonPageGroupCondicao.CALTARIX_Criar_Botao("Detalhar Condição de Regra", "barButtonItem_Detalhar_Condicao", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar, null, true, false);
            objBotaoDetalharRegra.ItemClick += ObjBotao_Detalhar_Condicao_ItemClick;

            BarButtonItem objBotaoExcluirRegra = objRibbonPageGroupCondicao.CALTARIX_Criar_Botao("Excluir Regra", "barButtonItem_Excluir_Regra", CALTARIX.Resources.Icones_16.Excluir, CALTARIX.Resources.Icones_32.Excluir, null, true, false);
            objBotaoExcluirRegra.ItemClick += ObjBotao_Excluir_Regra_ItemClick;

            // Grupo de Importações...
            RibbonPageGroup objRibbonPageGroupImportacao = objRibbonPage.CALTARIX_Criar_Grupo("Importação", "ribbonPageGroup_Importacao");
            objRibbonPageGroupImportacao.Tag = @"##";

            // The old-rule import asks for source types with @antigos = 1 and copies their links
            // without changing their type.
            var objBotao_Importar_Regras = objRibbonPageGroupImportacao.CALTARIX_Criar_Botao("Importar Regras Antigas (ValnoTra 5.0)", "barButtonItem_Importar_Regras", CALTARIX.Resources.Icones_SVG.Importar_1, null, true, false);
            objBotao_Importar_Regras.ItemClick += ObjBotao_Importar_Regras_ItemClick;

            // Copies the rules of another movement type into the type currently chosen in the
            // filter, listing sources with @antigos = 0.
            var objBotao_Copiar_Regras = objRibbonPageGroupImportacao.CALTARIX_Criar_Botao("Importar de Outro Tipo de Movimento", "barButtonItem_Copiar_Regras", CALTARIX.Resources.Icones_SVG.Importar_1, null, true, false);
            objBotao_Copiar_Regras.ItemClick += ObjBotao_Copiar_Regras_ItemClick;

            // Grupo de Duplicação...
            RibbonPageGroup objRibbonPageGroupDuplicacao = objRibbonPage.CALTARIX_Criar_Grupo("Duplicação", "ribbonPageGroup_Importacao");
            objRibbonPageGroupDuplicacao.Tag = @"##";

            var objBotao_Duplicar_Condicao = objRibbonPageGroupDuplicacao.CALTARIX_Criar_Botao("Duplicar Condição de Aplicação", "barButtonItem_Duplicar_Condicao", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, null, true, false);
            objBotao_Duplicar_Condicao.ItemClick += ObjBotao_Duplicar_Condicao_ItemClick;

            var objBotao_Duplicar_UF = objRibbonPageGroupDuplicacao.CALTARIX_Criar_Botao("Duplicar Condição para UF", "barButtonItem_Duplicar_UF", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, null, true, false);
            objBotao_Duplicar_UF.ItemClick += ObjBotao_Duplicar_UF_ItemClick;

            var objBotao_Duplicar_NCM = objRibbonPageGroupDuplicacao.CALTARIX_Criar_Botao("Duplicar Condição para NCM", "barButtonItem_Duplicar_NCM", CALTARIX.Resources.Icones_16.Copiar, CALTARIX.Resources.Icones_32.Copiar, null, true, false);
            objBotao_Duplicar_NCM.ItemClick += ObjBotao_Duplicar_NCM_ItemClick;

            // Grupo da Regra...
            RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Regra", "ribbonPageGroup_Regra");
            objRibbonPageGroup.Tag = @"##";

            // Opens the rule by mtex_hifs_id, while the condition and duplicate buttons open rows
            // by mtex_pkey.
            var objBotao_Detalhar_Regra = objRibbonPageGroup.CALTARIX_Criar_Botao("Detalhar Regra Fiscal", "barButtonItem_Detalhar", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar, null, true, false);
            objBotao_Detalhar_Regra.ItemClick += ObjBotao_Detalhar_Regra_ItemClick;

            // The icon comes from the designer's svgImageCollection under the key
            // insertequationcaption. Gerenciar_Ribbon never disables this button.
            var objBotao_Testar_Regra = objRibbonPageGroup.CALTARIX_Criar_Botao("Testar Regras", "barButtonItem_Testar", svgImageCollection["insertequationcaption"], null, true, false);
            objBotao_Testar_Regra.ItemClick += ObjBotao_Testar_Regra_ItemClick;

            // Grupo de Fechar...
            RibbonPageGroup objRibbonPageGroupFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroupFechar.Tag = @"##";

            var objBotao_Fechar = objRibbonPageGroupFechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the whole form that hosts this control, not only the ribbon page.
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };

            #endregion
        }

        /// <summary>
        /// Opens the rule test form modally. The grid is not reloaded afterwards.
        /// </summary>
        private void ObjBotao_Testar_Regra_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmMapa_Fiscal_Testar objForm = new frmMapa_Fiscal_Testar();
            objForm.ShowDialog();
        }

        /// <summary>
        /// Opens the rule detail for the focused row's mtex_hifs_id and reloads the grid only when
        /// that form returns OK.
        /// </summary>
        private void ObjBotao_Detalhar_Regra_ItemClick(object sendert, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused, so the user is warned and no form
            // opens.
            if (this.gridView_Mapa.FocusedRowHandle < 0)
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
            else
            {
                frmMapa_Fiscal_Excecao_Aplicacao objForm = new frmMapa_Fiscal_Excecao_Aplicacao();
                objForm.ID = this.gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_hifs_id").ToString();
                if (objForm.ShowDialog() == DialogResult.OK)
                    Atualizar_Grid();
            }
        }

        /// <summary>
        /// Opens the NCM duplication form for the focused row's mtex_pkey and reloads on OK so the
        /// new copies appear.
        /// </summary>
        private void ObjBotao_Duplicar_NCM_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Mapa.FocusedRowHandle < 0)
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
            else
            {
                frmMapa_Fiscal_Duplicar_NCM objForm = new frmMapa_Fiscal_Duplicar_NCM();
                objForm.ID = this.gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();
                if (objForm.ShowDialog() == DialogResult.OK)
                    Atualizar_Grid();
            }
        }

        /// <summary>
        /// Opens the UF duplication form for the focused row's mtex_pkey and reloads on OK so the
        /// new copies appear.
        /// </summary>
        private void ObjBotao_Duplicar_UF_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Mapa.FocusedRowHandle < 0)
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
            else
            {
                frmMapa_Fiscal_Duplicar_UF objForm = new frmMapa_Fiscal_Duplicar_UF();
                objForm.ID = this.gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();
                if (objForm.ShowDialog() == DialogResult.OK)
                    Atualizar_Grid();
            }
        }

        /// <summary>
        /// Opens the condition form in duplicate mode with the focused row's mtex_pkey and the
        /// current movement type. On OK the grid reloads to show the copy.
        /// </summary>
        private void ObjBotao_Duplicar_Condicao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Mapa.FocusedRowHandle < 0)
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
            else
            {
                frmMapa_Fiscal_Excecao objForm = new frmMapa_Fiscal_Excecao();
                objForm.ID = this.gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();
                objForm.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
                objForm.Duplicar = true;
                if (objForm.ShowDialog() == DialogResult.OK)
                    Atualizar_Grid();
            }
        }

        private void ObjBotao_Copiar_Regras_ItemClick(object sender, ItemClickEventArgs e)
        {
            Trazer_Tela_Imprtacao_Regras(eTipo_Importacao_Regras.Regras_Novas);
        }

        private void ObjBotao_Importar_Regras_ItemClick(object sender, ItemClickEventArgs e)
        {
            Trazer_Tela_Imprtacao_Regras(eTipo_Importacao_Regras.Regras_Antigas);

        }

        /// <summary>
        /// Runs in this order: require a chosen type, list candidate source types, let the user
        /// pick one, confirm, import, then reload.
        /// </summary>
        private void Trazer_Tela_Imprtacao_Regras(eTipo_Importacao_Regras eTipo_Importacao)
        {
            if (caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento == null)
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__TipoMovimentoInvalido);
                return;
            }

            // ver se tem movimentos disponíveis para importação...
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_frmMapa_Fiscal_Pegar_Movimentos");

            // Each enum value is mapped to the @antigos bit explicitly. A value outside these two
            // would send no @antigos parameter.
            if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Antigas)
                objSP.Adicionar_Parametro("@antigos", SqlDbType.Bit, true, false);
            else if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Novas)
                objSP.Adicionar_Parametro("@antigos", SqlDbType.Bit, false, false);

            ConexaoSqlClient objBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);
            objBanco.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eDataSet);

            // If no candidate types come back, the warning in the else branch is shown and nothing
            // is imported.
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                string[] arrItens = new string[objSP.Retorno_DataSet.Tables[0].Rows.Count];
                Int32 iPos = 0;

                // percorrer o data table...
                foreach (DataRow objLinha in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Example: a row with moty_code "V01" and moty_desc "Venda" is listed as "V01
                    // - Venda".
                    arrItens[iPos] = string.Format("{0} - {1}", objLinha["moty_code"].ToString(), objLinha["moty_desc"].ToString());
                    iPos++;
                }

                objBanco.Fechar();
                objSP = null;

                // Criar uma janela temporária, para importar as regras...
                if (caltarixFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit("Tipos de Movimento", "Selecione o Tipo de Movimento cujas regras fiscais serão importadas para o Mapa Fiscal.", true, arrItens, out Dicionario objItemSelecionado, true))
                {
                    // Cancelling the picker or answering No leaves everything unchanged. Both
                    // questions warn that repeating an import duplicates rules, since
                    // Importar_Regras adds copies without checking for existing ones.
                    if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Antigas)
                    {
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação das regras do modelo anterior para o Mapa Fiscal?\n\nAtenção: As regras antigas não serão eliminadas e devem ser excluídas manualmente. Se houver mais de uma importação as mesmas serão duplicadas.") == DialogResult.No)
                            return;
                    }
                    else if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Novas)
                    {
                        // The source key passed to Importar_Regras below is "01" followed by the
                        // first four characters of the picked item's Chave. For example, a Chave
                        // starting "0123" gives "010123". A Chave shorter than four characters
                        // makes Substring throw.
                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma importação das regras existentes no movimento informado para este movimento selecionado atualmente?\n\nAtenção: Se houver mais de uma importação as mesmas serão duplicadas.") == DialogResult.No)
                            return;
                    }

                    // Importar as regras...
                    if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Antigas)
                        Importar_Regras("01" + objItemSelecionado.Chave.Substring(0, 4), null);
                    else if (eTipo_Importacao == eTipo_Importacao_Regras.Regras_Novas)
                        Importar_Regras("01" + objItemSelecionado.Chave.Substring(0, 4), this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento);

                    // Atualizar o Grid...
                    Atualizar_Grid();
                }
            }
            else
            {
                // Reached when the procedure returns no candidate types for the chosen @antigos
                // value.
                Util.Mensagem.Exibir_Aviso("O tipo de movimento selecionado não possui regras antigas para importação.");
            }
        }

        /// <summary>
        /// Deletes every row whose Sel check is set, after a confirmation that depends on how many
        /// rows are checked.
        /// </summary>
        private void ObjBotao_Excluir_Regra_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The count comes from the "Sel" check column. Gerenciar_Ribbon enables this button
            // from CALTARIX_Pegar_Chaves on "mtex_pkey", which can be a different set of rows. The
            // button can therefore be enabled while this count is zero, and that case falls
            // through to the warning below.
            Int32 iSelecionadas = CALTARIX.Winforms.Util.Funcoes_GridView.Pegar_Chaves(gridView_Mapa, "Sel", "mtex_pkey").Count;

            // With nothing checked, the user is warned and nothing is deleted.
            if (iSelecionadas <= 0)
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
                return;
            }

            // One rule gets a plain yes/no question. Two or more get the critical confirmation
            // showing the count, e.g. "3 regras do mapa fiscal serão excluídas".
            if (iSelecionadas == 1)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão da regra selecionada? Atenção, não é possível desfazer essa operação.") == DialogResult.No)
                    return;
            }
            else
            {
                CALTARIXFormularios objCritica = new CALTARIXFormularios();

                if (!objCritica.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de regras fiscais em lote", $"{iSelecionadas} regras do mapa fiscal serão excluídas, junto com os históricos fiscais delas. A exclusão não pode ser desfeita."))
                    return;
            }

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objBanco = null;
            // Tracks whether a transaction is open, so the catch rolls back only one that has not
            // been committed.
            bool bIniciouTransacao = false;

            try
            {
                //  Abrir transação...
                objBanco = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objBanco.Transacao_Begin();
                bIniciouTransacao = true;

                // Atualizar os registros...
                String sSql = String.Empty;
                // Walks row handles 0 to DataRowCount-1, the data rows the view currently shows.
                // Rows hidden by the search panel or a filter fall outside this range and are not
                // deleted, even if checked.
                for (Int32 i = 0; i <= this.gridView_Mapa.DataRowCount - 1; i++)
                {
                    // A Sel value that Convert.ToBoolean cannot read, such as DBNull, throws here
                    // and rolls back the deletes already made.
                    if (System.Convert.ToBoolean(this.gridView_Mapa.GetRowCellValue(i, "Sel")))
                    {
                        // excluir exceção fiscal
                        sSql = String.Format("DELETE FROM moviment_type_exception WHERE mtex_pkey = '{0}'", this.gridView_Mapa.GetRowCellValue(i, "mtex_pkey").ToString().Replace("'", "''"));
                        // Single quotes in the key are doubled so the key stays a single SQL
                        // string literal.
                        objBanco.Executar_Sql(sSql);

                        // excluir histórico fiscal da condição fiscal
                        sSql = String.Format("DELETE FROM Historicos_Fiscais WHERE hifs_id = {0}", System.Convert.ToInt64(this.gridView_Mapa.GetRowCellValue(i, "mtex_hifs_id")));
                        // The fiscal history is removed by mtex_hifs_id converted to Int64. Both
                        // records of a rule are deleted inside the same transaction.
                        objBanco.Executar_Sql(sSql);
                    }
                }

                // Fechar transação...
                objBanco.Transacao_Commit(false);
                // Cleared after the commit so that a later failure does not attempt a rollback.
                bIniciouTransacao = false;
            }
            catch (Exception ex)
            {
                // Em caso de algum erro cancelar a transação...
                if (objBanco != null && objBanco.Estado_Conexao == System.Data.ConnectionState.Open && bIniciouTransacao)
                    objBanco.Transacao_Rollback();

                Util.Trabalho.Descansar();

                // On failure the busy state has already ended, the error goes to
                // Util.Erros.Processar_Erro, and the method returns without reloading. The grid
                // keeps its rows and Sel marks.
                Util.Erros.Processar_Erro(ex, null);
                return;
            }
            finally
            {
                // Fechar Banco...
                if (objBanco != null && objBanco.Estado_Conexao == System.Data.ConnectionState.Open)
                    objBanco.Fechar();
            }

            // Reached only on success. The connection was closed in finally before this reload
            // opens its own.
            Atualizar_Grid();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Opens the condition form in edit mode (Duplicar false) for the focused row's mtex_pkey
        /// and the current movement type, and reloads on OK.
        /// </summary>
        private void ObjBotao_Detalhar_Condicao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Mapa.FocusedRowHandle < 0)
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__NaoSelecionado);
            else
            {
                frmMapa_Fiscal_Excecao objForm = new frmMapa_Fiscal_Excecao();
                objForm.ID = this.gridView_Mapa.GetRowCellValue(gridView_Mapa.FocusedRowHandle, "mtex_pkey").ToString();
                objForm.Tipo_Movimento = caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;
                objForm.Duplicar = false;
                if (objForm.ShowDialog() == DialogResult.OK)
                    Atualizar_Grid();
            }

            }

        /// <summary>
        /// A new condition needs a chosen movement type. The form receives only that type and no
        /// ID.
        /// </summary>
        private void ObjBotao_Nova_Condicao_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento == null)
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.frmMapa_Fiscal__TipoMovimentoInvalido);
            else
            {
                frmMapa_Fiscal_Excecao objForm = new frmMapa_Fiscal_Excecao();
                objForm.Tipo_Movimento = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento;

                objForm.ShowDialog();

                // Reads the form's DialogResult after the dialog closes, the same value ShowDialog
                // returned. Only OK reloads the grid.
                if (objForm.DialogResult == DialogResult.OK)
                    Atualizar_Grid();
            }

        }

        #endregion
    }
}
