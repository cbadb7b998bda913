/*
 * Shows the demands and consumptions of one product within one MRP run, as a ribbon header with
 * the product's code and description over a grid filled by the stored procedure
 * sp_uscMRP_Detalhes_Demandas_Carregar. Carregar records the run ID, sets the header, calls the
 * procedure with the run ID and product key, and binds the first returned table. Limpar resets the
 * header and unbinds the grid. Two actions work on the focused row: the ellipsis cell opens the
 * requester tree for that row's demand ID, and the timeline button passes the stored run ID with
 * the row's product key and demand ID. Both do nothing when no row is focused.
 */
namespace BriveVan.Producao.MRP_1
{
    using CALTARIX;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The grid must be bound by Carregar before either row action can reach a data row, since both
    /// read their keys from the focused row.
    /// </summary>
    public class uscMRP_Detalhes_Demandas : UserControl
    {
        private BarButtonItem barButtonItem_Linha_Tempo;
        /// <summary>
        /// Header caption for the product description. Limpar puts a placeholder text here, and
        /// Carregar writes objProduto.Descricao.
        /// </summary>
        private BarStaticItem barStaticItem__Item_Descricao;
        private BarButtonItem barButtonItem1;
        private BarButtonItem barButtonItem2;
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbonControl1;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private BarStaticItem barStaticItem1;
        private RibbonPageGroup ribbonPageGroup2;
        private BarStaticItem barStaticItem_Item_Codigo;
        private DevExpress.XtraGrid.GridControl gridControl_Analitico;
        private GridView gridView_Analitico;
        private GridColumn gridColumn48;
        /// <summary>
        /// Editor of the Detalhes column. Its text box is disabled, so only its ellipsis button
        /// reacts, and the constructor wires that button's ButtonClick.
        /// </summary>
        private RepositoryItemButtonEdit repositoryItemButtonEdit_Demanda;
        private GridColumn gridColumn20;
        private GridColumn gridColumn21;
        private GridColumn gridColumn22;
        private GridColumn gridColumn23;
        private GridColumn gridColumn24;
        private GridColumn gridColumn46;
        private GridColumn gridColumn25;
        private GridColumn gridColumn26;
        private GridColumn gridColumn27;
        private GridColumn gridColumn28;
        private GridColumn gridColumn29;
        private GridColumn gridColumn30;
        private GridColumn gridColumn31;
        private GridColumn gridColumn47;
        private GridColumn gridColumn_Atendido_Com_Atraso;
        private GridColumn gridColumn_Atraso_Dias;
        private GridColumn gridColumn_Antecipar;
        /// <summary>
        /// Run ID from the last Carregar call. It is empty until then, and only the timeline button
        /// reads it.
        /// </summary>
        private string myMrppr_ID = string.Empty;

        public uscMRP_Detalhes_Demandas()
        {
            this.InitializeComponent();
            // This must run after InitializeComponent, because it configures the grid view created
            // there.
            this.Inicializar_Componentes();

            // wire events
            this.repositoryItemButtonEdit_Demanda.ButtonClick += RepositoryItemButtonEdit_Demanda_ButtonClick;
            this.barButtonItem_Linha_Tempo.ItemClick += (s, e) =>
            {
                // A negative handle means no data row is focused, including after Limpar empties
                // the grid. Returning here keeps the cell reads below from running on a missing
                // row.
                if (this.gridView_Analitico.FocusedRowHandle < 0)
                {
                    return;
                }

                // Both keys are read from hidden columns of the same result set. A null cell here
                // would make ToString throw.
                frmMRP_Linha_Tempo.Exibir(
                    this.myMrppr_ID,
                    this.gridView_Analitico.GetFocusedRowCellValue("mrpdm_prod_fkey").ToString(),
                    this.gridView_Analitico.GetFocusedRowCellValue("mrpdm_id").ToString()
                );
            };
        }

        private void Inicializar_Componentes()
        {
            // Display flags handed to the CALTARIX_Ajustar_UI extension below. Editavel is true so
            // that the one editable field named next can open its editor.
            ExtGridView.GridView_Atributos Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            gridView_Analitico.CALTARIX_Ajustar_UI(Atributos);
            // Only the button column is editable, so the grid can be Editavel while the data
            // columns stay read-only.
            gridView_Analitico.CALTARIX_Definir_Campos_Editaveis(new string[] { "Detalhes" });
            // Opening the editor on mouse down lets the ellipsis button fire on the first click,
            // without first focusing the cell.
            this.gridView_Analitico.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDown;
            // Sorting is off so rows stay in the order the stored procedure returns them.
            this.gridView_Analitico.OptionsCustomization.AllowSort = false;
        }

        /// <summary>
        /// Leaves myMrppr_ID unchanged. The empty grid stops the timeline button before that ID is
        /// used.
        /// </summary>
        public void Limpar()
        {
            this.barStaticItem_Item_Codigo.Caption = string.Empty;
            this.barStaticItem__Item_Descricao.Caption = "<NENHUM ITEM SELECIONADO>";
            // With no data source the view has no rows, so FocusedRowHandle goes negative and both
            // row actions return early.
            this.gridControl_Analitico.DataSource = null;
        }

        /// <summary>
        /// Replaces the header and the grid with the demands of one product in the given run.
        /// objProduto must not be null.
        /// </summary>
        public void Carregar(string sMrppr_ID, clsProduto objProduto)
        {
            // The run ID is kept for the timeline button, which needs it together with the focused
            // row's keys.
            this.myMrppr_ID = sMrppr_ID;
            // These captions change before the query runs. If the query throws, they already show
            // the new product while the grid keeps its earlier rows.
            this.barStaticItem_Item_Codigo.Caption = objProduto.Codigo;
            this.barStaticItem__Item_Descricao.Caption = objProduto.Descricao;

            ConexaoSqlClient oCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure oSp = new Stored_Procedure("sp_uscMRP_Detalhes_Demandas_Carregar");
            // The run ID is sent as the string received, declared as Int, and the product key is
            // sent as Char.
            oSp.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, sMrppr_ID, false);
            oSp.Adicionar_Parametro("@mrpdm_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            oCon.Carregar_Stored_Procedure(oSp);

            // Only the first table is shown. The footer totals come from the grid's own Sum
            // summaries over these rows.
            this.gridControl_Analitico.DataSource = oSp.Retorno_DataSet.Tables[0];

            // The bound DataTable keeps its rows after the connection closes, so closing right
            // after binding leaves the grid filled.
            oCon.Fechar();
        }

        /// <summary>
        /// Reads the focused row rather than the sender. Clicking the button focuses its row first,
        /// so the two match.
        /// </summary>
        private void RepositoryItemButtonEdit_Demanda_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (this.gridView_Analitico.FocusedRowHandle < 0)
            {
                return;
            }

            // mrpdm_id comes from a column that is not visible but still holds the row's data.
            string sID = this.gridView_Analitico.GetFocusedRowCellValue("mrpdm_id").ToString();
            // The requester tree only needs the demand ID. The dialog is modal and blocks until it
            // is closed.
            clsMRP_Demanda objDemanda = new clsMRP_Demanda(Util.Sessao.Sessao_Atual)
            {
                ID = sID
            };

            frmMRP_Arvore_Requisitores frm = new frmMRP_Arvore_Requisitores(objDemanda);
            frm.ShowDialog();
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and the check falls
        /// through to the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(uscMRP_Detalhes_Demandas));

            this.ribbonControl1 = new RibbonControl();
            this.barStaticItem1 = new BarStaticItem();
            this.barStaticItem_Item_Codigo = new BarStaticItem();
            this.barStaticItem__Item_Descricao = new BarStaticItem();
            this.ribbonPage1 = new RibbonPage();
            this.ribbonPageGroup1 = new RibbonPageGroup();
            this.ribbonPageGroup2 = new RibbonPageGroup();

            this.gridControl_Analitico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Analitico = new GridView();
            this.gridColumn48 = new GridColumn();
            this.repositoryItemButtonEdit_Demanda = new RepositoryItemButtonEdit();
            this.gridColumn20 = new GridColumn();
            this.gridColumn21 = new GridColumn();
            this.gridColumn22 = new GridColumn();
            this.gridColumn23 = new GridColumn();
            this.gridColumn24 = new GridColumn();
            this.gridColumn46 = new GridColumn();
            this.gridColumn25 = new GridColumn();
            this.gridColumn26 = new GridColumn();
            this.gridColumn27 = new GridColumn();
            this.gridColumn28 = new GridColumn();
            this.gridColumn29 = new GridColumn();
            this.gridColumn30 = new GridColumn();
            this.gridColumn31 = new GridColumn();
            this.gridColumn47 = new GridColumn();
            this.gridColumn_Atendido_Com_Atraso = new GridColumn();
            this.gridColumn_Atraso_Dias = new GridColumn();
            this.gridColumn_Antecipar = new GridColumn();

            this.barButtonItem1 = new BarButtonItem();
            this.barButtonItem2 = new BarButtonItem();
            this.barButtonItem_Linha_Tempo = new BarButtonItem();

            ((System.ComponentModel.ISupportInitialize)this.ribbonControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Analitico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Analitico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit_Demanda).BeginInit();
            this.SuspendLayout();

            // ribbonControl1
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new BarItem[] {
                this.ribbonControl1.ExpandCollapseItem,
                this.ribbonControl1.SearchEditItem,
                this.barStaticItem1,
                this.barStaticItem_Item_Codigo,
                this.barStaticItem__Item_Descricao,
                this.barButtonItem1,
                this.barButtonItem2,
                this.barButtonItem_Linha_Tempo});
            this.ribbonControl1.Location = new Point(0, 0);
            this.ribbonControl1.MaxItemId = 23;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new RibbonPage[] { this.ribbonPage1 });
            this.ribbonControl1.RibbonStyle = RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new Size(986, 31);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;

            // barStaticItem1
            this.barStaticItem1.Caption = "DEMANDAS E CONSUMOS DE:";
            this.barStaticItem1.Id = 17;
            this.barStaticItem1.ItemAppearance.Normal.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.barStaticItem1.ItemAppearance.Normal.Options.UseFont = true;
            this.barStaticItem1.Name = "barStaticItem1";

            // barStaticItem_Item_Codigo
            this.barStaticItem_Item_Codigo.Caption = "CÓDIGO";
            this.barStaticItem_Item_Codigo.Id = 18;
            this.barStaticItem_Item_Codigo.Name = "barStaticItem_Item_Codigo";

            // barStaticItem__Item_Descricao
            this.barStaticItem__Item_Descricao.Caption = "DESCRIÇÃO";
            this.barStaticItem__Item_Descricao.Id = 19;
            this.barStaticItem__Item_Descricao.Name = "barStaticItem__Item_Descricao";

            // ribbonPage1
            this.ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { this.ribbonPageGroup1, this.ribbonPageGroup2 });
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";

            // ribbonPageGroup1
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem2);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Linha_Tempo);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";

            // ribbonPageGroup2
            this.ribbonPageGroup2.ItemLinks.Add(this.barStaticItem1);
            this.ribbonPageGroup2.ItemLinks.Add(this.barStaticItem_Item_Codigo);
            this.ribbonPageGroup2.ItemLinks.Add(this.barStaticItem__Item_Descricao);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";

            // gridControl_Analitico
            this.gridControl_Analitico.Dock = DockStyle.Fill;
            this.gridControl_Analitico.Location = new Point(0, 31);
            this.gridControl_Analitico.MainView = this.gridView_Analitico;
            this.gridControl_Analitico.Name = "gridControl_Analitico";
            this.gridControl_Analitico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemButtonEdit_Demanda});
            this.gridControl_Analitico.Size = new Size(986, 346);
            this.gridControl_Analitico.TabIndex = 8;
            this.gridControl_Analitico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Analitico});

            // gridView_Analitico
            this.gridView_Analitico.Columns.AddRange(new GridColumn[] {
                this.gridColumn48,
                this.gridColumn20,
                this.gridColumn21,
                this.gridColumn22,
                this.gridColumn23,
                this.gridColumn24,
                this.gridColumn46,
                this.gridColumn25,
                this.gridColumn26,
                this.gridColumn27,
                this.gridColumn28,
                this.gridColumn29,
                this.gridColumn30,
                this.gridColumn_Atendido_Com_Atraso,
                this.gridColumn_Atraso_Dias,
                this.gridColumn_Antecipar,
                this.gridColumn31,
                this.gridColumn47});
            this.gridView_Analitico.GridControl = this.gridControl_Analitico;
            this.gridView_Analitico.Name = "gridView_Analitico";
            this.gridView_Analitico.OptionsView.ColumnAutoWidth = false;

            // gridColumn48 (button)
            this.gridColumn48.ColumnEdit = this.repositoryItemButtonEdit_Demanda;
            this.gridColumn48.FieldName = "Detalhes";
            this.gridColumn48.ImageOptions.Alignment = StringAlignment.Center;
            this.gridColumn48.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn48.ImageOptions.SvgImage")));
            this.gridColumn48.ImageOptions.SvgImageSize = new Size(16, 16);
            this.gridColumn48.Name = "gridColumn48";
            this.gridColumn48.OptionsColumn.FixedWidth = true;
            this.gridColumn48.Visible = true;
            this.gridColumn48.VisibleIndex = 0;
            this.gridColumn48.Width = 60;

            // repositoryItemButtonEdit_Demanda
            this.repositoryItemButtonEdit_Demanda.AutoHeight = false;
            this.repositoryItemButtonEdit_Demanda.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(ButtonPredefines.Ellipsis)});
            this.repositoryItemButtonEdit_Demanda.Name = "repositoryItemButtonEdit_Demanda";
            this.repositoryItemButtonEdit_Demanda.TextEditStyle = TextEditStyles.DisableTextEditor;

            // gridColumn20
            this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn20.Caption = "Data Inicial";
            this.gridColumn20.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn20.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn20.FieldName = "Data_Inicial";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.Visible = true;
            this.gridColumn20.VisibleIndex = 1;
            this.gridColumn20.Width = 80;

            // gridColumn21
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn21.Caption = "Lead Time";
            this.gridColumn21.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn21.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn21.FieldName = "Lead_Time";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Visible = true;
            this.gridColumn21.VisibleIndex = 2;
            this.gridColumn21.Width = 60;

            // gridColumn22
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn22.Caption = "Data Final";
            this.gridColumn22.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn22.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridColumn22.FieldName = "Data_Final";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 3;
            this.gridColumn22.Width = 80;

            // gridColumn23
            this.gridColumn23.Caption = "Requisitor Imediato";
            this.gridColumn23.FieldName = "Requisitor_Imediato";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.VisibleIndex = 4;
            this.gridColumn23.OptionsColumn.FixedWidth = true;
            this.gridColumn23.Width = 180;

            // gridColumn24
            this.gridColumn24.Caption = "Requisitor Final";
            this.gridColumn24.FieldName = "Requisitor_Final";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.VisibleIndex = 5;
            this.gridColumn24.OptionsColumn.FixedWidth = true;
            this.gridColumn24.Width = 180;

            // gridColumn46
            this.gridColumn46.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn46.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn46.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn46.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridColumn46.Caption = "PV";
            this.gridColumn46.FieldName = "Pedido_Venda";
            this.gridColumn46.Name = "gridColumn46";
            this.gridColumn46.Visible = true;
            this.gridColumn46.VisibleIndex = 6;
            this.gridColumn46.OptionsColumn.FixedWidth = true;
            this.gridColumn46.Width = 120;

            // gridColumn25
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn25.Caption = "Demanda";
            this.gridColumn25.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn25.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn25.FieldName = "Demanda";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.OptionsColumn.FixedWidth = true;
            this.gridColumn25.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Demanda", "{0:N2}")});
            this.gridColumn25.Visible = true;
            this.gridColumn25.VisibleIndex = 7;
            this.gridColumn25.Width = 90;

            // gridColumn26
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn26.Caption = "Consumo Físico";
            this.gridColumn26.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn26.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn26.FieldName = "Consumo_Fisico";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Consumo_Fisico", "{0:N2}")});
            this.gridColumn26.Visible = true;
            this.gridColumn26.VisibleIndex = 8;
            this.gridColumn26.Width = 85;

            // gridColumn27
            this.gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn27.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn27.Caption = "Consumo Quarentena";
            this.gridColumn27.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn27.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn27.FieldName = "Consumo_Quarentena";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.OptionsColumn.FixedWidth = true;
            this.gridColumn27.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Consumo_Quarentena", "{0:N2}")});
            this.gridColumn27.Visible = true;
            this.gridColumn27.VisibleIndex = 9;
            this.gridColumn27.Width = 85;

            // gridColumn28
            this.gridColumn28.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn28.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn28.Caption = "Consumo Producao";
            this.gridColumn28.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn28.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn28.FieldName = "Consumo_Producao";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.OptionsColumn.FixedWidth = true;
            this.gridColumn28.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Consumo_Producao", "{0:N2}")});
            this.gridColumn28.Visible = true;
            this.gridColumn28.VisibleIndex = 10;
            this.gridColumn28.Width = 85;

            // gridColumn29
            this.gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn29.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn29.Caption = "Consumo Encomendado";
            this.gridColumn29.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn29.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn29.FieldName = "Consumo_Encomendado";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.OptionsColumn.FixedWidth = true;
            this.gridColumn29.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Consumo_Encomendado", "{0:N2}")});
            this.gridColumn29.Visible = true;
            this.gridColumn29.VisibleIndex = 11;
            this.gridColumn29.Width = 85;

            // gridColumn30
            this.gridColumn30.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn30.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn30.Caption = "Consumo Necessidade";
            this.gridColumn30.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn30.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn30.FieldName = "Consumo_Necessidade";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.OptionsColumn.FixedWidth = true;
            this.gridColumn30.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Consumo_Necessidade", "{0:N2}")});
            this.gridColumn30.Visible = true;
            this.gridColumn30.VisibleIndex = 12;
            this.gridColumn30.Width = 85;

            // gridColumn_Atendido_Com_Atraso
            this.gridColumn_Atendido_Com_Atraso.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Atendido_Com_Atraso.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Atendido_Com_Atraso.Caption = "Atendido com Atraso";
            this.gridColumn_Atendido_Com_Atraso.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Atendido_Com_Atraso.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Atendido_Com_Atraso.FieldName = "Atendido_Com_Atraso";
            this.gridColumn_Atendido_Com_Atraso.Name = "gridColumn_Atendido_Com_Atraso";
            this.gridColumn_Atendido_Com_Atraso.OptionsColumn.FixedWidth = true;
            this.gridColumn_Atendido_Com_Atraso.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Atendido_Com_Atraso", "{0:N2}")});
            this.gridColumn_Atendido_Com_Atraso.Visible = true;
            this.gridColumn_Atendido_Com_Atraso.VisibleIndex = 13;
            this.gridColumn_Atendido_Com_Atraso.Width = 85;

            // gridColumn_Atraso_Dias
            this.gridColumn_Atraso_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Atraso_Dias.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.gridColumn_Atraso_Dias.Caption = "Atraso (dias)";
            this.gridColumn_Atraso_Dias.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Atraso_Dias.DisplayFormat.FormatType = FormatType.Numeric;
            this.gridColumn_Atraso_Dias.FieldName = "Atraso_Dias";
            this.gridColumn_Atraso_Dias.Name = "gridColumn_Atraso_Dias";
            this.gridColumn_Atraso_Dias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Atraso_Dias.Visible = true;
            this.gridColumn_Atraso_Dias.VisibleIndex = 14;
            this.gridColumn_Atraso_Dias.Width = 70;

            // gridColumn_Antecipar
            this.gridColumn_Antecipar.Caption = "Antecipar";
            this.gridColumn_Antecipar.FieldName = "Antecipar";
            this.gridColumn_Antecipar.Name = "gridColumn_Antecipar";
            this.gridColumn_Antecipar.Visible = true;
            this.gridColumn_Antecipar.VisibleIndex = 15;
            this.gridColumn_Antecipar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Antecipar.Width = 260;

            // hidden columns
            this.gridColumn31.Caption = "mrpdm_prod_fkey";
            this.gridColumn31.FieldName = "mrpdm_prod_fkey";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn47.Caption = "ID";
            this.gridColumn47.FieldName = "mrpdm_id";
            this.gridColumn47.Name = "gridColumn47";

            // barButtonItem1
            this.barButtonItem1.Caption = "Gerar OP";
            this.barButtonItem1.Enabled = false;
            this.barButtonItem1.Id = 20;
            this.barButtonItem1.Name = "barButtonItem1";

            // barButtonItem2
            this.barButtonItem2.Caption = "Gerar Requisição";
            this.barButtonItem2.Enabled = false;
            this.barButtonItem2.Id = 21;
            this.barButtonItem2.Name = "barButtonItem2";

            // barButtonItem_Linha_Tempo
            this.barButtonItem_Linha_Tempo.Caption = "Linha do Tempo";
            this.barButtonItem_Linha_Tempo.Id = 22;
            this.barButtonItem_Linha_Tempo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Linha_Tempo.ImageOptions.SvgImage")));
            this.barButtonItem_Linha_Tempo.Name = "barButtonItem_Linha_Tempo";

            // uscMRP_Detalhes_Demandas
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Analitico);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscMRP_Detalhes_Demandas";
            this.Size = new Size(986, 377);

            ((System.ComponentModel.ISupportInitialize)this.ribbonControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Analitico).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Analitico).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.repositoryItemButtonEdit_Demanda).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
