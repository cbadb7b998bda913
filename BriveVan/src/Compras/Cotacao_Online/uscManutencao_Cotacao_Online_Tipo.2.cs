/*
 * Maintains online-quotation categories and the suppliers linked to each one, using two grids and
 * two ribbons. The host calls Criar_Ribbon to build the buttons and Carregar to run one-time setup
 * and fill the category grid. From then on, focus and selection events on the grids drive
 * Carregar_Relacao_Tipo_Fornecedor and Gerenciar_Ribbon. Each database action opens its own
 * ConexaoSqlClient, runs between Util.Trabalho.Iniciar and Descansar, and closes that connection
 * around the grid refresh. Category edits reload the whole category grid, while supplier add and
 * remove reload only the supplier grid of the focused category.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Screen for online-quotation categories: the left grid lists categories and the right grid
    /// lists the suppliers linked to the focused category. Call Criar_Ribbon and Carregar from the
    /// host before use.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Cotacao_Online_Tipo : UserControl
    {
        #region " Atributos "

        /// <summary>
        /// Host ribbon taken from the page passed to Criar_Ribbon. It stays null until then, and
        /// Gerenciar_Ribbon looks up the Alterar button on it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Relacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Relacao;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Ribbon embedded above the supplier grid. Criar_Ribbon clears its first page and places
        /// the Adicionar and Remover buttons there.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Tipo_Forn;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Shows the modal text and selection windows used by Novo, Alterar and Adicionar. Its
        /// validation event is hooked only while the supplier window is open.
        /// </summary>
        private CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        /// <summary>
        /// Stays false until the first Carregar completes, so Inicializar_Componentes runs on the
        /// first load only.
        /// </summary>
        private bool myCarregado = false; 
        /// <summary>
        /// Container that owns caltarixFormularios. Dispose releases it together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region " Construtores "

        /// <summary>
        /// The handlers are attached after InitializeComponent because the grid views they use are
        /// created there.
        /// </summary>
        public uscManutencao_Cotacao_Online_Tipo()
        {
            InitializeComponent();

            // A double-click reuses the Alterar handler. It passes a null event argument, which
            // that handler never reads.
            this.gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                this.ObjBotao_Alterar_ItemClick(s, null);
            };
            // Moving to another category reloads its supplier list and then re-evaluates which
            // buttons are enabled.
            this.gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                this.Carregar_Relacao_Tipo_Fornecedor();
                this.Gerenciar_Ribbon();
            };
            // Changing the selection without moving focus leaves the same category in place, so
            // only the button state is refreshed.
            this.gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };
            // Supplier-grid events never reload data. They only re-evaluate Remover, which depends
            // on the supplier keys present.
            this.gridView_Relacao.FocusedRowChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };
            this.gridView_Relacao.SelectionChanged += (s, e) =>
            {
                this.Gerenciar_Ribbon();
            };
        } 

        #endregion

        #region " Private "

        /// <summary>
        /// Fills the supplier grid for the focused category. A negative row handle means no data
        /// row is focused, so the grid is cleared and no query runs.
        /// </summary>
        private void Carregar_Relacao_Tipo_Fornecedor()
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
            {
                this.gridControl_Relacao.DataSource = null;
            }
            else
            {
                // Starts the busy indicator, which Descansar at the end of this branch turns off.
                Util.Trabalho.Iniciar(true);
                // A fresh connection is opened for each reload and closed once the result set has
                // been bound to the grid.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_uscManutencao_Cotacao_Online_Tipo_Carregar_Relacao_Tipo_Fornecedor");
                // The key comes from the contp_id column of the focused category row.
                objStored_Procedure.Adicionar_Parametro("@cotpf_contp_id", SqlDbType.Int, this.gridView_Sintetico.GetFocusedRowCellValue("contp_id"), false);
                objConexao.Carregar_Stored_Procedure(objStored_Procedure);
                // The first result table supplies dist_code, dist_alia and dist_pkey, the fields
                // bound to the supplier grid's three columns.
                this.gridControl_Relacao.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
                objConexao.Fechar();
                // The buttons are refreshed after the new data source is set, because Remover
                // depends on the rows now in the supplier grid.
                this.Gerenciar_Ribbon();
                Util.Trabalho.Descansar();
            }
        }

        private void Limpar_Filtros()
        {
        }

        #endregion

        #region " Protected "

        /// <summary>
        /// One-time setup, guarded by myCarregado in Carregar. The options panel is bound only to
        /// the category grid, so its export and print buttons act on the category list alone.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the options panel to the category grid, so its columns, export and print
            // buttons act on that view.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            // Editavel is True but Exibir_Auto_Filtro is False. The same instance is applied to
            // both views below.
            var objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            // Both grids get the same display attributes.
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objAtributos);
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Relacao, objAtributos);
            // Evaluates the buttons once while the grids are still empty. When Criar_Ribbon has
            // already run, this disables the grid-dependent buttons.
            this.Gerenciar_Ribbon();
            this.Limpar_Filtros();
        }

        /// <summary>
        /// The first call initialises the components and every call reloads the list. The flag is
        /// set only after the load, so an exception during the first load leaves it false and setup
        /// runs again on the next call.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        /// <summary>
        /// Passing an empty id skips the search for a row to focus, so a reload leaves focus where
        /// the grid places it.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads all categories. With a non-blank id, the first row whose ID value matches it,
        /// ignoring case, becomes focused. A blank or whitespace id leaves focus wherever the grid
        /// puts it.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Carregar_Todos returns every category. Its first table carries contp_id and
            // contp_nome, the fields of gridColumn1 and gridColumn2.
            DataSet objDataSet = clsCotacao_Online_Tipo.Carregar_Todos(objConexao);
            // Replacing the data source can move the focused row. That raises FocusedRowChanged,
            // which loads the supplier grid on its own connection.
            this.gridControl_Sintetico.DataSource = objDataSet.Tables[0];
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Row handles 0 to RowCount minus 1 are scanned in grid order, and the first match
                // wins. For example, a search for "ab" stops at the first row whose value
                // upper-cases to "AB".
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        // Setting the focus raises FocusedRowChanged, which also reloads the
                        // supplier grid for that row.
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            // The connection is used only to read the categories, so it is closed after binding.
            objConexao.Fechar();
            // Re-evaluated after the reload because the category keys may have changed, for
            // example down to none after the last category is deleted.
            this.Gerenciar_Ribbon();
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Enables Alterar and Adicionar only while a category key is present, and Remover only
        /// while a supplier key is present. Any exception is swallowed. This matters before
        /// Criar_Ribbon has run, when myRibbonControl is still null and the buttons don't exist
        /// yet, because grid events already call this method.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Collects the contp_id keys of the category grid. A count of zero disables every
                // button that needs a category.
                var objChaves = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Sintetico, "contp_id");
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.myRibbonControl, "barButtonItem_Alterar", false).Enabled = (objChaves.Count > 0);
                // Adicionar sits on the embedded ribbon but depends on the category grid, because
                // a supplier can only be linked to an existing category.
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.ribbonControl_Tipo_Forn, "barButtonItem_Adicionar", false).Enabled = (objChaves.Count > 0);
                // The same variable is reused for the supplier keys. Remover depends only on
                // whether dist_pkey values are present.
                objChaves = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Relacao, "dist_pkey");
                ExtRibbonControl.CALTARIX_FindBarButtonItemByName(this.ribbonControl_Tipo_Forn, "barButtonItem_Remover", false).Enabled = (objChaves.Count > 0);
            }
            catch { }
        }

        /// <summary>
        /// Builds the category buttons on the host page and the supplier buttons on the embedded
        /// ribbon. It must run before the buttons can react to the grids.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            #region " Personalizado "

            #region " Principal "

            // Kept so that Gerenciar_Ribbon can find the Alterar button on the host ribbon later.
            this.myRibbonControl = objRibbonPage.Ribbon;
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.NEW, eIcones_ImageIndex_16_32.NEW, null, true, false);
            objBotao_Novo.ItemClick += this.ObjBotao_Novo_ItemClick;
            DevExpress.XtraBars.BarButtonItem objBotao_Alterar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Alterar", "barButtonItem_Alterar", eIcones_ImageIndex_16_32.EDIT, eIcones_ImageIndex_16_32.EDIT, null, true, false);
            objBotao_Alterar.ItemClick += this.ObjBotao_Alterar_ItemClick;
            DevExpress.XtraBars.BarButtonItem objBotao_Excluir = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.DELETE, eIcones_ImageIndex_16_32.DELETE, null, true, false);
            objBotao_Excluir.ItemClick += this.ObjBotao_Excluir_ItemClick;

            #endregion

            #region " Pg 2 "

            #region " Principal "

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.CLOSE, eIcones_ImageIndex_16_32.CLOSE, null, true, false);
            // Closes the form that hosts this control. The control must therefore sit on a form
            // when this button is clicked.
            objBotao_Fechar.ItemClick += (e, s) => { this.ParentForm.Close(); };

            #endregion

            // The embedded ribbon shares the host's image lists so that the icon indices used
            // below resolve to the same images.
            this.ribbonControl_Tipo_Forn.Images = this.myRibbonControl.Images;
            // Both the small and the large image lists are shared, because each button below is
            // given an index for both sizes.
            this.ribbonControl_Tipo_Forn.LargeImages = this.myRibbonControl.LargeImages;
            // Page 0 is emptied before its group is recreated, so the embedded ribbon holds only
            // the buttons built here.
            ExtRibbonPage.CALTARIX_Limpar_Ribbon(this.ribbonControl_Tipo_Forn.Pages[0]);
            // The group has an empty caption. The layout group around the embedded ribbon already
            // carries a title.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Relacao = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(this.ribbonControl_Tipo_Forn.Pages[0], string.Empty, "ribbonPageGroup_Relacao");
            DevExpress.XtraBars.BarButtonItem objBotao_Adicionar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Relacao, "Adicionar", "barButtonItem_Adicionar", eIcones_ImageIndex_16_32.PLUS, eIcones_ImageIndex_16_32.PLUS, null, true, false);
            objBotao_Adicionar.ItemClick += this.ObjBotao_Adicionar_ItemClick;
            DevExpress.XtraBars.BarButtonItem objBotao_Remover = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Relacao, "Remover", "barButtonItem_Remover", eIcones_ImageIndex_16_32.MINUS, eIcones_ImageIndex_16_32.MINUS, null, true, false);
            objBotao_Remover.ItemClick += this.ObjBotao_Remover_ItemClick;

            #endregion

            #endregion
        }

        /// <summary>
        /// Unlinks the focused supplier from the focused category. Both grids need a focused data
        /// row, and the user must confirm first.
        /// </summary>
        private void ObjBotao_Remover_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both a category and a supplier must be focused, because the link to remove is
            // identified by one key from each grid.
            if (this.gridView_Sintetico.FocusedRowHandle < 0 || this.gridView_Relacao.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);
            // Declared outside the try so that the finally block can close it. The null check
            // covers a failure that happens before the connection exists.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsFornecedor objFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                // dist_pkey is read from gridColumn5, which has no visible index, so the key is
                // available even though the column is not displayed.
                objFornecedor.ID = this.gridView_Relacao.GetFocusedRowCellValue("dist_pkey").ToString();
                clsCotacao_Online_Tipo objCotacao_Online_Tipo = new clsCotacao_Online_Tipo(Util.Sessao.Sessao_Atual, objConexao);
                objCotacao_Online_Tipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue("contp_id").ToString();
                // Only the ID of the supplier object is set before it is passed in, so
                // Remover_Fornecedor relies on that key alone.
                objCotacao_Online_Tipo.Remover_Fornecedor(objFornecedor);
                // Only the supplier grid is reloaded, because the category list does not change here.
                this.Carregar_Relacao_Tipo_Fornecedor();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
            // Runs after the catch has handled any error, so the busy indicator is cleared whether
            // or not the removal succeeded.
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Asks for a supplier in a modal window and links it to the focused category.
        /// </summary>
        private void ObjBotao_Adicionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Without a focused category there is nothing to link to, so no window is shown.
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);
            try
            {
                // This one connection serves both loading the supplier list into the filter and
                // saving the new link.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                var objFiltro_Fornecedor_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_searchLookUpEdit();
                // The "all" option is turned off so that the choice is always a single supplier.
                objFiltro_Fornecedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
                // Fills the lookup before the window opens, so the user picks from suppliers read
                // through this connection.
                objFiltro_Fornecedor_searchLookUpEdit.CALTARIX_Carregar(objConexao);
                // The validation handler is attached only while this window is open and detached
                // afterwards. Any other window shown by caltarixFormularios is then not checked
                // against a supplier filter.
                this.caltarixFormularios.CALTARIX_Formulario_Generico_Validar += this.CaltarixFormularios_CALTARIX_Formulario_Generico_Validar;
                // The busy indicator is cleared before the modal window opens and restarted only
                // if the user confirms.
                Util.Trabalho.Descansar();
                // A true result means the user accepted the window. The validation handler allows
                // acceptance only when a supplier has been chosen, so Fornecedor is set here.
                if (caltarixFormularios.CALTARIX_Exibir_Janela_UserControl("Seleção de Fornecedor", string.Empty, objFiltro_Fornecedor_searchLookUpEdit))
                {
                    Util.Trabalho.Iniciar(true);
                    clsCotacao_Online_Tipo objCotacao_Online_Tipo = new clsCotacao_Online_Tipo(Util.Sessao.Sessao_Atual, objConexao);
                    objCotacao_Online_Tipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue("contp_id").ToString();
                    // Passes the supplier object picked in the lookup, not a key read from a grid.
                    objCotacao_Online_Tipo.Adicionar_Fornecedor(objFiltro_Fornecedor_searchLookUpEdit.Fornecedor);
                    this.Carregar_Relacao_Tipo_Fornecedor();
                }
                // Detached on both the accept and the cancel path, so the next window shown by
                // caltarixFormularios runs without this check.
                this.caltarixFormularios.CALTARIX_Formulario_Generico_Validar -= this.CaltarixFormularios_CALTARIX_Formulario_Generico_Validar;
                objFiltro_Fornecedor_searchLookUpEdit = null;
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            // Descansar may run twice on the cancel path, once before the window and once here.
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Keeps the selection window from being accepted while no supplier is chosen. It assumes
        /// the hosted control is the supplier filter.
        /// </summary>
        private void CaltarixFormularios_CALTARIX_Formulario_Generico_Validar(object sender, CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e)
        {
            // Setting CALTARIX_Preenchido to false keeps the window open. Leaving it untouched
            // lets the window accept.
            if ((e.CALTARIX_UserControl as BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_searchLookUpEdit).Fornecedor == null) e.CALTARIX_Preenchido = false;
        }

        /// <summary>
        /// Deletes the focused category after confirmation. Errors go to Util.Erros instead of
        /// escaping the click handler.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no category row is focused, so there is nothing to delete.
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCotacao_Online_Tipo objCotacao_Online_Tipo = new clsCotacao_Online_Tipo(Util.Sessao.Sessao_Atual, objConexao);
                objCotacao_Online_Tipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue("contp_id").ToString();
                // The delete works only from the ID, with no Carregar call first.
                objCotacao_Online_Tipo.Excluir();
                // A full reload replaces the category rows. The resulting focus change also
                // reloads the supplier grid.
                this.Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Renames the focused category. It does nothing if the record can't be loaded.
        /// </summary>
        private void ObjBotao_Alterar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no category is focused. The double-click in the constructor
            // also passes through this check.
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCotacao_Online_Tipo objCotacao_Online_Tipo = new clsCotacao_Online_Tipo(Util.Sessao.Sessao_Atual, objConexao);
                objCotacao_Online_Tipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue("contp_id").ToString();
                // Carregar reports whether the record was found. The window opens only with the
                // stored name, so a missing record changes nothing.
                if (objCotacao_Online_Tipo.Carregar())
                {
                    // The current name seeds the text window, and the edited value comes back
                    // through the same ref variable.
                    var sText = objCotacao_Online_Tipo.Nome;
                    // Busy state is off while the text window is open and back on only when the user
                    // accepts it.
                    Util.Trabalho.Descansar();
                    if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Tipo", string.Empty, true, ref sText))
                    {
                        Util.Trabalho.Iniciar(true);
                        objCotacao_Online_Tipo.Nome = sText;
                        objCotacao_Online_Tipo.Salvar();
                        // The full category list is reloaded so the grid shows the new name. Focus
                        // is not restored by id.
                        this.Atualizar_Grid();
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null) objConexao.Fechar();
            }
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Creates a category from the text entered. ID is left unset, and nothing happens if the
        /// window is cancelled.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts empty, so the window opens with a blank name for the new category.
            string sText = string.Empty;
            if (caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Tipo", string.Empty, true, ref sText))
            {
                Util.Trabalho.Iniciar(true);
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCotacao_Online_Tipo objCotacao_Online_Tipo = new clsCotacao_Online_Tipo(Util.Sessao.Sessao_Atual, objConexao);
                objCotacao_Online_Tipo.Nome = sText;
                // ID is never assigned before Salvar. Salvar therefore receives a category that
                // carries only the typed name.
                objCotacao_Online_Tipo.Salvar();
                objConexao.Fechar();
                // The connection is closed before the reload because Atualizar_Grid opens its own.
                this.Atualizar_Grid();
                Util.Trabalho.Descansar();
            }
        }

        #endregion

        #region " Designer "

        /// <summary>
        /// Releasing the components container also releases caltarixFormularios, which was created
        /// with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The left side holds the options panel above the category grid, a
        /// splitter follows, and the right group holds the embedded ribbon above the supplier grid.
        /// The grid fields set here must match the column names read in code: contp_id, contp_nome,
        /// dist_code, dist_alia and dist_pkey.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Tipo_Forn = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.gridControl_Relacao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Relacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Tipo_Forn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Relacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Relacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(2, 2);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(412, 34);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(45, 0);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Location = new System.Drawing.Point(2, 40);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(412, 446);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "contp_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "contp_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.ribbonControl_Tipo_Forn);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Opcoes_Grid);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Relacao);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Sintetico);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1261, 177, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(909, 488);
            this.layoutControl_Principal.TabIndex = 7;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // ribbonControl_Tipo_Forn
            // 
            this.ribbonControl_Tipo_Forn.AllowMinimizeRibbon = false;
            this.ribbonControl_Tipo_Forn.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Tipo_Forn.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Tipo_Forn.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Tipo_Forn.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Tipo_Forn.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Tipo_Forn.ExpandCollapseItem,
            this.ribbonControl_Tipo_Forn.SearchEditItem});
            this.ribbonControl_Tipo_Forn.Location = new System.Drawing.Point(433, 28);
            this.ribbonControl_Tipo_Forn.MaxItemId = 3;
            this.ribbonControl_Tipo_Forn.Name = "ribbonControl_Tipo_Forn";
            this.ribbonControl_Tipo_Forn.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Tipo_Forn.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Tipo_Forn.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Tipo_Forn.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Tipo_Forn.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Tipo_Forn.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Tipo_Forn.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Tipo_Forn.ShowQatLocationSelector = false;
            this.ribbonControl_Tipo_Forn.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Tipo_Forn.Size = new System.Drawing.Size(469, 83);
            this.ribbonControl_Tipo_Forn.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Tipo_Forn.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // gridControl_Relacao
            // 
            this.gridControl_Relacao.Location = new System.Drawing.Point(433, 116);
            this.gridControl_Relacao.MainView = this.gridView_Relacao;
            this.gridControl_Relacao.Name = "gridControl_Relacao";
            this.gridControl_Relacao.Size = new System.Drawing.Size(469, 365);
            this.gridControl_Relacao.TabIndex = 7;
            this.gridControl_Relacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Relacao});
            // 
            // gridView_Relacao
            // 
            this.gridView_Relacao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5});
            this.gridView_Relacao.GridControl = this.gridControl_Relacao;
            this.gridView_Relacao.Name = "gridView_Relacao";
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Código";
            this.gridColumn3.FieldName = "dist_code";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Fantasia";
            this.gridColumn4.FieldName = "dist_alia";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "ID";
            this.gridColumn5.FieldName = "dist_pkey";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.splitterItem1,
            this.layoutControlGroup1,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(909, 488);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Sintetico;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(416, 450);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(416, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 488);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Fornecedores Vinculados ao Tipo Selecionado";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(426, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(483, 488);
            this.layoutControlGroup1.Text = "Fornecedores Vinculados ao Tipo Selecionado";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ribbonControl_Tipo_Forn;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 88);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(209, 88);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(473, 88);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Relacao;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 88);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(473, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(473, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(473, 369);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Opcoes_Grid;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(5, 38);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(416, 38);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscManutencao_Cotacao_Online_Tipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscManutencao_Cotacao_Online_Tipo";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.layoutControl_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Tipo_Forn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Relacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Relacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
