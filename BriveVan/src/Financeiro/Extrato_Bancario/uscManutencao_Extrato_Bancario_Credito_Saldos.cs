/*
 * Shows credit balances per account in a read-only DevExpress grid and lets the user open an
 * account's statement or post a credit from ribbon buttons. The host supplies a filter control
 * whose Tipo and Somente_Com_Saldo values become the parameters of the stored procedure that fills
 * the grid. The host must set that filter before Carregar_Filtro or Atualizar_Grid runs, and must
 * call Criar_Ribbon before button states can follow the focused row. The query runs on a worker
 * thread while the grid's progress panel serves as the busy flag, and calls that arrive during a
 * load collapse into a single follow-up reload. Opening a statement is left to whoever handles
 * CALTARIX_Abrir_Extrato, while posting a credit opens a modal form and reloads the grid when that
 * form returns OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Extrato_Bancario;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// State is split three ways: myCarregado guards one-time setup, myAtualizacao_Pendente records
    /// reloads requested mid-load, and the grid's progress panel acts as the busy flag.
    /// </summary>
    public class uscManutencao_Extrato_Bancario_Credito_Saldos : XtraUserControl
    {
        #region Declarações

        /// <summary>
        /// Fixed key passed with the logged-in user to load this grid's layouts. It has to stay the
        /// same across builds.
        /// </summary>
        private const string myGrid_Layout_ID = "3B8E5F21-9A4C-4D7E-B2F6-8C1A0E5D9F34";

        /// <summary>
        /// Null until Criar_Ribbon stores the page's ribbon; Gerenciar_Ribbon returns early while
        /// it is null.
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Set by the first Carregar call, so the RowCellStyle handler is attached once instead of
        /// once per call.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Several calls during one load all set this to true, and the reload after the load still
        /// runs only once.
        /// </summary>
        private bool myAtualizacao_Pendente = false;
        /// <summary>
        /// Supplied by the host; Carregar_Filtro places it in the panel and Atualizar_Grid reads
        /// its Tipo and Somente_Com_Saldo for the query.
        /// </summary>
        private uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro myFiltro;

        private IContainer components;
        private XtraUserControl xtraUserControl_Filtros;
        private PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Saldos;
        private GridView gridView_Saldos;
        private GridColumn gridColumn_Tipo;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_Razao_Social;
        private GridColumn gridColumn_CPF_CNPJ;
        private GridColumn gridColumn_Saldo;
        private GridColumn gridColumn_Ultimo_Movimento;
        private GridColumn gridColumn_Movimentos;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary>
        /// Raised only by Abrir_Extrato; with no subscriber the null-conditional invoke does
        /// nothing.
        /// </summary>
        public event EventHandler<Abrir_Extrato_Credito_EventArgs> CALTARIX_Abrir_Extrato;

        /// <summary>
        /// Write-only; storing the control does not display it, because Carregar_Filtro is what
        /// adds it to the filter panel.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro CALTARIX_Componente_Filtro
        {
            set { myFiltro = value; }
        }

        /// <summary>
        /// Has no field of its own; it reads and drives the grid's progress panel.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Saldos.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                {
                    gridControl_Saldos.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Saldos.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        #endregion

        #region Construtores

        public uscManutencao_Extrato_Bancario_Credito_Saldos()
        {
            InitializeComponent();

            // Double-clicking a row and the ribbon's Ver Extrato button share the same path. With
            // no focused row, that path does nothing.
            gridView_Saldos.DoubleClick += (s, e) => Abrir_Extrato();
            // Keeps Ver Extrato enabled only while a data row has focus; before Criar_Ribbon this
            // call has no effect.
            gridView_Saldos.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }

        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// Runs only from the first Carregar call. It applies the read-only grid look, sets up the
        /// options bar and loads the user's saved layouts under the fixed key, then attaches the
        /// Saldo coloring.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Saldos, objAtributos);

            // The designer leaves the controlled view null, so the options bar is bound to this
            // grid view here.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Saldos;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Hands the filter panel to the options bar before layouts are loaded in the next
            // step.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Saldo cells below zero turn red, e.g. -150.5 shows as -150.50 in red. Null or DBNull
            // values keep the default color.
            gridView_Saldos.RowCellStyle += (s, e) =>
            {
                // Negative handles are not data rows, so they are skipped.
                if (e.RowHandle < 0 || e.Column != gridColumn_Saldo) 
                    return;

                // Reads by field name; GridCol_Saldo is the FieldName of gridColumn_Saldo.
                object objValor = gridView_Saldos.GetRowCellValue(e.RowHandle, "GridCol_Saldo");
                if (objValor != null && objValor != DBNull.Value)
                { 
                    // The test is strictly less than zero, so a balance of 0 keeps the default
                    // color.
                    if(Convert.ToDecimal(objValor) < 0)
                    {
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                }
            };
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Safe to call more than once: initialization attaches a RowCellStyle handler and loads
        /// layouts, which must happen only once.
        /// </summary>
        public void Carregar()
        {
            //Evita que os métodos abaixo sejam executados caso o método Carregar() seja chamado várias vezes. 
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Assigned after the check, so the first call initializes and every later call skips.
            myCarregado = true;
        }

        /// <summary>
        /// The filter control must be set through CALTARIX_Componente_Filtro before this is called.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Clearing first means repeated calls leave a single filter control in the panel, not
            // a stack of copies.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// Runs on the UI thread. The busy flag is the grid's progress panel, so a call made while
        /// a load is running only marks a pending refresh and returns.
        /// </summary>
        public async void Atualizar_Grid()
        {
            if (CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            Exception objException = null;
            // Parameters are read from the filter at call time, so a reload queued mid-load picks
            // up values changed since.
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Credito_Saldos_Atualizar_Grid");
            // The cast value travels as TinyInt, so it must fit in 0 to 255.
            objSP.Adicionar_Parametro("@Tipo", SqlDbType.TinyInt, (int)myFiltro.Tipo);
            // Passed as Bit, so true filters the query to accounts with a balance.
            objSP.Adicionar_Parametro("@Somente_Com_Saldo", SqlDbType.Bit, myFiltro.Somente_Com_Saldo);

            // Set before the await, so calls arriving during the background query hit the early
            // return above.
            CALTARIX_Trabalhando = true;
            try
            {
                // The query runs on a worker thread; the DataSource is assigned after the await,
                // back on the calling UI thread.
                objException = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                // On failure the DataSource is left unchanged, so the grid keeps showing the last
                // successful result.
                if (objException == null)
                {
                    // Only the first table of the returned DataSet is shown.
                    gridControl_Saldos.DataSource = objSP.Retorno_DataSet.Tables[0];
                }
            }
            catch (Exception objEx)
            {
                // Catches exceptions raised on the UI thread, such as a DataSet with no tables;
                // errors from the worker come back as the return value.
                objException = objEx;
            }
            finally
            {
                // The ribbon is refreshed and the busy state cleared on every path, including
                // failure, so later calls are not blocked.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }

            // A refresh requested mid-load reloads with the current filter values. This run's
            // error is then not shown; only the latest load reports one.
            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                // Not awaited; CALTARIX_Trabalhando was cleared in finally, so this call passes
                // the busy check and starts a fresh load.
                Atualizar_Grid();
                return;
            }

            if (objException != null)
            {
                // The error is shown as a flyout tied to this control, and the grid is left as it
                // was.
                Util.Erros.Processar_Erro_Flyout(objException, this);
                return;
            }
        }

        /// <summary>
        /// Returns the exception instead of throwing so the awaiting caller handles it on the UI
        /// thread. Returns null on success.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient myConexao = null;

            try
            {
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                myConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception objEx)
            {
                return objEx;
            }
            finally
            {
                // The connection is closed only when it reports Open; a failed constructor leaves
                // it null.
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                {
                    myConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// GridCol_Conta_ID has no column in the designer; it is read from the focused row's data
        /// by field name.
        /// </summary>
        private void Abrir_Extrato()
        {
            if (gridView_Saldos.FocusedRowHandle < 0) 
                return;

            int iConta_ID = Convert.ToInt32(gridView_Saldos.GetFocusedRowCellValue("GridCol_Conta_ID"));
            // Only the text "Cliente" yields true; every other type is passed as false.
            bool bCliente = gridView_Saldos.GetFocusedRowCellValue("GridCol_Tipo").ToString() == "Cliente";

            CALTARIX_Abrir_Extrato?.Invoke(this, new Abrir_Extrato_Credito_EventArgs(iConta_ID, bCliente));
        }

        /// <summary>
        /// With no focused row the dialog receives int.MinValue in place of an account. The grid
        /// reloads only when the dialog returns OK.
        /// </summary>
        private void Lancar_Credito()
        {
            int iConta_ID = int.MinValue;

            if (gridView_Saldos.FocusedRowHandle >= 0)
            {
                iConta_ID = Convert.ToInt32(gridView_Saldos.GetFocusedRowCellValue("GridCol_Conta_ID"));
            }

            // The using block disposes the form once the dialog closes; ParentForm owns the
            // dialog.
            using (var objForm = new frmLancamento_Credito(iConta_ID))
            {
                if (objForm.ShowDialog(this.ParentForm) == DialogResult.OK)
                {
                    // Reloads with the current filter; if a load is already running, this only
                    // marks a pending refresh.
                    Atualizar_Grid();
                }
            }
        }

        /// <summary>
        /// Does nothing until Criar_Ribbon has stored the ribbon. Only Ver Extrato depends on a
        /// focused row; Lançar Crédito stays enabled.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) 
                return;

            // Any failure while finding or updating the button is swallowed.
            try
            {
                // A handle below zero means no data row has focus, for example when the grid is
                // empty.
                bool bEnabled = gridView_Saldos.FocusedRowHandle >= 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Ver_Extrato").Enabled = bEnabled;
            }
            catch
            {
            }
        }

        #endregion

        /// <summary>
        /// Must run before Gerenciar_Ribbon can act, because it stores the ribbon. The final call
        /// sets the initial button state.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored so Gerenciar_Ribbon can later find the Ver Extrato button by name.
            myRibbonControl = objRibbonPage.Ribbon;

            //Grupo Crédito
            var objRibbonPageGroup_Credito = objRibbonPage.CALTARIX_Criar_Grupo("Crédito", "ribbonPageGroup_Credito");
            objRibbonPageGroup_Credito.Tag = "##";

            // Both buttons use the same "payment" image, the only entry in svgImageCollection.
            objRibbonPageGroup_Credito.CALTARIX_Criar_Botao("Ver Extrato", "barButtonItem_Ver_Extrato", svgImageCollection["payment"], null, true, false).ItemClick += (s, e) => Abrir_Extrato();
            objRibbonPageGroup_Credito.CALTARIX_Criar_Botao("Lançar Crédito", "barButtonItem_Lancar_Credito", svgImageCollection["payment"], null, true, false).ItemClick += (s, e) => Lancar_Credito();

            //Grupo Fechar
            var objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            // Closes the form that hosts this control, not only the control.
            objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => this.ParentForm.Close();

            Gerenciar_Ribbon();
        }

        #region Designer

        /// <summary>
        /// components holds svgImageCollection, which was built with this container; child controls
        /// are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added grid first, then options panel, then filters, so the two Top panels
        /// dock at y 0 and 105 and the grid fills the rest. Column summaries (account count on
        /// Código, sum on Saldo) are set here, while footer display comes from the attributes in
        /// Inicializar_Componentes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.xtraUserControl_Filtros = new XtraUserControl();
            this.panelControl_Opcoes_Grid = new PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Saldos = new GridControl();
            this.gridView_Saldos = new GridView();
            this.gridColumn_Tipo = new GridColumn();
            this.gridColumn_Codigo = new GridColumn();
            this.gridColumn_Nome = new GridColumn();
            this.gridColumn_Razao_Social = new GridColumn();
            this.gridColumn_CPF_CNPJ = new GridColumn();
            this.gridColumn_Saldo = new GridColumn();
            this.gridColumn_Ultimo_Movimento = new GridColumn();
            this.gridColumn_Movimentos = new GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Saldos)).BeginInit();
            ((ISupportInitialize)(this.gridView_Saldos)).BeginInit();
            ((ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1015, 105);
            this.xtraUserControl_Filtros.TabIndex = 0;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 105);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1015, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(827, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(186, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Saldos
            // 
            this.gridControl_Saldos.Dock = DockStyle.Fill;
            this.gridControl_Saldos.Location = new System.Drawing.Point(0, 141);
            this.gridControl_Saldos.MainView = this.gridView_Saldos;
            this.gridControl_Saldos.Name = "gridControl_Saldos";
            this.gridControl_Saldos.Size = new System.Drawing.Size(1015, 376);
            this.gridControl_Saldos.TabIndex = 2;
            this.gridControl_Saldos.ViewCollection.AddRange(new BaseView[] {
            this.gridView_Saldos});
            // 
            // gridView_Saldos
            // 
            this.gridView_Saldos.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Tipo,
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Razao_Social,
            this.gridColumn_CPF_CNPJ,
            this.gridColumn_Saldo,
            this.gridColumn_Ultimo_Movimento,
            this.gridColumn_Movimentos});
            this.gridView_Saldos.GridControl = this.gridControl_Saldos;
            this.gridView_Saldos.Name = "gridView_Saldos";
            this.gridView_Saldos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "GridCol_Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 0;
            this.gridColumn_Tipo.Width = 90;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0:N0} contas")});
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            this.gridColumn_Codigo.Width = 80;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 2;
            this.gridColumn_Nome.Width = 220;
            // 
            // gridColumn_Razao_Social
            // 
            this.gridColumn_Razao_Social.Caption = "Razão Social";
            this.gridColumn_Razao_Social.FieldName = "GridCol_Razao_Social";
            this.gridColumn_Razao_Social.Name = "gridColumn_Razao_Social";
            this.gridColumn_Razao_Social.OptionsColumn.FixedWidth = true;
            this.gridColumn_Razao_Social.Visible = true;
            this.gridColumn_Razao_Social.VisibleIndex = 3;
            this.gridColumn_Razao_Social.Width = 260;
            // 
            // gridColumn_CPF_CNPJ
            // 
            this.gridColumn_CPF_CNPJ.Caption = "CPF/CNPJ";
            this.gridColumn_CPF_CNPJ.FieldName = "GridCol_CPF_CNPJ";
            this.gridColumn_CPF_CNPJ.Name = "gridColumn_CPF_CNPJ";
            this.gridColumn_CPF_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_CPF_CNPJ.Visible = true;
            this.gridColumn_CPF_CNPJ.VisibleIndex = 4;
            this.gridColumn_CPF_CNPJ.Width = 120;
            // 
            // gridColumn_Saldo
            // 
            this.gridColumn_Saldo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.FieldName = "GridCol_Saldo";
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo.Summary.AddRange(new GridSummaryItem[] {
            new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo", "{0:N2}")});
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 5;
            this.gridColumn_Saldo.Width = 120;
            // 
            // gridColumn_Ultimo_Movimento
            // 
            this.gridColumn_Ultimo_Movimento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Movimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Movimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultimo_Movimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultimo_Movimento.Caption = "Último Movimento";
            this.gridColumn_Ultimo_Movimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            this.gridColumn_Ultimo_Movimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultimo_Movimento.FieldName = "GridCol_Ultimo_Movimento";
            this.gridColumn_Ultimo_Movimento.Name = "gridColumn_Ultimo_Movimento";
            this.gridColumn_Ultimo_Movimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultimo_Movimento.Visible = true;
            this.gridColumn_Ultimo_Movimento.VisibleIndex = 6;
            this.gridColumn_Ultimo_Movimento.Width = 90;
            // 
            // gridColumn_Movimentos
            // 
            this.gridColumn_Movimentos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Movimentos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Movimentos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Movimentos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Movimentos.Caption = "Movimentos";
            this.gridColumn_Movimentos.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Movimentos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Movimentos.FieldName = "GridCol_Movimentos";
            this.gridColumn_Movimentos.Name = "gridColumn_Movimentos";
            this.gridColumn_Movimentos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Movimentos.Visible = true;
            this.gridColumn_Movimentos.VisibleIndex = 7;
            this.gridColumn_Movimentos.Width = 80;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("payment", "image://svgimages/outlook inspired/payment.svg");
            // 
            // uscManutencao_Extrato_Bancario_Credito_Saldos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Saldos);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Extrato_Bancario_Credito_Saldos";
            this.Size = new System.Drawing.Size(1015, 517);
            ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Saldos)).EndInit();
            ((ISupportInitialize)(this.gridView_Saldos)).EndInit();
            ((ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    /// <summary>
    /// Carries the account id and whether the row's type was "Cliente" to the
    /// CALTARIX_Abrir_Extrato handler.
    /// </summary>
    public class Abrir_Extrato_Credito_EventArgs : EventArgs
    {
        /// <summary>
        /// Read-only and set once by the constructor, like Cliente.
        /// </summary>
        public int Conta_ID { get; }
        /// <summary>
        /// True only when the row's Tipo text was exactly "Cliente".
        /// </summary>
        public bool Cliente { get; }
        public Abrir_Extrato_Credito_EventArgs(int iConta_ID, bool bCliente)
        {
            Conta_ID = iConta_ID;
            Cliente = bCliente;
        }
    }
}
