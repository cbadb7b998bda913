/*
 * Shows production yield as a DevExpress dashboard with three tabs of cards, charts, a pie and
 * treemaps, all bound to one SQL data source whose query is named "Query". InitializeComponent
 * builds the items, bindings and layout, and the constructor then hooks the data source's custom
 * SQL validation. Each time that event fires, the handler replaces the query text with a
 * parameterised call to the stored procedure, reading Mlfbr_id at that moment. Every item then
 * filters the same result rows by hidden flag columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.Dalsalin {
	/// <summary>
	/// Items split rows by the Linha_Total_Geral and Linha_Total_Osso flags. Per-material items
	/// keep rows with both at 0; the totals tab keeps rows where one of them is 1.
	/// </summary>
	public class dashProcesso_Produtivo_Rendimento : DevExpress.DashboardCommon.Dashboard {
		DevExpress.DashboardCommon.CardDashboardItem cardDashboardItem1;
		DevExpress.DashboardCommon.DashboardSqlDataSource dashboardSqlDataSource1;
		DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage1;
		DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage2;
		DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage3;
		DevExpress.DashboardCommon.TreemapDashboardItem treemapDashboardItem1;
		DevExpress.DashboardCommon.TreemapDashboardItem treemapDashboardItem2;
		DevExpress.DashboardCommon.TreemapDashboardItem treemapDashboardItem3;
		DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem1;
		DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem2;
		DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem3;
		DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem4;
		DevExpress.DashboardCommon.DashboardItemGroup dashboardItemGroup1;
		DevExpress.DashboardCommon.PieDashboardItem pieDashboardItem1;
		DevExpress.DashboardCommon.CardDashboardItem cardDashboardItem2;
		DevExpress.DashboardCommon.CardDashboardItem cardDashboardItem3;
		DevExpress.DashboardCommon.TabContainerDashboardItem tabContainerDashboardItem1;

		public string Mlfbr_id { get; set; } = string.Empty;

		public dashProcesso_Produtivo_Rendimento() {
			InitializeComponent();
			// Must come after InitializeComponent, which creates the data source.
			dashboardSqlDataSource1.ValidateCustomSqlQuery += DashboardSqlDataSource1_ValidateCustomSqlQuery;
		}

		private void DashboardSqlDataSource1_ValidateCustomSqlQuery(object sender, DevExpress.DataAccess.ValidateCustomSqlQueryEventArgs e) {
			CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_Dalsalin_dashProcesso_Produtivo_Rendimento");
			SP.Adicionar_Parametro("@mlfbr_id", System.Data.SqlDbType.Int, Mlfbr_id, false);
			// Fixed VarChar value sent on every load; no member lets callers change it.
			SP.Adicionar_Parametro("@Osso_prod_pkey", System.Data.SqlDbType.VarChar, "##00000000000033", false);
			// Replaces the designer's parameterless EXEC. The result must keep every column the
			// items bind to, or those items lose their data.
			e.CustomSqlQuery.Sql = SP.Pegar_TSQL_EXEC();
			// Without this the custom SQL is rejected.
			e.Valid = true;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region Designer generated — NÃO EDITAR MANUALMENTE

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Filters refer to data items by repository keys, and one key can mean different columns
		/// in different items. For example, DataItem3 is Linha_Total_Geral in the first card but
		/// Qtde_Consumida in the first chart. Edit a key and its FilterString together.
		/// </summary>
		private void InitializeComponent() {
			DevExpress.DashboardCommon.Measure measure1 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Measure measure2 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Card card1 = new DevExpress.DashboardCommon.Card();
			DevExpress.DashboardCommon.CardStretchedLayoutTemplate cardStretchedLayoutTemplate1 = new DevExpress.DashboardCommon.CardStretchedLayoutTemplate();
			DevExpress.DashboardCommon.Dimension dimension1 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension2 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension3 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension4 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension5 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DataAccess.ConnectionParameters.CustomStringConnectionParameters customStringConnectionParameters1 = new DevExpress.DataAccess.ConnectionParameters.CustomStringConnectionParameters();
			DevExpress.DataAccess.Sql.CustomSqlQuery customSqlQuery1 = new DevExpress.DataAccess.Sql.CustomSqlQuery();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(dashProcesso_Produtivo_Rendimento));
			DevExpress.DashboardCommon.Dimension dimension6 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure3 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Measure measure4 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Dimension dimension7 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension8 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.ChartPane chartPane1 = new DevExpress.DashboardCommon.ChartPane();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries1 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries2 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.Dimension dimension9 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure5 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Measure measure6 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Dimension dimension32 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension33 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.ChartPane chartPane2 = new DevExpress.DashboardCommon.ChartPane();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries3 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries4 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.Measure measure7 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Card card2 = new DevExpress.DashboardCommon.Card();
			DevExpress.DashboardCommon.CardStretchedLayoutTemplate cardStretchedLayoutTemplate2 = new DevExpress.DashboardCommon.CardStretchedLayoutTemplate();
			DevExpress.DashboardCommon.Dimension dimension10 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension11 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension12 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure8 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Measure measure9 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Card card3 = new DevExpress.DashboardCommon.Card();
			DevExpress.DashboardCommon.CardStretchedLayoutTemplate cardStretchedLayoutTemplate3 = new DevExpress.DashboardCommon.CardStretchedLayoutTemplate();
			DevExpress.DashboardCommon.Dimension dimension13 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension14 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension15 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension16 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension17 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure10 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Measure measure11 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Dimension dimension18 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.ChartPane chartPane3 = new DevExpress.DashboardCommon.ChartPane();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries5 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries6 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.Dimension dimension19 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure12 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Measure measure13 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Dimension dimension20 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.ChartPane chartPane4 = new DevExpress.DashboardCommon.ChartPane();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries7 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.SimpleSeries simpleSeries8 = new DevExpress.DashboardCommon.SimpleSeries();
			DevExpress.DashboardCommon.Dimension dimension21 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension22 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure14 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Measure measure15 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Dimension dimension23 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure16 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Dimension dimension24 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension25 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension26 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure17 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.Dimension dimension27 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension28 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension29 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension30 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Dimension dimension31 = new DevExpress.DashboardCommon.Dimension();
			DevExpress.DashboardCommon.Measure measure18 = new DevExpress.DashboardCommon.Measure();
			DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup1 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
			DevExpress.DashboardCommon.DashboardLayoutTabContainer dashboardLayoutTabContainer1 = new DevExpress.DashboardCommon.DashboardLayoutTabContainer();
			DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage1 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem1 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup2 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem2 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem3 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage2 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
			DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup3 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem4 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem5 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup4 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem6 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup5 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem7 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem8 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage3 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem9 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem10 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem11 = new DevExpress.DashboardCommon.DashboardLayoutItem();
			this.cardDashboardItem1 = new DevExpress.DashboardCommon.CardDashboardItem();
			this.dashboardSqlDataSource1 = new DevExpress.DashboardCommon.DashboardSqlDataSource();
			this.dashboardTabPage1 = new DevExpress.DashboardCommon.DashboardTabPage();
			this.chartDashboardItem1 = new DevExpress.DashboardCommon.ChartDashboardItem();
			this.chartDashboardItem2 = new DevExpress.DashboardCommon.ChartDashboardItem();
			this.cardDashboardItem3 = new DevExpress.DashboardCommon.CardDashboardItem();
			this.dashboardTabPage2 = new DevExpress.DashboardCommon.DashboardTabPage();
			this.cardDashboardItem2 = new DevExpress.DashboardCommon.CardDashboardItem();
			this.tabContainerDashboardItem1 = new DevExpress.DashboardCommon.TabContainerDashboardItem();
			this.chartDashboardItem3 = new DevExpress.DashboardCommon.ChartDashboardItem();
			this.chartDashboardItem4 = new DevExpress.DashboardCommon.ChartDashboardItem();
			this.pieDashboardItem1 = new DevExpress.DashboardCommon.PieDashboardItem();
			this.dashboardItemGroup1 = new DevExpress.DashboardCommon.DashboardItemGroup();
			this.dashboardTabPage3 = new DevExpress.DashboardCommon.DashboardTabPage();
			this.treemapDashboardItem1 = new DevExpress.DashboardCommon.TreemapDashboardItem();
			this.treemapDashboardItem2 = new DevExpress.DashboardCommon.TreemapDashboardItem();
			this.treemapDashboardItem3 = new DevExpress.DashboardCommon.TreemapDashboardItem();
			((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardSqlDataSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabContainerDashboardItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pieDashboardItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardItemGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treemapDashboardItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treemapDashboardItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treemapDashboardItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(dimension31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(measure18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// measure1
			// 
			measure1.DataMember = "Rendimento";
			measure1.NumericFormat.CustomFormatString = "";
			measure1.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Percent;
			// 
			// measure2
			// 
			measure2.DataMember = "Alvo";
			measure2.NumericFormat.CustomFormatString = "";
			measure2.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure2.NumericFormat.IncludeGroupSeparator = true;
			measure2.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// card1
			// 
			card1.AbsoluteVariationNumericFormat.CustomFormatString = "";
			card1.AbsoluteVariationNumericFormat.IncludeGroupSeparator = true;
			card1.AbsoluteVariationNumericFormat.Precision = 2;
			card1.AbsoluteVariationNumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			cardStretchedLayoutTemplate1.BottomValue1.DimensionIndex = 0;
			cardStretchedLayoutTemplate1.BottomValue1.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.PercentVariation;
			cardStretchedLayoutTemplate1.BottomValue1.Visible = false;
			cardStretchedLayoutTemplate1.BottomValue2.DimensionIndex = 0;
			cardStretchedLayoutTemplate1.BottomValue2.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.AbsoluteVariation;
			cardStretchedLayoutTemplate1.BottomValue2.Visible = false;
			cardStretchedLayoutTemplate1.DeltaIndicator.Visible = false;
			cardStretchedLayoutTemplate1.MainValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate1.MainValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.Title;
			cardStretchedLayoutTemplate1.MainValue.Visible = true;
			cardStretchedLayoutTemplate1.Sparkline.Visible = false;
			cardStretchedLayoutTemplate1.SubValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate1.SubValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.Subtitle;
			cardStretchedLayoutTemplate1.SubValue.Visible = true;
			cardStretchedLayoutTemplate1.TopValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate1.TopValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.ActualValue;
			cardStretchedLayoutTemplate1.TopValue.Visible = true;
			card1.LayoutTemplate = cardStretchedLayoutTemplate1;
			card1.AddDataItem("ActualValue", measure1);
			card1.AddDataItem("TargetValue", measure2);
			// 
			// cardDashboardItem1
			// 
			this.cardDashboardItem1.Cards.AddRange(new DevExpress.DashboardCommon.Card[] {
            card1});
			this.cardDashboardItem1.ComponentName = "cardDashboardItem1";
			// 
			// dimension1
			// 
			dimension1.DataMember = "prod_desc";
			// 
			// dimension2
			// 
			dimension2.DataMember = "Linha_Total_Osso";
			// 
			// dimension3
			// 
			dimension3.DataMember = "Linha_Total_Geral";
			// 
			// dimension4
			// 
			dimension4.DataMember = "Qtde_Inicial";
			dimension4.NumericFormat.CustomFormatString = "";
			dimension4.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			dimension4.NumericFormat.IncludeGroupSeparator = true;
			dimension4.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension5
			// 
			dimension5.DataMember = "Qtde_Consumida";
			dimension5.NumericFormat.CustomFormatString = "";
			dimension5.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			dimension5.NumericFormat.IncludeGroupSeparator = true;
			dimension5.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// cardDashboardItem1.DataItemRepository
			// 
			this.cardDashboardItem1.DataItemRepository.Clear();
			this.cardDashboardItem1.DataItemRepository.Add(dimension1, "DataItem0");
			this.cardDashboardItem1.DataItemRepository.Add(measure2, "DataItem1");
			this.cardDashboardItem1.DataItemRepository.Add(measure1, "DataItem2");
			this.cardDashboardItem1.DataItemRepository.Add(dimension2, "DataItem4");
			this.cardDashboardItem1.DataItemRepository.Add(dimension3, "DataItem3");
			this.cardDashboardItem1.DataItemRepository.Add(dimension4, "DataItem5");
			this.cardDashboardItem1.DataItemRepository.Add(dimension5, "DataItem7");
			this.cardDashboardItem1.DataMember = "Query";
			this.cardDashboardItem1.DataSource = this.dashboardSqlDataSource1;
			this.cardDashboardItem1.FilterString = "[DataItem3] = 0 And [DataItem4] = 0";
			this.cardDashboardItem1.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension3,
            dimension2});
			this.cardDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
			this.cardDashboardItem1.Name = "Consumo por Matéria-Prima";
			this.cardDashboardItem1.ParentContainer = this.dashboardTabPage1;
			this.cardDashboardItem1.SeriesDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension1,
            dimension4,
            dimension5});
			this.cardDashboardItem1.ShowCaption = false;
			// 
			// dashboardSqlDataSource1
			// 
			this.dashboardSqlDataSource1.ComponentName = "dashboardSqlDataSource1";
			this.dashboardSqlDataSource1.ConnectionName = "localhost_AZ_Connection";
			customStringConnectionParameters1.ConnectionString = "XpoProvider=MSSqlServer;data source=127.0.0.1,2434;user id=sa;password=<password>" +
    ";initial catalog=DALSALIN;Persist Security Info=true;TrustServerCertificate=Tru" +
    "e";
			this.dashboardSqlDataSource1.ConnectionParameters = customStringConnectionParameters1;
			this.dashboardSqlDataSource1.Name = "SQL Data Source 1";
			customSqlQuery1.Name = "Query";
			customSqlQuery1.Sql = "EXEC sp_Dalsalin_dashProcesso_Produtivo_Rendimento";
			this.dashboardSqlDataSource1.Queries.AddRange(new DevExpress.DataAccess.Sql.SqlQuery[] {
            customSqlQuery1});
			this.dashboardSqlDataSource1.ResultSchemaSerializable = resources.GetString("dashboardSqlDataSource1.ResultSchemaSerializable");
			// 
			// dashboardTabPage1
			// 
			this.dashboardTabPage1.ComponentName = "dashboardTabPage1";
			this.dashboardTabPage1.InteractivityOptions.IgnoreMasterFilters = false;
			this.dashboardTabPage1.InteractivityOptions.IsMasterFilter = true;
			this.dashboardTabPage1.Name = "Dados por Matéria-Prima";
			this.dashboardTabPage1.ShowCaption = true;
			// 
			// dimension6
			// 
			dimension6.DataMember = "prod_desc";
			this.chartDashboardItem1.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension6});
			this.chartDashboardItem1.AxisX.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			this.chartDashboardItem1.AxisX.NumericFormat.IncludeGroupSeparator = true;
			this.chartDashboardItem1.AxisX.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			this.chartDashboardItem1.AxisX.TitleVisible = false;
			this.chartDashboardItem1.ComponentName = "chartDashboardItem1";
			// 
			// measure3
			// 
			measure3.DataMember = "Saldo";
			measure3.NumericFormat.CustomFormatString = "";
			measure3.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure3.NumericFormat.IncludeGroupSeparator = true;
			measure3.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// measure4
			// 
			measure4.DataMember = "Qtde_Consumida";
			measure4.NumericFormat.CustomFormatString = "";
			measure4.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure4.NumericFormat.IncludeGroupSeparator = true;
			measure4.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension7
			// 
			dimension7.DataMember = "Linha_Total_Geral";
			// 
			// dimension8
			// 
			dimension8.DataMember = "Linha_Total_Osso";
			// 
			// chartDashboardItem1.DataItemRepository
			// 
			this.chartDashboardItem1.DataItemRepository.Clear();
			this.chartDashboardItem1.DataItemRepository.Add(measure3, "DataItem1");
			this.chartDashboardItem1.DataItemRepository.Add(dimension6, "DataItem2");
			this.chartDashboardItem1.DataItemRepository.Add(measure4, "DataItem3");
			this.chartDashboardItem1.DataItemRepository.Add(dimension7, "DataItem0");
			this.chartDashboardItem1.DataItemRepository.Add(dimension8, "DataItem4");
			this.chartDashboardItem1.DataMember = "Query";
			this.chartDashboardItem1.DataSource = this.dashboardSqlDataSource1;
			this.chartDashboardItem1.FilterString = "[DataItem0] = 0 And [DataItem4] = 0";
			this.chartDashboardItem1.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension7,
            dimension8});
			this.chartDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
			this.chartDashboardItem1.Name = "Pndente x Produzido (Em Quilos)";
			// 
			// chartPane1
			// 
			chartPane1.Name = "Pane 1";
			chartPane1.PrimaryAxisY.AlwaysShowZeroLevel = true;
			chartPane1.PrimaryAxisY.NumericFormat.CustomFormatString = "";
			chartPane1.PrimaryAxisY.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			chartPane1.PrimaryAxisY.NumericFormat.Precision = 0;
			chartPane1.PrimaryAxisY.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			chartPane1.PrimaryAxisY.ShowGridLines = true;
			chartPane1.PrimaryAxisY.Title = "Kg";
			chartPane1.PrimaryAxisY.TitleVisible = true;
			chartPane1.SecondaryAxisY.AlwaysShowZeroLevel = true;
			chartPane1.SecondaryAxisY.ShowGridLines = false;
			chartPane1.SecondaryAxisY.TitleVisible = true;
			// 
			// simpleSeries1
			// 
			simpleSeries1.Name = "Produzido (Kg)";
			simpleSeries1.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Value;
			simpleSeries1.PointLabelOptions.OverlappingMode = DevExpress.DashboardCommon.PointLabelOverlappingMode.Show;
			simpleSeries1.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries1.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.StackedBar;
			simpleSeries1.AddDataItem("Value", measure4);
			// 
			// simpleSeries2
			// 
			simpleSeries2.Name = "Pendente (Kg)";
			simpleSeries2.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Value;
			simpleSeries2.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries2.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.StackedBar;
			simpleSeries2.AddDataItem("Value", measure3);
			chartPane1.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries1,
            simpleSeries2});
			this.chartDashboardItem1.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            chartPane1});
			this.chartDashboardItem1.ParentContainer = this.dashboardTabPage1;
			this.chartDashboardItem1.ShowCaption = true;
			// 
			// dimension9
			// 
			dimension9.DataMember = "prod_desc";
			this.chartDashboardItem2.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension9});
			this.chartDashboardItem2.AxisX.TitleVisible = false;
			this.chartDashboardItem2.ComponentName = "chartDashboardItem2";
			// 
			// measure5
			// 
			measure5.DataMember = "Qtde_Consumida";
			// 
			// measure6
			// 
			measure6.DataMember = "Saldo";
			// 
			// dimension32
			// 
			dimension32.DataMember = "Linha_Total_Geral";
			// 
			// dimension33
			// 
			dimension33.DataMember = "Linha_Total_Osso";
			// 
			// chartDashboardItem2.DataItemRepository
			// 
			this.chartDashboardItem2.DataItemRepository.Clear();
			this.chartDashboardItem2.DataItemRepository.Add(measure5, "DataItem1");
			this.chartDashboardItem2.DataItemRepository.Add(dimension9, "DataItem2");
			this.chartDashboardItem2.DataItemRepository.Add(measure6, "DataItem3");
			this.chartDashboardItem2.DataItemRepository.Add(dimension32, "DataItem0");
			this.chartDashboardItem2.DataItemRepository.Add(dimension33, "DataItem4");
			this.chartDashboardItem2.DataMember = "Query";
			this.chartDashboardItem2.DataSource = this.dashboardSqlDataSource1;
			this.chartDashboardItem2.FilterString = "[DataItem0] = 0 And [DataItem4] = 0";
			this.chartDashboardItem2.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension32,
            dimension33});
			this.chartDashboardItem2.InteractivityOptions.IgnoreMasterFilters = false;
			this.chartDashboardItem2.Name = "Pendente x Produzido (Em Percentual)";
			// 
			// chartPane2
			// 
			chartPane2.Name = "Pane 1";
			chartPane2.PrimaryAxisY.AlwaysShowZeroLevel = true;
			chartPane2.PrimaryAxisY.ShowGridLines = true;
			chartPane2.PrimaryAxisY.TitleVisible = false;
			chartPane2.SecondaryAxisY.AlwaysShowZeroLevel = true;
			chartPane2.SecondaryAxisY.ShowGridLines = false;
			chartPane2.SecondaryAxisY.TitleVisible = true;
			// 
			// simpleSeries3
			// 
			simpleSeries3.Name = "Produzido";
			simpleSeries3.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Percent;
			simpleSeries3.PointLabelOptions.OverlappingMode = DevExpress.DashboardCommon.PointLabelOverlappingMode.Show;
			simpleSeries3.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries3.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.FullStackedBar;
			simpleSeries3.AddDataItem("Value", measure5);
			// 
			// simpleSeries4
			// 
			simpleSeries4.Name = "Pendente";
			simpleSeries4.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Percent;
			simpleSeries4.PointLabelOptions.OverlappingMode = DevExpress.DashboardCommon.PointLabelOverlappingMode.Show;
			simpleSeries4.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries4.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.FullStackedBar;
			simpleSeries4.AddDataItem("Value", measure6);
			chartPane2.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries3,
            simpleSeries4});
			this.chartDashboardItem2.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            chartPane2});
			this.chartDashboardItem2.ParentContainer = this.dashboardTabPage1;
			this.chartDashboardItem2.ShowCaption = true;
			// 
			// measure7
			// 
			measure7.DataMember = "Qtde_Consumida";
			measure7.NumericFormat.CustomFormatString = "";
			// 
			// card2
			// 
			cardStretchedLayoutTemplate2.BottomValue1.DimensionIndex = 0;
			cardStretchedLayoutTemplate2.BottomValue1.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.PercentVariation;
			cardStretchedLayoutTemplate2.BottomValue1.Visible = false;
			cardStretchedLayoutTemplate2.BottomValue2.DimensionIndex = 0;
			cardStretchedLayoutTemplate2.BottomValue2.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.AbsoluteVariation;
			cardStretchedLayoutTemplate2.BottomValue2.Visible = false;
			cardStretchedLayoutTemplate2.DeltaIndicator.Visible = false;
			cardStretchedLayoutTemplate2.MainValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate2.MainValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.Title;
			cardStretchedLayoutTemplate2.MainValue.Visible = true;
			cardStretchedLayoutTemplate2.Sparkline.Visible = false;
			cardStretchedLayoutTemplate2.SubValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate2.SubValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.Subtitle;
			cardStretchedLayoutTemplate2.SubValue.Visible = true;
			cardStretchedLayoutTemplate2.TopValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate2.TopValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.ActualValue;
			cardStretchedLayoutTemplate2.TopValue.Visible = false;
			card2.LayoutTemplate = cardStretchedLayoutTemplate2;
			card2.AddDataItem("ActualValue", measure7);
			this.cardDashboardItem3.Cards.AddRange(new DevExpress.DashboardCommon.Card[] {
            card2});
			this.cardDashboardItem3.ComponentName = "cardDashboardItem3";
			// 
			// dimension10
			// 
			dimension10.DataMember = "prod_desc";
			// 
			// dimension11
			// 
			dimension11.DataMember = "Qtde_Consumida";
			dimension11.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			dimension11.NumericFormat.IncludeGroupSeparator = true;
			dimension11.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension12
			// 
			dimension12.DataMember = "Linha_Total_Geral";
			// 
			// cardDashboardItem3.DataItemRepository
			// 
			this.cardDashboardItem3.DataItemRepository.Clear();
			this.cardDashboardItem3.DataItemRepository.Add(dimension10, "DataItem0");
			this.cardDashboardItem3.DataItemRepository.Add(measure7, "DataItem1");
			this.cardDashboardItem3.DataItemRepository.Add(dimension11, "DataItem7");
			this.cardDashboardItem3.DataItemRepository.Add(dimension12, "DataItem3");
			this.cardDashboardItem3.DataMember = "Query";
			this.cardDashboardItem3.DataSource = this.dashboardSqlDataSource1;
			this.cardDashboardItem3.FilterString = "[DataItem3] = 1";
			this.cardDashboardItem3.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension12});
			this.cardDashboardItem3.InteractivityOptions.IgnoreMasterFilters = false;
			this.cardDashboardItem3.Name = "Cards 1";
			this.cardDashboardItem3.ParentContainer = this.dashboardTabPage2;
			this.cardDashboardItem3.SeriesDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension10,
            dimension11});
			this.cardDashboardItem3.ShowCaption = false;
			// 
			// dashboardTabPage2
			// 
			this.dashboardTabPage2.ComponentName = "dashboardTabPage2";
			this.dashboardTabPage2.InteractivityOptions.IgnoreMasterFilters = false;
			this.dashboardTabPage2.InteractivityOptions.IsMasterFilter = true;
			this.dashboardTabPage2.Name = "Dados Gerais";
			this.dashboardTabPage2.ShowCaption = true;
			// 
			// measure8
			// 
			measure8.DataMember = "Rendimento";
			measure8.NumericFormat.CustomFormatString = "";
			measure8.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Percent;
			// 
			// measure9
			// 
			measure9.DataMember = "Alvo";
			measure9.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure9.NumericFormat.IncludeGroupSeparator = true;
			measure9.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// card3
			// 
			card3.AbsoluteVariationNumericFormat.IncludeGroupSeparator = true;
			card3.AbsoluteVariationNumericFormat.Precision = 2;
			card3.AbsoluteVariationNumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			cardStretchedLayoutTemplate3.BottomValue1.DimensionIndex = 0;
			cardStretchedLayoutTemplate3.BottomValue1.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.PercentVariation;
			cardStretchedLayoutTemplate3.BottomValue1.Visible = false;
			cardStretchedLayoutTemplate3.BottomValue2.DimensionIndex = 0;
			cardStretchedLayoutTemplate3.BottomValue2.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.AbsoluteVariation;
			cardStretchedLayoutTemplate3.BottomValue2.Visible = false;
			cardStretchedLayoutTemplate3.DeltaIndicator.Visible = false;
			cardStretchedLayoutTemplate3.MainValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate3.MainValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.Title;
			cardStretchedLayoutTemplate3.MainValue.Visible = false;
			cardStretchedLayoutTemplate3.Sparkline.Visible = false;
			cardStretchedLayoutTemplate3.SubValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate3.SubValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.Subtitle;
			cardStretchedLayoutTemplate3.SubValue.Visible = true;
			cardStretchedLayoutTemplate3.TopValue.DimensionIndex = 0;
			cardStretchedLayoutTemplate3.TopValue.ValueType = DevExpress.DashboardCommon.CardRowDataElementType.ActualValue;
			cardStretchedLayoutTemplate3.TopValue.Visible = true;
			card3.LayoutTemplate = cardStretchedLayoutTemplate3;
			card3.AddDataItem("ActualValue", measure8);
			card3.AddDataItem("TargetValue", measure9);
			this.cardDashboardItem2.Cards.AddRange(new DevExpress.DashboardCommon.Card[] {
            card3});
			this.cardDashboardItem2.ComponentName = "cardDashboardItem2";
			// 
			// dimension13
			// 
			dimension13.DataMember = "prod_desc";
			// 
			// dimension14
			// 
			dimension14.DataMember = "Qtde_Inicial";
			dimension14.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			dimension14.NumericFormat.IncludeGroupSeparator = true;
			dimension14.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension15
			// 
			dimension15.DataMember = "Qtde_Consumida";
			dimension15.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			dimension15.NumericFormat.IncludeGroupSeparator = true;
			dimension15.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension16
			// 
			dimension16.DataMember = "Linha_Total_Osso";
			// 
			// cardDashboardItem2.DataItemRepository
			// 
			this.cardDashboardItem2.DataItemRepository.Clear();
			this.cardDashboardItem2.DataItemRepository.Add(dimension13, "DataItem0");
			this.cardDashboardItem2.DataItemRepository.Add(measure9, "DataItem1");
			this.cardDashboardItem2.DataItemRepository.Add(measure8, "DataItem2");
			this.cardDashboardItem2.DataItemRepository.Add(dimension14, "DataItem5");
			this.cardDashboardItem2.DataItemRepository.Add(dimension15, "DataItem7");
			this.cardDashboardItem2.DataItemRepository.Add(dimension16, "DataItem4");
			this.cardDashboardItem2.DataMember = "Query";
			this.cardDashboardItem2.DataSource = this.dashboardSqlDataSource1;
			this.cardDashboardItem2.FilterString = "[DataItem4] = 1";
			this.cardDashboardItem2.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension16});
			this.cardDashboardItem2.InteractivityOptions.IgnoreMasterFilters = false;
			this.cardDashboardItem2.Name = "Rendimento Total";
			this.cardDashboardItem2.ParentContainer = this.dashboardTabPage2;
			this.cardDashboardItem2.SeriesDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension13,
            dimension14,
            dimension15});
			this.cardDashboardItem2.ShowCaption = false;
			// 
			// tabContainerDashboardItem1
			// 
			this.tabContainerDashboardItem1.ComponentName = "tabContainerDashboardItem1";
			this.tabContainerDashboardItem1.Name = "Tab Container 1";
			this.tabContainerDashboardItem1.ShowCaption = true;
			this.tabContainerDashboardItem1.TabPages.AddRange(new DevExpress.DashboardCommon.DashboardTabPage[] {
            this.dashboardTabPage1,
            this.dashboardTabPage2,
            this.dashboardTabPage3});
			// 
			// dimension17
			// 
			dimension17.DataMember = "prod_desc";
			this.chartDashboardItem3.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension17});
			this.chartDashboardItem3.AxisX.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			this.chartDashboardItem3.AxisX.NumericFormat.IncludeGroupSeparator = true;
			this.chartDashboardItem3.AxisX.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			this.chartDashboardItem3.AxisX.TitleVisible = false;
			this.chartDashboardItem3.ComponentName = "chartDashboardItem3";
			// 
			// measure10
			// 
			measure10.DataMember = "Saldo";
			measure10.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure10.NumericFormat.IncludeGroupSeparator = true;
			measure10.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// measure11
			// 
			measure11.DataMember = "Qtde_Consumida";
			measure11.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure11.NumericFormat.IncludeGroupSeparator = true;
			measure11.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension18
			// 
			dimension18.DataMember = "Linha_Total_Osso";
			// 
			// chartDashboardItem3.DataItemRepository
			// 
			this.chartDashboardItem3.DataItemRepository.Clear();
			this.chartDashboardItem3.DataItemRepository.Add(measure10, "DataItem1");
			this.chartDashboardItem3.DataItemRepository.Add(dimension17, "DataItem2");
			this.chartDashboardItem3.DataItemRepository.Add(measure11, "DataItem3");
			this.chartDashboardItem3.DataItemRepository.Add(dimension18, "DataItem0");
			this.chartDashboardItem3.DataMember = "Query";
			this.chartDashboardItem3.DataSource = this.dashboardSqlDataSource1;
			this.chartDashboardItem3.FilterString = "[DataItem0] = 1";
			this.chartDashboardItem3.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension18});
			this.chartDashboardItem3.InteractivityOptions.IgnoreMasterFilters = false;
			this.chartDashboardItem3.Name = "Pendente x Produzido (Em Quilos)";
			// 
			// chartPane3
			// 
			chartPane3.Name = "Pane 1";
			chartPane3.PrimaryAxisY.AlwaysShowZeroLevel = true;
			chartPane3.PrimaryAxisY.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			chartPane3.PrimaryAxisY.NumericFormat.Precision = 0;
			chartPane3.PrimaryAxisY.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			chartPane3.PrimaryAxisY.ShowGridLines = true;
			chartPane3.PrimaryAxisY.Title = "Kg";
			chartPane3.PrimaryAxisY.TitleVisible = true;
			chartPane3.SecondaryAxisY.AlwaysShowZeroLevel = true;
			chartPane3.SecondaryAxisY.ShowGridLines = false;
			chartPane3.SecondaryAxisY.TitleVisible = true;
			// 
			// simpleSeries5
			// 
			simpleSeries5.Name = "Produzido (Kg)";
			simpleSeries5.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Value;
			simpleSeries5.PointLabelOptions.OverlappingMode = DevExpress.DashboardCommon.PointLabelOverlappingMode.Show;
			simpleSeries5.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries5.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.StackedBar;
			simpleSeries5.AddDataItem("Value", measure11);
			// 
			// simpleSeries6
			// 
			simpleSeries6.Name = "Pendente (Kg)";
			simpleSeries6.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Value;
			simpleSeries6.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries6.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.StackedBar;
			simpleSeries6.AddDataItem("Value", measure10);
			chartPane3.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries5,
            simpleSeries6});
			this.chartDashboardItem3.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            chartPane3});
			this.chartDashboardItem3.ParentContainer = this.dashboardTabPage2;
			this.chartDashboardItem3.ShowCaption = true;
			// 
			// dimension19
			// 
			dimension19.DataMember = "prod_desc";
			this.chartDashboardItem4.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension19});
			this.chartDashboardItem4.AxisX.TitleVisible = false;
			this.chartDashboardItem4.ComponentName = "chartDashboardItem4";
			// 
			// measure12
			// 
			measure12.DataMember = "Qtde_Consumida";
			// 
			// measure13
			// 
			measure13.DataMember = "Saldo";
			// 
			// dimension20
			// 
			dimension20.DataMember = "Linha_Total_Osso";
			// 
			// chartDashboardItem4.DataItemRepository
			// 
			this.chartDashboardItem4.DataItemRepository.Clear();
			this.chartDashboardItem4.DataItemRepository.Add(measure12, "DataItem1");
			this.chartDashboardItem4.DataItemRepository.Add(dimension19, "DataItem2");
			this.chartDashboardItem4.DataItemRepository.Add(measure13, "DataItem3");
			this.chartDashboardItem4.DataItemRepository.Add(dimension20, "DataItem0");
			this.chartDashboardItem4.DataMember = "Query";
			this.chartDashboardItem4.DataSource = this.dashboardSqlDataSource1;
			this.chartDashboardItem4.FilterString = "[DataItem0] = 1";
			this.chartDashboardItem4.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension20});
			this.chartDashboardItem4.InteractivityOptions.IgnoreMasterFilters = false;
			this.chartDashboardItem4.Name = "Pendente x Produzido (Em Percentual)";
			// 
			// chartPane4
			// 
			chartPane4.Name = "Pane 1";
			chartPane4.PrimaryAxisY.AlwaysShowZeroLevel = true;
			chartPane4.PrimaryAxisY.ShowGridLines = true;
			chartPane4.PrimaryAxisY.TitleVisible = false;
			chartPane4.SecondaryAxisY.AlwaysShowZeroLevel = true;
			chartPane4.SecondaryAxisY.ShowGridLines = false;
			chartPane4.SecondaryAxisY.TitleVisible = true;
			// 
			// simpleSeries7
			// 
			simpleSeries7.Name = "Produzido";
			simpleSeries7.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Percent;
			simpleSeries7.PointLabelOptions.OverlappingMode = DevExpress.DashboardCommon.PointLabelOverlappingMode.Show;
			simpleSeries7.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries7.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.FullStackedBar;
			simpleSeries7.AddDataItem("Value", measure12);
			// 
			// simpleSeries8
			// 
			simpleSeries8.Name = "Pendente";
			simpleSeries8.PointLabelOptions.ContentType = DevExpress.DashboardCommon.PointLabelContentTypeEx.Percent;
			simpleSeries8.PointLabelOptions.OverlappingMode = DevExpress.DashboardCommon.PointLabelOverlappingMode.Show;
			simpleSeries8.PointLabelOptions.ShowForZeroValues = true;
			simpleSeries8.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.FullStackedBar;
			simpleSeries8.AddDataItem("Value", measure13);
			chartPane4.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries7,
            simpleSeries8});
			this.chartDashboardItem4.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            chartPane4});
			this.chartDashboardItem4.ParentContainer = this.dashboardItemGroup1;
			this.chartDashboardItem4.ShowCaption = false;
			// 
			// pieDashboardItem1
			// 
			this.pieDashboardItem1.ComponentName = "pieDashboardItem1";
			// 
			// dimension21
			// 
			dimension21.DataMember = "Linha_Total_Osso";
			// 
			// dimension22
			// 
			dimension22.DataMember = "prod_desc";
			// 
			// measure14
			// 
			measure14.DataMember = "Qtde_Consumida";
			measure14.Name = "Produzido";
			measure14.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure14.NumericFormat.IncludeGroupSeparator = true;
			measure14.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// measure15
			// 
			measure15.DataMember = "Saldo";
			measure15.Name = "Pendente";
			// 
			// pieDashboardItem1.DataItemRepository
			// 
			this.pieDashboardItem1.DataItemRepository.Clear();
			this.pieDashboardItem1.DataItemRepository.Add(dimension21, "DataItem0");
			this.pieDashboardItem1.DataItemRepository.Add(dimension22, "DataItem1");
			this.pieDashboardItem1.DataItemRepository.Add(measure14, "DataItem2");
			this.pieDashboardItem1.DataItemRepository.Add(measure15, "DataItem3");
			this.pieDashboardItem1.DataMember = "Query";
			this.pieDashboardItem1.DataSource = this.dashboardSqlDataSource1;
			this.pieDashboardItem1.FilterString = "[DataItem0] = 1";
			this.pieDashboardItem1.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension21});
			this.pieDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
			this.pieDashboardItem1.Name = "Pendente x Produzido (Em Quilos)";
			this.pieDashboardItem1.ParentContainer = this.dashboardItemGroup1;
			this.pieDashboardItem1.SeriesDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension22});
			this.pieDashboardItem1.ShowCaption = false;
			this.pieDashboardItem1.ShowPieCaptions = false;
			this.pieDashboardItem1.Values.AddRange(new DevExpress.DashboardCommon.Measure[] {
            measure14,
            measure15});
			// 
			// dashboardItemGroup1
			// 
			this.dashboardItemGroup1.ComponentName = "dashboardItemGroup1";
			this.dashboardItemGroup1.InteractivityOptions.IgnoreMasterFilters = true;
			this.dashboardItemGroup1.InteractivityOptions.IsMasterFilter = false;
			this.dashboardItemGroup1.Name = "Pendente x Produzido (Em Percentual)";
			this.dashboardItemGroup1.ParentContainer = this.dashboardTabPage2;
			this.dashboardItemGroup1.ShowCaption = true;
			// 
			// dashboardTabPage3
			// 
			this.dashboardTabPage3.ComponentName = "dashboardTabPage3";
			this.dashboardTabPage3.InteractivityOptions.IgnoreMasterFilters = false;
			this.dashboardTabPage3.InteractivityOptions.IsMasterFilter = true;
			this.dashboardTabPage3.Name = "Mapa";
			this.dashboardTabPage3.ShowCaption = true;
			// 
			// dimension23
			// 
			dimension23.DataMember = "prod_desc";
			this.treemapDashboardItem1.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension23});
			this.treemapDashboardItem1.ComponentName = "treemapDashboardItem1";
			// 
			// measure16
			// 
			measure16.DataMember = "Qtde_Inicial";
			measure16.NumericFormat.CustomFormatString = "";
			measure16.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure16.NumericFormat.IncludeGroupSeparator = true;
			measure16.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension24
			// 
			dimension24.DataMember = "Linha_Total_Osso";
			// 
			// dimension25
			// 
			dimension25.DataMember = "Linha_Total_Geral";
			// 
			// treemapDashboardItem1.DataItemRepository
			// 
			this.treemapDashboardItem1.DataItemRepository.Clear();
			this.treemapDashboardItem1.DataItemRepository.Add(dimension23, "DataItem0");
			this.treemapDashboardItem1.DataItemRepository.Add(measure16, "DataItem1");
			this.treemapDashboardItem1.DataItemRepository.Add(dimension24, "DataItem2");
			this.treemapDashboardItem1.DataItemRepository.Add(dimension25, "DataItem3");
			this.treemapDashboardItem1.DataMember = "Query";
			this.treemapDashboardItem1.DataSource = this.dashboardSqlDataSource1;
			this.treemapDashboardItem1.FilterString = "[DataItem3] = 0 And [DataItem2] = 0";
			this.treemapDashboardItem1.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension24,
            dimension25});
			this.treemapDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
			this.treemapDashboardItem1.Name = "Previsto (Saldo Inicial)";
			this.treemapDashboardItem1.ParentContainer = this.dashboardTabPage3;
			this.treemapDashboardItem1.ShowCaption = true;
			this.treemapDashboardItem1.TilesLabelContentType = DevExpress.DashboardCommon.TreemapValueType.Percent;
			this.treemapDashboardItem1.TilesTooltipContentType = DevExpress.DashboardCommon.TreemapValueType.Value;
			this.treemapDashboardItem1.Values.AddRange(new DevExpress.DashboardCommon.Measure[] {
            measure16});
			// 
			// dimension26
			// 
			dimension26.DataMember = "prod_desc";
			this.treemapDashboardItem2.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension26});
			this.treemapDashboardItem2.ComponentName = "treemapDashboardItem2";
			// 
			// measure17
			// 
			measure17.DataMember = "Saldo";
			measure17.NumericFormat.CustomFormatString = "";
			measure17.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure17.NumericFormat.IncludeGroupSeparator = true;
			measure17.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// dimension27
			// 
			dimension27.DataMember = "Linha_Total_Osso";
			// 
			// dimension28
			// 
			dimension28.DataMember = "Linha_Total_Geral";
			// 
			// treemapDashboardItem2.DataItemRepository
			// 
			this.treemapDashboardItem2.DataItemRepository.Clear();
			this.treemapDashboardItem2.DataItemRepository.Add(dimension26, "DataItem0");
			this.treemapDashboardItem2.DataItemRepository.Add(measure17, "DataItem1");
			this.treemapDashboardItem2.DataItemRepository.Add(dimension27, "DataItem2");
			this.treemapDashboardItem2.DataItemRepository.Add(dimension28, "DataItem3");
			this.treemapDashboardItem2.DataMember = "Query";
			this.treemapDashboardItem2.DataSource = this.dashboardSqlDataSource1;
			this.treemapDashboardItem2.FilterString = "[DataItem3] = 0 And [DataItem2] = 0";
			this.treemapDashboardItem2.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension27,
            dimension28});
			this.treemapDashboardItem2.InteractivityOptions.IgnoreMasterFilters = false;
			this.treemapDashboardItem2.Name = "Pendente (Perdas ou Diferenças)";
			this.treemapDashboardItem2.ParentContainer = this.dashboardTabPage3;
			this.treemapDashboardItem2.ShowCaption = true;
			this.treemapDashboardItem2.TilesLabelContentType = DevExpress.DashboardCommon.TreemapValueType.Percent;
			this.treemapDashboardItem2.TilesTooltipContentType = DevExpress.DashboardCommon.TreemapValueType.Value;
			this.treemapDashboardItem2.Values.AddRange(new DevExpress.DashboardCommon.Measure[] {
            measure17});
			// 
			// dimension29
			// 
			dimension29.DataMember = "prod_desc";
			this.treemapDashboardItem3.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension29});
			this.treemapDashboardItem3.ComponentName = "treemapDashboardItem3";
			// 
			// dimension30
			// 
			dimension30.DataMember = "Linha_Total_Osso";
			// 
			// dimension31
			// 
			dimension31.DataMember = "Linha_Total_Geral";
			// 
			// measure18
			// 
			measure18.DataMember = "Qtde_Consumida";
			measure18.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
			measure18.NumericFormat.IncludeGroupSeparator = true;
			measure18.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
			// 
			// treemapDashboardItem3.DataItemRepository
			// 
			this.treemapDashboardItem3.DataItemRepository.Clear();
			this.treemapDashboardItem3.DataItemRepository.Add(dimension29, "DataItem0");
			this.treemapDashboardItem3.DataItemRepository.Add(dimension30, "DataItem2");
			this.treemapDashboardItem3.DataItemRepository.Add(dimension31, "DataItem3");
			this.treemapDashboardItem3.DataItemRepository.Add(measure18, "DataItem4");
			this.treemapDashboardItem3.DataMember = "Query";
			this.treemapDashboardItem3.DataSource = this.dashboardSqlDataSource1;
			this.treemapDashboardItem3.FilterString = "[DataItem3] = 0 And [DataItem2] = 0";
			this.treemapDashboardItem3.HiddenDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension30,
            dimension31});
			this.treemapDashboardItem3.InteractivityOptions.IgnoreMasterFilters = false;
			this.treemapDashboardItem3.Name = "Produzido";
			this.treemapDashboardItem3.ParentContainer = this.dashboardTabPage3;
			this.treemapDashboardItem3.ShowCaption = true;
			this.treemapDashboardItem3.TilesLabelContentType = DevExpress.DashboardCommon.TreemapValueType.Percent;
			this.treemapDashboardItem3.TilesTooltipContentType = DevExpress.DashboardCommon.TreemapValueType.Value;
			this.treemapDashboardItem3.Values.AddRange(new DevExpress.DashboardCommon.Measure[] {
            measure18});
			// 
			// DataSources
			// 
			this.DataSources.AddRange(new DevExpress.DashboardCommon.IDashboardDataSource[] {
            this.dashboardSqlDataSource1});
			// 
			// Groups
			// 
			this.Groups.AddRange(new DevExpress.DashboardCommon.DashboardItemGroup[] {
            this.dashboardItemGroup1});
			// 
			// Items
			// 
			this.Items.AddRange(new DevExpress.DashboardCommon.DashboardItem[] {
            this.tabContainerDashboardItem1,
            this.cardDashboardItem1,
            this.cardDashboardItem2,
            this.cardDashboardItem3,
            this.chartDashboardItem1,
            this.chartDashboardItem2,
            this.chartDashboardItem3,
            this.chartDashboardItem4,
            this.pieDashboardItem1,
            this.treemapDashboardItem1,
            this.treemapDashboardItem2,
            this.treemapDashboardItem3});
			// 
			// LayoutRoot
			// 
			dashboardLayoutItem1.DashboardItem = this.cardDashboardItem1;
			dashboardLayoutItem1.Weight = 23.4860883797054D;
			dashboardLayoutItem2.DashboardItem = this.chartDashboardItem1;
			dashboardLayoutItem2.Weight = 44.509345794392523D;
			dashboardLayoutItem3.DashboardItem = this.chartDashboardItem2;
			dashboardLayoutItem3.Weight = 55.490654205607477D;
			dashboardLayoutGroup2.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem2,
            dashboardLayoutItem3});
			dashboardLayoutGroup2.DashboardItem = null;
			dashboardLayoutGroup2.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Vertical;
			dashboardLayoutGroup2.Weight = 76.513911620294598D;
			dashboardLayoutTabPage1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem1,
            dashboardLayoutGroup2});
			dashboardLayoutTabPage1.DashboardItem = this.dashboardTabPage1;
			dashboardLayoutTabPage1.Weight = 100D;
			dashboardLayoutItem4.DashboardItem = this.cardDashboardItem3;
			dashboardLayoutItem4.Weight = 24.532710280373834D;
			dashboardLayoutItem5.DashboardItem = this.cardDashboardItem2;
			dashboardLayoutItem5.Weight = 75.467289719626166D;
			dashboardLayoutGroup3.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem4,
            dashboardLayoutItem5});
			dashboardLayoutGroup3.DashboardItem = null;
			dashboardLayoutGroup3.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Vertical;
			dashboardLayoutGroup3.Weight = 27.086743044189852D;
			dashboardLayoutItem6.DashboardItem = this.chartDashboardItem3;
			dashboardLayoutItem6.Weight = 50.584112149532714D;
			dashboardLayoutItem7.DashboardItem = this.chartDashboardItem4;
			dashboardLayoutItem7.Weight = 49.942594718714121D;
			dashboardLayoutItem8.DashboardItem = this.pieDashboardItem1;
			dashboardLayoutItem8.Weight = 50.057405281285879D;
			dashboardLayoutGroup5.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem7,
            dashboardLayoutItem8});
			dashboardLayoutGroup5.DashboardItem = this.dashboardItemGroup1;
			dashboardLayoutGroup5.Weight = 49.415887850467286D;
			dashboardLayoutGroup4.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem6,
            dashboardLayoutGroup5});
			dashboardLayoutGroup4.DashboardItem = null;
			dashboardLayoutGroup4.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Vertical;
			dashboardLayoutGroup4.Weight = 72.91325695581014D;
			dashboardLayoutTabPage2.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutGroup3,
            dashboardLayoutGroup4});
			dashboardLayoutTabPage2.DashboardItem = this.dashboardTabPage2;
			dashboardLayoutTabPage2.Weight = 100D;
			dashboardLayoutItem9.DashboardItem = this.treemapDashboardItem1;
			dashboardLayoutItem9.Weight = 30.257009345794394D;
			dashboardLayoutItem10.DashboardItem = this.treemapDashboardItem3;
			dashboardLayoutItem10.Weight = 30.724299065420561D;
			dashboardLayoutItem11.DashboardItem = this.treemapDashboardItem2;
			dashboardLayoutItem11.Weight = 39.018691588785046D;
			dashboardLayoutTabPage3.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem9,
            dashboardLayoutItem10,
            dashboardLayoutItem11});
			dashboardLayoutTabPage3.DashboardItem = this.dashboardTabPage3;
			dashboardLayoutTabPage3.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Vertical;
			dashboardLayoutTabPage3.Weight = 100D;
			dashboardLayoutTabContainer1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutTabPage1,
            dashboardLayoutTabPage2,
            dashboardLayoutTabPage3});
			dashboardLayoutTabContainer1.DashboardItem = this.tabContainerDashboardItem1;
			dashboardLayoutTabContainer1.Weight = 100D;
			dashboardLayoutGroup1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutTabContainer1});
			dashboardLayoutGroup1.DashboardItem = null;
			dashboardLayoutGroup1.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Vertical;
			dashboardLayoutGroup1.Weight = 100D;
			this.LayoutRoot = dashboardLayoutGroup1;
			// 
			// Title
			// 
			this.Title.Text = "Dashboard";
			this.Title.Visible = false;
			((System.ComponentModel.ISupportInitialize)(measure1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardSqlDataSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cardDashboardItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabContainerDashboardItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartDashboardItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pieDashboardItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardItemGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dashboardTabPage3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treemapDashboardItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treemapDashboardItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(dimension31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(measure18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treemapDashboardItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}
