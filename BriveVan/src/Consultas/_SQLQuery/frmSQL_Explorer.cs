/*
 * Lets the user browse a tree of schemas and folders, list the queries of the focused folder in a
 * grid, and run, report on, mail-merge, edit, set rights for, export or import the focused query.
 * The tree is built on a BackgroundWorker, and the query list is loaded through Task.Run under a
 * generation counter, so stale results are dropped. The focused row's sqlqr_id drives three lazily
 * loaded tabs (parameters, details and the security log), each remembering which query ID it last
 * loaded. Load wires the events, Shown starts the first tree build, and the build's completion
 * restores the previously focused node and loads its queries. FocusedNodeChanged reloads the query
 * list, except while a tree build is in progress.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast;
using BriveVan.Consultas._Common;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos.Eventos;
using System.Data.SqlClient;
using Util;
using System.CodeDom.Compiler;
using System.CodeDom;
using DevExpress.Utils;
using System.Threading.Tasks;

namespace BriveVan.Consultas._SQLQuery
{
    public partial class frmSQL_Explorer : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Hosted in the Parameters tab. Besides showing the query's parameters, its Carregar,
        /// Resolver_Formulas and Adicionar_Parametros_Crystal supply the values that the run,
        /// mail-merge and report paths use.
        /// </summary>
        uscSQL_Explorer_Parametros myUscSQL_Explorer_Parametros = new uscSQL_Explorer_Parametros();
        uscSQL_Explorer_Detalhes myUscSQL_Explorer_Detalhes = new uscSQL_Explorer_Detalhes();
        /// <summary>
        /// Log viewer hosted in the third tab. Carregar_Aba_Selecionada filters it to the focused
        /// query's execution events.
        /// </summary>
        BriveVan.Componentes.CALTARIXSeguranca.CALTARIXSegurancaLog caltarixSegurancaLog = new Componentes.CALTARIXSeguranca.CALTARIXSegurancaLog();
        /// <summary>
        /// Schema and menu IDs (tree display columns 1 and 2) of the focused node. They are saved
        /// before a tree rebuild and matched afterwards to restore the focus.
        /// </summary>
        string myNo_Selecionado_Esquema_ID = string.Empty;
        string myNo_Selecionado_Menu_ID = string.Empty;
        /// <summary>
        /// ID of the query whose tabs are current; empty means no query. The three fields below
        /// record the query ID each tab last loaded, so that a tab reloads only when its ID
        /// differs. Invalidar_Consulta_Selecionada empties all four.
        /// </summary>
        string myID_Consulta = string.Empty;
        string myID_Parametros = string.Empty;
        string myID_Detalhes = string.Empty;
        string myID_Log = string.Empty;
        /// <summary>
        /// Generation counter, incremented by each Carregar_Consultas call. A finished load applies
        /// its result only if the counter still equals its own value. Example: focusing folder A
        /// gives 1, then folder B gives 2. If A's data arrives later, 1 != 2, so it is discarded.
        /// </summary>
        int myCarga_Consultas;
        /// <summary>
        /// True from Carregar_Explorer until the worker completes. It stops FocusedNodeChanged from
        /// loading queries while the tree is being rebuilt and its focus moves around.
        /// </summary>
        bool myCarregando_Explorer;

        public frmSQL_Explorer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Handlers are wired here rather than in the designer. Subscribing to Shown makes the
        /// first tree build start once the form is visible.
        /// </summary>
        private void frmSQL_Explorer_Load(object sender, EventArgs e)
        {

            this.Shown += FrmSQL_Explorer_Shown;
            backgroundWorker_Explorer.DoWork += BackgroundWorker_Explorer_DoWork;
            backgroundWorker_Explorer.RunWorkerCompleted += BackgroundWorker_Explorer_RunWorkerCompleted;
            treeList_Explorer.FocusedNodeChanged += TreeList_Explorer_FocusedNodeChanged;
            treeList_Explorer.PopupMenuShowing += TreeList_Explorer_PopupMenuShowing;
            treeList_Explorer.KeyDown += TreeList_Explorer_KeyDown;
            // Switching tabs loads only the newly shown tab, and only if its cached ID is stale.
            tabbedControlGroup1.SelectedPageChanged += (s, ev) => Carregar_Aba_Selecionada();
            gridView_Consultas.CustomDrawCell += GridView_Consultas_CustomDrawCell;
            gridView_Consultas.FocusedRowChanged += GridView_Consultas_FocusedRowChanged;

            barButtonItem_Processar.ItemClick += BarButtonItem_Processar_ItemClick;
            barButtonItem_Relatorio.ItemClick += BarButtonItem_Relatorio_ItemClick;
            barButtonItem_Mala_Direta.ItemClick += BarButtonItem_Mala_Direta_ItemClick;
            barButtonItem_Editar.ItemClick += BarButtonItem_Editar_ItemClick;
            barButtonItem_Direitos.ItemClick += BarButtonItem_Direitos_ItemClick;
            barButtonItem_Exportar.ItemClick += BarButtonItem_Exportar_ItemClick;
            barButtonItem_Importar.ItemClick += BarButtonItem_Importar_ItemClick;

            Inicializar_Componentes();
        }
        /// <summary>
        /// Export needs a focused row, an Acesso value above zero and the DRTV_SQLQRY_EDITAR edit
        /// right. The user then picks a .cpdconsulta target file.
        /// </summary>
        private void BarButtonItem_Exportar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Validações de UI
            if (gridView_Consultas.FocusedRowHandle < 0) return;

            // The Acesso cell is converted to an int; zero or less means no access, so a warning
            // is shown and nothing is exported.
            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) <= 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00033, this);
                return;
            }

            string sID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();
            string sNomeOriginal = gridView_Consultas.GetFocusedRowCellValue("sqlqr_nome").ToString();

            // Verificação de Segurança
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_SQLQRY_EDITAR");
            // Validar receives the query ID as both keys, the caller's method name and a
            // description of the action. A false result ends the export.
            if (!objRestricoes.Validar(sID, sID, $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", $"BI Explorer - Exportação da Consulta: [{sNomeOriginal}] | ID: [{sID}]"))
                return;

            // Higienizar o nome para evitar caracteres inválidos no Windows (ex: /, \, :, *, ?, ", <, >, |)
            string sNomeSeguro = sNomeOriginal;
            // Each character that Windows forbids in file names becomes an underscore, e.g.
            // "A/B:C" becomes "A_B_C", so the name can serve as the default file name.
            foreach (char charInvalido in System.IO.Path.GetInvalidFileNameChars())
            {
                sNomeSeguro = sNomeSeguro.Replace(charInvalido, '_');
            }

            // Escolher onde salvar
            using (XtraSaveFileDialog dlgSalvar = new XtraSaveFileDialog())
            {
                dlgSalvar.FileName = sNomeSeguro + ".cpdconsulta";
                dlgSalvar.Filter = "Consulta do BI Explorer (*.cpdconsulta)|*.cpdconsulta";

                if (dlgSalvar.ShowDialog() != DialogResult.OK)
                    return;

                // The busy state and the connection are released in the finally block, even if
                // Exportar throws.
                Trabalho.Iniciar(true);

                Exception objException;
                var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

                try
                {
                    clsConsulta_SQL objConsulta = new clsConsulta_SQL(Sessao.Sessao_Atual, objConexao);
                    objConsulta.ID = sID;

                    // The chosen path is split into its folder and its name without extension.
                    // Exportar reports failure by returning an Exception, and null means success.
                    objException = objConsulta.Exportar(System.IO.Path.GetDirectoryName(dlgSalvar.FileName), System.IO.Path.GetFileNameWithoutExtension(dlgSalvar.FileName));
                }
                finally
                {
                    objConexao.Fechar();
                    Trabalho.Descansar();
                }

                // The error is handled only after the finally block, so the busy state is already
                // cleared when the error dialog appears.
                if (objException != null)
                {
                    Erros.Processar_Erro(objException);
                    return;
                }

                Mensagem.Exibir_Informacao($"Consulta exportada para [{dlgSalvar.FileName}].");
            }
        }
        /// <summary>
        /// Import requires a focused folder that can receive a query and the DRTV_SQLQRY_NOVO
        /// creation right. It reads the package, checks that the destination folder still exists
        /// and lets frmSQL_Explorer_Importar supply a code and a name. The copy is then saved under
        /// a fresh ID.
        /// </summary>
        private void BarButtonItem_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {
            TreeListNode objTreeListNode_Atual = treeList_Explorer.FocusedNode;

            // Se não for uma pasta válida, tem que manter o bloqueio.
            if (!SQLQuery_Util.Pode_Receber_Consulta(objTreeListNode_Atual))
            {
                Util.Mensagem.Exibir_Aviso("Selecione na árvore a pasta que vai receber a consulta.", this);
                return;
            }

            // Verificação de Direito (Apenas se o usuário pode criar consultas no geral)
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_SQLQRY_NOVO");
            if (!objRestricoes.Validar(string.Empty, string.Empty, $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", "BI Explorer - Importação de Consulta"))
                return;

            // Escolher o arquivo
            string sCaminho;
            using (XtraOpenFileDialog dlgAbrir = new XtraOpenFileDialog())
            {
                dlgAbrir.Filter = "Consulta do BI Explorer (*.cpdconsulta)|*.cpdconsulta";
                dlgAbrir.CheckFileExists = true;
                dlgAbrir.CheckPathExists = true;

                if (dlgAbrir.ShowDialog() != DialogResult.OK)
                    return;

                sCaminho = dlgAbrir.FileName;
            }

            // Ler o conteúdo do pacote
            Exception exLeitura = BriveVan.Objetos.clsConsulta_SQL.Ler_Exportacao(sCaminho, out DataSet objPacote);
            if (exLeitura != null) { Erros.Processar_Erro(exLeitura); return; }

            // Pegar o Menu (pasta) onde o usuário vai receber a consulta.
            clsConsulta_SQL_Menu objMenu_Destino = new clsConsulta_SQL_Menu(Sessao.Sessao_Atual, Logon.String_Conexao)
            {
                ID = objTreeListNode_Atual.GetDisplayText(2)
            };

            // Carregar returning false means the folder ID from column 2 was not found, e.g. the
            // tree is older than the database.
            if (!objMenu_Destino.Carregar())
            {
                Util.Mensagem.Exibir_Aviso("A pasta não foi encontrada. Atualize a árvore de consultas.", this);
                return;
            }

            // ABRE A TELA DE IMPORTAÇÃO PASSANDO OS DADOS
            using (frmSQL_Explorer_Importar frm = new frmSQL_Explorer_Importar(objPacote, SQLQuery_Util.Pegar_Nome_Pasta(objMenu_Destino)))
            {
                if (frm.ShowDialog() != DialogResult.OK)
                    return; // Usuário cancelou a importação na tela.

                Trabalho.Iniciar(true);
                var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                try
                {
                    // Gera um NOVO ID e Procedure para essa cópia
                    string sNovo_ID = Guid.NewGuid().ToString().ToUpper();
                    string sNova_Procedure = SQLQuery_Util.Gerar_Nome_Stored_Procedure(sNovo_ID, string.Empty);

                    // exLeitura is reused to hold the result of Importar, which is checked after
                    // the grid refresh.
                    exLeitura = new BriveVan.Objetos.clsConsulta_SQL(Sessao.Sessao_Atual, objConexao)
                        .Importar(objPacote, objMenu_Destino, frm.CALTARIX_Codigo, frm.CALTARIX_Nome, sNovo_ID, sNova_Procedure);
                }
                finally
                {
                    objConexao.Fechar();
                    Trabalho.Descansar();
                }
            }

            // The grid is refreshed whether or not Importar returned an error. Carregar_Consultas
            // is async void and returns at its first await, so any error dialog can show before
            // the grid has updated.
            Invalidar_Consulta_Selecionada();
            Carregar_Consultas();

            if (exLeitura != null)
            {
                Erros.Processar_Erro(exLeitura);
                return;
            }

            this.CALTARIX_Exibir_Toast("Consulta importada.", 2);
        }
        
        /// <summary>
        /// Opens the modal rights form for the focused query after the DRTV_SQLQRY_DIREITOS check.
        /// The grid is not reloaded afterwards.
        /// </summary>
        private void BarButtonItem_Direitos_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0)
                return;

            string sID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();
            string sNome = gridView_Consultas.GetFocusedRowCellValue("sqlqr_nome").ToString(); // Extrai o nome para log

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Adm_Acessos, "DRTV_SQLQRY_DIREITOS");

            // LOG: Detalhando a consulta afetada (ID e Nome)
            if (!objRestricoes.Validar(sID, sID, $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()",
                $"BI Explorer - Consulta: [{sNome}] | ID: [{sID}]",
                null))
                return;

            frmDocumento_SQL_Direitos objDocumento_SQL_Direitos = new frmDocumento_SQL_Direitos();
            objDocumento_SQL_Direitos.ID = sID;
            objDocumento_SQL_Direitos.Carregar();
            objDocumento_SQL_Direitos.ShowDialog();
        }
        private void BarButtonItem_Editar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0)
                return;

            // Rows whose sqlqr_sys_default is true can be edited only by a CALTARIX admin.
            // Everyone else gets a warning before any rights check.
            if (!Logon.IS_CALTARIX_Admin && Convert.ToBoolean(gridView_Consultas.GetFocusedRowCellValue("sqlqr_sys_default")))
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00073, this);
                return;
            }

            string sID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();
            string sNome = gridView_Consultas.GetFocusedRowCellValue("sqlqr_nome").ToString(); // Extrai o nome para log

            clsRestricoes objRestricoes_Valida = new clsRestricoes();
            objRestricoes_Valida.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_SQLQRY_EDITAR");

            // LOG: Detalhando a consulta afetada (ID e Nome)
            if (objRestricoes_Valida.Validar(sID, sID, $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()",
                $"BI Explorer - Consulta: [{sNome}] | ID: [{sID}]",
                null))
            {
                var objSQL_Menu = new clsConsulta_SQL_Menu(Sessao.Sessao_Atual, Logon.String_Conexao);
                // The editor's parent menu is given only its ID, taken from the row's sqlqm_id.
                objSQL_Menu.ID = gridView_Consultas.GetFocusedRowCellValue("sqlqm_id").ToString();

                frmDocumento_SQL_Editor objDocumento_SQL_Editor = new frmDocumento_SQL_Editor();
                objDocumento_SQL_Editor.Menu_Pai = objSQL_Menu;
                objDocumento_SQL_Editor.ID = sID;

                if (objDocumento_SQL_Editor.ShowDialog() == DialogResult.OK)
                {
                    // The cache is invalidated before reloading, so Carregar_Consulta does not
                    // skip the edited query just because its ID has not changed.
                    Invalidar_Consulta_Selecionada();
                    Carregar_Consultas();
                }
            }
        }
        private void FrmSQL_Explorer_Shown(object sender, EventArgs e)
        {
            Carregar_Explorer();
        }
        /// <summary>
        /// Each of the first two captions must contain at least two space-separated words. The
        /// first two words are stacked on two lines, and any further words are dropped.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.Guidelines.Dev.RibbonControl.Ajustar_UI_Tela_Manutencao(ribbon_Principal);

            // Corrigir captions, imagens e tamanhos

            barButtonItem_Processar.Caption = barButtonItem_Processar.Caption.Split(' ')[0] + "\n" + barButtonItem_Processar.Caption.Split(' ')[1];
            barButtonItem_Processar.ImageIndex = 126;
            barButtonItem_Processar.LargeImageIndex = 126;

            barButtonItem_Relatorio.Caption = barButtonItem_Relatorio.Caption.Split(' ')[0] + "\n" + barButtonItem_Relatorio.Caption.Split(' ')[1];
            barButtonItem_Relatorio.ImageIndex = 127;
            barButtonItem_Relatorio.LargeImageIndex = 127;

            barButtonItem_Editar.ImageIndex = 1;
            barButtonItem_Editar.LargeImageIndex = 1;

            barButtonItem_Direitos.ImageIndex = 105;
            barButtonItem_Direitos.LargeImageIndex = 105;

            barButtonItem_Exportar.ImageOptions.SvgImage = CALTARIX.Resources.Icones_SVG.Compartilhar_1;
            barButtonItem_Importar.ImageOptions.SvgImage = CALTARIX.Resources.Icones_SVG.Importar_1;

            // Stays disabled until FocusedNodeChanged focuses a node that can receive a query.
            barButtonItem_Importar.Enabled = false;

            var objGridView_Atributos = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Quebrar_Linha_Row = true
            };
            gridView_Consultas.CALTARIX_Ajustar_UI(objGridView_Atributos);
            // The grid's find panel filters 250 ms after the last keystroke instead of on every
            // key.
            gridView_Consultas.OptionsFind.FindDelay = 250;
            gridView_Consultas.FocusRectStyle = DrawFocusRectStyle.None;
            gridView_Consultas.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView_Consultas.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView_Consultas.OptionsSelection.EnableAppearanceHideSelection = true;
            gridView_Consultas.ViewCaption = Mensagens_Telas.SQLQuery_Util___GridView_Consulta_Caption;

            // The details area starts collapsed. Atualizar_Consulta_Selecionada opens it only
            // while a row is focused.
            splitterItem_Detalhes.IsCollapsed = true;

            // Carregar User Controls

            myUscSQL_Explorer_Parametros.Dock = DockStyle.Fill;
            // Each user control fills the designer placeholder that its layout tab already holds.
            xtraUserControl_Parametros.Controls.Add(myUscSQL_Explorer_Parametros);

            myUscSQL_Explorer_Detalhes.Dock = DockStyle.Fill;
            xtraUserControl_Detalhes.Controls.Add(myUscSQL_Explorer_Detalhes);

            caltarixSegurancaLog.Dock = DockStyle.Fill;
            xtraUserControl_Log.Controls.Add(caltarixSegurancaLog);

        }
        private void GridView_Consultas_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Atualizar_Consulta_Selecionada();
        }
        private void GridView_Consultas_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Every cell of the icon column shows the same table icon, whatever the bound Icone
            // value is.
            if (e.Column == gridColumn_Icone)
                e.CellValue = CALTARIX.Resources.Icones_16.Tabela_1;
        }
        private void TreeList_Explorer_PopupMenuShowing(object sender, DevExpress.XtraTreeList.PopupMenuShowingEventArgs e)
        {
            // Carregar_Explorer is passed as a callback so that menu actions can rebuild the tree.
            SQLQuery_Util.Gerenciar_PopupMenu(treeList_Explorer, e, Carregar_Explorer);
        }
        private void TreeList_Explorer_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F2 renames. Handled is set only when the focused folder may be renamed, so
            // other nodes keep the default F2 behaviour.
            if (e.KeyCode != Keys.F2)
                return;

            if (!SQLQuery_Util.Pode_Renomear_Pasta(treeList_Explorer.FocusedNode))
                return;

            e.Handled = true;
            SQLQuery_Util.Renomear_Pasta(treeList_Explorer.FocusedNode, Carregar_Explorer);
        }
        /// <summary>
        /// Loads the grid for the focused node. Both node IDs are read on the UI thread before the
        /// background query, because the TreeList must not be touched from the worker thread.
        /// Callers cannot await this async void method.
        /// </summary>
        private async void Carregar_Consultas()
        {
            TreeListNode objTreeListNode_Focused = treeList_Explorer.FocusedNode;

            if (objTreeListNode_Focused == null)
                return;

            var sID_Esquema = objTreeListNode_Focused.GetDisplayText(1);
            var sID_Menu = objTreeListNode_Focused.GetDisplayText(2);
            var iCarga = ++myCarga_Consultas;

            gridControl_Consultas.CALTARIX_Trabalho_Iniciar_ProgressPanel();

            try
            {
                // Runs the database query on the thread pool. The continuation returns to the UI
                // thread.
                DataSet objData_Set = await Task.Run(() => {
                    return Consultar_Consultas(sID_Esquema, sID_Menu);
                });

                // The form may have closed while the query ran; its controls must not be touched
                // then.
                if (IsDisposed || Disposing)
                    return;

                // A newer call has started, so this result belongs to a folder that is no longer
                // focused.
                if (iCarga != myCarga_Consultas)
                    return;

                if (objData_Set != null)
                    gridControl_Consultas.DataSource = objData_Set.Tables[0];
                else
                    gridControl_Consultas.DataSource = null;

                // The grid's focused row may have changed with the new data source, so the buttons
                // and tabs are refreshed.
                Atualizar_Consulta_Selecionada();
            }
            catch (Exception e)
            {
                // Errors from superseded loads are ignored, so only the latest load reports.
                if (iCarga == myCarga_Consultas)
                    Erros.Processar_Erro(e);
            }
            finally
            {
                // Only the latest load hides the progress panel; an older load leaves it to the
                // newer one still running.
                if (iCarga == myCarga_Consultas && !IsDisposed && !Disposing)
                    Descansar_ProgressPanel(gridControl_Consultas);
            }
        }
        /// <summary>
        /// Chooses the data source. A schema ID whose first character is "#" uses the quick-access
        /// lookup; otherwise a non-blank menu ID lists that folder's queries. If both are blank it
        /// returns null, and the caller clears the grid.
        /// </summary>
        private static DataSet Consultar_Consultas(string sID_Esquema, string sID_Menu)
        {
            if (!string.IsNullOrWhiteSpace(sID_Esquema) && sID_Esquema.CALTARIX_Pegar_Esquerda(1) == "#")
                return SQLQuery_Util.Pegar_Consulta_Aceso_Rapido(sID_Esquema);

            if (!string.IsNullOrWhiteSpace(sID_Menu))
                return SQLQuery_Util.Pegar_Consultas(sID_Menu);

            return null;
        }
        private static void Descansar_ProgressPanel(Control objControle)
        {
            // The first ProgressPanel child is looked up before the extension call, then disposed
            // after it if one was found.
            var objProgressPanel = objControle.Controls.OfType<DevExpress.XtraWaitForm.ProgressPanel>().FirstOrDefault();

            objControle.CALTARIX_Trabalho_Descansar_ProgressPanel();

            if (objProgressPanel == null)
                return;

            objProgressPanel.Dispose();
        }
        private void TreeList_Explorer_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // A child node whose schema ID does not start with "#" gets image 28 when focused and
            // image 34 when focus leaves it. Root nodes and "#" nodes keep their images.
            if (e.Node != null && e.Node.ParentNode != null && e.Node.GetDisplayText(1).CALTARIX_Pegar_Esquerda(1) != "#")
            {
                e.Node.ImageIndex = 28;
                e.Node.SelectImageIndex = 28;
            }
            if (e.OldNode != null && e.OldNode.ParentNode != null && e.OldNode.GetDisplayText(1).CALTARIX_Pegar_Esquerda(1) != "#")
            {
                e.OldNode.ImageIndex = 34;
                e.OldNode.SelectImageIndex = 34;
            }

            // ATIVAR OU DESATIVAR O BOTÃO DE IMPORTAR
            barButtonItem_Importar.Enabled = SQLQuery_Util.Pode_Receber_Consulta(e.Node);

            // During a rebuild the completion handler loads the queries instead, once the focus is
            // final.
            if (!myCarregando_Explorer)
            {
                Carregar_Consultas();
            }
        }
        /// <summary>
        /// Public and passed as a callback for popup and rename actions. A request made while the
        /// worker is busy is dropped, not queued.
        /// </summary>
        public void Carregar_Explorer()
        {
            if (backgroundWorker_Explorer.IsBusy)
                return;

            myCarregando_Explorer = true;

            // The focus is saved before the worker runs, while the old tree is still in place.
            Guardar_No_Selecionado();

            progressPanel_Explorer.Dock = DockStyle.Fill;
            progressPanel_Explorer.Visible = true;
            memoEdit_Explorer_Erro.Visible = false;
            memoEdit_Explorer_Erro.Text = string.Empty;

            backgroundWorker_Explorer.RunWorkerAsync();
        }
        /// <summary>
        /// Runs on the UI thread. On success the node list from DoWork replaces the tree contents.
        /// </summary>
        private void BackgroundWorker_Explorer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    Exibir_Erro_Explorer(e.Error);
                    return;
                }

 
                // A result of any other type leaves the tree unchanged.
                if (e.Result is List<SQLQuery_Util.SQLQuery_Treelist_No> objTreeList)
                    SQLQuery_Util.Aplicar_treeList_SQL(treeList_Explorer, true, objTreeList);
            }
            catch (Exception objException)
            {
                Exibir_Erro_Explorer(objException);
            }
            finally
            {
                // Clearing the flag before restoring the focus lets a focus change made by
                // Restaurar_No_Selecionado load queries through FocusedNodeChanged.
                myCarregando_Explorer = false;
                progressPanel_Explorer.Visible = false;
            }
            // This is skipped when the worker reported an error, because of the early return
            // above. It still runs after an exception while the tree is being applied. If it does
            // not change the focus, the focused node's queries are loaded here.
            TreeListNode objFocado_Reconstrucao = treeList_Explorer.FocusedNode;
            Restaurar_No_Selecionado();
            if (treeList_Explorer.FocusedNode == objFocado_Reconstrucao)
                Carregar_Consultas();

        }
        /// <summary>
        /// Both IDs are emptied first, so with no focused node nothing is restored later.
        /// </summary>
        private void Guardar_No_Selecionado()
        {
            myNo_Selecionado_Esquema_ID = string.Empty;
            myNo_Selecionado_Menu_ID = string.Empty;

            if (treeList_Explorer.FocusedNode == null)
                return;

             
            myNo_Selecionado_Esquema_ID = treeList_Explorer.FocusedNode.GetDisplayText(1);
            myNo_Selecionado_Menu_ID = treeList_Explorer.FocusedNode.GetDisplayText(2);
        }
        /// <summary>
        /// Searches every node returned by GetNodeList. The first node with both IDs equal to the
        /// saved ones gets the focus, and it and its parent are expanded. With no match, the focus
        /// stays wherever the rebuild left it.
        /// </summary>
        private void Restaurar_No_Selecionado()
        {
            if (string.IsNullOrWhiteSpace(myNo_Selecionado_Esquema_ID))
                return;

            foreach (TreeListNode objTreeListNode in treeList_Explorer.GetNodeList())
            {
                if (objTreeListNode.GetDisplayText(1) == myNo_Selecionado_Esquema_ID && objTreeListNode.GetDisplayText(2) == myNo_Selecionado_Menu_ID)
                {
                    treeList_Explorer.FocusedNode = objTreeListNode;
                    objTreeListNode.Expanded = true;
                    if (objTreeListNode.ParentNode != null)
                        objTreeListNode.ParentNode.Expanded = true;
                    break;
                }
            }
        }
        private void Exibir_Erro_Explorer(Exception ex)
        {
            // Only the exception message is shown, in the read-only memo that fills the tree panel
            // in place of the tree.
            memoEdit_Explorer_Erro.Dock = DockStyle.Fill;
            memoEdit_Explorer_Erro.Visible = true;
            memoEdit_Explorer_Erro.Text = ex.Message;
        }
        /// <summary>
        /// Runs on the worker thread and must not touch controls. The node list reaches the
        /// completion handler through e.Result, and exceptions arrive there as e.Error.
        /// </summary>
        private void BackgroundWorker_Explorer_DoWork(object sender, DoWorkEventArgs e)
        {
            var lstNodes = SQLQuery_Util.Montar_treeList_SQL(true, SQLQuery_Treelist_Item.Pegar_Itens_Especiais());

            e.Result = lstNodes;
        }
        /// <summary>
        /// Sets the ribbon buttons from the focused row, then passes its ID, or an empty string
        /// when no row is focused, to Carregar_Consulta.
        /// </summary>
        private void Atualizar_Consulta_Selecionada()
        {
            string sID = string.Empty;
            // A negative row handle means no data row is focused, so the details area collapses.
            splitterItem_Detalhes.IsCollapsed = gridView_Consultas.FocusedRowHandle < 0;

            if (gridView_Consultas.FocusedRowHandle >= 0)
            {
                sID = gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString();

                barButtonItem_Processar.Enabled = true;

                // Exportar é sempre da consulta selecionada, independente do esquema/pasta de origem.
                barButtonItem_Exportar.Enabled = true;

                // Report and mail-merge become available only when sqlqr_rpt and sqlqr_emcon_id,
                // respectively, are non-blank. A DBNull cell converts to an empty string and so
                // disables the button.
                if (!string.IsNullOrWhiteSpace(gridView_Consultas.GetFocusedRowCellValue("sqlqr_rpt").ToString()))
                {
                    barButtonItem_Relatorio.Enabled = true;
                }
                else
                {
                    barButtonItem_Relatorio.Enabled = false;
                } 
                
                if (!string.IsNullOrWhiteSpace(gridView_Consultas.GetFocusedRowCellValue("sqlqr_emcon_id").ToString()))
                {
                    barButtonItem_Mala_Direta.Enabled = true;
                }
                else
                {
                    barButtonItem_Mala_Direta.Enabled = false;
                }

                // Both keys are uppercased, so the comparisons with the uppercase literals below
                // ignore case.
                var sKeyStringEsquema = gridView_Consultas.GetFocusedRowCellValue("sqlqm_sqles_id").ToString().ToUpper();
                var sKeyStringMenu = gridView_Consultas.GetFocusedRowCellValue("sqlqm_id").ToString().ToUpper();

                // Under this first schema key, Edit is enabled only for CALTARIX admins and Rights
                // for everyone.
                if (sKeyStringEsquema == "00000000-0000-0000-0000-000000000000")
                {
                    if (!Logon.IS_CALTARIX_Admin)
                        barButtonItem_Editar.Enabled = false;
                    else
                        barButtonItem_Editar.Enabled = true;

                    barButtonItem_Direitos.Enabled = true;
                }
                else if (sKeyStringEsquema == "11111111-1111-1111-1111-111111111111")
                {
                    barButtonItem_Editar.Enabled = true;
                    barButtonItem_Direitos.Enabled = true;
                }
                else if (sKeyStringEsquema == "22222222-2222-2222-2222-222222222222")
                {
                    barButtonItem_Editar.Enabled = true;
                    barButtonItem_Direitos.Enabled = false;
                }
                else if (sKeyStringEsquema == "AAAAAAAA-AAAA-AAAA-AAAA-000000000001")
                {
                    if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000005")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000001")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000003")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = false;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000004")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = false;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000002")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = false;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000006")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000007")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000008")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000009")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
                    else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000013" || sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000014")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
					else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000010")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
					else if (sKeyStringMenu == "AAAAAAAA-AAAA-AAAA-AAAA-000000000011")
                    {
                        barButtonItem_Editar.Enabled = true;
                        barButtonItem_Direitos.Enabled = true;
                    }
					else
                    {
                        barButtonItem_Editar.Enabled = false;
                        barButtonItem_Direitos.Enabled = false;
                    }
                }
            }
            else
            {
                barButtonItem_Processar.Enabled = false;
                barButtonItem_Relatorio.Enabled = false;
                barButtonItem_Mala_Direta.Enabled = false;
                barButtonItem_Editar.Enabled = false;
                barButtonItem_Direitos.Enabled = false;
                // Exportar é global: desabilitado apenas quando nenhuma consulta está selecionada.
                barButtonItem_Exportar.Enabled = false;
            }

            // With no row focused the ID is empty, and Carregar_Consulta clears all three tabs.
            Carregar_Consulta(sID);
        }
        private void Carregar_Consulta(string sID)
        {
            // An unchanged ID does nothing, e.g. when the grid refocuses the same row after a
            // reload. Callers that need a reload invalidate first.
            if (sID == myID_Consulta)
                return;

            // Invalidating empties every tab's cached ID, so each tab reloads for the new query
            // when next shown.
            Invalidar_Consulta_Selecionada();
            myID_Consulta = sID;

            if (string.IsNullOrWhiteSpace(sID))
            {
                myUscSQL_Explorer_Parametros.Limpar();
                myUscSQL_Explorer_Detalhes.Limpar();
                caltarixSegurancaLog.CALTARIX_Limpar();

                return;
            }

            Carregar_Aba_Selecionada();
        }
        private void Invalidar_Consulta_Selecionada()
        {
            myID_Consulta = string.Empty;
            myID_Parametros = string.Empty;
            myID_Detalhes = string.Empty;
            myID_Log = string.Empty;
        }
        /// <summary>
        /// Loads only the visible tab, and only if its cached ID differs from myID_Consulta.
        /// Example: with query X focused, opening Details loads it (empty != X), and returning to
        /// Details later finds X == X and skips the load.
        /// </summary>
        private void Carregar_Aba_Selecionada()
        {
            if (string.IsNullOrWhiteSpace(myID_Consulta))
                return;

            if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup_Parametros)
            {
                Garantir_Parametros_Carregados();
                return;
            }

            if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup_Detalhes)
            {
                if (myID_Detalhes == myID_Consulta)
                    return;

                myID_Detalhes = myID_Consulta;
                myUscSQL_Explorer_Detalhes.Carregar(myID_Consulta);
                return;
            }

            if (tabbedControlGroup1.SelectedTabPage == layoutControlGroup1)
            {
                if (myID_Log == myID_Consulta)
                    return;

                myID_Log = myID_Consulta;
                // Filters the log to the three execution events (query, report and mail merge),
                // with the current query ID as the specific key.
                caltarixSegurancaLog.CALTARIX_MSG_ID_SQL_IN = $"{eEventos.BI_Exlorer_Executar_Consulta.ID}, {eEventos.BI_Exlorer_Executar_Relatorio.ID}, {eEventos.BI_Exlorer_Executar_Mala_Direta.ID}";
                caltarixSegurancaLog.CALTARIX_Chave_Especifica = myID_Consulta;
                caltarixSegurancaLog.CALTARIX_Carregar();
            }
        }
        /// <summary>
        /// Shared by the Parameters tab and the three execution paths, so the parameters are loaded
        /// for the current query even if its tab was never opened.
        /// </summary>
        private void Garantir_Parametros_Carregados()
        {
            if (myID_Parametros == myID_Consulta)
                return;

            myID_Parametros = myID_Consulta;
            myUscSQL_Explorer_Parametros.Carregar(myID_Consulta);
        }
        private void BarButtonItem_Processar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0)
                return;

            // Acesso above zero is required to run. Report and mail merge below apply the same
            // check.
            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) > 0)
            {
                Processar_Consulta(gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString());
            }
            else
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00033, this);
            }
        }
        private void BarButtonItem_Relatorio_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0)
                return;
            
            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) > 0)
            {
                Processar_Relatorio(gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString());
            }
            else
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00033, this);
            }
        }
        private void BarButtonItem_Mala_Direta_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consultas.FocusedRowHandle < 0)
                return;

            if (Convert.ToInt32(gridView_Consultas.GetFocusedRowCellValue("Acesso").ToString()) > 0)
            {
                Processar_Mala_Direta(gridView_Consultas.GetFocusedRowCellValue("sqlqr_id").ToString());
            }
            else
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00033, this);
            }
        }
        /// <summary>
        /// Loads the query, rejects T-SQL that Validar_TSQL refuses, runs it with the parameter
        /// formulas resolved, records an execution event and shows the first table full screen.
        /// </summary>
        private void Processar_Consulta(string sID)
        {
            Garantir_Parametros_Carregados();
            Trabalho.Iniciar(true);

            var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            // The current session ID is added to the connection's session context, unless that key
            // is already set.
            if (!objConexao.CALTARIX_SESSION_CONTEXT.ContainsKey("sessa_id"))
                objConexao.Adicionar_Session_Context(SqlDbType.Int, "sessa_id", Sessao.Sessao_Atual.ID);

            clsConsulta_SQL objSQL = new clsConsulta_SQL(Sessao.Sessao_Atual, objConexao);
            objSQL.ID = sID;

            if (objSQL.Carregar())
            {
                // Validar TSQL
                if (!SQLQuery_Util.Validar_TSQL(objSQL.Transact_SQL))
                {
                    Trabalho.Descansar();
                    objConexao.Fechar();
                    Mensagem.Exibir_Aviso("A consulta possui termos proibidos e não pode ser processada.", this);
                    return;
                }

                try
                {
                    // The data is read outside any transaction. Only the event registration below
                    // runs inside one, committed right after.
                    var objData_Set = objConexao.Carregar_DataSet(myUscSQL_Explorer_Parametros.Resolver_Formulas(objSQL.Transact_SQL));

                    objConexao.Transacao_Begin();
                    Util.Seguranca.Registrar_Evento(objConexao, eEventos.BI_Exlorer_Executar_Consulta, $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", string.Empty, sID);
                    objConexao.Transacao_Commit(false);

                    // Emptying the log's cached ID makes the log tab, if visible, reload and show
                    // the event just recorded.
                    myID_Log = string.Empty;
                    Carregar_Aba_Selecionada();

                    SQLQuery_Util.Exibir_Tela_Cheia(objSQL, null, objData_Set.Tables[0]);
                }
                catch (Exception e)
                {
                    // A transaction is open only if the failure came after Transacao_Begin; a
                    // failed read has none to roll back.
                    if (objConexao.Em_Transacao)
                        objConexao.Transacao_Rollback();

                    Trabalho.Descansar();
                    Erros.Processar_Erro(e);
                }
                finally
                {
                    objConexao.Fechar();
                }

                Trabalho.Descansar();
            }
            else
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Não foi possível executar a consulta");
            }
        }
        /// <summary>
        /// Passes the parameter values to a CALTARIXCrystalReports instance, then renders the
        /// query's Arquivo_RPT file under its Nome. No T-SQL check or execution event happens on
        /// this path.
        /// </summary>
        private void Processar_Relatorio(string sID)
        {
            Garantir_Parametros_Carregados();
            Trabalho.Iniciar(true);

            try
            {
                var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                var objSQL = new clsConsulta_SQL(Sessao.Sessao_Atual, objConexao);
                objSQL.ID = sID;

                // If Carregar returns false, nothing is shown and no message is given.
                if (objSQL.Carregar())
                {
                    var objRelatorio = new CALTARIXCrystalReports();
                    myUscSQL_Explorer_Parametros.Adicionar_Parametros_Crystal(objRelatorio);

                    // Rendering failures come back as an Exception instead of being thrown.
                    Exception ex = objRelatorio.CALTARIX_Renderizar_e_Exibir(objSQL.Arquivo_RPT, objSQL.Nome);

                    Trabalho.Descansar();

                    if (ex != null)
                        Erros.Processar_Erro(ex);
                }

                objConexao.Fechar();
            }
            catch (Exception e)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(e);
            }
            Trabalho.Descansar();
        }
        /// <summary>
        /// Follows the same steps as Processar_Consulta but registers the mail-merge event. It
        /// hands the first table, with the query's e-mail template and account, to
        /// frmResultado_Mala_Direta.
        /// </summary>
        private void Processar_Mala_Direta(string sID)
        {
            Garantir_Parametros_Carregados();
            Trabalho.Iniciar(true);

            var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var objSQL = new clsConsulta_SQL(Sessao.Sessao_Atual, objConexao);
            objSQL.ID = sID;

            if (objSQL.Carregar())
            {
                // Validar TSQL
                if (!SQLQuery_Util.Validar_TSQL(objSQL.Transact_SQL))
                {
                    Trabalho.Descansar();
                    objConexao.Fechar();
                    Mensagem.Exibir_Aviso("A consulta possui termos proibidos e não pode ser processada.", this);
                    return;
                }

                try
                {
                    var objData_Set = objConexao.Carregar_DataSet(myUscSQL_Explorer_Parametros.Resolver_Formulas(objSQL.Transact_SQL));

                    objConexao.Transacao_Begin();
                    Util.Seguranca.Registrar_Evento(objConexao, eEventos.BI_Exlorer_Executar_Mala_Direta, $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()", string.Empty, sID);
                    objConexao.Transacao_Commit(false);

                    myID_Log = string.Empty;
                    Carregar_Aba_Selecionada();

                    var objMalaDireta = new frmResultado_Mala_Direta();

                    // Adicionar informações do objeto
                    objMalaDireta.CALTARIX_Email_Template = objSQL.Email_Template;
                    objMalaDireta.CALTARIX_Email_Conta = objSQL.Email_Conta;

                    objMalaDireta.Carregar(objData_Set.Tables[0]);

                    // The busy state is cleared before the modal mail-merge dialog opens, so it
                    // does not stay on while the user works in that dialog.
                    Trabalho.Descansar();
                    objMalaDireta.ShowDialog();
                }
                catch (Exception e)
                {
                    if (objConexao.Em_Transacao)
                        objConexao.Transacao_Rollback();

                    Trabalho.Descansar();
                    Erros.Processar_Erro(e);
                }
                finally
                {
                    objConexao.Fechar();
                }

                Trabalho.Descansar();
            }
            else
            {
                Trabalho.Descansar();
                Mensagem.Exibir_Aviso("Não foi possível executar a consulta");
            }
        }
    }
}
