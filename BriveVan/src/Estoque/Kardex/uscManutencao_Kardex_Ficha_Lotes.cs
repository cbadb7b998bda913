/*
 * Shows a product's lots in a grid and, for the focused lot, its movement history and its balance
 * per warehouse, each read from a stored procedure. Carregar stores the product and runs the lot
 * query; each rebind of the lot grid is followed by one detail load, and later focus moves in that
 * grid load the detail for the new row. The filter radio group and Almoxarifado feed the lot
 * query, and Almoxarifado also filters the history. Double-clicking the history opens the lot
 * identification dialog, and a reported change reloads the lots and raises
 * CALTARIX_Alterou_Registro.
 */
#region Referências
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX.Extensions;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
#endregion

namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// The attribute keeps the control out of the Visual Studio toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Kardex_Ficha_Lotes : UserControl
    {
        #region Propriedades
        /// <summary>
        /// Product whose lots are shown, set only by Carregar. Filter changes and the reload after
        /// the dialog reuse it; while it is null or has a blank key, a lot load empties every grid.
        /// </summary>
        private clsProduto myProduto;
        /// <summary>
        /// True only between the two assignments around the lot grid rebind in Carregar_Lotes.
        /// </summary>
        private bool myCarregando_Lotes;

        /// <summary>
        /// Setting this does not reload the lists. It takes effect on the next Carregar or filter
        /// change.
        /// </summary>
        public clsAlmoxarifado Almoxarifado { get; set; }
        #endregion

        #region Componentes
        private IContainer components;
        private PanelControl panelControl_Topo;
        private RadioGroup radioGroup_Filtro;
        private LabelControl labelControl_Dica;
        private SplitContainerControl splitContainerControl_Principal;
        private SplitContainerControl splitContainerControl_Detalhe;
        private GridControl gridControl_Lotes;
        private GridView gridView_Lotes;
        private GridColumn gridColumn_Lotes_Lote;
        private GridColumn gridColumn_Lotes_Validade;
        private GridColumn gridColumn_Lotes_Primeira_Entrada;
        private GridColumn gridColumn_Lotes_Localizacao;
        private GridColumn gridColumn_Lotes_Saldo;
        private GridColumn gridColumn_Lotes_Comprimento;
        private GridColumn gridColumn_Lotes_Largura;
        private GridControl gridControl_Historico;
        private GridView gridView_Historico;
        private GridColumn gridColumn_Historico_Data;
        private GridColumn gridColumn_Historico_Almoxarifado;
        private GridColumn gridColumn_Historico_Movimento;
        private GridColumn gridColumn_Historico_Origem;
        private GridColumn gridColumn_Historico_Documento;
        private GridColumn gridColumn_Historico_Entrada;
        private GridColumn gridColumn_Historico_Saida;
        private GridColumn gridColumn_Historico_Saldo;
        private GridColumn gridColumn_Historico_Kard_Pkey;
        private GridControl gridControl_Saldos;
        private GridView gridView_Saldos;
        private GridColumn gridColumn_Saldos_Almoxarifado;
        private GridColumn gridColumn_Saldos_Saldo;
        #endregion

        /// <summary>
        /// This is raised when lot identification was changed from this panel.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Alterou_Registro;

        public uscManutencao_Kardex_Ficha_Lotes()
        {
            InitializeComponent();
            // Inicializar_Componentes styles the three grid views that InitializeComponent
            // creates, so it must come second.
            Inicializar_Componentes();

            // The handlers are attached after InitializeComponent, so setting the filter's initial
            // "SALDO" value there does not trigger a load before a product is given.
            this.radioGroup_Filtro.EditValueChanged += (s, e) => Carregar_Lotes();
            // Outside a rebind, each move of the lot focus reloads the history and balance grids
            // for the newly focused lot.
            this.gridView_Lotes.FocusedRowChanged += (s, e) => { if (!myCarregando_Lotes) Carregar_Detalhe(); };
            // The handler checks the focused history row itself, so a double-click with no row
            // focused does nothing.
            this.gridView_Historico.DoubleClick += (s, e) => Abrir_Identificacao();
        }

        /// <summary>
        /// Builds the same GridView_Atributos settings for all three views and applies them through
        /// the CALTARIX_Ajustar_UI extension; the only difference is Exibir_Painel_Busca, true for
        /// the lot view alone.
        /// </summary>
        private void Inicializar_Componentes()
        {
            foreach (var gv in new[] { gridView_Lotes, gridView_Historico, gridView_Saldos })
            {
                GridView_Atributos gridView_Atributos = new GridView_Atributos
                {
                    Editavel = DefaultBoolean.False,
                    Quebrar_Linha_Header = DefaultBoolean.True,
                    Quebrar_Linha_Row = false,
                    Exibir_Auto_Filtro = DefaultBoolean.False,
                    Exibir_Indicador_Registro = DefaultBoolean.False,
                    Exibir_Linhas_Horizontais = DefaultBoolean.True,
                    Exibir_Linhas_Verticais = DefaultBoolean.False,
                    Exibir_Linhas_Zebradas = DefaultBoolean.True,
                    Exibir_Rodape = DefaultBoolean.True,
                    Exibir_Painel_Agrupamento = DefaultBoolean.False,
                    Exibir_Checkbox_Selecao = false,
                    Exibir_Foco_Na_Selecao = true,
                    Exibir_Painel_Busca = (gv == gridView_Lotes)
                };
                gv.CALTARIX_Ajustar_UI(gridView_Atributos);
            }
        }

        /// <summary>
        /// Esvazia todas as grades da ficha.
        /// </summary>
        public void Limpar()
        {
            // Leaves myProduto as it is, so a later filter change reloads the last product's lots.
            gridControl_Lotes.DataSource = null;
            gridControl_Historico.DataSource = null;
            gridControl_Saldos.DataSource = null;
        }

        /// <summary>
        /// Carrega a lista de lotes do produto informado, respeitando o filtro e o almoxarifado.
        /// </summary>
        public void Carregar(clsProduto produto)
        {
            // A null product is accepted: Carregar_Lotes then empties all three grids.
            myProduto = produto;
            Carregar_Lotes();
        }

        private void Carregar_Lotes()
        {
            // Without a product key, all three grids are emptied.
            if (myProduto == null || myProduto.Pkey.IsNullOrWhiteSpace())
            {
                Limpar();
                return;
            }

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Kardex_Ficha_Lotes_Carregar");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.Pkey);

            // A non-blank Almoxarifado key must parse as a Guid. Guid.Parse runs outside Executar,
            // so a bad key throws to the caller. A missing key sends NULL.
            if (Almoxarifado != null && !Almoxarifado.Pkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado.Pkey));
            else
                objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            objSP.Adicionar_Parametro("@Somente_Com_Saldo", SqlDbType.Bit, radioGroup_Filtro.EditValue.ToString() == "SALDO");

            // The flag makes the FocusedRowChanged handler skip detail loads while the lot grid is
            // rebound. Executar catches every exception and returns null, so the flag is cleared
            // even when the query fails.
            myCarregando_Lotes = true;
            gridControl_Lotes.DataSource = Executar(objSP);
            myCarregando_Lotes = false;

            // The detail is loaded once here, because focus changes during the rebind were
            // ignored. When the list is empty, no row is focused and Carregar_Detalhe clears the
            // history and balance grids.
            Carregar_Detalhe();
        }

        /// <summary>
        /// Runs the history and balance queries for the focused lot. It is called once at the end
        /// of each Carregar_Lotes and from the lot grid's focus handler outside a rebind.
        /// </summary>
        private void Carregar_Detalhe()
        {
            // A negative handle means no lot row is focused.
            if (myProduto == null || gridView_Lotes.FocusedRowHandle < 0)
            {
                gridControl_Historico.DataSource = null;
                gridControl_Saldos.DataSource = null;
                return;
            }

            // The lot number comes from the focused row's "Lote" field, the same field the first
            // lot column binds; both detail queries take it as @lote_numero.
            string lote = gridView_Lotes.GetFocusedRowCellValue("Lote").ToString();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Kardex_Ficha_Lotes_Historico");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.Pkey);
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, lote);
            if (Almoxarifado != null && !Almoxarifado.Pkey.IsNullOrWhiteSpace())
                objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(Almoxarifado.Pkey));
            else
                objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);

            gridControl_Historico.DataSource = Executar(objSP);

            // The last returned row is focused. When there are no rows, nothing is focused and a
            // double-click does nothing.
            if (gridView_Historico.RowCount > 0)
                gridView_Historico.FocusedRowHandle = gridView_Historico.RowCount - 1;
            // This query gets no warehouse parameter, so it lists the lot's balance in every
            // warehouse even when Almoxarifado is set. The history query above is filtered by it.
            objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Kardex_Ficha_Lotes_Saldo_Almoxarifado");
            objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.Pkey);
            objSP.Adicionar_Parametro("@lote_numero", SqlDbType.VarChar, lote);

            gridControl_Saldos.DataSource = Executar(objSP);
        }

        /// <summary>
        /// This returns the first result table, or null after reporting the error. A null source
        /// empties the bound grid.
        /// </summary>
        private DataTable Executar(CALTARIX.Stored_Procedure objSP)
        {
            // Declared outside the try so the finally block can tell whether the connection object
            // was ever created.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                // Only the first table of the returned DataSet is used; any further result sets
                // are dropped.
                return objSP.Retorno_DataSet.Tables[0];
            }
            catch (Exception exc)
            {
                // The error is reported here, so callers never see the exception and simply bind
                // the null result.
                Util.Erros.Processar_Erro(exc);
                return null;
            }
            finally
            {
                // Fechar is called only when the state is Open; a null or non-open connection is
                // left as is.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private void Abrir_Identificacao()
        {
            // Without a focused movement there is no kard_pkey to load, so the double-click is
            // ignored.
            if (gridView_Historico.FocusedRowHandle < 0) return;

            // The busy indicator covers only loading, not the modal dialog.
            Util.Trabalho.Iniciar(true);
            var frIdentificacao = new Identificacao_Lote.frmIdentificacao_Lote();
            // kard_pkey is not a visible column and is hidden from the customization form, but it
            // is still read from the bound row by field name.
            Exception objException = frIdentificacao.Carregar(new clsKardex(null) { ID = gridView_Historico.GetFocusedRowCellValue("kard_pkey").ToString() });
            // Descansar runs before the error check, so the busy indicator is stopped on both the
            // error path and the success path.
            Util.Trabalho.Descansar();

            if (objException != null)
            {
                Util.Erros.Processar_Erro(objException);
                return;
            }

            // ShowDialog blocks until the dialog is closed, so CALTARIX_Lotes_Alterados is read
            // only after the user is done with it.
            frIdentificacao.ShowDialog();
            // Only a reported change reloads the lots, and with them the detail. The event is
            // raised after that reload.
            if (frIdentificacao.CALTARIX_Lotes_Alterados)
            {
                Carregar_Lotes();
                CALTARIX_Alterou_Registro?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base control
        /// release its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the filter and hint sit in a top panel; below, a split puts the lot
        /// grid in its fixed-size left panel and, on the right, a vertical split of history over
        /// balances. Each column's FieldName must match a column name the stored procedures return.
        /// Comprimento, Largura and kard_pkey are added without Visible, so they start hidden, and
        /// the filter starts on "SALDO".
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Topo = new PanelControl();
            this.labelControl_Dica = new LabelControl();
            this.radioGroup_Filtro = new RadioGroup();
            this.splitContainerControl_Principal = new SplitContainerControl();
            this.gridControl_Lotes = new GridControl();
            this.gridView_Lotes = new GridView();
            this.gridColumn_Lotes_Lote = new GridColumn();
            this.gridColumn_Lotes_Validade = new GridColumn();
            this.gridColumn_Lotes_Primeira_Entrada = new GridColumn();
            this.gridColumn_Lotes_Localizacao = new GridColumn();
            this.gridColumn_Lotes_Saldo = new GridColumn();
            this.gridColumn_Lotes_Comprimento = new GridColumn();
            this.gridColumn_Lotes_Largura = new GridColumn();
            this.splitContainerControl_Detalhe = new SplitContainerControl();
            this.gridControl_Historico = new GridControl();
            this.gridView_Historico = new GridView();
            this.gridColumn_Historico_Data = new GridColumn();
            this.gridColumn_Historico_Almoxarifado = new GridColumn();
            this.gridColumn_Historico_Movimento = new GridColumn();
            this.gridColumn_Historico_Origem = new GridColumn();
            this.gridColumn_Historico_Documento = new GridColumn();
            this.gridColumn_Historico_Entrada = new GridColumn();
            this.gridColumn_Historico_Saida = new GridColumn();
            this.gridColumn_Historico_Saldo = new GridColumn();
            this.gridColumn_Historico_Kard_Pkey = new GridColumn();
            this.gridControl_Saldos = new GridControl();
            this.gridView_Saldos = new GridView();
            this.gridColumn_Saldos_Almoxarifado = new GridColumn();
            this.gridColumn_Saldos_Saldo = new GridColumn();
            ((ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((ISupportInitialize)(this.radioGroup_Filtro.Properties)).BeginInit();
            ((ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Lotes)).BeginInit();
            ((ISupportInitialize)(this.gridView_Lotes)).BeginInit();
            ((ISupportInitialize)(this.splitContainerControl_Detalhe)).BeginInit();
            ((ISupportInitialize)(this.splitContainerControl_Detalhe.Panel1)).BeginInit();
            this.splitContainerControl_Detalhe.Panel1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainerControl_Detalhe.Panel2)).BeginInit();
            this.splitContainerControl_Detalhe.Panel2.SuspendLayout();
            this.splitContainerControl_Detalhe.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Historico)).BeginInit();
            ((ISupportInitialize)(this.gridView_Historico)).BeginInit();
            ((ISupportInitialize)(this.gridControl_Saldos)).BeginInit();
            ((ISupportInitialize)(this.gridView_Saldos)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.labelControl_Dica);
            this.panelControl_Topo.Controls.Add(this.radioGroup_Filtro);
            this.panelControl_Topo.Dock = DockStyle.Top;
            this.panelControl_Topo.Location = new Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new Size(900, 32);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // labelControl_Dica
            // 
            this.labelControl_Dica.Dock = DockStyle.Fill;
            this.labelControl_Dica.Location = new Point(330, 0);
            this.labelControl_Dica.Name = "labelControl_Dica";
            this.labelControl_Dica.Padding = new Padding(10, 9, 0, 0);
            this.labelControl_Dica.Size = new Size(423, 22);
            this.labelControl_Dica.TabIndex = 1;
            this.labelControl_Dica.Text = "Selecione um lote para ver o histórico. Duplo clique num movimento abre os lotes dele.";
            // 
            // radioGroup_Filtro
            // 
            this.radioGroup_Filtro.Dock = DockStyle.Left;
            this.radioGroup_Filtro.EditValue = "SALDO";
            this.radioGroup_Filtro.Location = new Point(0, 0);
            this.radioGroup_Filtro.Name = "radioGroup_Filtro";
            this.radioGroup_Filtro.Properties.Columns = 2;
            this.radioGroup_Filtro.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem("SALDO", "Somente lotes com saldo"),
                new RadioGroupItem("TODOS", "Todos os lotes")});
            this.radioGroup_Filtro.Size = new Size(330, 32);
            this.radioGroup_Filtro.TabIndex = 0;
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = DockStyle.Fill;
            this.splitContainerControl_Principal.FixedPanel = SplitFixedPanel.Panel1;
            this.splitContainerControl_Principal.Location = new Point(0, 32);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.gridControl_Lotes);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.splitContainerControl_Detalhe);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new Size(900, 468);
            this.splitContainerControl_Principal.SplitterPosition = 480;
            this.splitContainerControl_Principal.TabIndex = 1;
            // 
            // gridControl_Lotes
            // 
            this.gridControl_Lotes.Dock = DockStyle.Fill;
            this.gridControl_Lotes.Location = new Point(0, 0);
            this.gridControl_Lotes.MainView = this.gridView_Lotes;
            this.gridControl_Lotes.Name = "gridControl_Lotes";
            this.gridControl_Lotes.Size = new Size(900, 200);
            this.gridControl_Lotes.TabIndex = 0;
            this.gridControl_Lotes.ViewCollection.AddRange(new BaseView[] {
                this.gridView_Lotes});
            // 
            // gridView_Lotes
            // 
            this.gridView_Lotes.Columns.AddRange(new GridColumn[] {
                this.gridColumn_Lotes_Lote,
                this.gridColumn_Lotes_Validade,
                this.gridColumn_Lotes_Primeira_Entrada,
                this.gridColumn_Lotes_Localizacao,
                this.gridColumn_Lotes_Saldo,
                this.gridColumn_Lotes_Comprimento,
                this.gridColumn_Lotes_Largura});
            this.gridView_Lotes.GridControl = this.gridControl_Lotes;
            this.gridView_Lotes.Name = "gridView_Lotes";
            this.gridView_Lotes.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Lotes_Lote
            // 
            this.gridColumn_Lotes_Lote.Caption = "Lote, Corrida ou Série";
            this.gridColumn_Lotes_Lote.FieldName = "Lote";
            this.gridColumn_Lotes_Lote.Name = "gridColumn_Lotes_Lote";
            this.gridColumn_Lotes_Lote.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Count, "Lote", "{0:N0} lotes")});
            this.gridColumn_Lotes_Lote.Visible = true;
            this.gridColumn_Lotes_Lote.VisibleIndex = 0;
            this.gridColumn_Lotes_Lote.Width = 150;
            // 
            // gridColumn_Lotes_Validade
            // 
            this.gridColumn_Lotes_Validade.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lotes_Validade.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn_Lotes_Validade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lotes_Validade.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn_Lotes_Validade.Caption = "Validade";
            this.gridColumn_Lotes_Validade.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Lotes_Validade.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn_Lotes_Validade.FieldName = "Validade";
            this.gridColumn_Lotes_Validade.Name = "gridColumn_Lotes_Validade";
            this.gridColumn_Lotes_Validade.Visible = true;
            this.gridColumn_Lotes_Validade.VisibleIndex = 2;
            this.gridColumn_Lotes_Validade.Width = 85;
            // 
            // gridColumn_Lotes_Primeira_Entrada
            // 
            this.gridColumn_Lotes_Primeira_Entrada.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Lotes_Primeira_Entrada.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn_Lotes_Primeira_Entrada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lotes_Primeira_Entrada.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn_Lotes_Primeira_Entrada.Caption = "1ª Entrada";
            this.gridColumn_Lotes_Primeira_Entrada.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Lotes_Primeira_Entrada.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn_Lotes_Primeira_Entrada.FieldName = "Primeira_Entrada";
            this.gridColumn_Lotes_Primeira_Entrada.Name = "gridColumn_Lotes_Primeira_Entrada";
            this.gridColumn_Lotes_Primeira_Entrada.Visible = true;
            this.gridColumn_Lotes_Primeira_Entrada.VisibleIndex = 3;
            this.gridColumn_Lotes_Primeira_Entrada.Width = 85;
            // 
            // gridColumn_Lotes_Localizacao
            // 
            this.gridColumn_Lotes_Localizacao.Caption = "Localização";
            this.gridColumn_Lotes_Localizacao.FieldName = "Localizacao";
            this.gridColumn_Lotes_Localizacao.Name = "gridColumn_Lotes_Localizacao";
            this.gridColumn_Lotes_Localizacao.Visible = true;
            this.gridColumn_Lotes_Localizacao.VisibleIndex = 4;
            this.gridColumn_Lotes_Localizacao.Width = 150;
            // 
            // gridColumn_Lotes_Saldo
            // 
            this.gridColumn_Lotes_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lotes_Saldo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Lotes_Saldo.Caption = "Saldo";
            this.gridColumn_Lotes_Saldo.DisplayFormat.FormatString = "{0:#,###,##0.00####}";
            this.gridColumn_Lotes_Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Lotes_Saldo.FieldName = "Saldo";
            this.gridColumn_Lotes_Saldo.Name = "gridColumn_Lotes_Saldo";
            this.gridColumn_Lotes_Saldo.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Saldo", "{0:#,###,##0.00####}")});
            this.gridColumn_Lotes_Saldo.Visible = true;
            this.gridColumn_Lotes_Saldo.VisibleIndex = 1;
            this.gridColumn_Lotes_Saldo.Width = 95;
            // 
            // gridColumn_Lotes_Comprimento
            // 
            this.gridColumn_Lotes_Comprimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lotes_Comprimento.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Lotes_Comprimento.Caption = "Comprimento";
            this.gridColumn_Lotes_Comprimento.DisplayFormat.FormatString = "{0:#,###,##0.00####}";
            this.gridColumn_Lotes_Comprimento.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Lotes_Comprimento.FieldName = "Comprimento";
            this.gridColumn_Lotes_Comprimento.Name = "gridColumn_Lotes_Comprimento";
            this.gridColumn_Lotes_Comprimento.Width = 85;
            // 
            // gridColumn_Lotes_Largura
            // 
            this.gridColumn_Lotes_Largura.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Lotes_Largura.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Lotes_Largura.Caption = "Largura";
            this.gridColumn_Lotes_Largura.DisplayFormat.FormatString = "{0:#,###,##0.00####}";
            this.gridColumn_Lotes_Largura.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Lotes_Largura.FieldName = "Largura";
            this.gridColumn_Lotes_Largura.Name = "gridColumn_Lotes_Largura";
            this.gridColumn_Lotes_Largura.Width = 85;
            // 
            // splitContainerControl_Detalhe
            // 
            this.splitContainerControl_Detalhe.Dock = DockStyle.Fill;
            this.splitContainerControl_Detalhe.FixedPanel = SplitFixedPanel.Panel2;
            this.splitContainerControl_Detalhe.Horizontal = false;
            this.splitContainerControl_Detalhe.Location = new Point(0, 0);
            this.splitContainerControl_Detalhe.Name = "splitContainerControl_Detalhe";
            this.splitContainerControl_Detalhe.Panel1.Controls.Add(this.gridControl_Historico);
            this.splitContainerControl_Detalhe.Panel1.Text = "Panel1";
            this.splitContainerControl_Detalhe.Panel2.Controls.Add(this.gridControl_Saldos);
            this.splitContainerControl_Detalhe.Panel2.Text = "Panel2";
            this.splitContainerControl_Detalhe.Size = new Size(900, 258);
            this.splitContainerControl_Detalhe.SplitterPosition = 140;
            this.splitContainerControl_Detalhe.TabIndex = 0;
            // 
            // gridControl_Historico
            // 
            this.gridControl_Historico.Dock = DockStyle.Fill;
            this.gridControl_Historico.Location = new Point(0, 0);
            this.gridControl_Historico.MainView = this.gridView_Historico;
            this.gridControl_Historico.Name = "gridControl_Historico";
            this.gridControl_Historico.Size = new Size(600, 258);
            this.gridControl_Historico.TabIndex = 0;
            this.gridControl_Historico.ViewCollection.AddRange(new BaseView[] {
                this.gridView_Historico});
            // 
            // gridView_Historico
            // 
            this.gridView_Historico.Columns.AddRange(new GridColumn[] {
                this.gridColumn_Historico_Data,
                this.gridColumn_Historico_Almoxarifado,
                this.gridColumn_Historico_Movimento,
                this.gridColumn_Historico_Origem,
                this.gridColumn_Historico_Documento,
                this.gridColumn_Historico_Entrada,
                this.gridColumn_Historico_Saida,
                this.gridColumn_Historico_Saldo,
                this.gridColumn_Historico_Kard_Pkey});
            this.gridView_Historico.GridControl = this.gridControl_Historico;
            this.gridView_Historico.Name = "gridView_Historico";
            this.gridView_Historico.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Historico_Data
            // 
            this.gridColumn_Historico_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Historico_Data.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn_Historico_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Historico_Data.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn_Historico_Data.Caption = "Data";
            this.gridColumn_Historico_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Historico_Data.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn_Historico_Data.FieldName = "Data";
            this.gridColumn_Historico_Data.Name = "gridColumn_Historico_Data";
            this.gridColumn_Historico_Data.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Count, "Data", "{0:N0} movimentos")});
            this.gridColumn_Historico_Data.Visible = true;
            this.gridColumn_Historico_Data.VisibleIndex = 0;
            this.gridColumn_Historico_Data.Width = 110;
            // 
            // gridColumn_Historico_Almoxarifado
            // 
            this.gridColumn_Historico_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Historico_Almoxarifado.FieldName = "Almoxarifado";
            this.gridColumn_Historico_Almoxarifado.Name = "gridColumn_Historico_Almoxarifado";
            this.gridColumn_Historico_Almoxarifado.Visible = true;
            this.gridColumn_Historico_Almoxarifado.VisibleIndex = 1;
            this.gridColumn_Historico_Almoxarifado.Width = 150;
            // 
            // gridColumn_Historico_Movimento
            // 
            this.gridColumn_Historico_Movimento.Caption = "Tipo de Movimento";
            this.gridColumn_Historico_Movimento.FieldName = "Movimento";
            this.gridColumn_Historico_Movimento.Name = "gridColumn_Historico_Movimento";
            this.gridColumn_Historico_Movimento.Visible = true;
            this.gridColumn_Historico_Movimento.VisibleIndex = 2;
            this.gridColumn_Historico_Movimento.Width = 170;
            // 
            // gridColumn_Historico_Origem
            // 
            this.gridColumn_Historico_Origem.Caption = "Origem";
            this.gridColumn_Historico_Origem.FieldName = "Origem";
            this.gridColumn_Historico_Origem.Name = "gridColumn_Historico_Origem";
            this.gridColumn_Historico_Origem.Visible = true;
            this.gridColumn_Historico_Origem.VisibleIndex = 3;
            this.gridColumn_Historico_Origem.Width = 130;
            // 
            // gridColumn_Historico_Documento
            // 
            this.gridColumn_Historico_Documento.Caption = "Documento";
            this.gridColumn_Historico_Documento.FieldName = "Documento";
            this.gridColumn_Historico_Documento.Name = "gridColumn_Historico_Documento";
            this.gridColumn_Historico_Documento.Visible = true;
            this.gridColumn_Historico_Documento.VisibleIndex = 4;
            this.gridColumn_Historico_Documento.Width = 100;
            // 
            // gridColumn_Historico_Entrada
            // 
            this.gridColumn_Historico_Entrada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Historico_Entrada.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Historico_Entrada.Caption = "Entrada";
            this.gridColumn_Historico_Entrada.DisplayFormat.FormatString = "{0:#,###,##0.00####}";
            this.gridColumn_Historico_Entrada.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Historico_Entrada.FieldName = "Entrada";
            this.gridColumn_Historico_Entrada.Name = "gridColumn_Historico_Entrada";
            this.gridColumn_Historico_Entrada.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Entrada", "{0:#,###,##0.00####}")});
            this.gridColumn_Historico_Entrada.Visible = true;
            this.gridColumn_Historico_Entrada.VisibleIndex = 5;
            this.gridColumn_Historico_Entrada.Width = 85;
            // 
            // gridColumn_Historico_Saida
            // 
            this.gridColumn_Historico_Saida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Historico_Saida.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Historico_Saida.Caption = "Saída";
            this.gridColumn_Historico_Saida.DisplayFormat.FormatString = "{0:#,###,##0.00####}";
            this.gridColumn_Historico_Saida.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Historico_Saida.FieldName = "Saida";
            this.gridColumn_Historico_Saida.Name = "gridColumn_Historico_Saida";
            this.gridColumn_Historico_Saida.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Saida", "{0:#,###,##0.00####}")});
            this.gridColumn_Historico_Saida.Visible = true;
            this.gridColumn_Historico_Saida.VisibleIndex = 6;
            this.gridColumn_Historico_Saida.Width = 85;
            // 
            // gridColumn_Historico_Saldo
            // 
            this.gridColumn_Historico_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Historico_Saldo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Historico_Saldo.Caption = "Saldo Acumulado";
            this.gridColumn_Historico_Saldo.DisplayFormat.FormatString = "{0:#,###,##0.00####}";
            this.gridColumn_Historico_Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Historico_Saldo.FieldName = "Saldo";
            this.gridColumn_Historico_Saldo.Name = "gridColumn_Historico_Saldo";
            this.gridColumn_Historico_Saldo.Visible = true;
            this.gridColumn_Historico_Saldo.VisibleIndex = 7;
            this.gridColumn_Historico_Saldo.Width = 95;
            // 
            // gridColumn_Historico_Kard_Pkey
            // 
            this.gridColumn_Historico_Kard_Pkey.Caption = "ID do Movimento";
            this.gridColumn_Historico_Kard_Pkey.FieldName = "kard_pkey";
            this.gridColumn_Historico_Kard_Pkey.Name = "gridColumn_Historico_Kard_Pkey";
            this.gridColumn_Historico_Kard_Pkey.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_Historico_Kard_Pkey.Width = 90;
            // 
            // gridControl_Saldos
            // 
            this.gridControl_Saldos.Dock = DockStyle.Fill;
            this.gridControl_Saldos.Location = new Point(0, 0);
            this.gridControl_Saldos.MainView = this.gridView_Saldos;
            this.gridControl_Saldos.Name = "gridControl_Saldos";
            this.gridControl_Saldos.Size = new Size(290, 258);
            this.gridControl_Saldos.TabIndex = 0;
            this.gridControl_Saldos.ViewCollection.AddRange(new BaseView[] {
                this.gridView_Saldos});
            // 
            // gridView_Saldos
            // 
            this.gridView_Saldos.Columns.AddRange(new GridColumn[] {
                this.gridColumn_Saldos_Almoxarifado,
                this.gridColumn_Saldos_Saldo});
            this.gridView_Saldos.GridControl = this.gridControl_Saldos;
            this.gridView_Saldos.Name = "gridView_Saldos";
            this.gridView_Saldos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Saldos_Almoxarifado
            // 
            this.gridColumn_Saldos_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Saldos_Almoxarifado.FieldName = "Almoxarifado";
            this.gridColumn_Saldos_Almoxarifado.Name = "gridColumn_Saldos_Almoxarifado";
            this.gridColumn_Saldos_Almoxarifado.Visible = true;
            this.gridColumn_Saldos_Almoxarifado.VisibleIndex = 0;
            this.gridColumn_Saldos_Almoxarifado.Width = 170;
            // 
            // gridColumn_Saldos_Saldo
            // 
            this.gridColumn_Saldos_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldos_Saldo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Saldos_Saldo.Caption = "Saldo";
            this.gridColumn_Saldos_Saldo.DisplayFormat.FormatString = "{0:#,###,##0.00####}";
            this.gridColumn_Saldos_Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Saldos_Saldo.FieldName = "Saldo";
            this.gridColumn_Saldos_Saldo.Name = "gridColumn_Saldos_Saldo";
            this.gridColumn_Saldos_Saldo.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(SummaryItemType.Sum, "Saldo", "{0:#,###,##0.00####}")});
            this.gridColumn_Saldos_Saldo.Visible = true;
            this.gridColumn_Saldos_Saldo.VisibleIndex = 1;
            this.gridColumn_Saldos_Saldo.Width = 95;
            // 
            // uscManutencao_Kardex_Ficha_Lotes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscManutencao_Kardex_Ficha_Lotes";
            this.Size = new Size(900, 500);
            ((ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((ISupportInitialize)(this.radioGroup_Filtro.Properties)).EndInit();
            ((ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Lotes)).EndInit();
            ((ISupportInitialize)(this.gridView_Lotes)).EndInit();
            ((ISupportInitialize)(this.splitContainerControl_Detalhe.Panel1)).EndInit();
            this.splitContainerControl_Detalhe.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerControl_Detalhe.Panel2)).EndInit();
            this.splitContainerControl_Detalhe.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainerControl_Detalhe)).EndInit();
            this.splitContainerControl_Detalhe.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Historico)).EndInit();
            ((ISupportInitialize)(this.gridView_Historico)).EndInit();
            ((ISupportInitialize)(this.gridControl_Saldos)).EndInit();
            ((ISupportInitialize)(this.gridView_Saldos)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
