/*
 * Builds a DevExpress dashboard comparing planned (Valor_Previsto) and realized (Valor_Realizado)
 * amounts, as totals and per Grupo. Every item reads the same "Query" of one SQL data source. When
 * that query is validated, the handler replaces its SQL with a stored-procedure call for the
 * current Projeto's ID, so Projeto must be set before data loads.
 */
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using System;
using System.Windows.Forms;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public class dashProjeto_Budget_Resumo : Dashboard
    {
        private DashboardSqlDataSource dashboardSqlDataSource1;
        private ChartDashboardItem chartDashboardItem1;
        private ListBoxDashboardItem listBoxDashboardItem1;
        private ListBoxDashboardItem listBoxDashboardItem2;
        private PieDashboardItem pieDashboardItem1;
        private PieDashboardItem pieDashboardItem2;
        private ChartDashboardItem chartDashboardItem2;
        private GaugeDashboardItem gaugeDashboardItem1;
        private CardDashboardItem cardDashboardItem1;
        private DashboardTabPage dashboardTabPage1;
        private DashboardTabPage dashboardTabPage2;
        private TabContainerDashboardItem tabContainerDashboardItem1;

        /// <summary>
        /// Must be non-null when the query is validated, because the handler reads its ID.
        /// </summary>
        public BriveVan.Objetos.clsProjeto Projeto { get; set; }

        private System.ComponentModel.IContainer components = null;

        public dashProjeto_Budget_Resumo()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, since the data source field is created there.
            dashboardSqlDataSource1.ValidateCustomSqlQuery += new DevExpress.DataAccess.ValidateCustomSqlQueryEventHandler(this.DashboardSqlDataSource1_ValidateCustomSqlQuery);
        }

        void DashboardSqlDataSource1_ValidateCustomSqlQuery(object sender, DevExpress.DataAccess.ValidateCustomSqlQueryEventArgs e)
        {
            CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_dashProjeto_Budget_Resumo_GetData");

            sp.Adicionar_Parametro("@prjbd_proj_id", System.Data.SqlDbType.Int, (object)Projeto.ID, false);

            // Replaces the SQL stored by the designer, so the query is filtered to this project's
            // ID.
            e.CustomSqlQuery.Sql = sp.Pegar_TSQL_EXEC();
            // Without this flag, the dashboard would not run the custom SQL.
            e.Valid = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both tab pages are master filters. The two list boxes ignore master filters, so choosing
        /// a tab never narrows their Grupo and Tipo_Lancamento lists.
        /// </summary>
        private void InitializeComponent()
        {
            Measure measure1 = new Measure();
            Measure measure2 = new Measure();
            ChartPane chartPane1 = new ChartPane();
            SimpleSeries simpleSeries1 = new SimpleSeries();
            SimpleSeries simpleSeries2 = new SimpleSeries();
            MsSqlConnectionParameters msSqlConnectionParameters1 = new MsSqlConnectionParameters();
            CustomSqlQuery customSqlQuery1 = new CustomSqlQuery();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dashProjeto_Budget_Resumo));
            Dimension dimension1 = new Dimension();
            Dimension dimension2 = new Dimension();
            Dimension dimension3 = new Dimension();
            Measure measure3 = new Measure();
            Dimension dimension4 = new Dimension();
            Measure measure4 = new Measure();
            Dimension dimension5 = new Dimension();
            Measure measure5 = new Measure();
            Measure measure6 = new Measure();
            ChartPane chartPane2 = new ChartPane();
            SimpleSeries simpleSeries3 = new SimpleSeries();
            SimpleSeries simpleSeries4 = new SimpleSeries();
            Measure measure7 = new Measure();
            Measure measure8 = new Measure();
            Gauge gauge1 = new Gauge();
            Measure measure9 = new Measure();
            Measure measure10 = new Measure();
            Card card1 = new Card();
            CardStretchedLayoutTemplate cardStretchedLayoutTemplate1 = new CardStretchedLayoutTemplate();
            DashboardLayoutGroup dashboardLayoutGroup1 = new DashboardLayoutGroup();
            DashboardLayoutGroup dashboardLayoutGroup2 = new DashboardLayoutGroup();
            DashboardLayoutItem dashboardLayoutItem1 = new DashboardLayoutItem();
            DashboardLayoutItem dashboardLayoutItem2 = new DashboardLayoutItem();
            DashboardLayoutTabContainer dashboardLayoutTabContainer1 = new DashboardLayoutTabContainer();
            DashboardLayoutTabPage dashboardLayoutTabPage1 = new DashboardLayoutTabPage();
            DashboardLayoutGroup dashboardLayoutGroup3 = new DashboardLayoutGroup();
            DashboardLayoutItem dashboardLayoutItem3 = new DashboardLayoutItem();
            DashboardLayoutItem dashboardLayoutItem4 = new DashboardLayoutItem();
            DashboardLayoutItem dashboardLayoutItem5 = new DashboardLayoutItem();
            DashboardLayoutTabPage dashboardLayoutTabPage2 = new DashboardLayoutTabPage();
            DashboardLayoutItem dashboardLayoutItem6 = new DashboardLayoutItem();
            DashboardLayoutGroup dashboardLayoutGroup4 = new DashboardLayoutGroup();
            DashboardLayoutItem dashboardLayoutItem7 = new DashboardLayoutItem();
            DashboardLayoutItem dashboardLayoutItem8 = new DashboardLayoutItem();
            this.chartDashboardItem1 = new ChartDashboardItem();
            this.dashboardSqlDataSource1 = new DashboardSqlDataSource();
            this.listBoxDashboardItem1 = new ListBoxDashboardItem();
            this.listBoxDashboardItem2 = new ListBoxDashboardItem();
            this.pieDashboardItem1 = new PieDashboardItem();
            this.pieDashboardItem2 = new PieDashboardItem();
            this.chartDashboardItem2 = new ChartDashboardItem();
            this.gaugeDashboardItem1 = new GaugeDashboardItem();
            this.cardDashboardItem1 = new CardDashboardItem();
            this.tabContainerDashboardItem1 = new TabContainerDashboardItem();
            this.dashboardTabPage1 = new DashboardTabPage();
            this.dashboardTabPage2 = new DashboardTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardSqlDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDashboardItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieDashboardItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContainerDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // chartDashboardItem1
            // 
            this.chartDashboardItem1.AxisX.TitleVisible = false;
            this.chartDashboardItem1.ComponentName = "chartDashboardItem1";
            measure1.DataMember = "Valor_Previsto";
            measure1.NumericFormat.CustomFormatString = "";
            measure1.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure1.NumericFormat.IncludeGroupSeparator = true;
            measure1.NumericFormat.Unit = DataItemNumericUnit.Ones;
            measure2.DataMember = "Valor_Realizado";
            measure2.NumericFormat.CustomFormatString = "";
            measure2.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure2.NumericFormat.IncludeGroupSeparator = true;
            measure2.NumericFormat.Unit = DataItemNumericUnit.Ones;
            this.chartDashboardItem1.DataItemRepository.Clear();
            this.chartDashboardItem1.DataItemRepository.Add(measure1, "DataItem0");
            this.chartDashboardItem1.DataItemRepository.Add(measure2, "DataItem1");
            this.chartDashboardItem1.DataMember = "Query";
            this.chartDashboardItem1.DataSource = this.dashboardSqlDataSource1;
            this.chartDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.chartDashboardItem1.Name = "Total Previsto x Realizado";
            chartPane1.Name = "Pane 1";
            chartPane1.PrimaryAxisY.AlwaysShowZeroLevel = true;
            chartPane1.PrimaryAxisY.ShowGridLines = true;
            chartPane1.PrimaryAxisY.TitleVisible = true;
            chartPane1.SecondaryAxisY.AlwaysShowZeroLevel = true;
            chartPane1.SecondaryAxisY.ShowGridLines = false;
            chartPane1.SecondaryAxisY.TitleVisible = true;
            simpleSeries1.Name = "Total Previsto";
            simpleSeries1.PointLabelOptions.ContentType = PointLabelContentTypeEx.Value;
            simpleSeries1.AddDataItem("Value", measure1);
            simpleSeries2.Name = "Total Realizado";
            simpleSeries2.PointLabelOptions.ContentType = PointLabelContentTypeEx.Value;
            simpleSeries2.AddDataItem("Value", measure2);
            chartPane1.Series.AddRange(new ChartSeries[] {
            simpleSeries1,
            simpleSeries2});
            this.chartDashboardItem1.Panes.AddRange(new ChartPane[] {
            chartPane1});
            this.chartDashboardItem1.ParentContainer = this.dashboardTabPage1;
            this.chartDashboardItem1.ShowCaption = true;
            // 
            // dashboardSqlDataSource1
            // 
            this.dashboardSqlDataSource1.ComponentName = "dashboardSqlDataSource1";
            this.dashboardSqlDataSource1.ConnectionName = "localhost_AZ_Connection";
            msSqlConnectionParameters1.AuthorizationType = MsSqlAuthorizationType.SqlServer;
            msSqlConnectionParameters1.DatabaseName = "AZ";
            msSqlConnectionParameters1.Password = "<db-password>";
            msSqlConnectionParameters1.ServerName = "127.0.0.1,2434";
            msSqlConnectionParameters1.UserName = "sa";
            this.dashboardSqlDataSource1.ConnectionParameters = msSqlConnectionParameters1;
            this.dashboardSqlDataSource1.Name = "SQL Data Source 1";
            customSqlQuery1.Name = "Query";
            customSqlQuery1.Sql = "EXEC sp_dashProjeto_Budget_Resumo_GetData 92";
            this.dashboardSqlDataSource1.Queries.AddRange(new SqlQuery[] {
            customSqlQuery1});
            this.dashboardSqlDataSource1.ResultSchemaSerializable = resources.GetString("dashboardSqlDataSource1.ResultSchemaSerializable");
            // 
            // listBoxDashboardItem1
            // 
            this.listBoxDashboardItem1.ComponentName = "listBoxDashboardItem1";
            dimension1.DataMember = "Grupo";
            this.listBoxDashboardItem1.DataItemRepository.Clear();
            this.listBoxDashboardItem1.DataItemRepository.Add(dimension1, "DataItem0");
            this.listBoxDashboardItem1.DataMember = "Query";
            this.listBoxDashboardItem1.DataSource = this.dashboardSqlDataSource1;
            this.listBoxDashboardItem1.FilterDimensions.AddRange(new Dimension[] {
            dimension1});
            this.listBoxDashboardItem1.InteractivityOptions.IgnoreMasterFilters = true;
            this.listBoxDashboardItem1.Name = "Filtro por Grupo";
            this.listBoxDashboardItem1.ShowCaption = true;
            // 
            // listBoxDashboardItem2
            // 
            this.listBoxDashboardItem2.ComponentName = "listBoxDashboardItem2";
            dimension2.DataMember = "Tipo_Lancamento";
            this.listBoxDashboardItem2.DataItemRepository.Clear();
            this.listBoxDashboardItem2.DataItemRepository.Add(dimension2, "DataItem0");
            this.listBoxDashboardItem2.DataMember = "Query";
            this.listBoxDashboardItem2.DataSource = this.dashboardSqlDataSource1;
            this.listBoxDashboardItem2.FilterDimensions.AddRange(new Dimension[] {
            dimension2});
            this.listBoxDashboardItem2.InteractivityOptions.IgnoreMasterFilters = true;
            this.listBoxDashboardItem2.Name = "Filtro por Tipo";
            this.listBoxDashboardItem2.ShowCaption = true;
            // 
            // pieDashboardItem1
            // 
            dimension3.DataMember = "Grupo";
            this.pieDashboardItem1.Arguments.AddRange(new Dimension[] {
            dimension3});
            this.pieDashboardItem1.ComponentName = "pieDashboardItem1";
            measure3.DataMember = "Valor_Previsto";
            measure3.Name = "Total Previsto";
            this.pieDashboardItem1.DataItemRepository.Clear();
            this.pieDashboardItem1.DataItemRepository.Add(dimension3, "DataItem0");
            this.pieDashboardItem1.DataItemRepository.Add(measure3, "DataItem1");
            this.pieDashboardItem1.DataMember = "Query";
            this.pieDashboardItem1.DataSource = this.dashboardSqlDataSource1;
            this.pieDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.pieDashboardItem1.Name = "%Previsto por Grupo";
            this.pieDashboardItem1.ParentContainer = this.dashboardTabPage2;
            this.pieDashboardItem1.ShowCaption = true;
            this.pieDashboardItem1.Values.AddRange(new Measure[] {
            measure3});
            // 
            // pieDashboardItem2
            // 
            dimension4.DataMember = "Grupo";
            this.pieDashboardItem2.Arguments.AddRange(new Dimension[] {
            dimension4});
            this.pieDashboardItem2.ComponentName = "pieDashboardItem2";
            measure4.DataMember = "Valor_Realizado";
            measure4.Name = "Total Realizado";
            this.pieDashboardItem2.DataItemRepository.Clear();
            this.pieDashboardItem2.DataItemRepository.Add(measure4, "DataItem0");
            this.pieDashboardItem2.DataItemRepository.Add(dimension4, "DataItem1");
            this.pieDashboardItem2.DataMember = "Query";
            this.pieDashboardItem2.DataSource = this.dashboardSqlDataSource1;
            this.pieDashboardItem2.InteractivityOptions.IgnoreMasterFilters = false;
            this.pieDashboardItem2.Name = "%Realizado por Grupo";
            this.pieDashboardItem2.ParentContainer = this.dashboardTabPage2;
            this.pieDashboardItem2.ShowCaption = true;
            this.pieDashboardItem2.Values.AddRange(new Measure[] {
            measure4});
            // 
            // chartDashboardItem2
            // 
            dimension5.DataMember = "Grupo";
            this.chartDashboardItem2.Arguments.AddRange(new Dimension[] {
            dimension5});
            this.chartDashboardItem2.AxisX.TitleVisible = false;
            this.chartDashboardItem2.ComponentName = "chartDashboardItem2";
            measure5.DataMember = "Valor_Previsto";
            measure5.NumericFormat.CustomFormatString = "";
            measure5.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure5.NumericFormat.IncludeGroupSeparator = true;
            measure5.NumericFormat.Unit = DataItemNumericUnit.Ones;
            measure6.DataMember = "Valor_Realizado";
            measure6.NumericFormat.CustomFormatString = "";
            measure6.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure6.NumericFormat.IncludeGroupSeparator = true;
            measure6.NumericFormat.Unit = DataItemNumericUnit.Ones;
            this.chartDashboardItem2.DataItemRepository.Clear();
            this.chartDashboardItem2.DataItemRepository.Add(measure5, "DataItem0");
            this.chartDashboardItem2.DataItemRepository.Add(measure6, "DataItem1");
            this.chartDashboardItem2.DataItemRepository.Add(dimension5, "DataItem2");
            this.chartDashboardItem2.DataMember = "Query";
            this.chartDashboardItem2.DataSource = this.dashboardSqlDataSource1;
            this.chartDashboardItem2.InteractivityOptions.IgnoreMasterFilters = false;
            this.chartDashboardItem2.Name = "Previsto x Realizado por Grupo";
            chartPane2.Name = "Pane 1";
            chartPane2.PrimaryAxisY.AlwaysShowZeroLevel = true;
            chartPane2.PrimaryAxisY.ShowGridLines = true;
            chartPane2.PrimaryAxisY.TitleVisible = true;
            chartPane2.SecondaryAxisY.AlwaysShowZeroLevel = true;
            chartPane2.SecondaryAxisY.ShowGridLines = false;
            chartPane2.SecondaryAxisY.TitleVisible = true;
            simpleSeries3.Name = "Valor Previsto";
            simpleSeries3.PointLabelOptions.ContentType = PointLabelContentTypeEx.Value;
            simpleSeries3.PointLabelOptions.OverlappingMode = PointLabelOverlappingMode.Reposition;
            simpleSeries3.AddDataItem("Value", measure5);
            simpleSeries4.Name = "Valor Realizado";
            simpleSeries4.PointLabelOptions.ContentType = PointLabelContentTypeEx.Value;
            simpleSeries4.PointLabelOptions.OverlappingMode = PointLabelOverlappingMode.Reposition;
            simpleSeries4.AddDataItem("Value", measure6);
            chartPane2.Series.AddRange(new ChartSeries[] {
            simpleSeries3,
            simpleSeries4});
            this.chartDashboardItem2.Panes.AddRange(new ChartPane[] {
            chartPane2});
            this.chartDashboardItem2.ParentContainer = this.dashboardTabPage2;
            this.chartDashboardItem2.ShowCaption = true;
            // 
            // gaugeDashboardItem1
            // 
            this.gaugeDashboardItem1.ComponentName = "gaugeDashboardItem1";
            measure7.DataMember = "Valor_Realizado";
            measure7.NumericFormat.CustomFormatString = "";
            measure7.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure7.NumericFormat.IncludeGroupSeparator = true;
            measure7.NumericFormat.Unit = DataItemNumericUnit.Ones;
            measure8.DataMember = "Valor_Previsto";
            measure8.NumericFormat.CustomFormatString = "";
            measure8.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure8.NumericFormat.IncludeGroupSeparator = true;
            this.gaugeDashboardItem1.DataItemRepository.Clear();
            this.gaugeDashboardItem1.DataItemRepository.Add(measure7, "DataItem0");
            this.gaugeDashboardItem1.DataItemRepository.Add(measure8, "DataItem1");
            this.gaugeDashboardItem1.DataMember = "Query";
            this.gaugeDashboardItem1.DataSource = this.dashboardSqlDataSource1;
            gauge1.AbsoluteVariationNumericFormat.CustomFormatString = "";
            gauge1.DeltaOptions.ResultIndicationMode = DeltaIndicationMode.LessIsGood;
            gauge1.DeltaOptions.ValueType = DeltaValueType.ActualValue;
            gauge1.Name = "Total Realizado vs Total Previsto";
            gauge1.PercentOfTargetNumericFormat.CustomFormatString = "";
            gauge1.PercentOfTargetNumericFormat.IncludeGroupSeparator = true;
            gauge1.PercentVariationNumericFormat.CustomFormatString = "";
            gauge1.ScaleLabelNumericFormat.CustomFormatString = "";
            gauge1.ScaleLabelNumericFormat.FormatType = DataItemNumericFormatType.Currency;
            gauge1.ScaleLabelNumericFormat.IncludeGroupSeparator = true;
            gauge1.ScaleLabelNumericFormat.Unit = DataItemNumericUnit.Ones;
            gauge1.AddDataItem("ActualValue", measure7);
            gauge1.AddDataItem("TargetValue", measure8);
            this.gaugeDashboardItem1.Gauges.AddRange(new Gauge[] {
            gauge1});
            this.gaugeDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.gaugeDashboardItem1.Name = "Medidor";
            this.gaugeDashboardItem1.ParentContainer = this.dashboardTabPage1;
            this.gaugeDashboardItem1.ShowCaption = true;
            // 
            // cardDashboardItem1
            // 
            measure9.DataMember = "Valor_Realizado";
            measure9.NumericFormat.CustomFormatString = "";
            measure9.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure9.NumericFormat.IncludeGroupSeparator = true;
            measure9.NumericFormat.Unit = DataItemNumericUnit.Ones;
            measure10.DataMember = "Valor_Previsto";
            measure10.NumericFormat.CustomFormatString = "";
            measure10.NumericFormat.FormatType = DataItemNumericFormatType.Currency;
            measure10.NumericFormat.IncludeGroupSeparator = true;
            measure10.NumericFormat.Unit = DataItemNumericUnit.Ones;
            card1.AbsoluteVariationNumericFormat.CustomFormatString = "";
            card1.AbsoluteVariationNumericFormat.FormatType = DataItemNumericFormatType.Currency;
            card1.AbsoluteVariationNumericFormat.IncludeGroupSeparator = true;
            card1.AbsoluteVariationNumericFormat.Precision = 2;
            card1.AbsoluteVariationNumericFormat.Unit = DataItemNumericUnit.Ones;
            card1.DeltaOptions.ResultIndicationMode = DeltaIndicationMode.LessIsGood;
            card1.LayoutDeltaOptions.ResultIndicationMode = DeltaIndicationMode.LessIsGood;
            cardStretchedLayoutTemplate1.BottomValue1.DimensionIndex = 0;
            cardStretchedLayoutTemplate1.BottomValue1.ValueType = CardRowDataElementType.PercentVariation;
            cardStretchedLayoutTemplate1.BottomValue1.Visible = true;
            cardStretchedLayoutTemplate1.BottomValue2.DimensionIndex = 0;
            cardStretchedLayoutTemplate1.BottomValue2.ValueType = CardRowDataElementType.AbsoluteVariation;
            cardStretchedLayoutTemplate1.BottomValue2.Visible = true;
            cardStretchedLayoutTemplate1.DeltaIndicator.Visible = true;
            cardStretchedLayoutTemplate1.MainValue.DimensionIndex = 0;
            cardStretchedLayoutTemplate1.MainValue.ValueType = CardRowDataElementType.Title;
            cardStretchedLayoutTemplate1.MainValue.Visible = true;
            cardStretchedLayoutTemplate1.Sparkline.Visible = true;
            cardStretchedLayoutTemplate1.SubValue.DimensionIndex = 0;
            cardStretchedLayoutTemplate1.SubValue.ValueType = CardRowDataElementType.Subtitle;
            cardStretchedLayoutTemplate1.SubValue.Visible = true;
            cardStretchedLayoutTemplate1.TopValue.DimensionIndex = 0;
            cardStretchedLayoutTemplate1.TopValue.ValueType = CardRowDataElementType.ActualValue;
            cardStretchedLayoutTemplate1.TopValue.Visible = true;
            card1.LayoutTemplate = cardStretchedLayoutTemplate1;
            card1.Name = "Realizado vs Previsto";
            card1.PercentOfTargetNumericFormat.CustomFormatString = "";
            card1.PercentVariationNumericFormat.CustomFormatString = "";
            card1.AddDataItem("ActualValue", measure9);
            card1.AddDataItem("TargetValue", measure10);
            this.cardDashboardItem1.Cards.AddRange(new Card[] {
            card1});
            this.cardDashboardItem1.ComponentName = "cardDashboardItem1";
            this.cardDashboardItem1.DataItemRepository.Clear();
            this.cardDashboardItem1.DataItemRepository.Add(measure9, "DataItem0");
            this.cardDashboardItem1.DataItemRepository.Add(measure10, "DataItem1");
            this.cardDashboardItem1.DataMember = "Query";
            this.cardDashboardItem1.DataSource = this.dashboardSqlDataSource1;
            this.cardDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            this.cardDashboardItem1.Name = "Resumo";
            this.cardDashboardItem1.ParentContainer = this.dashboardTabPage1;
            this.cardDashboardItem1.ShowCaption = true;
            // 
            // tabContainerDashboardItem1
            // 
            this.tabContainerDashboardItem1.ComponentName = "tabContainerDashboardItem1";
            this.tabContainerDashboardItem1.Name = "Tab Container 1";
            this.tabContainerDashboardItem1.ShowCaption = true;
            this.tabContainerDashboardItem1.TabPages.AddRange(new DashboardTabPage[] {
            this.dashboardTabPage1,
            this.dashboardTabPage2});
            // 
            // dashboardTabPage1
            // 
            this.dashboardTabPage1.ComponentName = "dashboardTabPage1";
            this.dashboardTabPage1.InteractivityOptions.IgnoreMasterFilters = false;
            this.dashboardTabPage1.InteractivityOptions.IsMasterFilter = true;
            this.dashboardTabPage1.Name = "Resumo Total";
            this.dashboardTabPage1.ShowCaption = true;
            // 
            // dashboardTabPage2
            // 
            this.dashboardTabPage2.ComponentName = "dashboardTabPage2";
            this.dashboardTabPage2.InteractivityOptions.IgnoreMasterFilters = false;
            this.dashboardTabPage2.InteractivityOptions.IsMasterFilter = true;
            this.dashboardTabPage2.Name = "Resumo por Grupo";
            this.dashboardTabPage2.ShowCaption = true;
            // 
            // dashProjeto_Budget_Resumo
            // 
            this.DataSources.AddRange(new IDashboardDataSource[] {
            this.dashboardSqlDataSource1});
            this.Items.AddRange(new DashboardItem[] {
            this.chartDashboardItem1,
            this.listBoxDashboardItem1,
            this.listBoxDashboardItem2,
            this.pieDashboardItem1,
            this.pieDashboardItem2,
            this.chartDashboardItem2,
            this.gaugeDashboardItem1,
            this.cardDashboardItem1,
            this.tabContainerDashboardItem1});
            dashboardLayoutItem1.DashboardItem = this.listBoxDashboardItem2;
            dashboardLayoutItem1.Weight = 12.44131455399061D;
            dashboardLayoutItem2.DashboardItem = this.listBoxDashboardItem1;
            dashboardLayoutItem2.Weight = 87.55868544600939D;
            dashboardLayoutGroup2.ChildNodes.AddRange(new DashboardLayoutNode[] {
            dashboardLayoutItem1,
            dashboardLayoutItem2});
            dashboardLayoutGroup2.DashboardItem = null;
            dashboardLayoutGroup2.Orientation = DashboardLayoutGroupOrientation.Vertical;
            dashboardLayoutGroup2.Weight = 12D;
            dashboardLayoutItem3.DashboardItem = this.cardDashboardItem1;
            dashboardLayoutItem3.Weight = 35.57213930348259D;
            dashboardLayoutItem4.DashboardItem = this.gaugeDashboardItem1;
            dashboardLayoutItem4.Weight = 64.42786069651741D;
            dashboardLayoutGroup3.ChildNodes.AddRange(new DashboardLayoutNode[] {
            dashboardLayoutItem3,
            dashboardLayoutItem4});
            dashboardLayoutGroup3.DashboardItem = null;
            dashboardLayoutGroup3.Orientation = DashboardLayoutGroupOrientation.Vertical;
            dashboardLayoutGroup3.Weight = 30.786686838124055D;
            dashboardLayoutItem5.DashboardItem = this.chartDashboardItem1;
            dashboardLayoutItem5.Weight = 69.21331316187594D;
            dashboardLayoutTabPage1.ChildNodes.AddRange(new DashboardLayoutNode[] {
            dashboardLayoutGroup3,
            dashboardLayoutItem5});
            dashboardLayoutTabPage1.DashboardItem = this.dashboardTabPage1;
            dashboardLayoutTabPage1.Weight = 100D;
            dashboardLayoutItem6.DashboardItem = this.chartDashboardItem2;
            dashboardLayoutItem6.Weight = 65.42288557213931D;
            dashboardLayoutItem7.DashboardItem = this.pieDashboardItem1;
            dashboardLayoutItem7.Weight = 50D;
            dashboardLayoutItem8.DashboardItem = this.pieDashboardItem2;
            dashboardLayoutItem8.Weight = 50D;
            dashboardLayoutGroup4.ChildNodes.AddRange(new DashboardLayoutNode[] {
            dashboardLayoutItem7,
            dashboardLayoutItem8});
            dashboardLayoutGroup4.DashboardItem = null;
            dashboardLayoutGroup4.Weight = 34.5771144278607D;
            dashboardLayoutTabPage2.ChildNodes.AddRange(new DashboardLayoutNode[] {
            dashboardLayoutItem6,
            dashboardLayoutGroup4});
            dashboardLayoutTabPage2.DashboardItem = this.dashboardTabPage2;
            dashboardLayoutTabPage2.Orientation = DashboardLayoutGroupOrientation.Vertical;
            dashboardLayoutTabPage2.Weight = 100D;
            dashboardLayoutTabContainer1.ChildNodes.AddRange(new DashboardLayoutNode[] {
            dashboardLayoutTabPage1,
            dashboardLayoutTabPage2});
            dashboardLayoutTabContainer1.DashboardItem = this.tabContainerDashboardItem1;
            dashboardLayoutTabContainer1.Weight = 88D;
            dashboardLayoutGroup1.ChildNodes.AddRange(new DashboardLayoutNode[] {
            dashboardLayoutGroup2,
            dashboardLayoutTabContainer1});
            dashboardLayoutGroup1.DashboardItem = null;
            dashboardLayoutGroup1.Weight = 100D;
            this.LayoutRoot = dashboardLayoutGroup1;
            this.Title.Text = "Dashboard";
            ((System.ComponentModel.ISupportInitialize)(measure1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardSqlDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDashboardItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pieDashboardItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabContainerDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
