/*
 * Maintains online-quotation types and the suppliers linked to each. The left grid lists every
 * type from clsCotacao_Online_Tipo.Carregar_Todos. Each change of the focused type reloads the
 * right grid from a stored procedure filtered by that type's contp_id. The host ribbon page gets
 * Novo, Alterar, Excluir and Fechar, and the control's own small ribbon gets Adicionar and
 * Remover. Gerenciar_Ribbon enables those buttons from the keys selected in each grid. Every
 * action opens its own ConexaoSqlClient, wraps the work in Util.Trabalho.Iniciar/Descansar, and
 * reloads the affected grid from the database. Criar_Ribbon has to run before the buttons can be
 * enabled, and Carregar fills the data.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using CALTARIX.Winforms;
using static CALTARIX.Winforms.Util;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;

using DevExpress.XtraBars.Ribbon;

using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Maintenance screen for online-quotation types. The type grid is on the left and the
    /// suppliers linked to the focused type are on the right. The host supplies a ribbon page
    /// through Criar_Ribbon and calls Carregar to fill the grid. ToolboxItem(false) keeps the
    /// control out of the designer toolbox.
    /// </summary>
    [ToolboxItem( false )]
    public class uscManutencao_Cotacao_Online_Tipo : UserControl
    {
        #region Campos Privados

        /// <summary>
        /// The host's ribbon, assigned only in Criar_Ribbon. Until then it is null, so looking up
        /// barButtonItem_Alterar fails and Gerenciar_Ribbon's catch swallows the error; the inner
        /// ribbon's images are also copied from it.
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Becomes true after the first Carregar, so Inicializar_Componentes runs only once and
        /// later calls only reload data.
        /// </summary>
        private Boolean myCarregado = false;

        #endregion


        #region Componentes

        /// <summary>
        /// Container created in InitializeComponent; caltarixFormularios is built with it, so
        /// Dispose releases that component together with this control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        /// <summary>
        /// Type list bound to the first table of Carregar_Todos; its designer columns read contp_id
        /// and contp_nome, the same fields the handlers read from the focused row.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        /// <summary>
        /// Suppliers of the focused type; rebound by Carregar_Relacao_Tipo_Fornecedor and set to
        /// null when no type is focused.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Relacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Relacao;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        /// <summary>
        /// Inner ribbon for the relation actions; its one designer page, ribbonPage_Principal, is
        /// Pages[0], which Criar_Ribbon rebuilds with Adicionar and Remover.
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
        /// Dialog helper used for the name prompt of Novo/Alterar and for the supplier picker of
        /// Adicionar, whose validation event is attached per click.
        /// </summary>
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;

        #endregion


        #region Construtor  

        /// <summary>
        /// Only layout and event wiring happen here; no data is read until the host calls Carregar,
        /// so the grids start empty.
        /// </summary>
        public uscManutencao_Cotacao_Online_Tipo()
        {
            this.InitializeComponent();

            // A double-click runs the same rename path as the Alterar button. The handler never
            // reads its event args, so passing null is harmless.
            this.gridView_Sintetico.DoubleClick += delegate ( object s, EventArgs ee )
            {
                this.ObjBotao_Alterar_ItemClick( s, null );
            };

            // Moving to another type reloads that type's suppliers before the buttons are
            // recalculated, because the Remover state depends on the reloaded relation grid.
            this.gridView_Sintetico.FocusedRowChanged += delegate ( object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
            {
                this.Carregar_Relacao_Tipo_Fornecedor();
                this.Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.SelectionChanged += delegate ( object s, DevExpress.Data.SelectionChangedEventArgs e )
            {
                this.Gerenciar_Ribbon();
            };

            this.gridView_Relacao.FocusedRowChanged += delegate ( object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e )
            {
                this.Gerenciar_Ribbon();
            };

            this.gridView_Relacao.SelectionChanged += delegate ( object s, DevExpress.Data.SelectionChangedEventArgs e )
            {
                this.Gerenciar_Ribbon();
            };

        }

        #endregion


        #region Métodos privados

        /// <summary>
        /// Fills the relation grid for the focused type by running the procedure with that type's
        /// contp_id and binding the first returned table. It runs on each focus change of the type
        /// grid, after a supplier is added or removed, and it uses its own connection each time.
        /// </summary>
        private void Carregar_Relacao_Tipo_Fornecedor()
        {

            //--> Validando.
            //
            if( this.gridView_Sintetico.FocusedRowHandle < 0 )
            {
                // With no focused type (empty grid, or a filter hiding every row), the relation
                // grid is cleared so it does not keep showing the previous type's suppliers.
                this.gridControl_Relacao.DataSource = null;
                return;
            }

            //--> Build.
            //
            Util.Trabalho.Iniciar( true );

            //--> Obtendo dados.
            //
            ConexaoSqlClient objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
            Stored_Procedure objSP = new Stored_Procedure( "sp_uscManutencao_Cotacao_Online_Tipo_Carregar_Relacao_Tipo_Fornecedor" );

            // The procedure filters the relation by the focused type's contp_id.
            objSP.Adicionar_Parametro( "@cotpf_contp_id", SqlDbType.Int, this.gridView_Sintetico.GetFocusedRowCellValue( "contp_id" ), false );

            // Runs the procedure and leaves its result in objSP.Retorno_DataSet, whose first table
            // is bound next.
            objConexao.Carregar_Stored_Procedure( objSP );

            //--> Preencher.
            //
            this.gridControl_Relacao.DataSource = objSP.Retorno_DataSet.Tables[ 0 ];

            //--> Fechar.
            //
            objConexao.Fechar();
            // Buttons are refreshed after binding, so a type with no linked suppliers leaves
            // Remover disabled because no dist_pkey key can be selected.
            this.Gerenciar_Ribbon();
            Util.Trabalho.Descansar();

        }

        private void Limpar_Filtros()
        {
        }

        /// <summary>
        /// One-time setup reached only from the first Carregar. It points the options bar at the
        /// type view, shows just its columns, export and print buttons, and applies one read-only
        /// attribute set to both views.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //--> Ajustando os "OpçõesGrid".
            //
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            // The options bar controls only gridView_Sintetico; the relation grid has no options
            // bar of its own.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            //--> Ajustando Grid.
            //
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false
            };

            // Editavel False makes the type grid read-only, so names change only through the
            // Alterar dialog. The auto-filter row lets a filter hide every row, and the relation
            // loader handles that case as "no focused type".
            ExtGridView.CALTARIX_Ajustar_UI( this.gridView_Sintetico, objAtributos );
            // Both views share one attribute set, so a change here affects both grids.
            ExtGridView.CALTARIX_Ajustar_UI( this.gridView_Relacao, objAtributos );


            //--> Ajustando botões do Ribbon.
            //
            this.Gerenciar_Ribbon();


            //--> Ajustando filtros.
            //
            this.Limpar_Filtros();
        }

        /// <summary>
        /// Public entry for the host. myCarregado is set only after Atualizar_Grid returns, so if
        /// the first load throws, the next call runs Inicializar_Componentes again before
        /// reloading.
        /// </summary>
        public void Carregar()
        {

            //--> Inicializando componentes.
            //
            if( !this.myCarregado )
            {
                this.Inicializar_Componentes();
            }

            //--> Exibindo.
            //
            this.Atualizar_Grid();
            this.myCarregado = true;

        }

        /// <summary>
        /// Reloads the type list without asking to refocus any particular row.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid( string.Empty );
        }

        /// <summary>
        /// Reloads all types into the left grid. When sID_Item_Selecionado is not blank, it moves
        /// the focus to the first row whose key matches, then refreshes the buttons.
        /// </summary>
        private void Atualizar_Grid( string sID_Item_Selecionado )
        {

            //--> Build.
            //
            Util.Trabalho.Iniciar( true );

            //--> Carregando dados.
            //
            ConexaoSqlClient objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
            // Carregar_Todos returns a DataSet; only its first table is bound, replacing the
            // previous data source.
            DataSet objRetorno = global::BriveVan.Objetos.clsCotacao_Online_Tipo.Carregar_Todos( objConexao );
            this.gridControl_Sintetico.DataSource = objRetorno.Tables[ 0 ];

            //--> Linha selecionada.
            //
            if( !string.IsNullOrWhiteSpace( sID_Item_Selecionado ) )
            {
                // Walks row handles 0 to RowCount-1, which cover only the rows the current filter
                // leaves visible, so a hidden match is not focused.
                for( int i = 0; i < this.gridView_Sintetico.RowCount; i++ )
                {
                    // Values are compared after ToUpper, so "abc" matches "ABC". The first match
                    // wins, and no match leaves the focus unchanged.
                    if( this.gridView_Sintetico.GetRowCellValue( i, "ID" ).ToString().ToUpper() == sID_Item_Selecionado.ToUpper() )
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            //--> Fechar.
            //
            objConexao.Fechar();
            // Runs after rebinding because the selected keys may have changed with the new rows.
            this.Gerenciar_Ribbon();
            Util.Trabalho.Descansar();

        }

        /// <summary>
        /// This runs from focus and selection events on both grids, so it can run before
        /// Criar_Ribbon has set myRibbonControl.
        /// </summary>
        private void Gerenciar_Ribbon()
        {

            //--> Ribbon da página.
            //
            try
            {
                // Keys come from contp_id in the type view; when no row is selected the list is
                // empty and Alterar and Adicionar are disabled.
                List<String> lstChaves_Selecionadas = ExtGridView.CALTARIX_Pegar_Chaves( this.gridView_Sintetico, "contp_id" );
                // Alterar is on the host ribbon and Adicionar is on this control's ribbon, but
                // both need at least one selected type key.
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName( "barButtonItem_Alterar" ).Enabled = lstChaves_Selecionadas.Count > 0;
                this.ribbonControl_Tipo_Forn.CALTARIX_FindBarButtonItemByName( "barButtonItem_Adicionar" ).Enabled = lstChaves_Selecionadas.Count > 0;

                // Remover depends on dist_pkey. That column is hidden in the relation view but
                // must stay there, because Remover also reads the supplier key from it.
                lstChaves_Selecionadas = ExtGridView.CALTARIX_Pegar_Chaves( this.gridView_Relacao, "dist_pkey" );
                // Remover is enabled only when at least one dist_pkey key is selected in the
                // relation view.
                this.ribbonControl_Tipo_Forn.CALTARIX_FindBarButtonItemByName( "barButtonItem_Remover" ).Enabled = lstChaves_Selecionadas.Count > 0;
            }
            catch
            {
            }
        }

        #endregion


        #region Métodos públicos

        #region Ribbon

        /// <summary>
        /// Builds the host page's Principal and Fechar groups, then copies the host images to the
        /// inner ribbon and rebuilds its page with Adicionar and Remover. Call it before Carregar
        /// so the first Gerenciar_Ribbon finds every button.
        /// </summary>
        public void Criar_Ribbon( RibbonPage objRibbonPage )
        {

            // This is stored first because Gerenciar_Ribbon looks up barButtonItem_Alterar on this
            // ribbon.
            this.myRibbonControl = objRibbonPage.Ribbon;

            #region Página: "Principal"

            //--> Base para criação.
            //
            RibbonPageGroup objGrupoPrincipal = Funcoes_RibbonControl.Criar_Grupo( objRibbonPage, "Principal", "ribbonPageGroup_Principal" );
            objGrupoPrincipal.Tag = "##";

            //--> Botões.
            //
            Funcoes_RibbonControl.Criar_Botao( objGrupoPrincipal, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo, null, true, false ).ItemClick += this.ObjBotao_Novo_ItemClick;
            // The name barButtonItem_Alterar must stay as it is, because Gerenciar_Ribbon finds
            // the button by this string and its catch hides a failed lookup.
            Funcoes_RibbonControl.Criar_Botao( objGrupoPrincipal, "Alterar", "barButtonItem_Alterar", eIcones_ImageIndex_16_32.Editar, eIcones_ImageIndex_16_32.Editar, null, true, false ).ItemClick += this.ObjBotao_Alterar_ItemClick;
            Funcoes_RibbonControl.Criar_Botao( objGrupoPrincipal, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.Excluir, eIcones_ImageIndex_16_32.Excluir, null, true, false ).ItemClick += this.ObjBotao_Excluir_ItemClick;

            #endregion

            #region Página: "Fechar"

            //--> Base para criação.
            //
            RibbonPageGroup objGrupoFechar = Funcoes_RibbonControl.Criar_Grupo( objRibbonPage, "Fechar", "ribbonPageGroup_Fechar" );
            objGrupoFechar.Tag = "##";

            //--> Botões.
            //
            Funcoes_RibbonControl.Criar_Botao( objGrupoFechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false ).ItemClick += delegate ( object e, DevExpress.XtraBars.ItemClickEventArgs s )
            {
                // Closes the form that hosts this control, not just the control.
                this.ParentForm.Close();
            };

            #endregion

            #region Página: "Relação Entre Tipo e Fornecedor"

            //--> Imagens.
            //
            this.ribbonControl_Tipo_Forn.Images = myRibbonControl.Images;
            // The inner ribbon takes the host's image lists so the eIcones_ImageIndex_16_32
            // indices of Adicionar and Remover resolve to the same icons; this needs
            // myRibbonControl to be set first.
            this.ribbonControl_Tipo_Forn.LargeImages = myRibbonControl.LargeImages;

            //--> Base para criação.
            //
            ExtRibbonPage.CALTARIX_Limpar_Ribbon( this.ribbonControl_Tipo_Forn.Pages[ 0 ] );
            // The group gets an empty caption; the designer also sets DrawGroupCaptions to False
            // on this ribbon.
            RibbonPageGroup objGrupo1 = Funcoes_RibbonControl.Criar_Grupo( this.ribbonControl_Tipo_Forn.Pages[ 0 ], string.Empty, "ribbonPageGroup_Relacao" );

            //--> Botões.
            //
            Funcoes_RibbonControl.Criar_Botao( objGrupo1, "Adicionar", "barButtonItem_Adicionar", eIcones_ImageIndex_16_32.Adicionar, eIcones_ImageIndex_16_32.Adicionar, null, true, false ).ItemClick += this.ObjBotao_Adicionar_ItemClick;
            // The names barButtonItem_Adicionar and barButtonItem_Remover are the strings
            // Gerenciar_Ribbon looks up on ribbonControl_Tipo_Forn.
            Funcoes_RibbonControl.Criar_Botao( objGrupo1, "Remover", "barButtonItem_Remover", eIcones_ImageIndex_16_32.Remover, eIcones_ImageIndex_16_32.Remover, null, true, false ).ItemClick += this.ObjBotao_Remover_ItemClick;

            #endregion

        }

        /// <summary>
        /// Unlinks the focused supplier from the focused type. It needs a focused row in both grids
        /// and a Yes to the confirmation, then calls Remover_Fornecedor with a clsFornecedor
        /// carrying only its key and a type carrying only its contp_id.
        /// </summary>
        private void ObjBotao_Remover_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            //--> Validando.
            //
            if( this.gridView_Sintetico.FocusedRowHandle < 0 || this.gridView_Relacao.FocusedRowHandle < 0 )
            {
                return;
            }

            //--> Validando.
            //
            if( Util.Mensagem.Exibir_Pergunta_Sim_Nao( Compartilhado.RES_LBL_00024 ) == DialogResult.No )
            {
                // Answering No leaves the database and the grids untouched.
                return;
            }

            Util.Trabalho.Iniciar( true );

            ConexaoSqlClient objConexao = null;
            try
            {

                //--> Obtendo dados.
                //
                objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );

                // fornecedor.
                global::BriveVan.Objetos.clsFornecedor objFornecedor = new global::BriveVan.Objetos.clsFornecedor( Util.Sessao.Sessao_Atual, objConexao );
                // dist_pkey holds the supplier key, not the displayed code (dist_code).
                objFornecedor.ID = this.gridView_Relacao.GetFocusedRowCellValue( "dist_pkey" ).ToString(); // <-- "dist_pkey" <-> chave do fornecedor.

                // tipo.
                global::BriveVan.Objetos.clsCotacao_Online_Tipo objTipo = new global::BriveVan.Objetos.clsCotacao_Online_Tipo( Util.Sessao.Sessao_Atual, objConexao );
                // The type is identified by contp_id alone; it is not loaded before
                // Remover_Fornecedor.
                objTipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue( "contp_id" ).ToString();

                objTipo.Remover_Fornecedor( objFornecedor );

                // The relation grid is reloaded from the database rather than by removing the row
                // locally.
                this.Carregar_Relacao_Tipo_Fornecedor();

                // The busy indicator is ended inside the try on success and in the catch on
                // failure, so both paths end it before the finally closes the connection.
                Util.Trabalho.Descansar();
            }
            catch( Exception ex )
            {
                Util.Erros.Processar_Erro( ex );
                Util.Trabalho.Descansar();
            }
            finally
            {
                // The connection is closed only if it is still open, whether the removal succeeded
                // or threw.
                if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Links one supplier to the focused type. It loads a supplier lookup, shows it in a modal
        /// dialog, and on confirmation calls Adicionar_Fornecedor and reloads the relation grid.
        /// Cancelling changes nothing.
        /// </summary>
        private void ObjBotao_Adicionar_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            //--> Validando.
            //
            if( this.gridView_Sintetico.FocusedRowHandle < 0 )
            {
                return;
            }

            Util.Trabalho.Iniciar( true );

            try
            {

                // obter fornecedor
                ConexaoSqlClient objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );

                // A new lookup is built on each click, so a previous choice never carries into the
                // next dialog.
                global::BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_searchLookUpEdit objFornecedorSelecionado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_searchLookUpEdit();
                // A single supplier is linked per action, so the "all" choice is turned off.
                objFornecedorSelecionado.CALTARIX_Permitir_Opcao_Todos = false;
                // The lookup is filled through the same connection that Adicionar_Fornecedor uses
                // later, and that connection stays open while the dialog is shown.
                objFornecedorSelecionado.CALTARIX_Carregar( objConexao );

                // caltarixFormularios is a shared component. The validator is attached only while
                // this dialog is open and detached right after, so it does not pile up across
                // clicks or run for other dialogs.
                this.caltarixFormularios.CALTARIX_Formulario_Generico_Validar += this.CaltarixFormularios_CALTARIX_Formulario_Generico_Validar;
                // The busy indicator is ended before the modal dialog so the user can pick a
                // supplier.
                Util.Trabalho.Descansar();

                // Returns true only when the user confirms and the validator left
                // CALTARIX_Preenchido unset, which means a supplier was chosen.
                if( this.caltarixFormularios.CALTARIX_Exibir_Janela_UserControl( "Seleção de Fornecedor", string.Empty, objFornecedorSelecionado ) )
                {
                    Util.Trabalho.Iniciar( true );

                    // repassar fornecedor para o tipo (relacionamento)
                    global::BriveVan.Objetos.clsCotacao_Online_Tipo objTipo = new global::BriveVan.Objetos.clsCotacao_Online_Tipo( Util.Sessao.Sessao_Atual, objConexao );
                    objTipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue( "contp_id" ).ToString();
                    // The link uses the supplier chosen in the dialog. The validator guarantees it
                    // is not null when the dialog returns true.
                    objTipo.Adicionar_Fornecedor( objFornecedorSelecionado.Fornecedor );

                    // Reloads from the database, so the new link appears in the relation grid and
                    // the Remover state is recalculated.
                    this.Carregar_Relacao_Tipo_Fornecedor();
                }

                // Detaches the validator whether the dialog was confirmed or cancelled.
                this.caltarixFormularios.CALTARIX_Formulario_Generico_Validar -= this.CaltarixFormularios_CALTARIX_Formulario_Generico_Validar;
                objFornecedorSelecionado = null;

                objConexao.Fechar();
            }
            catch( Exception ex )
            {
                Util.Erros.Processar_Erro( ex );
            }

            // Ends the busy indicator restarted after a confirmed dialog; on the cancel path it
            // follows the earlier Descansar.
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Runs when the picker dialog is confirmed, while Adicionar has it attached, and rejects
        /// the dialog when no supplier is chosen.
        /// </summary>
        private void CaltarixFormularios_CALTARIX_Formulario_Generico_Validar( object sender, CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs e )
        {
            // The cast assumes the dialog hosts the supplier filter, which is the only control
            // shown while this handler is attached. Leaving CALTARIX_Preenchido false keeps the
            // dialog from accepting an empty choice.
            if( ( ( BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_searchLookUpEdit )e.CALTARIX_UserControl ).Fornecedor == null )
            {
                e.CALTARIX_Preenchido = false;
            }
        }

        /// <summary>
        /// Deletes the focused type after a Yes to the confirmation, then reloads the type list.
        /// The inner finally closes the connection, the outer catch reports any error, and the busy
        /// indicator ends after both.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            //--> Validando.
            //
            if( this.gridView_Sintetico.FocusedRowHandle < 0 )
            {
                return;
            }

            //--> Validando.
            //
            if( Util.Mensagem.Exibir_Pergunta_Sim_Nao( Compartilhado.RES_LBL_00024 ) == DialogResult.No )
            {
                return;
            }

            Util.Trabalho.Iniciar( true );

            try
            {
                //--> Obtendo dados.
                //
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
                    BriveVan.Objetos.clsCotacao_Online_Tipo objTipo = new global::BriveVan.Objetos.clsCotacao_Online_Tipo( Util.Sessao.Sessao_Atual, objConexao );
                    objTipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue( "contp_id" ).ToString();
                    // The delete is keyed only by the focused row's contp_id; the type is not
                    // loaded first.
                    objTipo.Excluir();

                    //--> Atualizar.
                    //
                    this.Atualizar_Grid();

                }
                finally
                {
                    if( objConexao != null )
                    {
                        if( objConexao.Estado_Conexao == ConnectionState.Open )
                        {
                            objConexao.Fechar();
                        }
                    }

                }

            }
            catch( Exception ex )
            {
                Util.Erros.Processar_Erro( ex );
            }

            Util.Trabalho.Descansar();

        }

        /// <summary>
        /// Renames the focused type, whether reached from the Alterar button or from a double-click
        /// with e null. It reloads the type so the name dialog opens with its stored name, then
        /// saves and reloads the grid only when the user confirms.
        /// </summary>
        private void ObjBotao_Alterar_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            //--> Validando.
            //
            if( this.gridView_Sintetico.FocusedRowHandle < 0 )
                return;

            Util.Trabalho.Iniciar( true );

            //--> Obtendo dados.
            //
            ConexaoSqlClient objConexao = null;
            try
            {
            objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
            BriveVan.Objetos.clsCotacao_Online_Tipo objTipo = new global::BriveVan.Objetos.clsCotacao_Online_Tipo( Util.Sessao.Sessao_Atual, objConexao );
            objTipo.ID = this.gridView_Sintetico.GetFocusedRowCellValue( "contp_id" ).ToString();

            // The rename dialog opens only if the type still loads. Otherwise the method just
            // closes the connection.
            if( objTipo.Carregar() )
            {
                // This seeds the dialog with the stored name; the ref argument returns the edited
                // text, which is written back only on confirmation.
                String sNome = objTipo.Nome;

                // The busy indicator is ended while the name dialog is open and started again only
                // if the user confirms.
                Util.Trabalho.Descansar();

                //--> Edição.
                //
                if( this.caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit( "Tipo", string.Empty, true, ref sNome ) )
                {

                    // Restarted only after confirmation; the finally ends it whether or not the
                    // user saved.
                    Util.Trabalho.Iniciar( true );

                    //--> Gravar no banco de dados.
                    //
                    objTipo.Nome = sNome;
                    // The reloaded object keeps its ID, so Salvar writes back to the same type.
                    objTipo.Salvar();

                    //--> Atualizar.
                    //
                    this.Atualizar_Grid();
                }
            }

            }
            catch( Exception ex )
            {
                Util.Erros.Processar_Erro( ex );
            }
            finally
            {
                // This runs whether or not the type loaded or the user confirmed.
                if( objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open )
                {
                    objConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Creates a type from a name typed into an empty dialog, saves it, and reloads the list.
        /// Cancelling returns before any connection or busy indicator is started.
        /// </summary>
        private void ObjBotao_Novo_ItemClick( object sender, DevExpress.XtraBars.ItemClickEventArgs e )
        {
            // No connection is opened until a name is confirmed, so cancelling touches nothing.
            String sNome = string.Empty;

            //--> Edição.
            //
            if( caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit( "Tipo", string.Empty, true, ref sNome ) )
            {
                Util.Trabalho.Iniciar( true );
                ConexaoSqlClient objConexao = new ConexaoSqlClient( Util.Logon.String_Conexao );
                global::BriveVan.Objetos.clsCotacao_Online_Tipo objTipo = new BriveVan.Objetos.clsCotacao_Online_Tipo( Util.Sessao.Sessao_Atual, objConexao );
                // Only Nome is set before Salvar. Alterar sets ID first.
                objTipo.Nome = sNome;
                objTipo.Salvar();
                // The connection is closed before Atualizar_Grid, which opens its own.
                objConexao.Fechar();
                // The list is reloaded with an empty key, so the new type appears but the focus is
                // not moved to it.
                this.Atualizar_Grid();

                Util.Trabalho.Descansar();
            }
        }

        #endregion

        #region Construtor / Destrutor

        /// <summary>
        /// Releases the designer container and, through it, caltarixFormularios, before the base
        /// control disposes its children.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #endregion


        #region Designer

        /// <summary>
        /// Designer layout. On the left are the options panel above the type grid. A movable
        /// splitter follows. On the right, a titled group holds the inner ribbon above the relation
        /// grid. gridColumn5 binds dist_pkey but is not set Visible, so it stays hidden while its
        /// value remains readable.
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
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios( this.components );
            ( ( System.ComponentModel.ISupportInitialize )( this.panelControl_Opcoes_Grid ) ).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridControl_Sintetico ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridView_Sintetico ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControl_Principal ) ).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.ribbonControl_Tipo_Forn ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridControl_Relacao ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridView_Relacao ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.Root ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem1 ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.splitterItem1 ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlGroup1 ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem3 ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem2 ) ).BeginInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem4 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Opcoes_Grid.Controls.Add( this.caltarixOpcoesGridView_Principal );
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point( 2, 2 );
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size( 412, 34 );
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point( 45, 0 );
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size( 367, 32 );
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Location = new System.Drawing.Point( 2, 40 );
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size( 412, 446 );
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico} );
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2} );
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
            this.layoutControl_Principal.Controls.Add( this.ribbonControl_Tipo_Forn );
            this.layoutControl_Principal.Controls.Add( this.panelControl_Opcoes_Grid );
            this.layoutControl_Principal.Controls.Add( this.gridControl_Relacao );
            this.layoutControl_Principal.Controls.Add( this.gridControl_Sintetico );
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 1261, 177, 650, 400 );
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size( 909, 488 );
            this.layoutControl_Principal.TabIndex = 7;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // ribbonControl_Tipo_Forn
            // 
            this.ribbonControl_Tipo_Forn.AllowMinimizeRibbon = false;
            this.ribbonControl_Tipo_Forn.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Tipo_Forn.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Tipo_Forn.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Tipo_Forn.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Tipo_Forn.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Tipo_Forn.ExpandCollapseItem,
            this.ribbonControl_Tipo_Forn.SearchEditItem} );
            this.ribbonControl_Tipo_Forn.Location = new System.Drawing.Point( 433, 28 );
            this.ribbonControl_Tipo_Forn.MaxItemId = 3;
            this.ribbonControl_Tipo_Forn.Name = "ribbonControl_Tipo_Forn";
            this.ribbonControl_Tipo_Forn.Pages.AddRange( new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal} );
            this.ribbonControl_Tipo_Forn.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Tipo_Forn.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Tipo_Forn.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Tipo_Forn.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Tipo_Forn.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Tipo_Forn.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnMultiplePages;
            this.ribbonControl_Tipo_Forn.ShowQatLocationSelector = false;
            this.ribbonControl_Tipo_Forn.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Tipo_Forn.Size = new System.Drawing.Size( 469, 83 );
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
            this.gridControl_Relacao.Location = new System.Drawing.Point( 433, 116 );
            this.gridControl_Relacao.MainView = this.gridView_Relacao;
            this.gridControl_Relacao.Name = "gridControl_Relacao";
            this.gridControl_Relacao.Size = new System.Drawing.Size( 469, 365 );
            this.gridControl_Relacao.TabIndex = 7;
            this.gridControl_Relacao.ViewCollection.AddRange( new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Relacao} );
            // 
            // gridView_Relacao
            // 
            this.gridView_Relacao.Columns.AddRange( new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5} );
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
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.splitterItem1,
            this.layoutControlGroup1,
            this.layoutControlItem4} );
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
            this.Root.Size = new System.Drawing.Size( 909, 488 );
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Sintetico;
            this.layoutControlItem1.Location = new System.Drawing.Point( 0, 38 );
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size( 416, 450 );
            this.layoutControlItem1.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point( 416, 0 );
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size( 10, 488 );
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Fornecedores Vinculados ao Tipo Selecionado";
            this.layoutControlGroup1.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2} );
            this.layoutControlGroup1.Location = new System.Drawing.Point( 426, 0 );
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 2, 2 );
            this.layoutControlGroup1.Size = new System.Drawing.Size( 483, 488 );
            this.layoutControlGroup1.Text = "Fornecedores Vinculados ao Tipo Selecionado";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ribbonControl_Tipo_Forn;
            this.layoutControlItem3.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem3.MaxSize = new System.Drawing.Size( 0, 88 );
            this.layoutControlItem3.MinSize = new System.Drawing.Size( 209, 88 );
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size( 473, 88 );
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Relacao;
            this.layoutControlItem2.Location = new System.Drawing.Point( 0, 88 );
            this.layoutControlItem2.MaxSize = new System.Drawing.Size( 473, 0 );
            this.layoutControlItem2.MinSize = new System.Drawing.Size( 473, 24 );
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size( 473, 369 );
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_Opcoes_Grid;
            this.layoutControlItem4.Location = new System.Drawing.Point( 0, 0 );
            this.layoutControlItem4.MaxSize = new System.Drawing.Size( 0, 38 );
            this.layoutControlItem4.MinSize = new System.Drawing.Size( 5, 38 );
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size( 416, 38 );
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size( 0, 0 );
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscManutencao_Cotacao_Online_Tipo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.layoutControl_Principal );
            this.Name = "uscManutencao_Cotacao_Online_Tipo";
            this.Size = new System.Drawing.Size( 909, 488 );
            ( ( System.ComponentModel.ISupportInitialize )( this.panelControl_Opcoes_Grid ) ).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout( false );
            ( ( System.ComponentModel.ISupportInitialize )( this.gridControl_Sintetico ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridView_Sintetico ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControl_Principal ) ).EndInit();
            this.layoutControl_Principal.ResumeLayout( false );
            this.layoutControl_Principal.PerformLayout();
            ( ( System.ComponentModel.ISupportInitialize )( this.ribbonControl_Tipo_Forn ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridControl_Relacao ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridView_Relacao ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.Root ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem1 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.splitterItem1 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlGroup1 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem3 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem2 ) ).EndInit();
            ( ( System.ComponentModel.ISupportInitialize )( this.layoutControlItem4 ) ).EndInit();
            this.ResumeLayout( false );

        }

        #endregion
    }
}
