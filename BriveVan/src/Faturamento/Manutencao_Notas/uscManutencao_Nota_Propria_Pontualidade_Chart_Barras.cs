/*
 * Runs a filtered stored procedure and draws its result as DevExpress bar charts grouped by
 * punctuality bucket. The caller supplies the filter control, then calls Inicializar_Componentes
 * to fill the layout combo, Carregar_Filtro to host the filter, and Atualizar_Chart to run the
 * query. The returned DataSet is kept in myData_Source so that changing the layout only rebuilds
 * the chart from that data and never re-queries. _Montar_Chart clears the chart and picks a
 * builder by the selected item's key, and each builder aggregates the first table with
 * DataTable.Compute.
 */
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DrawingCharts = System.Drawing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas {
    /// <summary>
    /// The filter control is supplied from outside through CALTARIX_Componente_Filtro. It must be
    /// set before Carregar_Filtro or Atualizar_Chart, which use it without a null check.
    /// </summary>
    public class uscManutencao_Nota_Propria_Pontualidade_Chart_Barras : UserControl {
        /// <summary>
        /// Set while the layout combo is being filled, so that setting SelectedIndex there does not
        /// trigger a chart build.
        /// </summary>
        private bool myCarregando;
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;
        /// <summary>
        /// Result of the last successful query. It stays null until Atualizar_Chart succeeds, and a
        /// failed query leaves the previous result in place.
        /// </summary>
        private DataSet myData_Source;
        /// <summary>
        /// Set only in Inicializar_Componentes. Nothing in this class reads it.
        /// </summary>
        public bool Inicializado { get; private set; }
        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro { set { myUscManutencao_Nota_Propria_Filtro = value;  } }
        private System.ComponentModel.IContainer components;
        private XtraUserControl xtraUserControl_Filtros;
        private PanelControl panelControl_Opcoes;
        private LabelControl labelControl1;
        private ComboBoxEdit comboBoxEdit_Layout;
        private ChartControl chartControl_Consulta;
        /// <summary>
        /// Fixed X-axis categories, in display order. Each string is matched exactly against
        /// Prazo_Praticado_Desc in Compute filters, so a bucket with no matching rows still appears
        /// with a value of 0.
        /// </summary>
        private List<string> listPontualidades = new List<string> {
                                                                     "Antecipado Acima de 20 Dias",
                                                                     "Antecipado 11 a 20 Dias",
                                                                     "Antecipado 01 a 10 Dias",
                                                                     "Pontuais",
                                                                     "Atrasado 01 a 03 Dias",
                                                                     "Atrasado 04 a 10 Dias",
                                                                     "Atrasado 11 a 20 Dias",
                                                                     "Atrasado 21 a 30 Dias",
                                                                     "Atrasado Acima de 30 Dias"};

        public uscManutencao_Nota_Propria_Pontualidade_Chart_Barras() {
            InitializeComponent();
            // Subscribed after InitializeComponent, because that is where the combo is created.
            comboBoxEdit_Layout.SelectedIndexChanged += ComboBoxEdit_Layout_SelectedIndexChanged;
        }

        #region "Eventos"
        private void ComboBoxEdit_Layout_SelectedIndexChanged(object sender, EventArgs e) {
            // Ignores the change raised by Inicializar_Componentes. A build there would return at
            // once anyway, because myData_Source is still null.
            if (myCarregando) return;
            _Montar_Chart();
        }
        #endregion

        #region "Metodos Publicos"
        /// <summary>
        /// The item keys "01", "02", "03", "10" and "11" are the values _Montar_Chart branches on.
        /// Every description starts with the five-character "NN - " prefix that _Montar_Chart
        /// strips for the chart title.
        /// </summary>
        public void Inicializar_Componentes() {
            Inicializado = true;
            myCarregando = true;
            // Blocks typed text, so the selection is always one of the added items.
            comboBoxEdit_Layout.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("01", "01 - Todal de Unidades por Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("02", "02 - Todal de Ocorrências por Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("03", "03 - Todal de Unidades e Ocorrências por Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("10", "10 - Todal de Unidades por Tipo de Pedido e Pontualidade");
            comboBoxEdit_Layout.CALTARIX_Adicionar_Item("11", "11 - Todal de Ocorrências por Tipo de Pedido e Pontualidade");
            
            // Selects layout 01 as the default.
            comboBoxEdit_Layout.SelectedIndex = 0;
            myCarregando = false;
        }
        public void Carregar_Filtro() {
            //Node: Como Componente de Filtro ja existe na Tela, Faz somente a coloca na UI
            xtraUserControl_Filtros.Controls.Clear();
            // Moves the shared filter instance into this control's filter area, after clearing
            // whatever was there before.
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }
        public async Task Atualizar_Chart() {

            CALTARIX.Stored_Procedure objSP = myUscManutencao_Nota_Propria_Filtro.CALTARIX_Montar_Stored_Procedure("sp_uscManutencao_Nota_Propria_Pontualidade_Listagem_Atualizar_Grid", out bool bOK, true);

            //Node: Processando a Consulta
            this.CALTARIX_Trabalho_Iniciar();
            // Runs the query on the thread pool to keep the UI responsive. The call returns an
            // Exception instead of throwing, and null is treated as success.
            Exception objErroArea = await Task.Run<Exception>(() => { return UtilManutencao.Carregar_Stored_Procedure(objSP); });
            // Called before the error check, so the busy state ends on both the success and the
            // failure path.
            this.CALTARIX_Trabalho_Descansar();

            //Node: Processando Resultado
            if (objErroArea != null) {
                // On failure the chart and myData_Source are left unchanged.
                Util.Erros.Processar_Erro(objErroArea, null);
                return;
            }
            myData_Source = objSP.Retorno_DataSet;

            // Builds the chart with whichever layout is currently selected.
            _Montar_Chart();
        }
        #endregion

        #region "Metodos Privados"
        /// <summary>
        /// Rebuilds the whole chart from myData_Source for the selected layout.
        /// </summary>
        private void _Montar_Chart() {

            if (myData_Source == null) { return; }

            Util.Trabalho.Iniciar(true);

            // Builders add series by name and look them up with GetSeriesByName, so series left
            // from an earlier build would pile up or be picked up by mistake.
            chartControl_Consulta.Series.Clear();       //Node: Sempre limpa antes de fazer qualquer coisa
            chartControl_Consulta.Titles.Clear();       //Node: Sempre limpa antes de fazer qualquer coisa

            //Node: Montando os Canvas dependendo do Tipo de Layout
            if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "01") {
                // Layouts 01 and 10 sum fise_qty with two decimals, and layouts 02 and 11 sum
                // Ocorrencia as whole numbers.
                _Montar_Chart_01_02("fise_qty", "Quantidades", "{V:N2}");
            } else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "02") {
                _Montar_Chart_01_02("Ocorrencia", "Ocorrências", "{V:N0}");
            } else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "03") {
                _Montar_Chart_03();
            } else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "10") {
                _Montar_Chart_10_11("fise_qty", "Quantidades", "{V:N2}");
            } else if (comboBoxEdit_Layout.CALTARIX_Pegar_Item().Chave == "11") {
                _Montar_Chart_10_11("Ocorrencia", "Ocorrências", "{V:N0}");
            }

            //node Titulo do Chart
            ChartTitle objTitulo = new ChartTitle();
            // Drops the "NN - " prefix. For example, "02 - Todal de Ocorrências por Pontualidade"
            // becomes "Todal de Ocorrências por Pontualidade".
            objTitulo.Text = comboBoxEdit_Layout.CALTARIX_Pegar_Item().Descricao.Substring(5);
            objTitulo.Font = new DrawingCharts.Font(objTitulo.Font.FontFamily, 16, DrawingCharts.FontStyle.Bold);
            chartControl_Consulta.Titles.Add(objTitulo);

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Adds one Bar series per bucket, each holding a single point, so every bucket gets its
        /// own colour and legend entry.
        /// </summary>
        private void _Montar_Chart_01_02(string sCampo_SUM, string sLegenda_Eixo_Y, string sLabelTextPattern) {

            //Node: Criando o eixo X com as Pontualidades Default sempre
            foreach (string sPontualidade in listPontualidades) {

                chartControl_Consulta.Series.Add(sPontualidade, ViewType.Bar);
                Series objSeries = chartControl_Consulta.GetSeriesByName(sPontualidade);

                decimal fValor = 0;
                // Sums the chosen column over the rows of that bucket. When no rows match, Compute
                // returns DBNull and Convert.ToDecimal throws, so the catch leaves the value at 0.
                // The bucket strings contain no apostrophes, so they are not escaped.
                try { fValor = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(" + sCampo_SUM + ")", "Prazo_Praticado_Desc ='" + sPontualidade + "'")); }
                catch { }
                SeriesPoint objSeries_Point = new SeriesPoint(sPontualidade, fValor);
                objSeries.Points.Add(objSeries_Point);

                //Node: Ajustando o Chart
                ((BarSeriesView)objSeries.View).BarWidth = 3; // Ajuste conforme necessidade
                // The value format is passed in by the caller: N2 for quantities and N0 for
                // occurrences.
                objSeries.Label.TextPattern = sLabelTextPattern;
                objSeries.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                if (objSeries.Label is BarSeriesLabel objLabel) {
                    objLabel.Position = BarSeriesLabelPosition.TopInside;
                }

            }

            //Node: Ajustando o Eixo Y 
            XYDiagram objDiagrama = chartControl_Consulta.Diagram as XYDiagram;
            // The Y axis uses two decimals for both measures, even when the bars show whole-number
            // occurrences.
            objDiagrama.AxisY.Label.TextPattern = "{V:N2}";
            objDiagrama.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            objDiagrama.AxisY.Title.Alignment = DrawingCharts.StringAlignment.Center;
            objDiagrama.AxisY.Title.Text = sLegenda_Eixo_Y;
            objDiagrama.AxisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            objDiagrama.AxisY.Title.Font = new DrawingCharts.Font(objDiagrama.AxisY.Title.Font.FontFamily, 14, DrawingCharts.FontStyle.Bold);
        }
        /// <summary>
        /// Builds two Bar series with nine points each, one for the fise_qty sums and one for the
        /// Ocorrencia sums, so each bucket shows a pair of bars side by side. The Y-axis title is
        /// hidden because the two measures share one axis.
        /// </summary>
        private void _Montar_Chart_03() {
            chartControl_Consulta.Series.Add("Total de Unidades", ViewType.Bar);
            Series objSeries1 = chartControl_Consulta.GetSeriesByName("Total de Unidades");
            
            chartControl_Consulta.Series.Add("Total de Ocorrências", ViewType.Bar);
            Series objSeries2 = chartControl_Consulta.GetSeriesByName("Total de Ocorrências");

            //Node: Criando o eixo X com as Pontualidades Default sempre
            foreach (string sPontualidade in listPontualidades) {
                decimal fValor_01 = 0;
                // The same DBNull-to-0 fallback applies here for a bucket with no rows, once per
                // measure.
                try { fValor_01 = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(fise_qty)", "Prazo_Praticado_Desc ='" + sPontualidade + "'")); }
                catch { }
                decimal fValor_02 = 0;
                try { fValor_02 = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(Ocorrencia)", "Prazo_Praticado_Desc ='" + sPontualidade + "'")); }
                catch { }

                SeriesPoint objSeries_Point_01 = new SeriesPoint(sPontualidade, fValor_01);
                SeriesPoint objSeries_Point_02 = new SeriesPoint(sPontualidade, fValor_02);

                objSeries1.Points.Add(objSeries_Point_01);
                objSeries2.Points.Add(objSeries_Point_02);

                //Node: Ajustando o Chart
                objSeries1.Label.TextPattern = "{V:N2}";
                objSeries1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                objSeries2.Label.TextPattern = "{V:N0}";
                objSeries2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                
                if (objSeries1.Label is BarSeriesLabel objLabel1) {
                    objLabel1.Position = BarSeriesLabelPosition.TopInside;
                }
                if (objSeries2.Label is BarSeriesLabel objLabel2) {
                    objLabel2.Position = BarSeriesLabelPosition.TopInside;
                }
            }

            //Node: Ajustando o Eixo Y 
            XYDiagram objDiagrama = chartControl_Consulta.Diagram as XYDiagram;
            objDiagrama.AxisY.Label.TextPattern = "{V:N2}";
            objDiagrama.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.False;             //Node: Para Esconder a Legenda do Eixo Y
        }
        /// <summary>
        /// Builds one StackedBar series per distinct sopo_desc, each holding nine bucket points, so
        /// each stack shows the bucket total split by order type. For example, two order types give
        /// 2 × 9 = 18 Compute calls.
        /// </summary>
        private void _Montar_Chart_10_11(string sCampo_SUM, string sLegenda_Eixo_Y, string sLabelTextPattern) {
            
            //Node: Buscando as opções de Pedidos Disponiveis desta lista
            List<string> listOpcoes_Pedidos = new List<string>();
            // Collects the distinct values in the order they first appear in the rows. This is a
            // linear Contains check per row.
            foreach(DataRow rRow in myData_Source.Tables[0].Rows) {
                if (!listOpcoes_Pedidos.Contains(rRow["sopo_desc"].ToString())) {
                    listOpcoes_Pedidos.Add(rRow["sopo_desc"].ToString());
                } 
            }

            //Node: Criando o chart
            foreach (string sOpcoes in listOpcoes_Pedidos) {

                chartControl_Consulta.Series.Add(sOpcoes, ViewType.StackedBar);
                Series objSeries = chartControl_Consulta.GetSeriesByName(sOpcoes);

                foreach (string sPontualidade in listPontualidades) {

                    decimal fValor = 0;
                    // sopo_desc comes from the data, so apostrophes are doubled as DataColumn
                    // expressions require. Without this, a name such as O'Brien would break the
                    // filter. A combination of order type and bucket with no rows falls back to 0.
                    try { fValor = Convert.ToDecimal(myData_Source.Tables[0].Compute("SUM(" + sCampo_SUM + ")", "sopo_desc ='" + sOpcoes.Replace("'", "''") + "' AND Prazo_Praticado_Desc ='" + sPontualidade + "'")); }
                    catch { }

                    SeriesPoint objSeries_Point = new SeriesPoint(sPontualidade, fValor);
                    objSeries.Points.Add(objSeries_Point);
                }

                //Node: Ajustando o Chart
                objSeries.Label.TextPattern = sLabelTextPattern;
                objSeries.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                // Centres the labels inside each stacked segment, using the default overlap
                // resolution.
                if (objSeries.Label is StackedBarSeriesLabel objLabel) {
                    objLabel.Position = BarSeriesLabelPosition.Center;
                    objLabel.ResolveOverlappingMode = ResolveOverlappingMode.Default;
                }
            }

            //Node: Ajustando o Eixo Y 
            XYDiagram objDiagrama = chartControl_Consulta.Diagram as XYDiagram;
            // The Y axis exists only on an XYDiagram. If the diagram is of another type, the
            // series are kept but axis styling is skipped.
            if (objDiagrama == null) { return; }
            // Unlike layouts 01 and 02, the axis here uses the same format as the labels, so
            // layout 11 shows whole numbers on the axis.
            objDiagrama.AxisY.Label.TextPattern = sLabelTextPattern;
            objDiagrama.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            objDiagrama.AxisY.Title.Alignment = DrawingCharts.StringAlignment.Center;
            objDiagrama.AxisY.Title.Text = sLegenda_Eixo_Y;
            objDiagrama.AxisY.Title.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            objDiagrama.AxisY.Title.Font = new DrawingCharts.Font(objDiagrama.AxisY.Title.Font.FontFamily, 14, DrawingCharts.FontStyle.Bold);
        }

        /// <summary>
        /// Adds a "Fechar" ribbon group holding a single button, which closes the form that hosts
        /// this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            // The "##" tag keeps the ribbon helper from creating its default "Operações" tab.
            objGrupo_Fechar.Tag = "##";  //Node: Para o componente nao criar a Tab padrão "Operações"
            Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false).ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        #endregion

        #region "Component Designer generated code"
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Releases the components container when disposing from code, then lets the base class
            // dispose the child controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.chartControl_Consulta = new DevExpress.XtraCharts.ChartControl();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1165, 185);
            this.xtraUserControl_Filtros.TabIndex = 8;
            // 
            // chartControl_Consulta
            // 
            this.chartControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Consulta.Legend.Name = "Default Legend";
            this.chartControl_Consulta.Location = new System.Drawing.Point(0, 223);
            this.chartControl_Consulta.Name = "chartControl_Consulta";
            this.chartControl_Consulta.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Consulta.Size = new System.Drawing.Size(1165, 390);
            this.chartControl_Consulta.TabIndex = 9;
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.Controls.Add(this.labelControl1);
            this.panelControl_Opcoes.Controls.Add(this.comboBoxEdit_Layout);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(0, 185);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(1165, 38);
            this.panelControl_Opcoes.TabIndex = 10;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(5, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(108, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Layout de Exibição:";
            // 
            // comboBoxEdit_Layout
            // 
            this.comboBoxEdit_Layout.Location = new System.Drawing.Point(121, 9);
            this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            this.comboBoxEdit_Layout.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.comboBoxEdit_Layout.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Layout.Size = new System.Drawing.Size(457, 20);
            this.comboBoxEdit_Layout.TabIndex = 0;
            // 
            // uscManutencao_Nota_Propria_Pontualidade_Chart_Barras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Nota_Propria_Pontualidade_Chart_Barras";
            this.Size = new System.Drawing.Size(1165, 613);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            this.panelControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            this.ResumeLayout(false);

        }




        #endregion
        #endregion
    }
}
