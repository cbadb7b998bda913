/*
 * Charts summed quantities (fise_qty) and occurrence counts across nine fixed punctuality bands,
 * from early to late. A host first passes the shared filter control through the write-only
 * property. It then calls Inicializar_Componentes to fill the layout combo, Carregar_Filtro to
 * place the filter, and Atualizar_Chart to run the filtered stored procedure off the UI thread.
 * The resulting DataSet is kept in a field. _Montar_Chart rebuilds the chart from it whenever data
 * arrives or the layout changes, sending the work to one of three builders that sum table columns
 * per band with DataTable.Compute.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public partial class uscManutencao_Nota_Propria_Pontualidade_Chart_Barras : UserControl
    {
        /// <summary>
        /// Becomes true on the first call to Inicializar_Componentes and is never reset; nothing in
        /// this class reads it.
        /// </summary>
        public bool Inicializado { get; private set; } = false;

        /// <summary>
        /// Set through CALTARIX_Componente_Filtro; Carregar_Filtro and Atualizar_Chart both
        /// dereference it, so it must be set before either runs.
        /// </summary>
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;

        /// <summary>
        /// Band labels in chart order; each must match a Prazo_Praticado_Desc value exactly because
        /// it is spliced into the Compute filter, and a band with no matching rows still gets a
        /// zero bar.
        /// </summary>
        private List<string> listPontualidades = new List<string>() { "Antecipado Acima de 20 Dias",
                                                                      "Antecipado 11 a 20 Dias",
                                                                      "Antecipado 01 a 10 Dias",
                                                                      "Pontuais",
                                                                      "Atrasado 01 a 03 Dias",
                                                                      "Atrasado 04 a 10 Dias",
                                                                      "Atrasado 11 a 20 Dias",
                                                                      "Atrasado 21 a 30 Dias",
                                                                      "Atrasado Acima de 30 Dias"
                                                                    };

        /// <summary>
        /// True while Inicializar_Componentes sets up the combo, so the SelectedIndexChanged
        /// handler does not rebuild the chart during setup.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Last DataSet returned by the stored procedure; while it is null, _Montar_Chart does
        /// nothing.
        /// </summary>
        private System.Data.DataSet myData_Source;

        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro
        {
            set
            {
                myUscManutencao_Nota_Propria_Filtro = value;
            }
        }

        public uscManutencao_Nota_Propria_Pontualidade_Chart_Barras()
        {
            InitializeComponent();

            // Subscribed before any items exist; the handler relies on myCarregando to ignore the
            // selection made during setup.
            comboBoxEdit_Layout.SelectedIndexChanged += ComboBoxEdit_Layout_SelectedIndexChanged;
        }

        private void ComboBoxEdit_Layout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myCarregando) return;

            _Montar_Chart();
        }

        public void Inicializar_Componentes()
        {
            Inicializado = true;

            myCarregando = true;

            comboBoxEdit_Layout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;

            // Each key selects a builder in _Montar_Chart, and each description begins with a
            // five-character prefix such as "01 - " that _Montar_Chart strips for the title, so
            // keys and prefixes must stay in step.
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("01", "01 - Todal de Unidades por Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("02", "02 - Todal de Ocorrências por Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("03", "03 - Todal de Unidades e Ocorrências por Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("10", "10 - Todal de Unidades por Tipo de Pedido e Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("11", "11 - Todal de Ocorrências por Tipo de Pedido e Pontualidade");

            // Makes layout 01 the default; the handler ignores this change, and even without the
            // flag _Montar_Chart would return because no data is loaded yet.
            comboBoxEdit_Layout.SelectedIndex = 0;

            myCarregando = false;
        }

        public void Carregar_Filtro()
        {
            // Clearing first keeps a single filter in the panel; adding the control moves it from
            // any earlier parent, since a WinForms control has one parent at a time.
            xtraUserControl_Filtros.Controls.Clear();

            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }

        public async Task Atualizar_Chart()
        {
            bool objSP_Agendado;

            // Builds the procedure call from the filter's current criteria; the out flag it
            // returns is not used here.
            CALTARIX.Stored_Procedure objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Pontualidade_Listagem_Atualizar_Grid",
                                                                                                           out objSP_Agendado,
                                                                                                           true);

            this.CALTARIX_Trabalho_Iniciar();
            // The database call runs on the thread pool between the busy indicators, and
            // Carregar_Stored_Procedure reports failure by returning the exception instead of
            // throwing. When this method is called from the UI thread, the code after the await
            // resumes there, so the chart is updated on the UI thread.
            Exception objError = await Task.Run(() => UtilManutencao.Carregar_Stored_Procedure(objSP));
            this.CALTARIX_Trabalho_Descansar();

            // On error the method returns early, so myData_Source and the chart keep their
            // previous content.
            if (objError != null)
            {
                Util.Erros.Processar_Erro(objError);
                return;
            }

            myData_Source = objSP.Retorno_DataSet;

            _Montar_Chart();
        }

        private void _Montar_Chart()
        {
            if (myData_Source == null) return;

            Util.Trabalho.Iniciar(true);

            // Series and titles are cleared before every rebuild so those from a previous layout
            // do not remain.
            chartControl_Consulta.Series.Clear();
            chartControl_Consulta.Titles.Clear();

            // Layouts 01 and 02 share one builder with a different column, axis title and label
            // pattern, and so do 10 and 11; N2 shows two decimals for quantities and N0 whole
            // numbers for occurrence counts.
            if      (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "01") _Montar_Chart_01_02("fise_qty", "Quantidades", "{V:N2}");
            else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "02") _Montar_Chart_01_02("Ocorrencia", "Ocorrências", "{V:N0}");
            else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "03") _Montar_Chart_03();
            else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "10") _Montar_Chart_10_11("fise_qty", "Quantidades", "{V:N2}");
            else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "11") _Montar_Chart_10_11("Ocorrencia", "Ocorrências", "{V:N0}");

            ChartTitle objChartTitle = new DevExpress.XtraCharts.ChartTitle();
            // Drops the code prefix: "02 - Todal de Ocorrências por Pontualidade" becomes "Todal
            // de Ocorrências por Pontualidade".
            objChartTitle.Text = comboBoxEdit_Layout.CALTARIX_Pegar_Item().Descricao.Substring(5);
            objChartTitle.Font = new Font(objChartTitle.Font.FontFamily, 16, FontStyle.Bold);

            chartControl_Consulta.Titles.Add(objChartTitle);

            Util.Trabalho.Descansar();
        }

        private void _Montar_Chart_01_02(string sCampo_SUM,
                                         string sLegenda_Eixo_Y,
                                         string sLabelTextPattern)
        {
            // One single-point bar series per band, so each band gets its own colour and legend
            // entry, in list order.
            foreach (string objPontualidade in listPontualidades)
            {
                chartControl_Consulta.Series.Add(objPontualidade, ViewType.Bar);
                Series objSeries = chartControl_Consulta.GetSeriesByName(objPontualidade);

                decimal iSoma;

                iSoma = 0;

                try
                {
                    // SUM over no matching rows yields DBNull, which Convert.ToDecimal rejects;
                    // the empty catch turns that, or a missing column, into a zero bar. Example:
                    // rows of 5 and 7 for "Pontuais" and none for "Atrasado 01 a 03 Dias" give
                    // bars of 12 and 0.
                    iSoma = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(" + sCampo_SUM + ")", "Prazo_Praticado_Desc ='" + objPontualidade + "'"));
                }
                catch
                {
                }

                SeriesPoint objSeriesPoint = new SeriesPoint(objPontualidade, new object[] { iSoma });

                objSeries.Points.Add(objSeriesPoint);

                BarSeriesView objBarSeriesView = (BarSeriesView)objSeries.View;
                objBarSeriesView.BarWidth = 3;

                objSeries.Label.TextPattern = sLabelTextPattern;
                objSeries.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

                BarSeriesLabel barLabel = objSeries.Label as BarSeriesLabel;
                if (barLabel != null)
                    barLabel.Position = BarSeriesLabelPosition.Top;
            }

            XYDiagram objXYDiagram = chartControl_Consulta.Diagram as XYDiagram;

            // The axis always shows two decimals, even for occurrence counts, while the bar labels
            // use the pattern passed in.
            objXYDiagram.AxisY.Label.TextPattern = "{V:N2}";

            objXYDiagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            objXYDiagram.AxisY.Title.Alignment = System.Drawing.StringAlignment.Center;
            objXYDiagram.AxisY.Title.Text = sLegenda_Eixo_Y;
            objXYDiagram.AxisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            objXYDiagram.AxisY.Title.Font = new Font(objXYDiagram.AxisY.Title.Font.FontFamily, 14, FontStyle.Bold);
        }

        /// <summary>
        /// Two bar series, units and occurrences, each get one point per band, so every band shows
        /// a pair of side-by-side bars.
        /// </summary>
        private void _Montar_Chart_03()
        {
            chartControl_Consulta.Series.Add("Total de Unidades", ViewType.Bar);
            Series objSeries_Unidades = chartControl_Consulta.GetSeriesByName("Total de Unidades");

            chartControl_Consulta.Series.Add("Total de Ocorrências", ViewType.Bar);
            Series objSeries_Ocorrencias = chartControl_Consulta.GetSeriesByName("Total de Ocorrências");

            // Each sum is computed on its own, so a failure on one column still leaves the other's
            // value; either one falls back to zero.
            foreach (string objPontualidade in listPontualidades)
            {
                decimal iSomaUnidades;
                iSomaUnidades = 0;
                try
                {
                    iSomaUnidades = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(fise_qty)", "Prazo_Praticado_Desc ='" + objPontualidade + "'"));
                }
                catch
                {
                }

                decimal iSomaOcorrencias;
                iSomaOcorrencias = 0;
                try
                {
                    iSomaOcorrencias = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(Ocorrencia)", "Prazo_Praticado_Desc ='" + objPontualidade + "'"));
                }
                catch
                {
                }

                SeriesPoint objSeriesPoint_Unidades = new SeriesPoint(objPontualidade, new object[] { iSomaUnidades });
                SeriesPoint objSeriesPoint_Ocorrencias = new SeriesPoint(objPontualidade, new object[] { iSomaOcorrencias });

                objSeries_Unidades.Points.Add(objSeriesPoint_Unidades);
                objSeries_Ocorrencias.Points.Add(objSeriesPoint_Ocorrencias);

                objSeries_Unidades.Label.TextPattern = "{V:N2}";
                objSeries_Unidades.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

                objSeries_Ocorrencias.Label.TextPattern = "{V:N0}";
                objSeries_Ocorrencias.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

                BarSeriesLabel barLabelUnidades = objSeries_Unidades.Label as BarSeriesLabel;
                if (barLabelUnidades != null)
                    barLabelUnidades.Position = BarSeriesLabelPosition.Top;

                BarSeriesLabel barLabelOcorrencias = objSeries_Ocorrencias.Label as BarSeriesLabel;
                if (barLabelOcorrencias != null)
                    barLabelOcorrencias.Position = BarSeriesLabelPosition.Top;
            }

            XYDiagram objXYDiagram = chartControl_Consulta.Diagram as XYDiagram;

            objXYDiagram.AxisY.Label.TextPattern = "{V:N2}";

            // No axis title, since units and occurrences share one Y axis.
            objXYDiagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.False;
        }

        private void _Montar_Chart_10_11(string sCampo_SUM,
                                         string sLegenda_Eixo_Y,
                                         string sLabelTextPattern)
        {
            // Distinct sopo_desc values in first-seen row order; each becomes one stacked series,
            // so the stacking order follows the data.
            List<string> listTiposPedido = new List<string>();

            foreach (DataRow objDataRow in myData_Source.Tables[0].Rows)
            {
                if (!listTiposPedido.Contains(objDataRow["sopo_desc"].ToString()))
                    listTiposPedido.Add(objDataRow["sopo_desc"].ToString());
            }


            foreach (string objTipoPedido in listTiposPedido)
            {
                // StackedBar series that share the band arguments stack on each other, giving one
                // bar per band split by order type.
                chartControl_Consulta.Series.Add(objTipoPedido, ViewType.StackedBar);
                Series objSeries = chartControl_Consulta.GetSeriesByName(objTipoPedido);

                foreach (string objPontualidade in listPontualidades)
                {
                    decimal iSoma;
                    iSoma = 0;
                    try
                    {
                        // Quotes in the order type are doubled for the filter expression, so A'B
                        // becomes 'A''B'; a combination with no rows falls to zero through the
                        // catch.
                        iSoma = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(" + sCampo_SUM + ")", "sopo_desc ='" + objTipoPedido.Replace("'", "''") + "' AND Prazo_Praticado_Desc ='" + objPontualidade + "'"));
                    }
                    catch
                    {
                    }

                    SeriesPoint objSeriesPoint = new SeriesPoint(objPontualidade, new object[] { iSoma });
                    objSeries.Points.Add(objSeriesPoint);
                }

                // Label settings are applied per series, with each value centred inside its own
                // segment.
                objSeries.Label.TextPattern = sLabelTextPattern;
                objSeries.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;

                StackedBarSeriesLabel objStackedBarSeriesLabel = objSeries.Label as StackedBarSeriesLabel;
                if (objStackedBarSeriesLabel != null)
                {
                    objStackedBarSeriesLabel.Position = BarSeriesLabelPosition.Center;
                    objStackedBarSeriesLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                }
            }

            XYDiagram objXYDiagram = chartControl_Consulta.Diagram as XYDiagram;
            // Axis settings are skipped if the chart's diagram is not an XYDiagram.
            if (objXYDiagram == null) return;

            objXYDiagram.AxisY.Label.TextPattern = sLabelTextPattern;

            objXYDiagram.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            objXYDiagram.AxisY.Title.Alignment = System.Drawing.StringAlignment.Center;
            objXYDiagram.AxisY.Title.Text = sLegenda_Eixo_Y;
            objXYDiagram.AxisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            objXYDiagram.AxisY.Title.Font = new Font(objXYDiagram.AxisY.Title.Font.FontFamily, 14, FontStyle.Bold);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var objRibbonPageGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup.Tag = "##";

            var objBarButtonItem_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup,
                                                                                              "Fechar",
                                                                                              "barButtonItem_Fechar",
                                                                                              CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32._16_Fechar_Janela,
                                                                                              CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32._32_Fechar_Janela);

            // Closes the whole form that hosts this control, not just the control.
            objBarButtonItem_Fechar.ItemClick += delegate { this.ParentForm.Close(); };
        }
    }
}
