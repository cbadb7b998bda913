/*
 * Shows a database's open transactions and running processes in two grids and can end one session
 * with KILL. Both grids are filled only by Atualizar_Grid, which runs when the Atualizar button is
 * clicked and after a successful kill, so they stay empty until then. Each load or kill opens its
 * own connection from String_Conexao, with "#DB" replaced by Banco_Dados, so both properties must
 * be set before either button is used. The kill path reads the focused row of the transactions
 * grid, asks for confirmation, runs KILL and then reloads both grids.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Global.GlobalUtil;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Componentes.SQL_Editor {

    /// <summary>
    /// Lists open transactions and running processes for Banco_Dados and can end a chosen session.
    /// It is hidden from the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscSQL_Editor_Report_Transacoes : UserControl {

        /// <summary>
        /// Designer-created controls. The ribbon sits above two grids that a splitter separates,
        /// with transactions on top and processes below.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Transacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Transacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Processos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Processos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        /// <summary>
        /// The transactions columns bind by FieldName: session_id, transaction_begin_time,
        /// Minutos_Fracionado, Segundos, login_name, host_name, program_name, Banco, Bloqueado_Por
        /// and Ultimo_Comando. The kill handler reads six of these names, so renaming a column in
        /// the query breaks it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Login;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Host;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Programa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bloqueado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Comando;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Kill;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_DB;

        public string Banco_Dados {
            get { return myBanco_Dados; }
            set {
                myBanco_Dados = value;
                // The ribbon caption follows every assignment, so the shown database always
                // matches the one queried.
                barStaticItem_DB.Caption = myBanco_Dados;
            }
        }
        /// <summary>
        /// Starts empty. Until Banco_Dados is set, "#DB" is replaced with an empty string, and the
        /// ribbon caption keeps its designer text "barStaticItem1".
        /// </summary>
        private string myBanco_Dados = string.Empty;
        /// <summary>
        /// Connection string template, where "#DB" marks the place for the database name.
        /// </summary>
        public string String_Conexao { get; set; } = string.Empty;

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor builds and styles the controls but runs no query.
        /// </summary>
        public uscSQL_Editor_Report_Transacoes() {
            InitializeComponent();
            Inicializar_Componentes();
            // Handlers are attached after InitializeComponent, because the buttons are created
            // there.
            barButtonItem_Atualizar.ItemClick += (s, e) => {
                Atualizar_Grid();
            };
            barButtonItem_Kill.ItemClick += BarButtonItem_Kill_ItemClick;
        }

        // Encerra à força a sessão da linha selecionada, usando uma conexão nova.
        private void BarButtonItem_Kill_ItemClick(object sender, ItemClickEventArgs e) {
            // A negative handle means no data row is focused, so there is no session to end.
            if (gridView_Transacoes.FocusedRowHandle < 0) return;
            // spid is converted to int, so the KILL text built from it holds only digits.
            int spid = Convert.ToInt32(gridView_Transacoes.GetFocusedRowCellValue("session_id"));
            // Convert.ToString turns null or DBNull into an empty string. A missing field
            // therefore prints an empty "Login:" line rather than throwing, and Trim on the
            // command is always safe.
            string login = Convert.ToString(gridView_Transacoes.GetFocusedRowCellValue("login_name"));
            string host = Convert.ToString(gridView_Transacoes.GetFocusedRowCellValue("host_name"));
            string programa = Convert.ToString(gridView_Transacoes.GetFocusedRowCellValue("program_name"));
            string banco = Convert.ToString(gridView_Transacoes.GetFocusedRowCellValue("Banco"));
            string ultimoComando = Convert.ToString(gridView_Transacoes.GetFocusedRowCellValue("Ultimo_Comando")).Trim();
            // The command is capped so the confirmation stays readable: a 1000-character command
            // shows its first 300 characters plus "...".
            if (ultimoComando.Length > 300) ultimoComando = ultimoComando.Substring(0, 300) + "...";

            // The prompt lists who owns the session. An empty last command leaves out the "Último
            // comando" line entirely.
            StringBuilder mensagem = new StringBuilder();
            mensagem.AppendLine($"Encerrar à força a sessão {spid}?");
            mensagem.AppendLine();
            mensagem.AppendLine("Login: " + login);
            mensagem.AppendLine("Máquina: " + host);
            mensagem.AppendLine("Programa: " + programa);
            mensagem.AppendLine("Banco: " + banco);
            if (ultimoComando.Length > 0) mensagem.AppendLine("Último comando: " + ultimoComando);
            mensagem.AppendLine();
            // Host names are compared ignoring case, so "PC01" matches "pc01". The warning appears
            // only when the session's host is this machine.
            if (string.Equals(host, System.Environment.MachineName, StringComparison.OrdinalIgnoreCase)) {
                mensagem.AppendLine($"Atenção: a sessão é desta máquina ({host}). Pode ser uma aba do próprio CALTARIXTools ou o SSMS que você está usando.");
                mensagem.AppendLine();
            }
            mensagem.Append("A conexão será derrubada e a transação aberta nela será desfeita (ROLLBACK). O ROLLBACK de uma transação grande pode demorar.");

            // Only an explicit No cancels. Any other answer goes on to the KILL.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(mensagem.ToString(), this) == Mensagem.WindowsDialogResult.No) return;

            // The text comes from an int, for example "KILL 57".
            string spidTexto = spid.ToString();

            // Busy state starts before the connection opens and ends in finally, whether the kill
            // succeeds or fails.
            this.CALTARIX_Trabalho_Iniciar();

            // Declared outside try so that finally can see it even when the constructor throws.
            ConexaoSqlClient mConexao = null;
            try {
                // "#DB" in String_Conexao is replaced with Banco_Dados. A string without "#DB" is
                // used unchanged.
                mConexao = new ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));
                // A separate connection issues the KILL. It is not one of the grids' connections,
                // which are already closed.
                mConexao.Executar_Sql("KILL " + spidTexto);
            } catch (Exception ex) {
                // The busy state ends before the error is shown. The finally block calls Descansar
                // again.
                this.CALTARIX_Trabalho_Descansar();
                Erros.Processar_Erro(ex);
                // On failure the grids are not reloaded.
                return;
            } finally {
                // The connection is closed only when it is still open, so a failed open does not
                // lead to a second error here.
                if (mConexao != null && mConexao.Estado_Conexao == ConnectionState.Open) mConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }

            // Both grids are reloaded so they reflect the ended session.
            Atualizar_Grid();
        }

        /// <summary>
        /// Runs after InitializeComponent, because it styles grid views that are created there.
        /// </summary>
        private void Inicializar_Componentes() {
            // Both grids share these display settings.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            // One attributes object styles both views. A change here affects both grids.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Processos, atributos);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Transacoes, atributos);
        }

        /// <summary>
        /// Reloads both grids from a fresh connection to Banco_Dados.
        /// </summary>
        private void Atualizar_Grid() {
            // Marks the control busy for the two queries that follow. The finally block ends it.
            this.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient mConexao = null;
            try {
                // Builds the connection string the same way as the kill path. The two must stay in
                // step so that both act on the same database.
                mConexao = new ConexaoSqlClient(String_Conexao.Replace("#DB", Banco_Dados));

                // Both queries use the same connection. Transactions load first, so if the
                // processes query throws, the transactions grid keeps its new data.
                gridControl_Transacoes.DataSource = SQLDiagnostico.Pegar_Transacoes(mConexao);
                gridControl_Transacoes.RefreshDataSource();
                gridView_Transacoes.BestFitColumns();

                // The processes view defines no columns in the designer, so what it shows depends
                // on the columns the data source supplies.
                gridControl_Processos.DataSource = SQLDiagnostico.Pegar_Processos(mConexao);
                gridControl_Processos.RefreshDataSource();
                gridView_Processos.BestFitColumns();
            } catch (Exception ex) {
                // On error the message is shown, and a grid that has already loaded keeps its new
                // data.
                this.CALTARIX_Trabalho_Descansar();
                Erros.Processar_Erro(ex);
            } finally {
                if (mConexao != null && mConexao.Estado_Conexao == ConnectionState.Open) mConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Disposes the container when it exists, then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout, top to bottom. The ribbon occupies y 0 to 37, held to a height of 37 by
        /// custom size limits. Transactions fill 37 to 232, the splitter 232 to 242, and processes
        /// 242 to 566 of the 733×566 control. Button images come from the resource manager.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Report_Transacoes));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barEditItem_Conexao = new DevExpress.XtraBars.BarEditItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Kill = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Transacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Transacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Login = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Host = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Programa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bloqueado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultimo_Comando = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Processos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Processos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barStaticItem_DB = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Transacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Transacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Processos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Processos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.ribbonControl_Produto);
            this.layoutControl1.Controls.Add(this.gridControl_Transacoes);
            this.layoutControl1.Controls.Add(this.gridControl_Processos);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1590, 255, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(733, 566);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.Dock = System.Windows.Forms.DockStyle.None;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.ribbonControl_Produto.SearchEditItem,
            this.barEditItem_Conexao,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Kill,
            this.barStaticItem_DB});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(2, 2);
            this.ribbonControl_Produto.MaxItemId = 36;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowForPinnedPageOnly;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Size = new System.Drawing.Size(729, 57);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Below;
            // 
            // barEditItem_Conexao
            // 
            this.barEditItem_Conexao.Caption = "Conexão:";
            this.barEditItem_Conexao.Edit = null;
            this.barEditItem_Conexao.EditWidth = 150;
            this.barEditItem_Conexao.Id = 16;
            this.barEditItem_Conexao.Name = "barEditItem_Conexao";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Id = 33;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Kill
            // 
            this.barButtonItem_Kill.Caption = "Matar Processo";
            this.barButtonItem_Kill.Id = 34;
            this.barButtonItem_Kill.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Kill.ImageOptions.SvgImage")));
            this.barButtonItem_Kill.Name = "barButtonItem_Kill";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barStaticItem_DB);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Atualizar, true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Kill);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Transacoes
            // 
            this.gridControl_Transacoes.Location = new System.Drawing.Point(2, 39);
            this.gridControl_Transacoes.MainView = this.gridView_Transacoes;
            this.gridControl_Transacoes.Name = "gridControl_Transacoes";
            this.gridControl_Transacoes.Size = new System.Drawing.Size(729, 191);
            this.gridControl_Transacoes.TabIndex = 5;
            this.gridControl_Transacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Transacoes});
            // 
            // gridView_Transacoes
            // 
            this.gridView_Transacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn_Login,
            this.gridColumn_Host,
            this.gridColumn_Programa,
            this.gridColumn_Banco,
            this.gridColumn_Bloqueado_Por,
            this.gridColumn_Ultimo_Comando});
            this.gridView_Transacoes.GridControl = this.gridControl_Transacoes;
            this.gridView_Transacoes.Name = "gridView_Transacoes";
            this.gridView_Transacoes.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "spid";
            this.gridColumn1.FieldName = "session_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Início";
            this.gridColumn2.FieldName = "transaction_begin_time";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 120;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Total em Minutos";
            this.gridColumn3.FieldName = "Minutos_Fracionado";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 130;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Total em Segundos";
            this.gridColumn4.FieldName = "Segundos";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 130;
            // 
            // gridColumn_Login
            // 
            this.gridColumn_Login.Caption = "Login";
            this.gridColumn_Login.FieldName = "login_name";
            this.gridColumn_Login.Name = "gridColumn_Login";
            this.gridColumn_Login.Visible = true;
            this.gridColumn_Login.VisibleIndex = 4;
            this.gridColumn_Login.Width = 110;
            // 
            // gridColumn_Host
            // 
            this.gridColumn_Host.Caption = "Máquina";
            this.gridColumn_Host.FieldName = "host_name";
            this.gridColumn_Host.Name = "gridColumn_Host";
            this.gridColumn_Host.Visible = true;
            this.gridColumn_Host.VisibleIndex = 5;
            this.gridColumn_Host.Width = 110;
            // 
            // gridColumn_Programa
            // 
            this.gridColumn_Programa.Caption = "Programa";
            this.gridColumn_Programa.FieldName = "program_name";
            this.gridColumn_Programa.Name = "gridColumn_Programa";
            this.gridColumn_Programa.Visible = true;
            this.gridColumn_Programa.VisibleIndex = 6;
            this.gridColumn_Programa.Width = 150;
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 7;
            this.gridColumn_Banco.Width = 110;
            // 
            // gridColumn_Bloqueado_Por
            // 
            this.gridColumn_Bloqueado_Por.Caption = "Bloqueada Por";
            this.gridColumn_Bloqueado_Por.FieldName = "Bloqueado_Por";
            this.gridColumn_Bloqueado_Por.Name = "gridColumn_Bloqueado_Por";
            this.gridColumn_Bloqueado_Por.Visible = true;
            this.gridColumn_Bloqueado_Por.VisibleIndex = 8;
            this.gridColumn_Bloqueado_Por.Width = 90;
            // 
            // gridColumn_Ultimo_Comando
            // 
            this.gridColumn_Ultimo_Comando.Caption = "Último Comando";
            this.gridColumn_Ultimo_Comando.FieldName = "Ultimo_Comando";
            this.gridColumn_Ultimo_Comando.Name = "gridColumn_Ultimo_Comando";
            this.gridColumn_Ultimo_Comando.Visible = true;
            this.gridColumn_Ultimo_Comando.VisibleIndex = 9;
            this.gridColumn_Ultimo_Comando.Width = 300;
            // 
            // gridControl_Processos
            // 
            this.gridControl_Processos.Location = new System.Drawing.Point(2, 244);
            this.gridControl_Processos.MainView = this.gridView_Processos;
            this.gridControl_Processos.Name = "gridControl_Processos";
            this.gridControl_Processos.Size = new System.Drawing.Size(729, 320);
            this.gridControl_Processos.TabIndex = 4;
            this.gridControl_Processos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Processos});
            // 
            // gridView_Processos
            // 
            this.gridView_Processos.GridControl = this.gridControl_Processos;
            this.gridView_Processos.Name = "gridView_Processos";
            this.gridView_Processos.OptionsView.ColumnAutoWidth = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.splitterItem1,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(733, 566);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Processos;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 242);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(733, 324);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Transacoes;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 37);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(733, 195);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(0, 232);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(733, 10);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ribbonControl_Produto;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 37);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(209, 37);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(733, 37);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // barStaticItem_DB
            // 
            this.barStaticItem_DB.Caption = "barStaticItem1";
            this.barStaticItem_DB.Id = 35;
            this.barStaticItem_DB.Name = "barStaticItem_DB";
            // 
            // uscSQL_Editor_Report_Transacoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscSQL_Editor_Report_Transacoes";
            this.Size = new System.Drawing.Size(733, 566);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Transacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Transacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Processos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Processos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
