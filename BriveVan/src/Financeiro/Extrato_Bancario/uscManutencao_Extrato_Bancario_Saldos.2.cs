/*
 * Shows bank-account balances in a read-only grid filled by a stored procedure, and raises
 * CALTARIX_Abrir_Extrato for the row the user opens. The host calls Carregar once to set the grid
 * up, Carregar_Filtro to place the filter panel and Criar_Ribbon to add the buttons. It then calls
 * Atualizar_Grid whenever the data must be reloaded. Atualizar_Grid runs the query on a worker
 * thread through Carregar_Stored_Procedure and uses the grid's progress panel as its busy flag, so
 * requests made during a load fold into one more load afterwards. Focus changes and reloads keep
 * the statement button enabled only while a data row has focus.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Util;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// Balance panel for bank accounts. The filter must be assigned through
    /// CALTARIX_Componente_Filtro before Carregar_Filtro or Atualizar_Grid, since both use it
    /// directly.
    /// </summary>
    public class uscManutencao_Extrato_Bancario_Saldos : DevExpress.XtraEditors.XtraUserControl
    {
        #region Propriedades INTERNAS
        /// <summary>
        /// Becomes true on the first Carregar and is never reset.
        /// </summary>
        bool myCarregado = false;
        /// <summary>
        /// Set when Atualizar_Grid is called during a load; read and cleared by that load when it
        /// ends.
        /// </summary>
        bool myAtualizacao_Pendente = false;
        const string myGrid_Layout_ID = "E0449798-BEFA-4914-AAF6-407E94A7CF7E";  // Meu GUID para identificar este formulário nos Layouts
        DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Read by Atualizar_Grid for the reference date and handed each result's account table;
        /// Carregar_Filtro places it on the filter panel.
        /// </summary>
        uscManutencao_Extrato_Bancario_Saldos_Filtro myFiltro;
        #endregion

        #region Componentes
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Saldos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Saldos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Agencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titular;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Nao_Compensado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Previsto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultimo_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bloqueado_Ate;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Compensado_Correntes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Nao_Compensado_Correntes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Previsto_Correntes;
        /// <summary>
        /// Holds the "ver_extrato" icon that Criar_Ribbon takes by that key.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        #endregion

        #region Propriedades PUBLICAS
        /// <summary>
        /// Raised from a double-click or the ribbon button with the focused row's type ID and
        /// account ID.
        /// </summary>
        public event System.EventHandler<Abrir_Extrato_Saldos_EventArgs> CALTARIX_Abrir_Extrato;
        /// <summary>
        /// Write-only: the control keeps the reference as given.
        /// </summary>
        public uscManutencao_Extrato_Bancario_Saldos_Filtro CALTARIX_Componente_Filtro { set { myFiltro = value; } }

        public bool CALTARIX_Trabalhando
        {
            // The progress panel doubles as the busy flag that Atualizar_Grid checks.
            get { return gridControl_Saldos.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) gridControl_Saldos.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else gridControl_Saldos.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        #endregion

        #region Construtor
        public uscManutencao_Extrato_Bancario_Saldos()
        {
            InitializeComponent();
            // Wired at construction, before any data. Abrir_Extrato returns when no data row has
            // focus, so a double-click on empty space does nothing.
            gridView_Saldos.DoubleClick += (s, e) => Abrir_Extrato();
            // Every focus change re-evaluates the statement button.
            gridView_Saldos.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
        }
        #endregion

        #region Métodos PRIVADOS
        /// <summary>
        /// Applies the grid's options, hands the view to the options bar together with its filter
        /// panel and saved layouts, and attaches the two style handlers below.
        /// </summary>
        void Inicializar_Componentes()
        {
            // Definir a GridView
            var xGridView_Opcoes = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true,
            };

            gridView_Saldos.CALTARIX_Ajustar_UI(xGridView_Opcoes);

            // Impedir a ordenação pelas colunas
            gridView_Saldos.OptionsCustomization.AllowSort = false;

            // Setar a opção na grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Saldos;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // Definir o painel de filtro
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtros);
            // Saved layouts are looked up by this form's GUID together with the logged-in user.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // Texto vermelho se o saldo for negativo
            gridView_Saldos.RowCellStyle += (s, e) =>
            {
                // Negative handles are group, footer or new-item rows, which carry no account
                // data.
                if (e.RowHandle < 0) return;
                // Only the three visible balance columns are coloured. For example, a Saldo
                // Previsto of -10.00 turns red, while 0.00 keeps the default colour.
                if (e.Column != gridColumn_Saldo_Compensado && e.Column != gridColumn_Saldo_Nao_Compensado
                    && e.Column != gridColumn_Saldo_Previsto) return;
                object objValor = gridView_Saldos.GetRowCellValue(e.RowHandle, e.Column.FieldName);
                // Null or DBNull balances keep the default colour instead of failing the decimal
                // conversion.
                if (objValor != null && objValor != DBNull.Value && Convert.ToDecimal(objValor) < 0)
                    e.Appearance.ForeColor = Color.Red;
            };

            // Itálico quando o Tipo_ID for diferente de zero
            gridView_Saldos.RowStyle += (s, e) =>
            {
                if (e.RowHandle < 0) return;
                // Rows with a nonzero GridCol_Tipo_ID are drawn in italics. Null and DBNull are
                // treated like zero.
                object objTipoID = gridView_Saldos.GetRowCellValue(e.RowHandle, "GridCol_Tipo_ID");
                // For example, a type ID of 2 draws the whole row in italics, while 0 leaves it
                // upright.
                if (objTipoID != null && objTipoID != DBNull.Value && Convert.ToInt32(objTipoID) != 0)
                    e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Italic;
            };
        }
        #endregion

        #region Métodos PUBLICOS
        public void Carregar()
        {
            // The grid setup and its style handlers must be attached only once. A second call
            // would subscribe RowCellStyle and RowStyle again.
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;
        }
        /// <summary>
        /// Clearing first keeps repeated calls from stacking copies of the filter. Controls.Clear
        /// removes the old controls without disposing them.
        /// </summary>
        public void Carregar_Filtro()
        {
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myFiltro);
        }

        /// <summary>
        /// Being async void, it returns to its caller at the first await while the query still
        /// runs, and callers cannot await it. Every failure is caught inside and shown by this
        /// method.
        /// </summary>
        public async void Atualizar_Grid()
        {
            // Calls made while a load is running are not queued one by one. They only set a flag,
            // so any number of them collapse into a single reload after the current one ends.
            if (CALTARIX_Trabalhando)
            {
                myAtualizacao_Pendente = true;
                return;
            }

            // The date is read once before the query, so the caption set below matches the date
            // that was queried even if the filter changes meanwhile.
            DateTime? dData = myFiltro.Data_Referencia;
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Extrato_Bancario_Saldos_Atualizar_Grid");
            // An empty reference date is sent as SQL NULL rather than omitted. The caption below
            // then reads "atual".
            if (!dData.HasValue) objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, DBNull.Value);
            else objSP.Adicionar_Parametro("@Data_Referencia", SqlDbType.DateTime, dData.Value);
            objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, Util.Logon.Usuario_Logado.ID);
            // The accounts to hide come from Seletor_Contas_Extrato.Parametro() as one VarChar
            // value.
            objSP.Adicionar_Parametro("@Contas_Ocultas", SqlDbType.VarChar, Seletor_Contas_Extrato.Parametro());
            // Busy is raised after the parameters are built and before the await. Any
            // Atualizar_Grid call from here until the finally below only sets the pending flag.
            CALTARIX_Trabalhando = true;
            
            Exception exErro;
            try
            {
                // The query runs off the UI thread and returns its exception instead of throwing
                // it. After the await, execution is back on the UI thread, so the grid and filter
                // can be touched below.
                exErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (exErro == null)
                {
                    // The first table's columns must carry the GridCol_* names that the grid
                    // columns and both style handlers read.
                    gridControl_Saldos.DataSource = objSP.Retorno_DataSet.Tables[0];
                    // For example, a reference date gives "Saldo Previsto (em dd/MM/yyyy)", and no
                    // date gives "Saldo Previsto (atual)".
                    string sPosicao = dData.HasValue ? $"em {dData.Value:dd/MM/yyyy}" : "atual";
                    gridColumn_Saldo_Previsto.Caption = $"Saldo Previsto ({sPosicao})";
                    // The second result table is optional. When it is absent, the filter's account
                    // list is left as it was.
                    if (objSP.Retorno_DataSet.Tables.Count > 1)
                        myFiltro.Exibir_Contas(objSP.Retorno_DataSet.Tables[1]);
                }
            }
            catch (Exception ex) { exErro = ex; }
            finally
            {
                // This runs on success and on failure alike, so the busy state is always cleared
                // and a later Atualizar_Grid is not stuck flagging itself as pending.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
            
            // The pending reload runs before any error is reported. The error from the run that
            // just ended is then dropped, so only the latest request's outcome reaches the user.
            if (myAtualizacao_Pendente)
            {
                myAtualizacao_Pendente = false;
                // By now the busy flag is down and the pending flag cleared, so this call passes
                // the check above and starts a fresh load with the filter's current values. It is
                // not awaited.
                Atualizar_Grid();
                return;
            }
            // Only a run with no request pending reaches here; its error is shown as a flyout over
            // this control.
            if (exErro != null) Erros.Processar_Erro_Flyout(exErro, this);
        }

        /// <summary>
        /// Runs on a worker thread. It never throws, which keeps the awaiting code free of task
        /// faults. The connection is closed only if it was left open.
        /// </summary>
        Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            ConexaoSqlClient objSQL = null;
            try
            {
                objSQL = new ConexaoSqlClient(Logon.String_Conexao);
                // Each call opens its own connection on the worker thread, so no connection is
                // shared with the UI thread.
                objSQL.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex) { return ex; }
            finally
            {
                if (objSQL != null && objSQL.Estado_Conexao == System.Data.ConnectionState.Open)
                    objSQL.Fechar();
            }
        }

        void Abrir_Extrato()
        {
            // Abrir o Extrato da conta selecionada
            if (gridView_Saldos.FocusedRowHandle < 0) return;
            // Both IDs come from data fields that have no grid column, read from the focused row
            // by field name.
            object objTipoID = gridView_Saldos.GetFocusedRowCellValue("GridCol_Tipo_ID");
            // A missing type ID is sent as 0, the same value the row style treats as upright.
            int iTipoID = (objTipoID == null || objTipoID == DBNull.Value) ? 0 : Convert.ToInt32(objTipoID);
            object objContaID = gridView_Saldos.GetFocusedRowCellValue("GridCol_Conta_ID");
            // A row without an account ID is passed on as int.MinValue, so handlers can tell it
            // apart from a real ID.
            int iContaID = (objContaID == null || objContaID == DBNull.Value) ? int.MinValue : Convert.ToInt32(objContaID);
            // With no handler attached, nothing is raised.
            CALTARIX_Abrir_Extrato?.Invoke(this, new Abrir_Extrato_Saldos_EventArgs(iTipoID, iContaID));
        }

        void Gerenciar_Ribbon()
        {
            // Before Criar_Ribbon runs, there is no ribbon to update. Focus changes are ignored
            // until then.
            if (myRibbonControl == null) return;
            try
            {
                // The button is enabled only while a data row has focus. If the button cannot be
                // found, the error is swallowed and the ribbon is left as is.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Ver_Extrato_Saldos", false).Enabled
                    = gridView_Saldos.FocusedRowHandle >= 0;
            }
            catch { }
        }
        #endregion

        #region Ribbon

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon is kept so Gerenciar_Ribbon can toggle the button later on focus changes
            // and reloads.
            myRibbonControl = objRibbonPage.Ribbon;

            // Criando o Grupo de Botões do Ribbon   
            var objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Saldos", "ribbonPageGroup_Saldos");
            objRibbonPageGroup.Tag = "##";
            // This name must equal the one Gerenciar_Ribbon searches for, or the button is never
            // toggled.
            var objBarButtonItem = objRibbonPageGroup.CALTARIX_Criar_Botao("Ver Extrato", "barButtonItem_Ver_Extrato_Saldos", svgImageCollection["ver_extrato"]);
            objBarButtonItem.ItemClick += (s, e) => Abrir_Extrato();

            var objRibbonPageGroup2 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup2.Tag = "##";
            var objBarButtonItem2 = objRibbonPageGroup2.CALTARIX_Criar_Botao_Fechar();
            // The close button closes the form that hosts this control.
            objBarButtonItem2.ItemClick += (s, e) => ParentForm.Close();

            // This sets the button's initial enabled state to match the current focus.
            Gerenciar_Ribbon();
        }
        #endregion        

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the filter area at the top, the options bar below it and the grid in the rest.
        /// WinForms docks the last added control first, which is why the grid is added before the
        /// two top panels. Each visible balance column gets two footer sums, one of its hidden
        /// _Correntes twin and one of itself. For example, rows of 100 and -30 in Saldo Compensado,
        /// with 100 and 0 in the twin, give Correntes: 100.00 and Posição: 70.00.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Saldos = new DevExpress.XtraGrid.GridControl();
            gridView_Saldos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Agencia = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Titular = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Saldo_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Saldo_Nao_Compensado = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Saldo_Previsto = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Ultimo_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Bloqueado_Ate = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Saldo_Compensado_Correntes = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Saldo_Nao_Compensado_Correntes = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Saldo_Previsto_Correntes = new DevExpress.XtraGrid.Columns.GridColumn();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)(panelControl_Opcoes_Grid)).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridControl_Saldos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Saldos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(svgImageCollection)).BeginInit();
            SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            xtraUserControl_Filtros.Dock = DockStyle.Top;
            xtraUserControl_Filtros.Location = new Point(0, 0);
            xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            xtraUserControl_Filtros.Size = new Size(1015, 105);
            xtraUserControl_Filtros.TabIndex = 0;
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new Point(0, 105);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(1015, 36);
            panelControl_Opcoes_Grid.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new Point(827, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(186, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Saldos
            // 
            gridControl_Saldos.Dock = DockStyle.Fill;
            gridControl_Saldos.Location = new Point(0, 141);
            gridControl_Saldos.MainView = gridView_Saldos;
            gridControl_Saldos.Name = "gridControl_Saldos";
            gridControl_Saldos.Size = new Size(1015, 376);
            gridControl_Saldos.TabIndex = 2;
            gridControl_Saldos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Saldos });
            // 
            // gridView_Saldos
            // 
            gridView_Saldos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                gridColumn_Tipo,
                gridColumn_Banco,
                gridColumn_Agencia,
                gridColumn_Conta,
                gridColumn_Titular,
                gridColumn_Saldo_Compensado,
                gridColumn_Saldo_Nao_Compensado,
                gridColumn_Saldo_Previsto,
                gridColumn_Ultimo_Movimento,
                gridColumn_Bloqueado_Ate,
                gridColumn_Saldo_Compensado_Correntes,
                gridColumn_Saldo_Nao_Compensado_Correntes,
                gridColumn_Saldo_Previsto_Correntes });
            gridView_Saldos.GridControl = gridControl_Saldos;
            gridView_Saldos.Name = "gridView_Saldos";
            gridView_Saldos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Tipo
            // 
            gridColumn_Tipo.Caption = "Tipo";
            gridColumn_Tipo.FieldName = "GridCol_Tipo";
            gridColumn_Tipo.Name = "gridColumn_Tipo";
            gridColumn_Tipo.OptionsColumn.FixedWidth = true;
            gridColumn_Tipo.Visible = true;
            gridColumn_Tipo.VisibleIndex = 0;
            gridColumn_Tipo.Width = 140;
            // 
            // gridColumn_Banco
            // 
            gridColumn_Banco.Caption = "Banco";
            gridColumn_Banco.FieldName = "GridCol_Banco";
            gridColumn_Banco.Name = "gridColumn_Banco";
            gridColumn_Banco.OptionsColumn.FixedWidth = true;
            gridColumn_Banco.Visible = true;
            gridColumn_Banco.VisibleIndex = 1;
            gridColumn_Banco.Width = 200;
            // 
            // gridColumn_Agencia
            // 
            gridColumn_Agencia.Caption = "Agência";
            gridColumn_Agencia.FieldName = "GridCol_Agencia";
            gridColumn_Agencia.Name = "gridColumn_Agencia";
            gridColumn_Agencia.OptionsColumn.FixedWidth = true;
            gridColumn_Agencia.Visible = true;
            gridColumn_Agencia.VisibleIndex = 2;
            gridColumn_Agencia.Width = 70;
            // 
            // gridColumn_Conta
            // 
            gridColumn_Conta.Caption = "Conta";
            gridColumn_Conta.FieldName = "GridCol_Conta";
            gridColumn_Conta.Name = "gridColumn_Conta";
            gridColumn_Conta.OptionsColumn.FixedWidth = true;
            gridColumn_Conta.Visible = true;
            gridColumn_Conta.VisibleIndex = 3;
            gridColumn_Conta.Width = 100;
            // 
            // gridColumn_Titular
            // 
            gridColumn_Titular.Caption = "Titular";
            gridColumn_Titular.FieldName = "GridCol_Titular";
            gridColumn_Titular.Name = "gridColumn_Titular";
            gridColumn_Titular.OptionsColumn.FixedWidth = true;
            gridColumn_Titular.Visible = true;
            gridColumn_Titular.VisibleIndex = 4;
            gridColumn_Titular.Width = 200;
            // 
            // gridColumn_Saldo_Compensado
            // 
            gridColumn_Saldo_Compensado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Saldo_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Saldo_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Compensado.Caption = "Saldo Compensado";
            gridColumn_Saldo_Compensado.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Saldo_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Compensado.FieldName = "GridCol_Saldo_Compensado";
            gridColumn_Saldo_Compensado.Name = "gridColumn_Saldo_Compensado";
            gridColumn_Saldo_Compensado.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Compensado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Compensado_Correntes", "Correntes: {0:N2}"),
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Compensado", "Posição: {0:N2}") });
            gridColumn_Saldo_Compensado.Visible = true;
            gridColumn_Saldo_Compensado.VisibleIndex = 5;
            gridColumn_Saldo_Compensado.Width = 150;
            // 
            // gridColumn_Saldo_Nao_Compensado
            // 
            gridColumn_Saldo_Nao_Compensado.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Saldo_Nao_Compensado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Nao_Compensado.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Saldo_Nao_Compensado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Nao_Compensado.Caption = "Saldo Não Compensado";
            gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Saldo_Nao_Compensado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Nao_Compensado.FieldName = "GridCol_Saldo_Nao_Compensado";
            gridColumn_Saldo_Nao_Compensado.Name = "gridColumn_Saldo_Nao_Compensado";
            gridColumn_Saldo_Nao_Compensado.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Nao_Compensado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Nao_Compensado_Correntes", "Correntes: {0:N2}"),
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Nao_Compensado", "Posição: {0:N2}") });
            gridColumn_Saldo_Nao_Compensado.Visible = true;
            gridColumn_Saldo_Nao_Compensado.VisibleIndex = 6;
            gridColumn_Saldo_Nao_Compensado.Width = 150;
            // 
            // gridColumn_Saldo_Previsto
            // 
            gridColumn_Saldo_Previsto.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Saldo_Previsto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Previsto.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Saldo_Previsto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn_Saldo_Previsto.Caption = "Saldo Previsto";
            gridColumn_Saldo_Previsto.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Saldo_Previsto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Previsto.FieldName = "GridCol_Saldo_Previsto";
            gridColumn_Saldo_Previsto.Name = "gridColumn_Saldo_Previsto";
            gridColumn_Saldo_Previsto.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Previsto.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Previsto_Correntes", "Correntes: {0:N2}"),
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Saldo_Previsto", "Posição: {0:N2}") });
            gridColumn_Saldo_Previsto.Visible = true;
            gridColumn_Saldo_Previsto.VisibleIndex = 7;
            gridColumn_Saldo_Previsto.Width = 170;
            // 
            // gridColumn_Ultimo_Movimento
            // 
            gridColumn_Ultimo_Movimento.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Ultimo_Movimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ultimo_Movimento.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Ultimo_Movimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Ultimo_Movimento.Caption = "Último Movimento";
            gridColumn_Ultimo_Movimento.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Ultimo_Movimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Ultimo_Movimento.FieldName = "GridCol_Ultimo_Movimento";
            gridColumn_Ultimo_Movimento.Name = "gridColumn_Ultimo_Movimento";
            gridColumn_Ultimo_Movimento.OptionsColumn.FixedWidth = true;
            gridColumn_Ultimo_Movimento.Visible = true;
            gridColumn_Ultimo_Movimento.VisibleIndex = 8;
            gridColumn_Ultimo_Movimento.Width = 90;
            // 
            // gridColumn_Bloqueado_Ate
            // 
            gridColumn_Bloqueado_Ate.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Bloqueado_Ate.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Bloqueado_Ate.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Bloqueado_Ate.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn_Bloqueado_Ate.Caption = "Bloqueado Até";
            gridColumn_Bloqueado_Ate.DisplayFormat.FormatString = "{0:dd/MM/yyyy}";
            gridColumn_Bloqueado_Ate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Bloqueado_Ate.FieldName = "GridCol_Bloqueado_Ate";
            gridColumn_Bloqueado_Ate.Name = "gridColumn_Bloqueado_Ate";
            gridColumn_Bloqueado_Ate.OptionsColumn.FixedWidth = true;
            gridColumn_Bloqueado_Ate.Visible = true;
            gridColumn_Bloqueado_Ate.VisibleIndex = 9;
            gridColumn_Bloqueado_Ate.Width = 90;
            // 
            // gridColumn_Saldo_Compensado_Correntes
            // 
            gridColumn_Saldo_Compensado_Correntes.Caption = "Saldo Compensado (só contas correntes)";
            gridColumn_Saldo_Compensado_Correntes.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Saldo_Compensado_Correntes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Compensado_Correntes.FieldName = "GridCol_Saldo_Compensado_Correntes";
            gridColumn_Saldo_Compensado_Correntes.Name = "gridColumn_Saldo_Compensado_Correntes";
            gridColumn_Saldo_Compensado_Correntes.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Compensado_Correntes.Width = 150;
            // 
            // gridColumn_Saldo_Nao_Compensado_Correntes
            // 
            gridColumn_Saldo_Nao_Compensado_Correntes.Caption = "Saldo Não Compensado (só contas correntes)";
            gridColumn_Saldo_Nao_Compensado_Correntes.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Saldo_Nao_Compensado_Correntes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Nao_Compensado_Correntes.FieldName = "GridCol_Saldo_Nao_Compensado_Correntes";
            gridColumn_Saldo_Nao_Compensado_Correntes.Name = "gridColumn_Saldo_Nao_Compensado_Correntes";
            gridColumn_Saldo_Nao_Compensado_Correntes.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Nao_Compensado_Correntes.Width = 150;
            // 
            // gridColumn_Saldo_Previsto_Correntes
            // 
            gridColumn_Saldo_Previsto_Correntes.Caption = "Saldo Previsto (só contas correntes)";
            gridColumn_Saldo_Previsto_Correntes.DisplayFormat.FormatString = "{0:N2}";
            gridColumn_Saldo_Previsto_Correntes.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Saldo_Previsto_Correntes.FieldName = "GridCol_Saldo_Previsto_Correntes";
            gridColumn_Saldo_Previsto_Correntes.Name = "gridColumn_Saldo_Previsto_Correntes";
            gridColumn_Saldo_Previsto_Correntes.OptionsColumn.FixedWidth = true;
            gridColumn_Saldo_Previsto_Correntes.Width = 150;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("ver_extrato", "image://svgimages/icon builder/business_bank.svg");
            // 
            // uscManutencao_Extrato_Bancario_Saldos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Saldos);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(xtraUserControl_Filtros);
            Name = "uscManutencao_Extrato_Bancario_Saldos";
            Size = new Size(1015, 517);
            ((System.ComponentModel.ISupportInitialize)(panelControl_Opcoes_Grid)).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridControl_Saldos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView_Saldos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(svgImageCollection)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
