/*
 * Defines a DevExpress dashboard over rows of Indicadores_OS_Interna.Linha, read through one
 * object data source that adds six calculated fields. Every visual item and filter uses that same
 * source. A card item, three charts and a donut sit on five pages of one tab container. Eight
 * combo boxes in a horizontal row above them serve as filter elements. The constructor builds the
 * whole layout, and the static constructor registers the row type before any instance exists.
 */
using System;
using System.ComponentModel;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using BriveVan.Negocios.Producao.OS_Interna;

namespace BriveVan.Producao.Manutencao_OS_Interna
{
    public class dashOS_Interna_Indicadores : DevExpress.DashboardCommon.Dashboard
    {
        public dashOS_Interna_Indicadores()
        {
            // Builds the data source, items and layout. The data source is given only a row type
            // here, which defines its fields but supplies no rows.
            InitializeComponent();
        }

        static dashOS_Interna_Indicadores()
        {
            // Linha is the data source type, so DevExpress deserialization must accept it when a
            // saved layout is loaded. A static constructor runs before the first instance is
            // built.
            DevExpress.Utils.DeserializationSettings.RegisterTrustedClass(typeof(Indicadores_OS_Interna.Linha));
        }


        protected override void  Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs in every case, after the owned container is released.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Names both the data source and the tab container, so renaming it changes both.
        /// </summary>
        public const string cntFonte_Dados = "Indicadores";

        #region Designer generated code

        /// <summary>
        /// Counting fields return Null on non-matching rows so CountDistinct skips them; a 0 there
        /// would add one extra distinct value. MTTR is corrective hours over distinct corrective
        /// orders, e.g. 12 h over 3 orders gives 4.0, and 0 when there are none. The 1.0 factor
        /// makes 5 of 20 orders give 0.25 (25.0%) instead of an integer zero.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.DashboardCommon.CalculatedField calculatedField1 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField2 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField3 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField4 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField5 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField6 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.Measure measure1 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Card card1 = new DevExpress.DashboardCommon.Card();
            DevExpress.DashboardCommon.Measure measure2 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Card card2 = new DevExpress.DashboardCommon.Card();
            DevExpress.DashboardCommon.Measure measure3 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Card card3 = new DevExpress.DashboardCommon.Card();
            DevExpress.DashboardCommon.Measure measure4 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Card card4 = new DevExpress.DashboardCommon.Card();
            DevExpress.DashboardCommon.Measure measure5 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Card card5 = new DevExpress.DashboardCommon.Card();
            DevExpress.DashboardCommon.Measure measure6 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Card card6 = new DevExpress.DashboardCommon.Card();
            DevExpress.DashboardCommon.Dimension dimension1 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension2 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.ChartPane chartPane1 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.Measure measure7 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries1 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.Dimension dimension3 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.ChartPane chartPane2 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.Measure measure8 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries2 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.Measure measure9 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries3 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.Dimension dimension4 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.ChartPane chartPane3 = new DevExpress.DashboardCommon.ChartPane();
            DevExpress.DashboardCommon.Measure measure10 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.SimpleSeries simpleSeries4 = new DevExpress.DashboardCommon.SimpleSeries();
            DevExpress.DashboardCommon.Dimension dimension5 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Measure measure11 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.Dimension dimension6 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension7 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension8 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension9 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension10 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension11 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension12 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.Dimension dimension13 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup1 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup2 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem1 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem2 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem3 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem4 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem5 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem6 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem7 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem8 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutTabContainer dashboardLayoutTabContainer1 = new DevExpress.DashboardCommon.DashboardLayoutTabContainer();
            DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage1 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem9 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem10 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            textBoxDashboardItem_Legenda = new DevExpress.DashboardCommon.TextBoxDashboardItem();
            DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage2 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem11 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage3 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem12 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage4 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem13 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutTabPage dashboardLayoutTabPage5 = new DevExpress.DashboardCommon.DashboardLayoutTabPage();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem14 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            tabContainerDashboardItem_Indicadores = new DevExpress.DashboardCommon.TabContainerDashboardItem();
            dashboardTabPage_Resumo = new DevExpress.DashboardCommon.DashboardTabPage();
            dashboardTabPage_Mensal = new DevExpress.DashboardCommon.DashboardTabPage();
            dashboardTabPage_Horas = new DevExpress.DashboardCommon.DashboardTabPage();
            dashboardTabPage_Equipamentos = new DevExpress.DashboardCommon.DashboardTabPage();
            dashboardTabPage_Problemas = new DevExpress.DashboardCommon.DashboardTabPage();
            dashboardObjectDataSource_Indicadores = new DevExpress.DashboardCommon.DashboardObjectDataSource();
            cardDashboardItem_Totais = new DevExpress.DashboardCommon.CardDashboardItem();
            chartDashboardItem_Mensal = new DevExpress.DashboardCommon.ChartDashboardItem();
            chartDashboardItem_Horas = new DevExpress.DashboardCommon.ChartDashboardItem();
            chartDashboardItem_Pareto = new DevExpress.DashboardCommon.ChartDashboardItem();
            pieDashboardItem_Problemas = new DevExpress.DashboardCommon.PieDashboardItem();
            comboBoxDashboardItem_Situacao = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            comboBoxDashboardItem_Natureza = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            comboBoxDashboardItem_Tipo = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            comboBoxDashboardItem_Area = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            comboBoxDashboardItem_Centro = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            comboBoxDashboardItem_Equipamento = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            comboBoxDashboardItem_Problema = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            comboBoxDashboardItem_Tecnico = new DevExpress.DashboardCommon.ComboBoxDashboardItem();
            ((System.ComponentModel.ISupportInitialize)(textBoxDashboardItem_Legenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabContainerDashboardItem_Indicadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Mensal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Horas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Equipamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Problemas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardObjectDataSource_Indicadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cardDashboardItem_Totais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartDashboardItem_Mensal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartDashboardItem_Horas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chartDashboardItem_Pareto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pieDashboardItem_Problemas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Area)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Centro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Equipamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Problema)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Tecnico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dashboardObjectDataSource_Indicadores
            // 
            calculatedField1.DataType = DevExpress.DashboardCommon.CalculatedFieldType.Integer;
            calculatedField1.Expression = "Iif([Situacao] = \'Em aberto\', [OS_ID], Null)";
            calculatedField1.Name = "OS_Em_Aberto";
            calculatedField2.DataType = DevExpress.DashboardCommon.CalculatedFieldType.Integer;
            calculatedField2.Expression = "Iif([Natureza] = \'Corretiva\', [OS_ID], Null)";
            calculatedField2.Name = "OS_Corretiva";
            calculatedField3.DataType = DevExpress.DashboardCommon.CalculatedFieldType.Integer;
            calculatedField3.Expression = "Iif([Natureza] = \'Preventiva\', [OS_ID], Null)";
            calculatedField3.Name = "OS_Preventiva";
            calculatedField4.DataType = DevExpress.DashboardCommon.CalculatedFieldType.Decimal;
            calculatedField4.Expression = "Iif([Natureza] = \'Corretiva\', [Horas_Manutencao], 0)";
            calculatedField4.Name = "Horas_Manutencao_Corretiva";
            calculatedField5.DataType = DevExpress.DashboardCommon.CalculatedFieldType.Decimal;
            calculatedField5.Expression = "Iif(CountDistinct([OS_Corretiva]) = 0, 0, Sum([Horas_Manutencao_Corretiva]) / Cou" +
    "ntDistinct([OS_Corretiva]))";
            calculatedField5.Name = "MTTR_Horas";
            calculatedField6.DataType = DevExpress.DashboardCommon.CalculatedFieldType.Decimal;
            calculatedField6.Expression = "Iif(CountDistinct([OS_ID]) = 0, 0, CountDistinct([OS_Preventiva]) * 1.0 / CountD" +
    "istinct([OS_ID]))";
            calculatedField6.Name = "Perc_Preventiva";
            this.dashboardObjectDataSource_Indicadores.CalculatedFields.AddRange(new DevExpress.DashboardCommon.CalculatedField[] {
            calculatedField1,
            calculatedField2,
            calculatedField3,
            calculatedField4,
            calculatedField5,
            calculatedField6});
            this.dashboardObjectDataSource_Indicadores.ComponentName = "dashboardObjectDataSource_Indicadores";
            this.dashboardObjectDataSource_Indicadores.DataSource = typeof(BriveVan.Negocios.Producao.OS_Interna.Indicadores_OS_Interna.Linha);
            this.dashboardObjectDataSource_Indicadores.Name = cntFonte_Dados;
            // 
            // cardDashboardItem_Totais
            // 
            measure1.DataMember = "OS_ID";
            measure1.Name = "OS no período";
            measure1.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
            measure1.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
            measure1.NumericFormat.Precision = 0;
            measure1.SummaryType = DevExpress.DashboardCommon.SummaryType.CountDistinct;
            card1.ActualValue = measure1;
            card1.Name = "OS no período";
            measure2.DataMember = "OS_Em_Aberto";
            measure2.Name = "Em aberto";
            measure2.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
            measure2.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
            measure2.NumericFormat.Precision = 0;
            measure2.SummaryType = DevExpress.DashboardCommon.SummaryType.CountDistinct;
            card2.ActualValue = measure2;
            card2.Name = "Em aberto";
            measure3.DataMember = "Horas_Parada";
            measure3.Name = "Horas parada";
            measure3.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
            measure3.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
            measure3.NumericFormat.Precision = 0;
            card3.ActualValue = measure3;
            card3.Name = "Horas parada";
            measure4.DataMember = "Horas_Manutencao";
            measure4.Name = "Horas manutenção";
            measure4.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
            measure4.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
            measure4.NumericFormat.Precision = 0;
            card4.ActualValue = measure4;
            card4.Name = "Horas manutenção";
            measure5.DataMember = "MTTR_Horas";
            measure5.Name = "MTTR (h)";
            measure5.NumericFormat.Unit = DevExpress.DashboardCommon.DataItemNumericUnit.Ones;
            measure5.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Number;
            measure5.NumericFormat.Precision = 1;
            card5.ActualValue = measure5;
            card5.Name = "MTTR (h)";
            measure6.DataMember = "Perc_Preventiva";
            measure6.Name = "% Preventivas";
            measure6.NumericFormat.FormatType = DevExpress.DashboardCommon.DataItemNumericFormatType.Percent;
            measure6.NumericFormat.Precision = 1;
            card6.ActualValue = measure6;
            card6.Name = "% Preventivas";
            this.cardDashboardItem_Totais.DataItemRepository.Clear();
            this.cardDashboardItem_Totais.DataItemRepository.Add(measure1, "DataItem0");
            this.cardDashboardItem_Totais.DataItemRepository.Add(measure2, "DataItem1");
            this.cardDashboardItem_Totais.DataItemRepository.Add(measure3, "DataItem2");
            this.cardDashboardItem_Totais.DataItemRepository.Add(measure4, "DataItem3");
            this.cardDashboardItem_Totais.DataItemRepository.Add(measure5, "DataItem4");
            this.cardDashboardItem_Totais.DataItemRepository.Add(measure6, "DataItem5");
            this.cardDashboardItem_Totais.Cards.AddRange(new DevExpress.DashboardCommon.Card[] {
            card1,
            card2,
            card3,
            card4,
            card5,
            card6});
            this.cardDashboardItem_Totais.ComponentName = "cardDashboardItem_Totais";
            this.cardDashboardItem_Totais.DataSource = this.dashboardObjectDataSource_Indicadores;
            this.cardDashboardItem_Totais.Name = "Totais";
            this.cardDashboardItem_Totais.ParentContainer = dashboardTabPage_Resumo;
            this.cardDashboardItem_Totais.ShowCaption = false;
            // 
            // chartDashboardItem_Mensal
            // 
            dimension1.DataMember = "Emissao";
            dimension1.DateTimeGroupInterval = DevExpress.DashboardCommon.DateTimeGroupInterval.MonthYear;
            this.chartDashboardItem_Mensal.DataItemRepository.Clear();
            this.chartDashboardItem_Mensal.DataItemRepository.Add(measure7, "DataItem0");
            this.chartDashboardItem_Mensal.DataItemRepository.Add(dimension1, "DataItem1");
            this.chartDashboardItem_Mensal.DataItemRepository.Add(dimension2, "DataItem2");
            this.chartDashboardItem_Mensal.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension1});
            this.chartDashboardItem_Mensal.ComponentName = "chartDashboardItem_Mensal";
            this.chartDashboardItem_Mensal.DataSource = this.dashboardObjectDataSource_Indicadores;
            chartPane1.Name = "Pane 1";
            measure7.DataMember = "OS_ID";
            measure7.Name = "OS";
            measure7.SummaryType = DevExpress.DashboardCommon.SummaryType.CountDistinct;
            simpleSeries1.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.StackedBar;
            simpleSeries1.Value = measure7;
            chartPane1.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries1});
            this.chartDashboardItem_Mensal.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            chartPane1});
            this.chartDashboardItem_Mensal.Name = "OS por mês e natureza";
            this.chartDashboardItem_Mensal.ParentContainer = dashboardTabPage_Mensal;
            dimension2.DataMember = "Natureza";
            this.chartDashboardItem_Mensal.SeriesDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension2});
            // 
            // chartDashboardItem_Horas
            // 
            dimension3.DataMember = "Emissao";
            dimension3.DateTimeGroupInterval = DevExpress.DashboardCommon.DateTimeGroupInterval.MonthYear;
            this.chartDashboardItem_Horas.DataItemRepository.Clear();
            this.chartDashboardItem_Horas.DataItemRepository.Add(measure8, "DataItem0");
            this.chartDashboardItem_Horas.DataItemRepository.Add(measure9, "DataItem1");
            this.chartDashboardItem_Horas.DataItemRepository.Add(dimension3, "DataItem2");
            this.chartDashboardItem_Horas.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension3});
            this.chartDashboardItem_Horas.ComponentName = "chartDashboardItem_Horas";
            this.chartDashboardItem_Horas.DataSource = this.dashboardObjectDataSource_Indicadores;
            chartPane2.Name = "Pane 1";
            measure8.DataMember = "Horas_Parada";
            measure8.Name = "Parada";
            simpleSeries2.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.Line;
            simpleSeries2.Value = measure8;
            measure9.DataMember = "Horas_Manutencao";
            measure9.Name = "Manutenção";
            simpleSeries3.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.Line;
            simpleSeries3.Value = measure9;
            chartPane2.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries2,
            simpleSeries3});
            this.chartDashboardItem_Horas.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            chartPane2});
            this.chartDashboardItem_Horas.Name = "Horas de parada e de manutenção por mês";
            this.chartDashboardItem_Horas.ParentContainer = dashboardTabPage_Horas;
            // 
            // chartDashboardItem_Pareto
            // 
            measure10.DataMember = "Horas_Parada";
            measure10.Name = "Horas de parada";
            dimension4.DataMember = "Equipamento";
            dimension4.TopNOptions.Count = 10;
            dimension4.TopNOptions.Enabled = true;
            dimension4.TopNOptions.Measure = measure10;
            this.chartDashboardItem_Pareto.DataItemRepository.Clear();
            this.chartDashboardItem_Pareto.DataItemRepository.Add(measure10, "DataItem0");
            this.chartDashboardItem_Pareto.DataItemRepository.Add(dimension4, "DataItem1");
            this.chartDashboardItem_Pareto.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension4});
            this.chartDashboardItem_Pareto.ComponentName = "chartDashboardItem_Pareto";
            this.chartDashboardItem_Pareto.DataSource = this.dashboardObjectDataSource_Indicadores;
            chartPane3.Name = "Pane 1";
            simpleSeries4.SeriesType = DevExpress.DashboardCommon.SimpleSeriesType.Bar;
            simpleSeries4.Value = measure10;
            chartPane3.Series.AddRange(new DevExpress.DashboardCommon.ChartSeries[] {
            simpleSeries4});
            this.chartDashboardItem_Pareto.Panes.AddRange(new DevExpress.DashboardCommon.ChartPane[] {
            chartPane3});
            this.chartDashboardItem_Pareto.Rotated = true;
            this.chartDashboardItem_Pareto.Name = "10 equipamentos com mais horas de parada";
            this.chartDashboardItem_Pareto.ParentContainer = dashboardTabPage_Equipamentos;
            // 
            // pieDashboardItem_Problemas
            // 
            dimension5.DataMember = "Problema";
            measure11.DataMember = "OS_ID";
            measure11.Name = "OS";
            measure11.SummaryType = DevExpress.DashboardCommon.SummaryType.CountDistinct;
            this.pieDashboardItem_Problemas.DataItemRepository.Clear();
            this.pieDashboardItem_Problemas.DataItemRepository.Add(measure11, "DataItem0");
            this.pieDashboardItem_Problemas.DataItemRepository.Add(dimension5, "DataItem1");
            this.pieDashboardItem_Problemas.Arguments.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension5});
            this.pieDashboardItem_Problemas.ComponentName = "pieDashboardItem_Problemas";
            this.pieDashboardItem_Problemas.DataSource = this.dashboardObjectDataSource_Indicadores;
            this.pieDashboardItem_Problemas.Name = "OS por problema conhecido";
            this.pieDashboardItem_Problemas.ParentContainer = dashboardTabPage_Problemas;
            this.pieDashboardItem_Problemas.PieType = DevExpress.DashboardCommon.PieType.Donut;
            this.pieDashboardItem_Problemas.Values.AddRange(new DevExpress.DashboardCommon.Measure[] {
            measure11});
            // 
            // comboBoxDashboardItem_Situacao
            // 
            this.comboBoxDashboardItem_Situacao.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Situacao.ComponentName = "comboBoxDashboardItem_Situacao";
            this.comboBoxDashboardItem_Situacao.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension6.DataMember = "Situacao";
            this.comboBoxDashboardItem_Situacao.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Situacao.DataItemRepository.Add(dimension6, "DataItem0");
            this.comboBoxDashboardItem_Situacao.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension6});
            this.comboBoxDashboardItem_Situacao.Name = "Situação";
            // 
            // comboBoxDashboardItem_Natureza
            // 
            this.comboBoxDashboardItem_Natureza.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Natureza.ComponentName = "comboBoxDashboardItem_Natureza";
            this.comboBoxDashboardItem_Natureza.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension7.DataMember = "Natureza";
            this.comboBoxDashboardItem_Natureza.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Natureza.DataItemRepository.Add(dimension7, "DataItem0");
            this.comboBoxDashboardItem_Natureza.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension7});
            this.comboBoxDashboardItem_Natureza.Name = "Natureza";
            // 
            // comboBoxDashboardItem_Tipo
            // 
            this.comboBoxDashboardItem_Tipo.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Tipo.ComponentName = "comboBoxDashboardItem_Tipo";
            this.comboBoxDashboardItem_Tipo.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension8.DataMember = "Tipo";
            this.comboBoxDashboardItem_Tipo.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Tipo.DataItemRepository.Add(dimension8, "DataItem0");
            this.comboBoxDashboardItem_Tipo.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension8});
            this.comboBoxDashboardItem_Tipo.Name = "Tipo";
            // 
            // comboBoxDashboardItem_Area
            // 
            this.comboBoxDashboardItem_Area.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Area.ComponentName = "comboBoxDashboardItem_Area";
            this.comboBoxDashboardItem_Area.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension9.DataMember = "Area_Fabril";
            this.comboBoxDashboardItem_Area.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Area.DataItemRepository.Add(dimension9, "DataItem0");
            this.comboBoxDashboardItem_Area.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension9});
            this.comboBoxDashboardItem_Area.Name = "Área fabril";
            // 
            // comboBoxDashboardItem_Centro
            // 
            this.comboBoxDashboardItem_Centro.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Centro.ComponentName = "comboBoxDashboardItem_Centro";
            this.comboBoxDashboardItem_Centro.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension10.DataMember = "Centro_Trabalho";
            this.comboBoxDashboardItem_Centro.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Centro.DataItemRepository.Add(dimension10, "DataItem0");
            this.comboBoxDashboardItem_Centro.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension10});
            this.comboBoxDashboardItem_Centro.Name = "Centro de trabalho";
            // 
            // comboBoxDashboardItem_Equipamento
            // 
            this.comboBoxDashboardItem_Equipamento.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Equipamento.ComponentName = "comboBoxDashboardItem_Equipamento";
            this.comboBoxDashboardItem_Equipamento.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension11.DataMember = "Equipamento";
            this.comboBoxDashboardItem_Equipamento.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Equipamento.DataItemRepository.Add(dimension11, "DataItem0");
            this.comboBoxDashboardItem_Equipamento.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension11});
            this.comboBoxDashboardItem_Equipamento.Name = "Equipamento";
            // 
            // comboBoxDashboardItem_Problema
            // 
            this.comboBoxDashboardItem_Problema.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Problema.ComponentName = "comboBoxDashboardItem_Problema";
            this.comboBoxDashboardItem_Problema.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension12.DataMember = "Problema";
            this.comboBoxDashboardItem_Problema.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Problema.DataItemRepository.Add(dimension12, "DataItem0");
            this.comboBoxDashboardItem_Problema.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension12});
            this.comboBoxDashboardItem_Problema.Name = "Problema conhecido";
            // 
            // comboBoxDashboardItem_Tecnico
            // 
            this.comboBoxDashboardItem_Tecnico.ComboBoxType = DevExpress.DashboardCommon.ComboBoxDashboardItemType.Checked;
            this.comboBoxDashboardItem_Tecnico.ComponentName = "comboBoxDashboardItem_Tecnico";
            this.comboBoxDashboardItem_Tecnico.DataSource = this.dashboardObjectDataSource_Indicadores;
            dimension13.DataMember = "Tecnico";
            this.comboBoxDashboardItem_Tecnico.DataItemRepository.Clear();
            this.comboBoxDashboardItem_Tecnico.DataItemRepository.Add(dimension13, "DataItem0");
            this.comboBoxDashboardItem_Tecnico.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension13});
            this.comboBoxDashboardItem_Tecnico.Name = "Técnico";
            // 
            // textBoxDashboardItem_Legenda
            // 
            this.textBoxDashboardItem_Legenda.ComponentName = "textBoxDashboardItem_Legenda";
            this.textBoxDashboardItem_Legenda.Name = "Como ler os totais";
            this.textBoxDashboardItem_Legenda.ParentContainer = dashboardTabPage_Resumo;
            this.textBoxDashboardItem_Legenda.ShowCaption = true;
            this.textBoxDashboardItem_Legenda.Rtf = "{\\rtf1\\ansi\\ansicpg1252\\deff0{\\fonttbl{\\f0 Segoe UI;}}\\f0\\fs20\\b OS no per\\\'ed" +
    "odo:\\b0  OS emitidas no per\\\'edodo do filtro de cima, j\\\'e1 com os filtros da" +
    " esquerda aplicados.\\par\\b Em aberto:\\b0  dessas OS, as que ainda n\\\'e3o t\\\'ea" +
    "m data de encerramento.\\par\\b Horas parada:\\b0  soma das horas apontadas como " +
    "equipamento parado (apontamentos sem t\\\'e9cnico).\\par\\b Horas manuten\\\'e7\\\'e3o:" +
    "\\b0  soma das horas apontadas pelos t\\\'e9cnicos (apontamentos com t\\\'e9cnico).\\" +
    "par\\b MTTR (h):\\b0  tempo m\\\'e9dio de reparo. Horas de manuten\\\'e7\\\'e3o apontad" +
    "as nas OS corretivas dividido pela quantidade de OS corretivas. Considera s\\\'f3" +
    " o tempo apontado pelos t\\\'e9cnicos, e n\\\'e3o o tempo entre a abertura e o encer" +
    "ramento da OS nem os turnos do equipamento.\\par\\b % Preventivas:\\b0  OS prevent" +
    "ivas dividido pelo total de OS do per\\\'edodo.\\par}";
            // 
            // dashboardTabPage_Resumo
            // 
            this.dashboardTabPage_Resumo.ComponentName = "dashboardTabPage_Resumo";
            this.dashboardTabPage_Resumo.Name = "Resumo";
            this.dashboardTabPage_Resumo.ShowCaption = true;
            // 
            // dashboardTabPage_Mensal
            // 
            this.dashboardTabPage_Mensal.ComponentName = "dashboardTabPage_Mensal";
            this.dashboardTabPage_Mensal.Name = "OS por mês";
            this.dashboardTabPage_Mensal.ShowCaption = true;
            // 
            // dashboardTabPage_Horas
            // 
            this.dashboardTabPage_Horas.ComponentName = "dashboardTabPage_Horas";
            this.dashboardTabPage_Horas.Name = "Horas por mês";
            this.dashboardTabPage_Horas.ShowCaption = true;
            // 
            // dashboardTabPage_Equipamentos
            // 
            this.dashboardTabPage_Equipamentos.ComponentName = "dashboardTabPage_Equipamentos";
            this.dashboardTabPage_Equipamentos.Name = "Equipamentos";
            this.dashboardTabPage_Equipamentos.ShowCaption = true;
            // 
            // dashboardTabPage_Problemas
            // 
            this.dashboardTabPage_Problemas.ComponentName = "dashboardTabPage_Problemas";
            this.dashboardTabPage_Problemas.Name = "Problemas";
            this.dashboardTabPage_Problemas.ShowCaption = true;
            // 
            // tabContainerDashboardItem_Indicadores
            // 
            this.tabContainerDashboardItem_Indicadores.ComponentName = "tabContainerDashboardItem_Indicadores";
            this.tabContainerDashboardItem_Indicadores.Name = cntFonte_Dados;
            this.tabContainerDashboardItem_Indicadores.ShowCaption = true;
            this.tabContainerDashboardItem_Indicadores.TabPages.AddRange(new DevExpress.DashboardCommon.DashboardTabPage[] {
            this.dashboardTabPage_Resumo,
            this.dashboardTabPage_Mensal,
            this.dashboardTabPage_Horas,
            this.dashboardTabPage_Equipamentos,
            this.dashboardTabPage_Problemas});
            // 
            // Dashboard
            // 
            this.DataSources.AddRange(new DevExpress.DashboardCommon.IDashboardDataSource[] {
            this.dashboardObjectDataSource_Indicadores});
            this.Items.AddRange(new DevExpress.DashboardCommon.DashboardItem[] {
            this.tabContainerDashboardItem_Indicadores,
            this.textBoxDashboardItem_Legenda,
            this.comboBoxDashboardItem_Situacao,
            this.comboBoxDashboardItem_Natureza,
            this.comboBoxDashboardItem_Tipo,
            this.comboBoxDashboardItem_Area,
            this.comboBoxDashboardItem_Centro,
            this.comboBoxDashboardItem_Equipamento,
            this.comboBoxDashboardItem_Problema,
            this.comboBoxDashboardItem_Tecnico,
            this.cardDashboardItem_Totais,
            this.chartDashboardItem_Mensal,
            this.chartDashboardItem_Horas,
            this.chartDashboardItem_Pareto,
            this.pieDashboardItem_Problemas});
            dashboardLayoutItem1.DashboardItem = comboBoxDashboardItem_Situacao;
            dashboardLayoutItem1.Weight = 12.5D;
            dashboardLayoutItem2.DashboardItem = comboBoxDashboardItem_Natureza;
            dashboardLayoutItem2.Weight = 12.5D;
            dashboardLayoutItem3.DashboardItem = comboBoxDashboardItem_Tipo;
            dashboardLayoutItem3.Weight = 12.5D;
            dashboardLayoutItem4.DashboardItem = comboBoxDashboardItem_Area;
            dashboardLayoutItem4.Weight = 12.5D;
            dashboardLayoutItem5.DashboardItem = comboBoxDashboardItem_Centro;
            dashboardLayoutItem5.Weight = 12.5D;
            dashboardLayoutItem6.DashboardItem = comboBoxDashboardItem_Equipamento;
            dashboardLayoutItem6.Weight = 12.5D;
            dashboardLayoutItem7.DashboardItem = comboBoxDashboardItem_Problema;
            dashboardLayoutItem7.Weight = 12.5D;
            dashboardLayoutItem8.DashboardItem = comboBoxDashboardItem_Tecnico;
            dashboardLayoutItem8.Weight = 12.5D;
            dashboardLayoutGroup2.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem1,
            dashboardLayoutItem2,
            dashboardLayoutItem3,
            dashboardLayoutItem4,
            dashboardLayoutItem5,
            dashboardLayoutItem6,
            dashboardLayoutItem7,
            dashboardLayoutItem8});
            dashboardLayoutGroup2.DashboardItem = null;
            dashboardLayoutGroup2.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            dashboardLayoutGroup2.Weight = 22D;
            dashboardLayoutItem9.DashboardItem = cardDashboardItem_Totais;
            dashboardLayoutItem9.Weight = 70D;
            dashboardLayoutItem10.DashboardItem = textBoxDashboardItem_Legenda;
            dashboardLayoutItem10.Weight = 30D;
            dashboardLayoutTabPage1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem9,
            dashboardLayoutItem10});
            dashboardLayoutTabPage1.DashboardItem = this.dashboardTabPage_Resumo;
            dashboardLayoutTabPage1.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            dashboardLayoutTabPage1.Weight = 100D;
            dashboardLayoutItem11.DashboardItem = chartDashboardItem_Mensal;
            dashboardLayoutItem11.Weight = 100D;
            dashboardLayoutTabPage2.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem11});
            dashboardLayoutTabPage2.DashboardItem = this.dashboardTabPage_Mensal;
            dashboardLayoutTabPage2.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            dashboardLayoutTabPage2.Weight = 100D;
            dashboardLayoutItem12.DashboardItem = chartDashboardItem_Horas;
            dashboardLayoutItem12.Weight = 100D;
            dashboardLayoutTabPage3.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem12});
            dashboardLayoutTabPage3.DashboardItem = this.dashboardTabPage_Horas;
            dashboardLayoutTabPage3.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            dashboardLayoutTabPage3.Weight = 100D;
            dashboardLayoutItem13.DashboardItem = chartDashboardItem_Pareto;
            dashboardLayoutItem13.Weight = 100D;
            dashboardLayoutTabPage4.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem13});
            dashboardLayoutTabPage4.DashboardItem = this.dashboardTabPage_Equipamentos;
            dashboardLayoutTabPage4.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            dashboardLayoutTabPage4.Weight = 100D;
            dashboardLayoutItem14.DashboardItem = pieDashboardItem_Problemas;
            dashboardLayoutItem14.Weight = 100D;
            dashboardLayoutTabPage5.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem14});
            dashboardLayoutTabPage5.DashboardItem = this.dashboardTabPage_Problemas;
            dashboardLayoutTabPage5.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Horizontal;
            dashboardLayoutTabPage5.Weight = 100D;
            dashboardLayoutTabContainer1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutTabPage1,
            dashboardLayoutTabPage2,
            dashboardLayoutTabPage3,
            dashboardLayoutTabPage4,
            dashboardLayoutTabPage5});
            dashboardLayoutTabContainer1.DashboardItem = this.tabContainerDashboardItem_Indicadores;
            dashboardLayoutTabContainer1.Weight = 78D;
            dashboardLayoutGroup1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutGroup2,
            dashboardLayoutTabContainer1});
            dashboardLayoutGroup1.DashboardItem = null;
            dashboardLayoutGroup1.Weight = 100D;
            this.LayoutRoot = dashboardLayoutGroup1;
            this.Title.Text = "Indicadores da OS Interna";
            this.Title.Visible = false;
            ((System.ComponentModel.ISupportInitialize)(textBoxDashboardItem_Legenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabContainerDashboardItem_Indicadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Mensal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Horas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Equipamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardTabPage_Problemas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dashboardObjectDataSource_Indicadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cardDashboardItem_Totais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartDashboardItem_Mensal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartDashboardItem_Horas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chartDashboardItem_Pareto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pieDashboardItem_Problemas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Area)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Centro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Equipamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Problema)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxDashboardItem_Tecnico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose's null check is what keeps it from
        /// throwing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.DashboardCommon.DashboardObjectDataSource dashboardObjectDataSource_Indicadores;
        private DevExpress.DashboardCommon.TabContainerDashboardItem tabContainerDashboardItem_Indicadores;
        private DevExpress.DashboardCommon.TextBoxDashboardItem textBoxDashboardItem_Legenda;
        private DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage_Resumo;
        private DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage_Mensal;
        private DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage_Horas;
        private DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage_Equipamentos;
        private DevExpress.DashboardCommon.DashboardTabPage dashboardTabPage_Problemas;
        /// <summary>
        /// Counts on OS_ID use CountDistinct, so several rows of one order count once. The hour
        /// cards keep the measure's default summary.
        /// </summary>
        private DevExpress.DashboardCommon.CardDashboardItem cardDashboardItem_Totais;
        private DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem_Mensal;
        private DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem_Horas;
        /// <summary>
        /// Keeps only the 10 equipment values with the most downtime hours, ranked by the same
        /// measure the bars plot, drawn rotated.
        /// </summary>
        private DevExpress.DashboardCommon.ChartDashboardItem chartDashboardItem_Pareto;
        private DevExpress.DashboardCommon.PieDashboardItem pieDashboardItem_Problemas;
        /// <summary>
        /// All eight filter combos are of the checked type, so several values can be picked at
        /// once.
        /// </summary>
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Situacao;
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Natureza;
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Tipo;
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Area;
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Centro;
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Equipamento;
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Problema;
        private DevExpress.DashboardCommon.ComboBoxDashboardItem comboBoxDashboardItem_Tecnico;
    }
}
