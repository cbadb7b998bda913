/*
 * Builds an ABC curve from a DataTable with Total and Nome columns and shows it in a grid and two
 * charts. Processar stores the table, and Preparar_DataTable adds participation, ranking, running
 * total and running percentage columns to it before Calcular_ABC labels each row A, B or C. The
 * grid is then bound and Atualizar_Chart rebuilds a bar chart split into one series per class and
 * a pie-style chart of every row. The range trackbar's two thumbs are the A and B cut-offs:
 * dragging updates only the label, and releasing the mouse reclassifies and redraws. The two
 * combos change the pie chart's view type and how many top points it shows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraCharts;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using DevExpress.Utils;
using CALTARIX.NFe.Schemas;
using CALTARIX.WSUTIL;
using CALTARIX.Resources;
using CALTARIX.Dominio;
using static CALTARIX.Winforms.Util;
using BriveVan.Consultas;
using CALTARIX.Exceptions.Std;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using System.Diagnostics.CodeAnalysis;

namespace BriveVan.Consultas.GR
{
    [ToolboxItem(false)]
    public partial class uscGR_Curva_ABC : UserControl
    {
        #region Fonte de dados privado

        /// <summary>
        /// State shared by every method; it is null until Processar runs, so any reclassify or
        /// redraw needs Processar to have run first.
        /// </summary>
        DataTable myFonte_Dados = null;

        #endregion

        #region Valores das Curvas privada

        /// <summary>
        /// Lower thumb of the trackbar: the cumulative percentage up to which rows stay in class A
        /// (20 by design default).
        /// </summary>
        int Curva_A
        {
            get
            {
                return rangeTrackBarControl_ABC.Value.Minimum;
            }
        }
        /// <summary>
        /// Upper thumb: the cumulative percentage up to which rows fall in class B (50 by design
        /// default).
        /// </summary>
        int Curva_B
        {
            get
            {
                return rangeTrackBarControl_ABC.Value.Maximum;
            }
        }

        #endregion

        #region Nome da Curva ABC
        /// <summary>
        /// Set by Processar and used as the grid's name caption and in the chart titles.
        /// </summary>
        private string myCurva_ABC_Nome = string.Empty;

        #endregion

        #region Construtor do User Control

        public uscGR_Curva_ABC()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos da User Control

        /// <summary>
        /// Handlers are attached before Inicializar_Componentes, so setting each combo's
        /// SelectedIndex there already raises the combo handlers, before any chart series exists.
        /// </summary>
        private void uscGR_Vendas_Curva_ABC_Load(object sender, EventArgs e)
        {
            rangeTrackBarControl_ABC.ValueChanged += RangeTrackBarControl_ABC_ValueChanged;
            rangeTrackBarControl_ABC.MouseUp += RangeTrackBarControl_ABC_MouseUp;
            comboBoxEdit_Chart_Top.SelectedIndexChanged += ComboBoxEdit_Chart_Top_SelectedIndexChanged;
            comboBoxEdit_Chart_Formato.SelectedIndexChanged += ComboBoxEdit_Chart_Formato_SelectedIndexChanged;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Reclassification and redraw happen only on mouse release, not on each ValueChanged, so
        /// dragging updates just the label; this relies on Processar having set myFonte_Dados.
        /// </summary>
        private void RangeTrackBarControl_ABC_MouseUp(object sender, MouseEventArgs e)
        {
            Calcular_ABC();
            Atualizar_Grid();
            Atualizar_Chart();
        }

        /// <summary>
        /// Any failure is swallowed, so picking a format before Atualizar_Chart_02 has created the
        /// "Curva ABC" series does nothing; the format is applied when that series is created.
        /// </summary>
        private void ComboBoxEdit_Chart_Formato_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                chartControl_02.Series["Curva ABC"].ChangeView(Pegar_Formato_Chart());
            }
            catch { }
        }

        /// <summary>
        /// Indices follow the item order added in Inicializar_Componentes; any other index, such as
        /// -1 with nothing selected, falls back to Pie.
        /// </summary>
        private ViewType Pegar_Formato_Chart()
        {
            if (comboBoxEdit_Chart_Formato.SelectedIndex == 0)
                return ViewType.Pie;
            else if (comboBoxEdit_Chart_Formato.SelectedIndex == 1)
                return ViewType.Pie3D;
            else if (comboBoxEdit_Chart_Formato.SelectedIndex == 2)
                return ViewType.Doughnut;
            else if (comboBoxEdit_Chart_Formato.SelectedIndex == 3)
                return ViewType.Doughnut3D;

            return ViewType.Pie;
        }

        private void ComboBoxEdit_Chart_Top_SelectedIndexChanged(object sender, EventArgs e)
        {
            Setar_Top_N_Chart();
        }

        private void Setar_Top_N_Chart()
        {
            int iTopN = 0;

            //Definir Opcoes do TopN
            if (comboBoxEdit_Chart_Top.SelectedIndex == 0)
                iTopN = 5;
            else if (comboBoxEdit_Chart_Top.SelectedIndex == 1)
                iTopN = 10;
            else if (comboBoxEdit_Chart_Top.SelectedIndex == 2)
                iTopN = 15;
            else if (comboBoxEdit_Chart_Top.SelectedIndex == 3)
                iTopN = 20;
            else
                iTopN = 0;

            try
            {
                if (iTopN > 0)
                {
                    chartControl_02.Series["Curva ABC"].TopNOptions.Enabled = true;
                    chartControl_02.Series["Curva ABC"].TopNOptions.Count = iTopN;
                }
                else
                {
                    chartControl_02.Series["Curva ABC"].TopNOptions.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Only the label follows every thumb move; the data is recomputed on MouseUp.
        /// </summary>
        private void RangeTrackBarControl_ABC_ValueChanged(object sender, EventArgs e)
        {
            Atualizar_Label_ABC();
        }

        #endregion

        #region Inicializar Componentes privada

        /// <summary>
        /// Items are added inside BeginUpdate/EndUpdate, and the SelectedIndex assignments also
        /// fire the combo handlers attached in the Load event.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            //Grid
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Curva_ABC, objGridView_Atributos);

            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Curva_ABC;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

            //Filtro de Chart
            comboBoxEdit_Chart_Top.Properties.BeginUpdate();
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 5");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 10");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 15");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 20");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TODOS");
            comboBoxEdit_Chart_Top.SelectedIndex = 0;
            comboBoxEdit_Chart_Top.Properties.EndUpdate();
            //Filtro de Formato de Chart
            comboBoxEdit_Chart_Formato.Properties.BeginUpdate();
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Pizza");
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Pizza 3D");
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Donut");
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Donut 3D");
            comboBoxEdit_Chart_Formato.SelectedIndex = 0;
            comboBoxEdit_Chart_Formato.Properties.EndUpdate();
        }

        #endregion

        #region Atualizar Label Curva ABC privada

        /// <summary>
        /// With thumbs at 20 and 50 the text reads A = 20%, B = 30% (50 − 20) and C = 50% (100 −
        /// 50).
        /// </summary>
        private void Atualizar_Label_ABC()
        {
            string sTxt = "Faixa ABC: A = {0}% | B = {1}% | C = {2}%";
            sTxt = String.Format(sTxt, Curva_A.ToString("N0"), (Curva_B - Curva_A).ToString("N0"), (100 - Curva_B).ToString("N0"));
            labelControl_ABC.Text = sTxt;
        }

        #endregion

        #region Curva ABC Tabela privada

        /// <summary>
        /// The caller's table is changed in place: five columns are added, so it must not already
        /// contain them, and it must have a numeric Total column with no null values, since
        /// Convert.ToDecimal rejects DBNull.
        /// </summary>
        private void Preparar_DataTable()
        {
            myFonte_Dados.Columns.Add("Participacao", typeof(double));
            myFonte_Dados.Columns.Add("Ranking", typeof(int));
            myFonte_Dados.Columns.Add("Total_Acumulado", typeof(double));
            myFonte_Dados.Columns.Add("Percentual_Acumulado", typeof(double));
            myFonte_Dados.Columns.Add("Curva_ABC", typeof(string));
            // This sort applies to the table's DefaultView, which is what a bound grid displays;
            // the loop below walks Rows in the table's own stored order.
            myFonte_Dados.DefaultView.Sort = "Total DESC";

            int ranking = 0;
            decimal total_acumulado = 0;

            if (myFonte_Dados.Rows.Count > 0)
            {
                // Convert.ToDecimal would fail here if SUM returned DBNull, so an empty table is
                // skipped by the Rows.Count check.
                decimal total = Convert.ToDecimal(myFonte_Dados.Compute("SUM(Total)", String.Empty));

                // Example with totals 500, 300, 200 (sum 1000): participation 50, 30, 20; ranking
                // 1, 2, 3; running totals 500, 800, 1000; running percentages 50, 80, 100. A zero
                // sum gives 0 for both percentages instead of dividing by zero.
                foreach (DataRow objRow_atual in myFonte_Dados.Rows)
                {
                    //calcular participação
                    if (total > 0)
                        objRow_atual["Participacao"] = Math.Round(((Convert.ToDecimal(objRow_atual["Total"]) / total) * (decimal)100), 2);
                    else
                        objRow_atual["Participacao"] = 0;

                    //calcular ranking
                    objRow_atual["Ranking"] = ++ranking;

                    //calcular total acumulado                    
                    total_acumulado += Convert.ToDecimal(objRow_atual["Total"]);
                    objRow_atual["Total_Acumulado"] = total_acumulado;

                    //calcular percentual acumulado
                    if (total > 0)
                        objRow_atual["Percentual_Acumulado"] = Math.Round((total_acumulado / total) * (decimal)100, 2);
                    else
                        objRow_atual["Percentual_Acumulado"] = 0;
                }
            }

            // Called here so a newly loaded table is classified with the current thumb positions
            // before the grid and charts read it.
            Calcular_ABC();
        }

        /// <summary>
        /// Each row is classed by the running percentage of the row before it, so the row that
        /// crosses a cut-off stays in the lower class. With cut-offs 20 and 50 and running
        /// percentages 15, 35, 60, 100: 0 → A, 15 → A, 35 → B, 60 → C. The first row is always A
        /// while Curva_A is zero or more.
        /// </summary>
        private void Calcular_ABC()
        {
            decimal p_A = 0;

            foreach (DataRow objRow_atual in myFonte_Dados.Rows)
            {
                if (p_A <= (decimal)Curva_A)
                    objRow_atual["Curva_ABC"] = "A";
                else if (p_A <= (decimal)Curva_B)
                    objRow_atual["Curva_ABC"] = "B";
                else
                    objRow_atual["Curva_ABC"] = "C";

                // Updated after the label is assigned, which is what produces the one-row lag
                // described above.
                p_A = Convert.ToDecimal(objRow_atual["Percentual_Acumulado"]);
            }
        }

        #endregion

        #region Gressao de Dados privado

        /// <summary>
        /// The grid shows the shared table directly, so the columns added and filled in
        /// Preparar_DataTable and Calcular_ABC appear in it.
        /// </summary>
        private void Atualizar_Grid()
        {
            gridControl_Curva_ABC.DataSource = myFonte_Dados;
        }

        #endregion

        #region Diagrama de pizza privado

        /// <summary>
        /// DoEvents lets pending messages, such as repaints of both charts, be processed before
        /// returning.
        /// </summary>
        private void Atualizar_Chart()
        {
            Atualizar_Chart_01();
            Atualizar_Chart_02();
            Application.DoEvents();
        }

        /// <summary>
        /// Rebuilds the bar chart from scratch each call, with one series per class, so every row
        /// appears in exactly one of the three series according to its current Curva_ABC value.
        /// </summary>
        private void Atualizar_Chart_01()
        {
            ChartTitle CurvaAtitulo = new ChartTitle();
            ChartTitle CurvaBtitulo = new ChartTitle();

            // Clearing first keeps points from a previous classification from piling up on
            // repeated MouseUp calls.
            chartControl_01.Series.Clear();

            chartControl_01.Series.Add("Curva A", ViewType.Bar);
            Series CurvaA = chartControl_01.GetSeriesByName("Curva A");
            CurvaA.CrosshairLabelPattern = "{A}: {V:C2}";      

            chartControl_01.Series.Add("Curva B", ViewType.Bar);
            Series CurvaB = chartControl_01.GetSeriesByName("Curva B");
            CurvaB.CrosshairLabelPattern = "{A}: {V:C2}";      

            chartControl_01.Series.Add("Curva C", ViewType.Bar);
            Series CurvaC = chartControl_01.GetSeriesByName("Curva C");
            CurvaC.CrosshairLabelPattern = "{A}: {V:C2}";

            chartControl_01.Titles.Clear();

            CurvaAtitulo.Text = "Distribuição por " + myCurva_ABC_Nome;
            CurvaAtitulo.Font = new Font(CurvaAtitulo.Font.FontFamily, 10);

            XYDiagram objXYDiagram = chartControl_01.Diagram as XYDiagram;
            objXYDiagram.AxisY.Label.TextPattern = "{V:C2}";
         
            foreach (DataRow objRow_atual in myFonte_Dados.Rows)
            {
                // The argument is the row's name trimmed and upper-cased, and the value is its
                // Total.
                SeriesPoint objSeriesPoint = new SeriesPoint(objRow_atual["nome"].ToString().Trim().ToUpper(), Convert.ToDecimal(objRow_atual["total"]));

                if (objRow_atual["Curva_ABC"].ToString() == "A")
                {
                    CurvaA.Points.Add(objSeriesPoint);
                }
                else if (objRow_atual["Curva_ABC"].ToString() == "B")
                {
                    CurvaB.Points.Add(objSeriesPoint);
                }
                else if (objRow_atual["Curva_ABC"].ToString() == "C")
                {
                    CurvaC.Points.Add(objSeriesPoint);
                }
            }
        }

        /// <summary>
        /// Recreates the single "Curva ABC" series using the current format combo, then calls
        /// Setar_Top_N_Chart so the current TopN choice applies to the new series.
        /// </summary>
        private void Atualizar_Chart_02()
        {
            chartControl_02.Series.Clear();
            chartControl_02.Series.Add("Curva ABC", Pegar_Formato_Chart());
            Series objSeries_Chart02 = chartControl_02.Series["Curva ABC"];
            // VP shows each point's share of the series total as a percentage, independent of the
            // A/B/C split.
            objSeries_Chart02.Label.TextPattern = "{A}: {VP:P2}";                        
            objSeries_Chart02.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;

            //Setar Top N
            Setar_Top_N_Chart();

            //Titulo do Chart 02
            chartControl_02.Titles.Clear();
            ChartTitle CurvaAtitulo = new ChartTitle();
            CurvaAtitulo.Text = "Distribuição por " + myCurva_ABC_Nome;
            CurvaAtitulo.Font = new Font(CurvaAtitulo.Font.FontFamily, 10);

            //Enviar pontos para a série
            foreach (DataRow objRow_atual in myFonte_Dados.Rows)
            {
                // Unlike the bar chart, this argument is not trimmed.
                SeriesPoint objSeriesPoint = new SeriesPoint(objRow_atual["nome"].ToString().ToUpper(), Convert.ToDecimal(objRow_atual["total"]));
                objSeries_Chart02.Points.Add(objSeriesPoint);
            }
        }

        #endregion

        #region Pública

        /// <summary>
        /// Entry point: must run before any trackbar or redraw event touches the data. Calling it
        /// again with the same table would try to add the computed columns a second time.
        /// </summary>
        public void Processar(DataTable dtFonte_Dados, string sNome_ABC)
        {
            myCurva_ABC_Nome = sNome_ABC;
            gridColumn_Nome.Caption = myCurva_ABC_Nome;

            myFonte_Dados = dtFonte_Dados;
            Preparar_DataTable();
            Atualizar_Grid();
            Atualizar_Chart();
        }

        /// <summary>
        /// Adds a "Fechar" group whose close button closes the form hosting this control.
        /// </summary>
        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            //Grupo Botões Gerais

            RibbonPageGroup objRibbonPageGroup_Sair = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Sair.Tag = "##";
            BarButtonItem objBotao_Fechar = objRibbonPageGroup_Sair.CALTARIX_Criar_Botao_Fechar(null, true, false);
            objBotao_Fechar.ItemClick += ObjBotao_Fechar_ItemClick;

        }

        private void ObjBotao_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Closes the whole parent form, not just this control.
            this.ParentForm.Close();
        }

        #endregion
    }
}
