/*
 * A ribbon form for browsing a tree of query folders, listing the saved SQL queries of the focused
 * folder in a grid, and running a query as a full-screen table, a Crystal Reports report or a mail
 * merge. The tree is built on a BackgroundWorker and applied on the UI thread. The grid is filled
 * by an async load that a generation counter guards, so only the newest node selection reaches it.
 * Focusing a row sets which ribbon buttons are enabled and loads only the visible Parameters,
 * Details or Log tab, and each tab remembers the query ID it last showed. Edit, rights, export and
 * import first pass a clsRestricoes permission check, and each database action opens its own
 * connection and closes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraWaitForm;
using CALTARIX.Extensions;
using BriveVan;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXSeguranca;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using CALTARIX.Resources;
using System.Reflection;
using CALTARIX.Resources.Idiomas;

namespace BriveVan.Consultas._SQLQuery
{
    /// <summary>
    /// The designer-built controls are declared and laid out in InitializeComponent at the end of
    /// the class. Every handler wired in Load depends on those controls already existing.
    /// </summary>
    public class frmSQL_Explorer : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        //Usercontrol's objetos
        private uscSQL_Explorer_Parametros myUscSQL_Explorer_Parametros = new uscSQL_Explorer_Parametros();
        /// <summary>
        /// The parameters and details user controls are created with the form and docked into their
        /// tab hosts by Inicializar_Componentes. The parameters control also resolves the SQL text
        /// and supplies the Crystal parameters when a query is run, report or mail merge.
        /// </summary>
        private uscSQL_Explorer_Detalhes myUscSQL_Explorer_Detalhes = new uscSQL_Explorer_Detalhes();
        /// <summary>
        /// The log control shown in the third tab. Carregar_Aba_Selecionada filters it to the
        /// focused query before it loads.
        /// </summary>
        private CALTARIXSegurancaLog caltarixSegurancaLog = new CALTARIXSegurancaLog();
        //Variaveis de controle para não deixar executar a consulta duas vezes
        private int myCarga_Consultas = 0;
        /// <summary>
        /// True from the start of a tree refresh until its completion handler has run. While it is
        /// set, focus changes raised by the rebuild do not start a query load.
        /// </summary>
        private bool myCarregando_Explorer = false;
        /// <summary>
        /// Filled by Guardar_No_Selecionado before a rebuild and read by Restaurar_No_Selecionado
        /// after it. An empty schema ID means nothing was focused.
        /// </summary>
        private string myNo_Selecionado_Esquema_ID = string.Empty;
        private string myNo_Selecionado_Menu_ID = string.Empty;
        //Variaveis de controle para não deixar carregar os detalhes da consulta selecionada várias vezes inutilmente
        private string myID_Consulta = string.Empty;
        /// <summary>
        /// The parameters, details and log fields each hold the query ID that tab last loaded, and
        /// myID_Consulta holds the query currently focused. A tab reloads only when its field
        /// differs from myID_Consulta, so emptying a field forces that tab to reload.
        /// </summary>
        private string myID_Parametros = string.Empty;
        private string myID_Detalhes = string.Empty;
        /// <summary>
        /// Emptied after a run or a mail merge is logged, so the log tab queries again and shows
        /// the new event.
        /// </summary>
        private string myID_Log = string.Empty;

        /// <summary>
        /// The constructor only builds the controls. Event wiring and runtime setup wait for Load.
        /// </summary>
        public frmSQL_Explorer()
        {
            // This has to run first, because every control field stays null until it does.
            InitializeComponent();
        }
        /// <summary>
        /// Attaches every handler in one place and then applies the runtime UI settings. The tree
        /// load itself waits for Shown.
        /// </summary>
        private void frmSQL_Explorer_Load(object sender, EventArgs e)
        {
            // Hooking Shown here means the tree worker starts only after the form is visible and
            // Inicializar_Componentes has already run.
            this.Shown += FrmSQL_Explorer_Shown;
            // The worker builds the node list off the UI thread, and the completion handler
            // applies it to the tree.
            backgroundWorker_Explorer.DoWork += BackgroundWorker_Explorer_DoWork;
            backgroundWorker_Explorer.RunWorkerCompleted += BackgroundWorker_Explorer_RunWorkerCompleted;
            treeList_Explorer.FocusedNodeChanged += TreeList_Explorer_FocusedNodeChanged;
            treeList_Explorer.PopupMenuShowing += TreeList_Explorer_PopupMenuShowing;
            treeList_Explorer.KeyDown += TreeList_Explorer_KeyDown;
            // Switching tabs loads the newly visible tab for the focused query, or does nothing if
            // that tab already holds it.
            tabbedControlGroup1.SelectedPageChanged += (s, ev) => Carregar_Aba_Selecionada();
            gridView_Consultas.CustomDrawCell += GridView_Consultas_CustomDrawCell;
            // Each row change re-evaluates the buttons and the tabs for the new row.
            gridView_Consultas.FocusedRowChanged += GridView_Consultas_FocusedRowChanged;
            //Barra do Ribbon
            barButtonItem_Processar.ItemClick += BarButtonItem_Processar_ItemClick;
            barButtonItem_Relatorio.ItemClick += BarButtonItem_Relatorio_ItemClick;
            barButtonItem_Mala_Direta.ItemClick += BarButtonItem_Mala_Direta_ItemClick;
            barButtonItem_Editar.ItemClick += BarButtonItem_Editar_ItemClick;
            barButtonItem_Direitos.ItemClick += BarButtonItem_Direitos_ItemClick;
            barButtonItem_Exportar.ItemClick += BarButtonItem_Exportar_ItemClick;
            barButtonItem_Importar.ItemClick += BarButtonItem_Importar_ItemClick;
            //Inicialização da interface
            Inicializar_Componentes();
        }

        /// <summary>
        /// Exportar a consulta para um arquivo que pode ser importado em outra instalação do Atmos
        /// </summary>
        private void BarButtonItem_Exportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The Acesso value must be a positive integer to export. A null cell makes ToString
            // throw before this check.
            if (gridView_Consultas.FocusedRowHandle < 0) return;
            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) <= 0)
            {
                Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00033, this);
                return;
            }
            // The ID identifies the query for the permission check and for the export. The name
            // feeds the suggested file name and the log description.
            string sID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();
            string sNome = gridView_Consultas.GetFocusedRowCellValue("sqlqr_nome").ToString();
            //Validar a foto do documento no momento
            clsRestricoes myRestricoes = new clsRestricoes();
            // Exporting requires the edit right on the query, the same key that Editar checks.
            myRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_SQLQRY_EDITAR");
            // The query ID is passed as both keys, with the method path and a readable
            // description. When Validar returns false, the export ends with no message from this
            // method.
            if (!myRestricoes.Validar(sID, sID, "BriveVan.Consultas._SQLQuery.frmSQL_Explorer.BarButtonItem_Exportar_ItemClick()", "BI Explorer - Exportação da Consulta: [" + sNome + "] | ID: [" + sID + "]"))
            {
                return;
            }
            myRestricoes = null;
            string sNomeArq = sNome;
            // Every character not valid in a file name becomes "_". For example, "Vendas 1/2"
            // becomes "Vendas 1_2".
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
                sNomeArq = sNomeArq.Replace(c, '_');
            // The using block disposes the dialog after the export and the result message, so
            // dialog.FileName stays readable until then.
            using (XtraSaveFileDialog dialog = new XtraSaveFileDialog())
            {
                // The suggested name is the cleaned query name plus the export extension. For
                // example, "Vendas 1_2" becomes "Vendas 1_2.cpdconsulta".
                dialog.FileName = sNomeArq + ".cpdconsulta";
                dialog.Filter = "Consulta do BI Explorer (*.cpdconsulta)|*.cpdconsulta";
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                // The busy indicator started here is always ended by the finally block below, even
                // if Exportar throws.
                Util.Trabalho.Iniciar(true);
                Exception myException;
                // The connection is created before the try so that the finally block can close it
                // on every path.
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    clsConsulta_SQL myObjeto = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, myConexao);
                    myObjeto.ID = sID;
                    // The folder and base name are passed apart, so the export chooses its own
                    // file extension.
                    myException = myObjeto.Exportar(System.IO.Path.GetDirectoryName(dialog.FileName), System.IO.Path.GetFileNameWithoutExtension(dialog.FileName));
                }
                finally
                {
                    myConexao.Fechar();
                    Util.Trabalho.Descansar();
                }
                // Exportar reports failure by returning an exception rather than throwing, so it
                // is processed here after the connection is already closed.
                if (myException != null)
                    Util.Erros.Processar_Erro(myException);
                else
                    Util.Mensagem.Exibir_Informacao("Consulta exportada para [" + dialog.FileName + "].");
            }
        }

        /// <summary>
        /// Importar a consulta de um arquivo gerado pela exportação
        /// </summary>
        private void BarButtonItem_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The focused node can be null or a node that cannot hold queries.
            // Pode_Receber_Consulta decides both cases before anything else is done.
            TreeListNode objNode = treeList_Explorer.FocusedNode;
            // The target folder is checked before the permission prompt and the file dialog, so
            // the user is not asked for a file that cannot be placed.
            if (!SQLQuery_Util.Pode_Receber_Consulta(objNode))
            {
                Util.Mensagem.Exibir_Aviso("Selecione na árvore a pasta que vai receber a consulta.", this);
                return;
            }
            //Validar a foto do documento no momento
            clsRestricoes myRestricoes = new clsRestricoes();
            // Importing requires the creation right. No query exists yet, so both keys are empty.
            myRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_SQLQRY_NOVO");
            if (!myRestricoes.Validar(string.Empty, string.Empty, "BriveVan.Consultas._SQLQuery.frmSQL_Explorer.BarButtonItem_Importar_ItemClick()", "BI Explorer - Importação de Consulta"))
            {
                return;
            }
            myRestricoes = null;
            // The path is copied out so it survives after the dialog is disposed.
            string sArquivo;
            using (XtraOpenFileDialog dialog = new XtraOpenFileDialog())
            {
                dialog.Filter = "Consulta do BI Explorer (*.cpdconsulta)|*.cpdconsulta";
                // Both checks make the dialog reject paths that do not exist, so Ler_Exportacao
                // receives an existing file.
                dialog.CheckFileExists = true;
                dialog.CheckPathExists = true;

                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                sArquivo = dialog.FileName;
            }
            DataSet myDataSet;
            // The file is parsed before the folder is reloaded. A bad file stops the import before
            // any database work.
            Exception myException = clsConsulta_SQL.Ler_Exportacao(sArquivo, out myDataSet);
            if (myException != null)
            {
                Util.Erros.Processar_Erro(myException);
                return;
            }
            // The folder object is built from the connection string. Column 2 of the focused tree
            // node holds its ID.
            clsConsulta_SQL_Menu myMenu = new clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            myMenu.ID = objNode.GetDisplayText(2);
            // The folder is reloaded from the database because the tree may be stale. A folder
            // deleted elsewhere is reported instead of imported into.
            if (!myMenu.Carregar())
            {
                Util.Mensagem.Exibir_Aviso("A pasta não foi encontrada. Atualize a árvore de consultas.", this);
                return;
            }
            // The import dialog receives the parsed data and the folder name. When it returns OK,
            // it supplies the code and name that the new query will take.
            using (frmSQL_Explorer_Importar myFormulario = new frmSQL_Explorer_Importar(myDataSet, SQLQuery_Util.Pegar_Nome_Pasta(myMenu)))
            {
                if (myFormulario.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                // Iniciar and Descansar bracket only the database work, not the dialog that comes
                // before it.
                Util.Trabalho.Iniciar(true);
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    //Gerar Procedure (TSQL)
                    string strGUID_Novo = Guid.NewGuid().ToString().ToUpper();
                    // The new GUID becomes the new query's identity and also seeds the stored
                    // procedure name. Each import therefore creates a new query instead of
                    // overwriting the exported one.
                    string sStored_Procedure = SQLQuery_Util.Gerar_Nome_Stored_Procedure(strGUID_Novo, string.Empty);
                    clsConsulta_SQL myObjeto = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, myConexao);
                    // Importar takes the parsed data, the target folder, the user's code and name,
                    // and the generated identifiers. Like Exportar, it returns its failure as an
                    // exception.
                    myException = myObjeto.Importar(myDataSet, myMenu, myFormulario.CALTARIX_Codigo, myFormulario.CALTARIX_Nome, strGUID_Novo, sStored_Procedure);
                }
                finally
                {
                    myConexao.Fechar();
                    Util.Trabalho.Descansar();
                }
            }
            // The grid is refreshed even when the import fails, because Importar may have partly
            // written data.
            Invalidar_Consulta_Selecionada();
            // Invalidar_Consulta_Selecionada empties every per-tab ID first, so the reload that
            // follows refreshes the tabs even if the same row stays focused.
            Carregar_Consultas();
            if (myException != null)
                Util.Erros.Processar_Erro(myException);
            else
                Util.Mensagem.Exibir_Informacao("Consulta importada.");
        }
        /// <summary>
        /// Opens the rights editor for the focused query after checking the admin-access right on
        /// that query.
        /// </summary>
        private void BarButtonItem_Direitos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative row handle means no data row is focused, so there is nothing to act on.
            if (gridView_Consultas.FocusedRowHandle < 0) return;
            string sConsultaID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();
            string sConsultaTitulo = gridView_Consultas.GetFocusedRowCellValue("sqlqr_nome").ToString();
            //Validar a foto do documento no momento

            clsRestricoes myRestricoes = new clsRestricoes();
            // The right checked here is access administration, not edit.
            myRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Adm_Acessos, "DRTV_SQLQRY_DIREITOS");
            if (!myRestricoes.Validar(sConsultaID, sConsultaID, "BriveVan.Consultas._SQLQuery.frmSQL_Explorer.BarButtonItem_Direitos_ItemClick()", "BI Explorer - Consulta: [" + sConsultaTitulo + "] | ID: [" + sConsultaID + "]"))
            {
                return;
            }
            // The rights form loads the query's rights by ID before it is shown modally. Nothing
            // is refreshed afterwards.
            frmDocumento_SQL_Direitos oFormularioDireitos = new frmDocumento_SQL_Direitos();
            oFormularioDireitos.ID = sConsultaID;
            oFormularioDireitos.Carregar();
            oFormularioDireitos.ShowDialog();
        }
        /// <summary>
        /// Opens the SQL editor for the focused query and reloads the grid if the user saves.
        /// </summary>
        private void BarButtonItem_Editar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0) return;
            // Queries marked as system default can be edited only by the admin login.
            if (!Util.Logon.IS_CALTARIX_Admin)
            {
                // Convert.ToBoolean reads the sqlqr_sys_default cell. For a non-admin login, a
                // true value stops here with a warning, before any permission prompt.
                if (Convert.ToBoolean(gridView_Consultas.GetFocusedRowCellValue("sqlqr_sys_default")))
                {
                    Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00073, this);
                    return;
                }
            }
            string sConsultaID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();
            string sConsultaTitulo = gridView_Consultas.GetFocusedRowCellValue("sqlqr_nome").ToString();
            //Validar a foto do documento no momento
            clsRestricoes myRestricoes = new clsRestricoes();
            myRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_SQLQRY_EDITAR");
            if (myRestricoes.Validar(sConsultaID, sConsultaID, "BriveVan.Consultas._SQLQuery.frmSQL_Explorer.BarButtonItem_Editar_ItemClick()", "BI Explorer - Consulta: [" + sConsultaTitulo + "] | ID: [" + sConsultaID + "]"))
            {
                // The query's folder, taken from the sqlqm_id column of the row, is passed to the
                // editor as its parent menu.
                clsConsulta_SQL_Menu myMenu = new clsConsulta_SQL_Menu(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                myMenu.ID = gridView_Consultas.GetFocusedRowCellValue("sqlqm_id").ToString();
                frmDocumento_SQL_Editor oFormularioEditar = new frmDocumento_SQL_Editor();
                oFormularioEditar.Menu_Pai = myMenu;
                oFormularioEditar.ID = sConsultaID;
                // Only an OK result refreshes the grid. Cancelling leaves the current selection
                // and tabs as they are.
                if (oFormularioEditar.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Emptying the per-tab IDs makes the edited query's tabs reload even if it is
                    // still focused after the grid reload.
                    Invalidar_Consulta_Selecionada();
                    Carregar_Consultas();
                }
            }
            myRestricoes = null;
        }
        /// <summary>
        /// Executa depois que a tela aparece
        /// </summary>
        private void FrmSQL_Explorer_Shown(object sender, EventArgs e)
        {
            // The initial tree load runs on every Shown event. Shown fires once per form instance.
            Carregar_Explorer();
        }
        /// <summary>
        /// Inicialização de tudo que não é feito pelas propriedades programáticas
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Applies the shared ribbon look used by maintenance screens before the individual
            // buttons are set up.
            Util.Guidelines.Dev.RibbonControl.Ajustar_UI_Tela_Manutencao(ribbon_Principal);

            // The caption is split at its first space onto two lines. Captions need at least two
            // words, or indexing [1] throws.
            barButtonItem_Processar.Caption = barButtonItem_Processar.Caption.Split(' ')[0] + "\n" + barButtonItem_Processar.Caption.Split(' ')[1];
            // Small and large images use the same index, so the button shows the same picture at
            // either ribbon size.
            barButtonItem_Processar.ImageIndex = 126;
            barButtonItem_Processar.LargeImageIndex = 126;

            barButtonItem_Relatorio.Caption = barButtonItem_Relatorio.Caption.Split(' ')[0] + "\n" + barButtonItem_Relatorio.Caption.Split(' ')[1];
            barButtonItem_Relatorio.ImageIndex = 127;
            barButtonItem_Relatorio.LargeImageIndex = 127;

            // Edit and Rights take their pictures from the image list by index, while Export and
            // Import use SVG icons.
            barButtonItem_Editar.ImageIndex = 1;
            barButtonItem_Editar.LargeImageIndex = 1;

            barButtonItem_Direitos.ImageIndex = 105;
            barButtonItem_Direitos.LargeImageIndex = 105;

            // The SVG image is set in code, and the index-based images above are left unset for
            // these two buttons.
            barButtonItem_Exportar.ImageOptions.SvgImage = Icones_SVG.Compartilhar_1;
            barButtonItem_Importar.ImageOptions.SvgImage = Icones_SVG.Importar_1;
            // Import starts disabled. It is enabled only when the focused tree node can receive a
            // query.
            barButtonItem_Importar.Enabled = false;

            // These settings make the grid read-only, with a search panel, word-wrapped headers
            // and rows, and no grouping, footer, auto-filter or checkbox column. The extension
            // applies them on the next line.
            GridView_Atributos oAtributos = new GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Quebrar_Linha_Row = true
            };
            gridView_Consultas.CALTARIX_Ajustar_UI(oAtributos);
            //Delay da pesquisa
            gridView_Consultas.OptionsFind.FindDelay = 250;
            // Together these options highlight the whole focused row instead of a single cell. The
            // highlight is hidden when the grid loses focus.
            gridView_Consultas.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gridView_Consultas.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView_Consultas.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView_Consultas.OptionsSelection.EnableAppearanceHideSelection = true;
            // The grid caption comes from the localized message resources.
            gridView_Consultas.ViewCaption = Mensagens_Telas.SQLQuery_Util___GridView_Consulta_Caption;
            // The details area starts collapsed. Atualizar_Consulta_Selecionada opens it whenever
            // a row is focused.
            splitterItem_Detalhes.IsCollapsed = true;
            myUscSQL_Explorer_Parametros.Dock = System.Windows.Forms.DockStyle.Fill;
            // Each user control fills its host inside the matching tab of the layout.
            xtraUserControl_Parametros.Controls.Add(myUscSQL_Explorer_Parametros);
            myUscSQL_Explorer_Detalhes.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraUserControl_Detalhes.Controls.Add(myUscSQL_Explorer_Detalhes);
            caltarixSegurancaLog.Dock = System.Windows.Forms.DockStyle.Fill;
            // The log control fills the host of the third tab, layoutControlGroup1.
            this.xtraUserControl_Log.Controls.Add(this.caltarixSegurancaLog);
        }
        /// <summary>
        /// Altera a consulta selecionada
        /// </summary>
        private void GridView_Consultas_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Fires on any focus change, including the one a new DataSource causes.
            // Carregar_Consulta then skips the work if the query ID is unchanged.
            Atualizar_Consulta_Selecionada();
        }
        /// <summary>
        /// Executado toda vez que uma célula do grid vai ser desenhada na tela
        /// </summary>
        private void GridView_Consultas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // The icon column ignores the data and always draws the same table icon in every row.
            if (e.Column == gridColumn_Icone)
            {
                e.CellValue = Icones_16.Tabela_1;
            }
        }
        /// <summary>
        /// Executado quando o menu fof acionado para as opções do tree list
        /// </summary>
        private void TreeList_Explorer_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            // Carregar_Explorer is passed so that actions in the popup menu can rebuild the tree
            // when they change it.
            SQLQuery_Util.Gerenciar_PopupMenu(treeList_Explorer, e, Carregar_Explorer);
        }
        private void TreeList_Explorer_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F2 on a node that Pode_Renomear_Pasta accepts is handled. Every other key
            // passes through to the tree.
            if (e.KeyCode != Keys.F2) return;
            if (!SQLQuery_Util.Pode_Renomear_Pasta(treeList_Explorer.FocusedNode)) return;
            // Marking the key as handled keeps the tree from also acting on F2 once the rename
            // starts.
            e.Handled = true;
            // As with the popup menu, the rename gets Carregar_Explorer so it can rebuild the tree
            // afterwards.
            SQLQuery_Util.Renomear_Pasta(treeList_Explorer.FocusedNode, Carregar_Explorer);
        }
        /// <summary>
        /// Carregar as consultas do nó selecionado no menu
        /// </summary>
        private async void Carregar_Consultas()
        {
            // With no focused node there is nothing to load, and the grid keeps its current rows.
            TreeListNode objNode = treeList_Explorer.FocusedNode;
            if (objNode == null) return;
            // Column 1 of a node holds the schema ID and column 2 the menu ID. Consultar_Consultas
            // chooses between them.
            string sID_Esquema = objNode.GetDisplayText(1);
            string sID_Menu = objNode.GetDisplayText(2);
            // Each call takes a new generation number. After the await, only the load whose number
            // is still current may set the grid, report errors or hide the progress panel, so a
            // slow earlier load cannot overwrite the result of a later node selection.
            int iCarga = ++myCarga_Consultas;
            // The grid shows its own progress panel while loading, separate from the tree's panel.
            gridControl_Consultas.CALTARIX_Trabalho_Iniciar_ProgressPanel();
            try
            {
                // The database call runs off the UI thread. The node IDs are read into locals
                // before the await because the tree must not be touched from the pool thread.
                DataSet dsQry = await Task.Run(() => Consultar_Consultas(sID_Esquema, sID_Menu));
                // The form can close while the query runs on the pool thread. Touching the grid
                // after disposal would throw, so the result is dropped.
                if (IsDisposed || Disposing) return;
                // For example, focusing node A takes generation 1 and node B takes 2. If A's query
                // finishes last, it sees myCarga_Consultas at 2 and its rows are discarded.
                if (iCarga != myCarga_Consultas) return;
                // A null result, when neither ID applies, clears the grid. Otherwise the first
                // table becomes its rows.
                if (dsQry != null)
                    gridControl_Consultas.DataSource = dsQry.Tables[0];
                else
                    gridControl_Consultas.DataSource = null;
                // The grid's focus may not change on rebind, so the buttons and tabs are
                // re-evaluated explicitly for whatever row is focused now.
                Atualizar_Consulta_Selecionada();
            }
            catch (Exception ex)
            {
                // Errors from a superseded load are swallowed, so the user sees only failures of
                // the selection they are looking at.
                if (iCarga == myCarga_Consultas) Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Only the newest load hides the panel. An older load finishing first must not
                // remove the panel that a newer load is still showing.
                if (iCarga == myCarga_Consultas && !IsDisposed && !Disposing)
                    Descansar_ProgressPanel(gridControl_Consultas);
            }
        }
        /// <summary>
        /// Static and given plain strings, so it can run on a pool thread without touching any
        /// control.
        /// </summary>
        private static DataSet Consultar_Consultas(string sID_Esquema, string sID_Menu)
        {
            // Schema IDs that start with "#" mark quick-access entries. Those entries are loaded
            // by schema ID, and the others by menu ID. If both IDs are blank, the result is null
            // and the grid is cleared.
            if (!string.IsNullOrWhiteSpace(sID_Esquema) && sID_Esquema.CALTARIX_Pegar_Esquerda(1) == "#")
                return SQLQuery_Util.Pegar_Consulta_Aceso_Rapido(sID_Esquema);
            // A blank menu ID on an entry that is not quick-access yields no query list.
            if (!string.IsNullOrWhiteSpace(sID_Menu))
                return SQLQuery_Util.Pegar_Consultas(sID_Menu);
            return null;
        }
        /// <summary>
        /// Hides a control's progress panel and then disposes it. Only the first ProgressPanel
        /// child is handled.
        /// </summary>
        private static void Descansar_ProgressPanel(Control objControle)
        {
            // The panel is looked up before the library call hides it, so the same instance can
            // then be disposed. Without this, a panel would stay among the control's children
            // after each load.
            ProgressPanel objUltimo_ProgressPanel_Criado = objControle.Controls.OfType<ProgressPanel>().FirstOrDefault();
            objControle.CALTARIX_Trabalho_Descansar_ProgressPanel();
            // The null-conditional covers the case where the control has no panel to dispose.
            objUltimo_ProgressPanel_Criado?.Dispose();
        }
        /// <summary>
        /// Executado quando a seleção no treelist muda
        /// </summary>
        private void TreeList_Explorer_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Only child nodes that are not quick-access entries swap icons. The newly focused
            // node takes 28, and the node losing focus goes back to 34.
            if (e.Node != null && e.Node.ParentNode != null)
            {
                // Quick-access entries keep their own images. Root nodes, which have no parent,
                // are skipped by the check above.
                if (e.Node.GetDisplayText(1).CALTARIX_Pegar_Esquerda(1) != "#")
                {
                    e.Node.ImageIndex = 28;
                    e.Node.SelectImageIndex = 28;
                }
            }
            if (e.OldNode != null && e.OldNode.ParentNode != null)
            {
                if (e.OldNode.GetDisplayText(1).CALTARIX_Pegar_Esquerda(1) != "#")
                {
                    e.OldNode.ImageIndex = 34;
                    e.OldNode.SelectImageIndex = 34;
                }
            }
            // Runs for every focus change, including those during a rebuild, so the Import button
            // always matches the focused node. A null node is passed as is.
            barButtonItem_Importar.Enabled = SQLQuery_Util.Pode_Receber_Consulta(e.Node);
            // While the tree is being rebuilt, focus changes come from the rebuild itself. Loading
            // queries for each one would start a chain of loads that is at once discarded.
            if (!myCarregando_Explorer)
                Carregar_Consultas();
        }
        /// <summary>
        /// Carregar a treelist de consultas
        /// </summary>
        public void Carregar_Explorer()
        {
            // A second refresh request while the worker is busy is ignored rather than queued. The
            // rebuild already running will reflect the current state.
            if (!backgroundWorker_Explorer.IsBusy)
            {
                // Set before any node can change, so focus changes caused by the rebuild cannot
                // trigger query loads.
                myCarregando_Explorer = true;
                // The selection is saved by schema and menu ID before the tree is rebuilt. Node
                // objects do not survive the rebuild, so Restaurar_No_Selecionado looks the node
                // up again by these two IDs.
                Guardar_No_Selecionado();
                // The progress panel is docked over the tree area and the error memo is hidden and
                // emptied, so an earlier failure message does not stay after a retry.
                progressPanel_Explorer.Dock = System.Windows.Forms.DockStyle.Fill;
                progressPanel_Explorer.Visible = true;
                memoEdit_Explorer_Erro.Visible = false;
                memoEdit_Explorer_Erro.Text = string.Empty;
                // Nothing else runs until the worker finishes. The completion handler clears the
                // flag and hides the panel.
                backgroundWorker_Explorer.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork. An exception thrown by DoWork arrives here in
        /// e.Error instead of propagating.
        /// </summary>
        private void BackgroundWorker_Explorer_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    Exibir_Erro_Explorer(e.Error);
                    return;
                }
                // The as cast gives null for any other result type, and in that case the tree is
                // left unchanged.
                List<SQLQuery_Util.SQLQuery_Treelist_No> lstTreelist_No = e.Result as List<SQLQuery_Util.SQLQuery_Treelist_No>;
                // The node list built by Montar_treeList_SQL is applied to the tree here, on the
                // UI thread.
                if (lstTreelist_No != null) SQLQuery_Util.Aplicar_treeList_SQL(treeList_Explorer, true, lstTreelist_No);
            }
            catch (Exception ex)
            {
                Exibir_Erro_Explorer(ex);
            }
            finally
            {
                // The flag is cleared in finally so that an error in the rebuild does not leave
                // node changes unable to load queries for the rest of the form's life.
                myCarregando_Explorer = false;
                progressPanel_Explorer.Visible = false;
            }
            // The selection is restored only after the flag is cleared. A focus change it raises
            // then loads the queries of the restored node; if focus does not change, they are
            // loaded here.
            TreeListNode objFocado_Reconstrucao = treeList_Explorer.FocusedNode;
            // Captured before the restore, so the next line can tell whether the restore moved the
            // focus.
            Restaurar_No_Selecionado();
            // For example, if the rebuild leaves node X focused and the restore focuses Y, the
            // focus change handler loads Y. If X is still focused, nothing fired, so the load is
            // made here.
            if (treeList_Explorer.FocusedNode == objFocado_Reconstrucao) Carregar_Consultas();
        }
        /// <summary>
        /// Reads the two IDs of the focused node, or leaves both empty when nothing is focused.
        /// </summary>
        private void Guardar_No_Selecionado()
        {
            // Both IDs are reset first, so a refresh with no focused node does not restore an
            // older selection.
            myNo_Selecionado_Esquema_ID = string.Empty;
            myNo_Selecionado_Menu_ID = string.Empty;
            if (treeList_Explorer.FocusedNode == null) return;
            myNo_Selecionado_Esquema_ID = treeList_Explorer.FocusedNode.GetDisplayText(1);
            myNo_Selecionado_Menu_ID = treeList_Explorer.FocusedNode.GetDisplayText(2);
        }
        private void Restaurar_No_Selecionado()
        {
            // If nothing was focused before the refresh, focus is left where the rebuilt tree puts
            // it.
            if (string.IsNullOrWhiteSpace(myNo_Selecionado_Esquema_ID)) return;
            // GetNodeList covers nodes at every level, so a saved folder nested deep in the tree
            // is still found.
            foreach (TreeListNode objNode in treeList_Explorer.GetNodeList())
            {
                // Both IDs must match, because the schema ID alone can be shared by several
                // folders.
                if (objNode.GetDisplayText(1) == myNo_Selecionado_Esquema_ID && objNode.GetDisplayText(2) == myNo_Selecionado_Menu_ID)
                {
                    treeList_Explorer.FocusedNode = objNode;
                    // Expanding the node and its parent shows the restored folder. Only one level
                    // of ancestors is expanded.
                    objNode.Expanded = true;
                    if (objNode.ParentNode != null) objNode.ParentNode.Expanded = true;
                    // The first node with both IDs matching wins, and the search stops there.
                    break;
                }
            }
        }
        /// <summary>
        /// Shows only the exception's message, filling the panel area. The stack trace is not
        /// displayed.
        /// </summary>
        private void Exibir_Erro_Explorer(Exception ex)
        {
            memoEdit_Explorer_Erro.Dock = System.Windows.Forms.DockStyle.Fill;
            memoEdit_Explorer_Erro.Visible = true;
            memoEdit_Explorer_Erro.Text = ex.Message;
        }
        /// <summary>
        /// Pegar_Itens_Especiais supplies the extra entries that are merged into the node list. The
        /// true flag is the same one passed later to Aplicar_treeList_SQL.
        /// </summary>
        private void BackgroundWorker_Explorer_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // This runs on the worker thread. It only builds the node list, and the tree is filled
            // in RunWorkerCompleted on the UI thread.
            e.Result = SQLQuery_Util.Montar_treeList_SQL(true, SQLQuery_Treelist_Item.Pegar_Itens_Especiais());
        }
        /// <summary>
        /// Verificar as permissões que estão disponíveis na consulta selecionada e setar a interface que depende delas
        /// </summary>
        private void Atualizar_Consulta_Selecionada()
        {
            // This sets the ribbon buttons from the focused row, then loads the query's tabs. With
            // no focused row, every query button is disabled and the ID stays empty, so the tabs
            // are cleared.
            string sID = string.Empty;
            // The details area is shown exactly when a row is focused.
            splitterItem_Detalhes.IsCollapsed = gridView_Consultas.FocusedRowHandle < 0;
            if (gridView_Consultas.FocusedRowHandle >= 0)
            {
                // ToString on the cell throws if the column is missing from the data source. Every
                // cell read in this block depends on the query list returning these field names.
                sID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();
                // Run and Export need only a focused row. Access is checked when the button is
                // clicked, not here.
                barButtonItem_Processar.Enabled = true;
                barButtonItem_Exportar.Enabled = true;
                // The report button is enabled only when the row has a report file. The mail-merge
                // button is enabled only when the row has a mail account ID.
                if (!string.IsNullOrWhiteSpace(gridView_Consultas.GetFocusedRowCellValue("sqlqr_rpt").ToString())) barButtonItem_Relatorio.Enabled = true;
                else barButtonItem_Relatorio.Enabled = false;
                // A blank or missing sqlqr_emcon_id leaves mail merge disabled for the row.
                if (!string.IsNullOrWhiteSpace(gridView_Consultas.GetFocusedRowCellValue("sqlqr_emcon_id").ToString())) barButtonItem_Mala_Direta.Enabled = true;
                else barButtonItem_Mala_Direta.Enabled = false;
                // Both IDs are upper-cased so they match the literal GUIDs below, whatever case
                // the database returns.
                string sSubGrupoSelecionado = gridView_Consultas.GetFocusedRowCellValue("sqlqm_sqles_id").ToString().ToUpper();
                // The menu ID is compared only inside the last group branch below, where each
                // listed folder sets Edit and Rights on its own.
                string sID_Menu = gridView_Consultas.GetFocusedRowCellValue("sqlqm_id").ToString().ToUpper();
                //Todos são: Meu Dashboard / Minhas Consultas / Minhas Consultas Publicadas
                if (sSubGrupoSelecionado == "00000000-0000-0000-0000-000000000000")
                {
                    //Se não for CALTARIX_Admin 
                    //esses pastas do usuário não podem ser editadas
                    //podem apenas apagadas e processadas
                    if (!Util.Logon.IS_CALTARIX_Admin) barButtonItem_Editar.Enabled = false;
                    else barButtonItem_Editar.Enabled = true;
                    // In this group, Rights stays enabled for everyone, while Edit follows the
                    // admin login.
                    barButtonItem_Direitos.Enabled = true;
                }
                //Todos são: Consultas Publicadas
                else if (sSubGrupoSelecionado == "11111111-1111-1111-1111-111111111111")
                {
                    // A group ID that matches none of the four branches leaves Edit and Rights as
                    // the previous row set them.
                    barButtonItem_Editar.Enabled = true;
                    barButtonItem_Direitos.Enabled = true;
                }
                //Todos são: Configurações da Publicação
                else if (sSubGrupoSelecionado == "22222222-2222-2222-2222-222222222222")
                {
                    barButtonItem_Editar.Enabled = true;
                    barButtonItem_Direitos.Enabled = false;
                }
                else if (sSubGrupoSelecionado == "AAAAAAAA-AAAA-AAAA-AAAA-000000000001")
                {
                    // Within this group, every listed folder enables Edit, and Rights is on or off
                    // per folder. A folder ID not listed disables both.
                    if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000005")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000001")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000003")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = false;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000004")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = false;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000002")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = false;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000006")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000007")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000008")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000009")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000010")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sID_Menu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000011")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else
                    {
                        // Reached only by an unlisted folder inside this group.
                        barButtonItem_Editar.Enabled = false;
                        barButtonItem_Direitos.Enabled = false;
                    }
                }
            }
            else
            {
                // With no focused row, every query action is disabled. Import is not touched,
                // because it depends on the tree rather than on the grid.
                barButtonItem_Processar.Enabled = false;
                barButtonItem_Relatorio.Enabled = false;
                barButtonItem_Mala_Direta.Enabled = false;
                barButtonItem_Editar.Enabled = false;
                barButtonItem_Direitos.Enabled = false;
                barButtonItem_Exportar.Enabled = false;
            }
            // This runs even when the ID is empty, so the tabs are cleared when no row is focused.
            Carregar_Consulta(sID);
        }
        /// <summary>
        /// Called on each row evaluation. It resets and reloads the tabs only when the focused
        /// query ID differs from the last one handled.
        /// </summary>
        private void Carregar_Consulta(string sID)
        {
            //Se for a mesma consulta selecionada não faz nada
            if (sID == myID_Consulta) return;
            // The per-tab IDs are reset when the query changes. Without this, a tab loaded for an
            // earlier query could be skipped because its ID still matches.
            Invalidar_Consulta_Selecionada();
            //Atualiza a consulta selecionada
            myID_Consulta = sID;
            if (string.IsNullOrWhiteSpace(sID))
            {
                // An empty ID means no row is focused, so all three tab contents are cleared
                // instead of loaded.
                myUscSQL_Explorer_Parametros.Limpar();
                myUscSQL_Explorer_Detalhes.Limpar();
                caltarixSegurancaLog.CALTARIX_Limpar();
            }
            else Carregar_Aba_Selecionada();
        }
        /// <summary>
        /// Emptying every ID makes the next Carregar_Consulta treat even the same query as new, and
        /// makes each tab reload on its next visit.
        /// </summary>
        private void Invalidar_Consulta_Selecionada()
        {
            myID_Consulta = string.Empty;
            myID_Parametros = string.Empty;
            myID_Detalhes = string.Empty;
            myID_Log = string.Empty;
        }
        /// <summary>
        /// Only the visible tab is loaded. Each tab keeps the query ID it last loaded, so switching
        /// back to a tab does not query again until the selection changes.
        /// </summary>
        private void Carregar_Aba_Selecionada()
        {
            // With no focused query, switching tabs loads nothing and leaves the cleared contents
            // in place.
            if (string.IsNullOrWhiteSpace(myID_Consulta)) return;
            if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup_Parametros)
            {
                Garantir_Parametros_Carregados();
            }
            else if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup_Detalhes)
            {
                //Se for a mesma consulta selecionada não faz nada
                if (myID_Detalhes == myID_Consulta) return;
                //Atualiza a consulta selecionada
                myID_Detalhes = myID_Consulta;
                // The details tab loads through the same skip-if-same-ID pattern as the parameters
                // tab.
                myUscSQL_Explorer_Detalhes.Carregar(myID_Consulta);
            }
            else if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup1)
            {
                //Se for a mesma consulta selecionada não faz nada
                if (myID_Log == myID_Consulta) return;
                //Atualiza a consulta selecionada
                myID_Log = myID_Consulta;
                // The log is filtered to the run, report and mail-merge events of this query.
                caltarixSegurancaLog.CALTARIX_MSG_ID_SQL_IN = string.Format("{0}, {1}, {2}", eEventos.BI_Exlorer_Executar_Consulta.ID, eEventos.BI_Exlorer_Executar_Relatorio.ID, eEventos.BI_Exlorer_Executar_Mala_Direta.ID);
                // The query ID becomes the specific key, so the log shows only rows for this query
                // among the three event types.
                caltarixSegurancaLog.CALTARIX_Chave_Especifica = myID_Consulta;
                caltarixSegurancaLog.CALTARIX_Carregar();
            }
        }
        /// <summary>
        /// The parameters tab may never have been opened. Running, reporting and mail merge read
        /// its values, so it is loaded here first.
        /// </summary>
        private void Garantir_Parametros_Carregados()
        {
            //Se for a mesma consulta selecionada não faz nada
            if (myID_Parametros == myID_Consulta) return;
            //Atualiza a consulta selecionada
            myID_Parametros = myID_Consulta;
            // After this, running the same query again uses the values already typed in the tab
            // instead of reloading them.
            myUscSQL_Explorer_Parametros.Carregar(myID_Consulta);
        }
        /// <summary>
        /// Processar o código da consulta e exibir o resultado em uma tela cheia
        /// </summary>
        private void BarButtonItem_Processar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The three action handlers share one pattern: focused row, Acesso above 0, then the
            // action with the query ID. Otherwise the no-access warning is shown.
            if (gridView_Consultas.FocusedRowHandle < 0) return;
            // The Acesso cell is read as text and then converted, so a non-numeric value throws
            // before the check.
            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) > 0)
                Processar_Consulta(gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString());
            else
                Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00033, this);
        }
        /// <summary>
        /// Processar o arquivo do relatório e imprimir resultado em uma tela cheia
        /// </summary>
        private void BarButtonItem_Relatorio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0) return;
            // Same access gate as Processar, followed by the report path.
            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) > 0)
                Processar_Relatorio(gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString());
            else
                Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00033, this);
        }
        private void BarButtonItem_Mala_Direta_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0) return;
            // Same access gate, followed by the mail merge path.
            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) > 0)
                Processar_Mala_Direta(gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString());
            else
                Util.Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00033, this);
        }
        /// <summary>
        /// Processa a consulta selecionada
        /// </summary>
        private void Processar_Consulta(string sID)
        {
            // The parameters tab must hold this query's values before the formulas in the SQL are
            // resolved.
            Garantir_Parametros_Carregados();
            // The busy indicator starts before the connection opens and the query loads from the
            // database.
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The session ID is placed in the SQL session context only once per connection. This
            // lets the database tie the query run to the user's session.
            if (!myConexao.CALTARIX_SESSION_CONTEXT.ContainsKey("sessa_id"))
            {
                // The session ID is added as an Int entry under the "sessa_id" key.
                myConexao.Adicionar_Session_Context(SqlDbType.Int, "sessa_id", Util.Sessao.Sessao_Atual.ID);
            }
            // The default is 20 shared columns. A query with a positive Colunas_Visiveis count
            // overrides it.
            int iTamanho_Campos_Compartilhados = 20;
            clsConsulta_SQL myConsulta = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, myConexao);
            myConsulta.ID = sID;
            // The query is reloaded from the database by ID rather than taken from the grid row,
            // so the SQL that runs is the stored one.
            if (myConsulta.Carregar())
            {
                //Validar termos proibidos no TSQL
                if (!SQLQuery_Util.Validar_TSQL(myConsulta.Transact_SQL))
                {
                    // The forbidden-terms path ends the indicator and closes the connection
                    // itself, because it returns before the try/finally.
                    Util.Trabalho.Descansar();
                    myConexao.Fechar();
                    Util.Mensagem.Exibir_Aviso("A consulta possui termos proibidos e não pode ser processada.", this);
                    return;
                }
                if (myConsulta.Colunas_Visiveis > 0) iTamanho_Campos_Compartilhados = myConsulta.Colunas_Visiveis;
                try
                {
                    // Parameter formulas are resolved into the SQL text before execution. The
                    // first table of the result is the one shown.
                    DataSet myDataSet = myConexao.Carregar_DataSet(myUscSQL_Explorer_Parametros.Resolver_Formulas(myConsulta.Transact_SQL));
                    // The audit event is written in its own transaction, and only after the query
                    // succeeded, so a failed run leaves no log entry.
                    myConexao.Transacao_Begin();
                    // The event records this form's full type name and the method name, for
                    // example "BriveVan.Consultas._SQLQuery.frmSQL_Explorer.Processar_Consulta()",
                    // with the query ID as its key.
                    Util.Seguranca.Registrar_Evento(myConexao, eEventos.BI_Exlorer_Executar_Consulta, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", String.Empty, sID, String.Empty);
                    myConexao.Transacao_Commit(false);
                    // Clearing the log ID forces the log tab to reload and show the run just
                    // recorded.
                    myID_Log = string.Empty;
                    // Reloads the log tab now only if it is the visible one. Otherwise it reloads
                    // when the user next opens it.
                    Carregar_Aba_Selecionada();
                    // Only the first table of the result is shown, along with the loaded query
                    // object.
                    SQLQuery_Util.Exibir_Tela_Cheia(myConsulta, null, myDataSet.Tables[0]);
                }
                catch (Exception ex)
                {
                    // Rolls back only if the failure came after Transacao_Begin. A failure in the
                    // query itself leaves no transaction open.
                    if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    myConexao.Fechar();
                }
                Util.Trabalho.Descansar();
            }
            else
            {
                // When Carregar fails, no try block runs, so the connection is not closed on this
                // path.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Não foi possível executar a consulta");
            }
        }
        /// <summary>
        /// Processa o relatório do Crystal Reports
        /// </summary>
        private void Processar_Relatorio(string sID)
        {
            // The report path loads the query and renders its report file, filling the report's
            // parameters from the parameters tab.
            Garantir_Parametros_Carregados();
            Util.Trabalho.Iniciar(true);
            try
            {
                CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsConsulta_SQL myConsulta = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, myConexao);
                myConsulta.ID = sID;
                if (myConsulta.Carregar())
                {
                    CALTARIXCrystalReports myCrystalReports = new CALTARIXCrystalReports();
                    // The parameters tab copies its values into the report object before it
                    // renders.
                    myUscSQL_Explorer_Parametros.Adicionar_Parametros_Crystal(myCrystalReports);
                    // Renders Arquivo_RPT under the query's name and returns any failure as an
                    // exception instead of throwing.
                    Exception myException = myCrystalReports.CALTARIX_Renderizar_e_Exibir(myConsulta.Arquivo_RPT, myConsulta.Nome);
                    // The indicator ends before any error dialog, so the error is shown without
                    // the busy state.
                    Util.Trabalho.Descansar();
                    if (myException != null)
                    {
                        Util.Erros.Processar_Erro(myException);
                    }
                }
                // The connection is closed only on the success path. An exception skips this line.
                myConexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            Util.Trabalho.Descansar();
        }
        private void Processar_Mala_Direta(string sID)
        {
            // The mail merge path follows the same steps as Processar_Consulta: parameters,
            // forbidden-terms check, query, audit event in its own transaction, then the result.
            Garantir_Parametros_Carregados();
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsConsulta_SQL myConsulta = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, myConexao);
            myConsulta.ID = sID;
            if (myConsulta.Carregar())
            {
                //Validar termos proibidos no TSQL
                if (!SQLQuery_Util.Validar_TSQL(myConsulta.Transact_SQL))
                {
                    Util.Trabalho.Descansar();
                    myConexao.Fechar();
                    Util.Mensagem.Exibir_Aviso("A consulta possui termos proibidos e não pode ser processada.", this);
                    return;
                }
                try
                {
                    // The SQL runs with its formulas resolved, and the first table becomes the
                    // recipient rows of the merge.
                    DataSet myDataSet = myConexao.Carregar_DataSet(myUscSQL_Explorer_Parametros.Resolver_Formulas(myConsulta.Transact_SQL));
                    myConexao.Transacao_Begin();
                    Util.Seguranca.Registrar_Evento(myConexao, eEventos.BI_Exlorer_Executar_Mala_Direta, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", String.Empty, sID, String.Empty);
                    myConexao.Transacao_Commit(false);
                    // As after a run, clearing the log ID makes the log tab show the mail merge
                    // event that was just recorded.
                    myID_Log = string.Empty;
                    Carregar_Aba_Selecionada();
                    frmResultado_Mala_Direta frmMala_Direta = new frmResultado_Mala_Direta();
                    // The merge form receives the query's e-mail template and account, then loads
                    // the rows before it is shown.
                    frmMala_Direta.CALTARIX_Email_Template = myConsulta.Email_Template;
                    frmMala_Direta.CALTARIX_Email_Conta = myConsulta.Email_Conta;
                    frmMala_Direta.Carregar(myDataSet.Tables[0]);
                    // The indicator ends before the modal merge form opens, so it is not shown
                    // while the user works in that form.
                    Util.Trabalho.Descansar();
                    frmMala_Direta.ShowDialog();
                }
                catch (Exception ex)
                {
                    if (myConexao.Em_Transacao) myConexao.Transacao_Rollback();
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    myConexao.Fechar();
                }
                // Ends the indicator after the try/finally. On the success path it was already
                // ended before the dialog.
                Util.Trabalho.Descansar();
            }
            else
            {
                // The load failed, so nothing was run or logged. Only a generic warning is shown.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Não foi possível executar a consulta");
            }
        }

        #region Designer

        /// <summary>
        /// Designer container for components. Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Explorer;
        private DevExpress.XtraEditors.PanelControl panelControl_Explorer;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Explorer_Erro;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Explorer;
        /// <summary>
        /// The folder tree. Its display-text columns 1 and 2 carry the schema and menu IDs that the
        /// code reads.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList_Explorer;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        /// <summary>
        /// Runs the tree build. Carregar_Explorer checks IsBusy so only one build runs at a time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_Explorer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Relatorio;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Direitos;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Conteudo;
        private DevExpress.XtraGrid.GridControl gridControl_Consultas;
        /// <summary>
        /// The query grid view. Handlers read its cells by field name: sqlqr_id, sqlqr_nome,
        /// Acesso, sqlqm_id, sqlqm_sqles_id, sqlqr_rpt, sqlqr_emcon_id and sqlqr_sys_default.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consultas;
        /// <summary>
        /// Bound to the "Icone" field, but CustomDrawCell replaces its value with a fixed icon.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Icone;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// These columns bind sqlqm_sqles_id, Acesso, sqlqm_id and sqlqr_sys_default, which the
        /// button logic reads from the focused row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Collapsible splitter above the tabs. The code collapses it whenever no grid row is
        /// focused.
        /// </summary>
        private DevExpress.XtraLayout.SplitterItem splitterItem_Detalhes;
        /// <summary>
        /// Holds the Parameters, Details and Log tabs. Its SelectedPageChanged event drives the
        /// lazy tab loading.
        /// </summary>
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Parametros;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Detalhes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Detalhes;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Parametros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Log;
        /// <summary>
        /// The Log tab page. Carregar_Aba_Selecionada compares against this group to decide when to
        /// load the log.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Mala_Direta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Exportar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        /// <summary>
        /// Bound to sqlqr_codigo and shown centered.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        /// <summary>
        /// Bound to sqlqr_emcon_id, the field that decides whether mail merge is enabled.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

        /// <summary>
        /// Disposes the designer components when disposing, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can stay null if the designer added no components to it, so it is checked
            // first.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: it creates the controls, applies their localized resources,
        /// wires Load and arranges the grid, splitter and tabs. All runtime wiring happens
        /// afterwards in Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSQL_Explorer));
            this.splitContainerControl_Explorer = new DevExpress.XtraEditors.SplitContainerControl();
            this.panelControl_Explorer = new DevExpress.XtraEditors.PanelControl();
            this.memoEdit_Explorer_Erro = new DevExpress.XtraEditors.MemoEdit();
            this.progressPanel_Explorer = new DevExpress.XtraWaitForm.ProgressPanel();
            this.treeList_Explorer = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.layoutControl_Conteudo = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Log = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Detalhes = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Parametros = new DevExpress.XtraEditors.XtraUserControl();
            this.gridControl_Consultas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consultas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Icone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Relatorio = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Editar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Direitos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Mala_Direta = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem_Detalhes = new DevExpress.XtraLayout.SplitterItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Parametros = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Detalhes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.backgroundWorker_Explorer = new System.ComponentModel.BackgroundWorker();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel1)).BeginInit();
            this.splitContainerControl_Explorer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel2)).BeginInit();
            this.splitContainerControl_Explorer.Panel2.SuspendLayout();
            this.splitContainerControl_Explorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Explorer)).BeginInit();
            this.panelControl_Explorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Explorer_Erro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Explorer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Conteudo)).BeginInit();
            this.layoutControl_Conteudo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consultas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl_Explorer
            // 
            resources.ApplyResources(this.splitContainerControl_Explorer, "splitContainerControl_Explorer");
            this.splitContainerControl_Explorer.Name = "splitContainerControl_Explorer";
            this.splitContainerControl_Explorer.Panel1.Controls.Add(this.panelControl_Explorer);
            resources.ApplyResources(this.splitContainerControl_Explorer.Panel1, "splitContainerControl_Explorer.Panel1");
            this.splitContainerControl_Explorer.Panel2.Controls.Add(this.layoutControl_Conteudo);
            resources.ApplyResources(this.splitContainerControl_Explorer.Panel2, "splitContainerControl_Explorer.Panel2");
            this.splitContainerControl_Explorer.SplitterPosition = 283;
            // 
            // panelControl_Explorer
            // 
            this.panelControl_Explorer.Controls.Add(this.memoEdit_Explorer_Erro);
            this.panelControl_Explorer.Controls.Add(this.progressPanel_Explorer);
            this.panelControl_Explorer.Controls.Add(this.treeList_Explorer);
            resources.ApplyResources(this.panelControl_Explorer, "panelControl_Explorer");
            this.panelControl_Explorer.Name = "panelControl_Explorer";
            // 
            // memoEdit_Explorer_Erro
            // 
            resources.ApplyResources(this.memoEdit_Explorer_Erro, "memoEdit_Explorer_Erro");
            this.memoEdit_Explorer_Erro.Name = "memoEdit_Explorer_Erro";
            this.memoEdit_Explorer_Erro.Properties.ReadOnly = true;
            // 
            // progressPanel_Explorer
            // 
            this.progressPanel_Explorer.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Explorer.Appearance.Options.UseBackColor = true;
            this.progressPanel_Explorer.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            resources.ApplyResources(this.progressPanel_Explorer, "progressPanel_Explorer");
            this.progressPanel_Explorer.Name = "progressPanel_Explorer";
            this.progressPanel_Explorer.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Ring;
            // 
            // treeList_Explorer
            // 
            this.treeList_Explorer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.treeList_Explorer, "treeList_Explorer");
            this.treeList_Explorer.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeList_Explorer.Name = "treeList_Explorer";
            this.treeList_Explorer.OptionsBehavior.Editable = false;
            this.treeList_Explorer.OptionsView.ShowCaption = true;
            this.treeList_Explorer.OptionsView.ShowColumns = false;
            this.treeList_Explorer.OptionsView.ShowIndicator = false;
            this.treeList_Explorer.OptionsView.ShowPreview = true;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Descrição";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // layoutControl_Conteudo
            // 
            this.layoutControl_Conteudo.Controls.Add(this.xtraUserControl_Log);
            this.layoutControl_Conteudo.Controls.Add(this.xtraUserControl_Detalhes);
            this.layoutControl_Conteudo.Controls.Add(this.xtraUserControl_Parametros);
            this.layoutControl_Conteudo.Controls.Add(this.gridControl_Consultas);
            resources.ApplyResources(this.layoutControl_Conteudo, "layoutControl_Conteudo");
            this.layoutControl_Conteudo.Name = "layoutControl_Conteudo";
            this.layoutControl_Conteudo.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(341, 151, 650, 400);
            this.layoutControl_Conteudo.Root = this.Root;
            // 
            // xtraUserControl_Log
            // 
            resources.ApplyResources(this.xtraUserControl_Log, "xtraUserControl_Log");
            this.xtraUserControl_Log.Name = "xtraUserControl_Log";
            // 
            // xtraUserControl_Detalhes
            // 
            resources.ApplyResources(this.xtraUserControl_Detalhes, "xtraUserControl_Detalhes");
            this.xtraUserControl_Detalhes.Name = "xtraUserControl_Detalhes";
            // 
            // xtraUserControl_Parametros
            // 
            resources.ApplyResources(this.xtraUserControl_Parametros, "xtraUserControl_Parametros");
            this.xtraUserControl_Parametros.Name = "xtraUserControl_Parametros";
            // 
            // gridControl_Consultas
            // 
            resources.ApplyResources(this.gridControl_Consultas, "gridControl_Consultas");
            this.gridControl_Consultas.MainView = this.gridView_Consultas;
            this.gridControl_Consultas.MenuManager = this.ribbon_Principal;
            this.gridControl_Consultas.Name = "gridControl_Consultas";
            this.gridControl_Consultas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl_Consultas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consultas});
            // 
            // gridView_Consultas
            // 
            this.gridView_Consultas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Icone,
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn10,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn11});
            this.gridView_Consultas.GridControl = this.gridControl_Consultas;
            this.gridView_Consultas.Name = "gridView_Consultas";
            this.gridView_Consultas.OptionsFind.AlwaysVisible = true;
            this.gridView_Consultas.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.gridView_Consultas.OptionsFind.SearchInPreview = true;
            this.gridView_Consultas.OptionsFind.ShowCloseButton = false;
            this.gridView_Consultas.OptionsFind.ShowFindButton = false;
            this.gridView_Consultas.OptionsView.ShowGroupPanel = false;
            this.gridView_Consultas.OptionsView.ShowViewCaption = true;
            resources.ApplyResources(this.gridView_Consultas, "gridView_Consultas");
            // 
            // gridColumn_Icone
            // 
            this.gridColumn_Icone.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Icone.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn_Icone, "gridColumn_Icone");
            this.gridColumn_Icone.ColumnEdit = this.repositoryItemPictureEdit1;
            this.gridColumn_Icone.FieldName = "Icone";
            this.gridColumn_Icone.Name = "gridColumn_Icone";
            this.gridColumn_Icone.OptionsColumn.FixedWidth = true;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "Icone_Acesso";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "sqlqr_codigo";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "sqlqr_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "sqlqr_observacoes";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "sqlqr_id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "sqlqr_rpt";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.FieldName = "sqlqm_sqles_id";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "Acesso";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.FieldName = "sqlqm_id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.FieldName = "sqlqr_sys_default";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barButtonItem_Processar,
            this.barButtonItem_Relatorio,
            this.barButtonItem_Editar,
            this.barButtonItem_Direitos,
            this.barButtonItem_Mala_Direta,
            this.barButtonItem_Exportar,
            this.barButtonItem_Importar});
            resources.ApplyResources(this.ribbon_Principal, "ribbon_Principal");
            this.ribbon_Principal.MaxItemId = 8;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Processar
            // 
            resources.ApplyResources(this.barButtonItem_Processar, "barButtonItem_Processar");
            this.barButtonItem_Processar.Id = 1;
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // barButtonItem_Relatorio
            // 
            resources.ApplyResources(this.barButtonItem_Relatorio, "barButtonItem_Relatorio");
            this.barButtonItem_Relatorio.Id = 2;
            this.barButtonItem_Relatorio.Name = "barButtonItem_Relatorio";
            // 
            // barButtonItem_Editar
            // 
            resources.ApplyResources(this.barButtonItem_Editar, "barButtonItem_Editar");
            this.barButtonItem_Editar.Id = 3;
            this.barButtonItem_Editar.Name = "barButtonItem_Editar";
            // 
            // barButtonItem_Direitos
            // 
            resources.ApplyResources(this.barButtonItem_Direitos, "barButtonItem_Direitos");
            this.barButtonItem_Direitos.Id = 4;
            this.barButtonItem_Direitos.Name = "barButtonItem_Direitos";
            // 
            // barButtonItem_Mala_Direta
            // 
            resources.ApplyResources(this.barButtonItem_Mala_Direta, "barButtonItem_Mala_Direta");
            this.barButtonItem_Mala_Direta.Id = 5;
            this.barButtonItem_Mala_Direta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mala_Direta.ImageOptions.SvgImage")));
            this.barButtonItem_Mala_Direta.Name = "barButtonItem_Mala_Direta";
            // 
            // barButtonItem_Exportar
            // 
            resources.ApplyResources(this.barButtonItem_Exportar, "barButtonItem_Exportar");
            this.barButtonItem_Exportar.Id = 6;
            this.barButtonItem_Exportar.Name = "barButtonItem_Exportar";
            // 
            // barButtonItem_Importar
            // 
            resources.ApplyResources(this.barButtonItem_Importar, "barButtonItem_Importar");
            this.barButtonItem_Importar.Id = 7;
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            resources.ApplyResources(this.ribbonPage1, "ribbonPage1");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Relatorio);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Mala_Direta);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Editar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Direitos);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Exportar);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // ribbonStatusBar
            // 
            resources.ApplyResources(this.ribbonStatusBar, "ribbonStatusBar");
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.splitterItem_Detalhes,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(794, 593);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Consultas;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(794, 398);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // splitterItem_Detalhes
            // 
            this.splitterItem_Detalhes.AllowHotTrack = true;
            this.splitterItem_Detalhes.Inverted = true;
            this.splitterItem_Detalhes.IsCollapsible = DevExpress.Utils.DefaultBoolean.True;
            this.splitterItem_Detalhes.Location = new System.Drawing.Point(0, 398);
            this.splitterItem_Detalhes.Name = "splitterItem_Detalhes";
            this.splitterItem_Detalhes.Size = new System.Drawing.Size(794, 10);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 408);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Parametros;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(794, 185);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Parametros,
            this.layoutControlGroup_Detalhes,
            this.layoutControlGroup1});
            // 
            // layoutControlGroup_Parametros
            // 
            this.layoutControlGroup_Parametros.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Parametros.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Parametros.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Parametros.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Parametros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Parametros.Name = "layoutControlGroup_Parametros";
            this.layoutControlGroup_Parametros.Size = new System.Drawing.Size(788, 153);
            resources.ApplyResources(this.layoutControlGroup_Parametros, "layoutControlGroup_Parametros");
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Parametros;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(788, 153);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup_Detalhes
            // 
            this.layoutControlGroup_Detalhes.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Detalhes.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Detalhes.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Detalhes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup_Detalhes.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Detalhes.Name = "layoutControlGroup_Detalhes";
            this.layoutControlGroup_Detalhes.Size = new System.Drawing.Size(788, 153);
            resources.ApplyResources(this.layoutControlGroup_Detalhes, "layoutControlGroup_Detalhes");
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.xtraUserControl_Detalhes;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(788, 153);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(788, 153);
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.xtraUserControl_Log;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(788, 153);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "sqlqr_emcon_id";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // frmSQL_Explorer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Explorer);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmSQL_Explorer";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Load += new System.EventHandler(this.frmSQL_Explorer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel1)).EndInit();
            this.splitContainerControl_Explorer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer.Panel2)).EndInit();
            this.splitContainerControl_Explorer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Explorer)).EndInit();
            this.splitContainerControl_Explorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Explorer)).EndInit();
            this.panelControl_Explorer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Explorer_Erro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Explorer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Conteudo)).EndInit();
            this.layoutControl_Conteudo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consultas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
