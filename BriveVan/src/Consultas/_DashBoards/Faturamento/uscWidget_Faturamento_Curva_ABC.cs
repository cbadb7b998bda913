/*
 * Shows an ABC-curve dashboard. The user picks a query kind in a combo box, a background worker
 * runs the matching stored procedure for the period and branch, and the returned table fills the
 * top grid and rebuilds a bar chart and a pie chart. Focusing a row in that grid starts a second
 * worker, which runs the kind's detail procedure with that row's hidden "chave" value and fills
 * the lower grid. Both workers hand results back to the UI thread through Control.Invoke, and each
 * queues at most one pending reload through a boolean flag that it checks on completion. The host
 * sets Filial, Data_Inicial and Data_Final and then calls Carregar_Widget, because Load alone does
 * not start a query.
 */
using System;
using System.Windows.Forms;
using System.Data;
using static BriveVan.Util;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Consultas._DashBoards.Faturamento
{
    public partial class uscWidget_Faturamento_Curva_ABC : UserControl
    {
        #region "Membros da Classe"
        /// <summary>
        /// Current query kind. It selects the captions, the stored procedures used by both workers,
        /// and the combo index. Its value is read on the worker threads, so a change made while a
        /// query runs affects whichever loader reads it next.
        /// </summary>
        private eTipo_Consulta myTipo_Consulta = eTipo_Consulta.Curva_ABC_Cliente;
        /// <summary>
        /// True only while Inicializar_Componentes runs. The combo and radio-group handlers check
        /// it, so setting their initial selections does not start a query or touch a chart series
        /// that does not exist yet.
        /// </summary>
        private Boolean myInicializando = false;
        /// <summary>
        /// Set when the query kind changes while the main worker is busy. The completion handler
        /// then clears it and loads once more, so several changes during one run collapse into a
        /// single reload.
        /// </summary>
        private Boolean myRecarregar_Consulta = false;
        /// <summary>
        /// Set when the focused row changes while the detail worker is busy. On completion the
        /// detail is reloaded once, for whatever row is focused at that moment rather than the row
        /// that raised the flag.
        /// </summary>
        private Boolean myRecarregar_Detalhe = false;
        private clsFilial myFilial = null;
        /// <summary>
        /// Start and end of the period passed to every procedure and printed in the chart
        /// subtitles. Both stay DateTime.MinValue until the host sets them.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;

        /// <summary>
        /// Each value equals the index of its item in comboBoxEdit_Consulta, because
        /// Inicializar_Componentes adds the six captions in this order. The code casts freely
        /// between SelectedIndex and this enum, so the two orders must stay aligned.
        /// </summary>
        private enum eTipo_Consulta : int
        {
            Curva_ABC_Cliente = 0,
            Curva_ABC_Vendedor = 1,
            Curva_ABC_Produto = 2,
            Curva_ABC_Fabricante = 3,
            Curva_ABC_Fornecedor_Referencia = 4,
            Curva_ABC_Estado = 5,
        }

        /// <summary>
        /// Delegate types used with Control.Invoke so that DoWork, which runs off the UI thread,
        /// can assign grid data sources and build charts on the thread that owns those controls.
        /// </summary>
        public delegate void myDo_Carregar_DataSource_Grid_Consulta(DataTable dtQry);
        public delegate void myDo_Carregar_DataSource_Grid_Detalhe(DataTable dtQry);
        public delegate void myDo_Carregar_Grafico(DataView dtQry);

        #endregion

        #region "Construtores da Classe"
        /// <summary>
        /// Only builds the designer layout. Event wiring and combo items are deferred to the Load
        /// handler.
        /// </summary>
        public uscWidget_Faturamento_Curva_ABC()
        {
            InitializeComponent();
        }

        #endregion

        #region "Propriedades"

        /// <summary>
        /// Setting the kind also syncs the combo index and renames the "Nome" captions of both
        /// grids. For example, Curva_ABC_Cliente labels the top grid "Cliente" and the detail grid
        /// "Vendedor", and Curva_ABC_Vendedor swaps the two. Only the captions change, because both
        /// grids still bind the field "Nome".
        /// </summary>
        private eTipo_Consulta Tipo_Consulta
        {
            get { return myTipo_Consulta; }
            set 
            {
                myTipo_Consulta = value;
                // The combo handler assigns this property from the combo's own index, so this
                // write-back repeats the index already selected there.
                comboBoxEdit_Consulta.SelectedIndex = (Int32)myTipo_Consulta;
                if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Cliente)
                {
                    gridColumn_Nome.Caption = "Cliente";
                    gridColumn_Nome_Detalhe.Caption = "Vendedor";
                }
                else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Vendedor)
                {
                    gridColumn_Nome.Caption = "Vendedor";
                    gridColumn_Nome_Detalhe.Caption = "Cliente";
                }
                else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Produto)
                {
                    gridColumn_Nome.Caption = "Produto";
                    gridColumn_Nome_Detalhe.Caption = "Produto";
                }
                else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Fabricante)
                {
                    gridColumn_Nome.Caption = "Fabricante";
                    gridColumn_Nome_Detalhe.Caption = "Fabricante";
                }
                else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Estado)
                {
                    gridColumn_Nome.Caption = "Estado";
                    gridColumn_Nome_Detalhe.Caption = "Estado";
                }
            }
        }
        /// <summary>
        /// Read by every loader on the worker thread. A new value only takes effect on the next
        /// Carregar_Widget or row focus.
        /// </summary>
        public clsFilial Filial
        {
            get { return myFilial; }
            set { myFilial = value; }
        }
        public DateTime Data_Inicial
        {
            get { return myData_Inicial; }
            set { myData_Inicial = value; }
        }
        public DateTime Data_Final
        {
            get { return myData_Final; }
            set { myData_Final = value; }
        }

        #endregion

        #region "Metodos Eventos da Classe"
        /// <summary>
        /// Handlers are attached here, after InitializeComponent, and Inicializar_Componentes runs
        /// last. Every control event that fires during initialization therefore reaches a handler
        /// already guarded by myInicializando.
        /// </summary>
        private void uscWidget_Faturamento_Curva_ABC_Load(object sender, EventArgs e)
        {
            //Inicializar Eventos.
            backgroundWorker_Consulta.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_Consulta_DoWork);
            backgroundWorker_Consulta.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_Consulta_RunWorkerCompleted);

            backgroundWorker_Detalhe.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker_Detalhe_DoWork);
            backgroundWorker_Detalhe.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker_Detalhe_RunWorkerCompleted);

            gridView_Consulta.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_Consulta_FocusedRowChanged);
            simpleButton_Imprimir_Grafico_01.Click += new EventHandler(simpleButton_Imprimir_Grafico_01_Click);
            simpleButton_Imprimir_Grafico_02.Click += new EventHandler(simpleButton_Imprimir_Grafico_02_Click);
            comboBoxEdit_Consulta.SelectedIndexChanged += new EventHandler(comboBoxEdit_Consulta_SelectedIndexChanged);
            chartControl_02.CustomDrawSeriesPoint += new DevExpress.XtraCharts.CustomDrawSeriesPointEventHandler(chartControl_02_CustomDrawSeriesPoint);
            radioGroup_Grafico_02_Tipo.SelectedIndexChanged += new EventHandler(radioGroup_Grafico_02_Tipo_SelectedIndexChanged);
            radioGroup_Grafico_02_Top_N.SelectedIndexChanged += new EventHandler(radioGroup_Grafico_02_Top_N_SelectedIndexChanged);
            Inicializar_Componentes();
        }
        /// <summary>
        /// Switches the existing "Curva ABC" series among the four pie and doughnut views, by radio
        /// index in the order of the designer items. It changes only the view type and leaves the
        /// points and Top-N settings in place.
        /// </summary>
        private void radioGroup_Grafico_02_Tipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!myInicializando)
            {
                if (radioGroup_Grafico_02_Tipo.SelectedIndex == 0)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").ChangeView(DevExpress.XtraCharts.ViewType.Pie3D);
                }
                else if (radioGroup_Grafico_02_Tipo.SelectedIndex == 1)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").ChangeView(DevExpress.XtraCharts.ViewType.Pie);
                }
                else if (radioGroup_Grafico_02_Tipo.SelectedIndex == 2)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").ChangeView(DevExpress.XtraCharts.ViewType.Doughnut3D);
                }
                else if (radioGroup_Grafico_02_Tipo.SelectedIndex == 3)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").ChangeView(DevExpress.XtraCharts.ViewType.Doughnut);
                }
            }
        }
        private void radioGroup_Grafico_02_Top_N_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!myInicializando)
            {
                if (radioGroup_Grafico_02_Top_N.SelectedIndex == 0)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Enabled = true;
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Count = 5;
                }
                else if (radioGroup_Grafico_02_Top_N.SelectedIndex == 1)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Enabled = true;
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Count = 10;
                }
                else if (radioGroup_Grafico_02_Top_N.SelectedIndex == 2)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Enabled = true;
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Count = 15;
                }
                else if (radioGroup_Grafico_02_Top_N.SelectedIndex == 3)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Enabled = true;
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Count = 20;
                }
                else if (radioGroup_Grafico_02_Top_N.SelectedIndex == 4)
                {
                    chartControl_02.GetSeriesByName("Curva ABC").TopNOptions.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Opens the chart's own ribbon print preview. The chart is printed exactly as currently
        /// drawn.
        /// </summary>
        private void simpleButton_Imprimir_Grafico_01_Click(object sender, EventArgs e)
        {
            chartControl_01.ShowRibbonPrintPreview();
        }
        private void simpleButton_Imprimir_Grafico_02_Click(object sender, EventArgs e)
        {
            chartControl_02.ShowRibbonPrintPreview();
        }
        /// <summary>
        /// Builds each pie legend entry as the point's first value formatted as currency, then " -
        /// ", then the argument. A point valued 1500 with argument "NORTE" shows the C2 form of
        /// 1500 followed by " - NORTE", and its symbol and separators follow the current culture.
        /// </summary>
        private void chartControl_02_CustomDrawSeriesPoint(object sender, DevExpress.XtraCharts.CustomDrawSeriesPointEventArgs e)
        {
            e.LegendText = string.Format("{0} - {1}", e.SeriesPoint.Values[0].ToString("C2"), e.SeriesPoint.Argument);
        }
        private void comboBoxEdit_Consulta_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs even during initialization, so the captions match the initial selection before
            // any data arrives.
            Tipo_Consulta = (eTipo_Consulta)comboBoxEdit_Consulta.SelectedIndex;
            if (!myInicializando)
            {
                // A change made mid-query is not dropped. It is deferred to
                // backgroundWorker_Consulta_RunWorkerCompleted, which reads myTipo_Consulta only
                // when it restarts.
                if (backgroundWorker_Consulta.IsBusy) myRecarregar_Consulta = true;
                else Carregar_Widget();
            }
        }
        private void gridView_Consulta_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Negative handles belong to non-data rows such as the auto-filter row or group rows,
            // which have no "chave" to look up.
            if (e.FocusedRowHandle >= 0)
            {
                // If a detail query is still running, this row change is queued and the focused
                // row is loaded when that query finishes.
                if (backgroundWorker_Detalhe.IsBusy)
                {
                    myRecarregar_Detalhe = true;
                }
                else
                {
                    // The panel is shown and repainted, and pending messages are pumped, before
                    // the worker starts, so the overlay appears at once.
                    progressPanel_Progresso_Detalhe.Visible = true;
                    progressPanel_Progresso_Detalhe.Refresh();
                    Application.DoEvents();
                    // The hidden column's "chave" value is converted to a string here and travels
                    // to DoWork as e.Argument. Each detail loader then sends it as its key
                    // parameter.
                    backgroundWorker_Detalhe.RunWorkerAsync(gridView_Consulta.GetRowCellValue(e.FocusedRowHandle, "chave").ToString());
                }
            }
        }

        #endregion

        #region "Metodos da Classe"
        /// <summary>
        /// Configures the grid options strip, the progress overlays and the combo items, with
        /// myInicializando raised so that the resulting selection events update the captions but
        /// load nothing.
        /// </summary>
        private void Inicializar_Componentes()
        {
            myInicializando = true;

            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Consulta.CALTARIX_Exibir_Botao_Recolher = false;
            // Links the options strip to the main grid view. Without this link, its column,
            // expand, export and print buttons have no view to act on.
            evranoOpcoesGridView_Consulta.CALTARIX_GridView_Controlado = gridView_Consulta;

            progressPanel_Progresso.Visible = false;
            // Docking Fill lets the overlay cover the whole control while a query runs. Its
            // designer position and size are then ignored.
            progressPanel_Progresso.Dock = DockStyle.Fill;
            progressPanel_Progresso_Detalhe.Visible = false;
            progressPanel_Progresso_Detalhe.Dock = DockStyle.Fill;

            simpleButton_Imprimir_Grafico_01.Image = CALTARIX.Resources.Icones_16.Impressao_Visualizar;

            comboBoxEdit_Consulta.Properties.Items.Add("FABC10 - Curva ABC por Cliente");
            comboBoxEdit_Consulta.Properties.Items.Add("FABC20 - Curva ABC por Vendedor");
            comboBoxEdit_Consulta.Properties.Items.Add("FABC30 - Curva ABC por Produto");
            comboBoxEdit_Consulta.Properties.Items.Add("FABC40 - Curva ABC por Fabricante");
            comboBoxEdit_Consulta.Properties.Items.Add("FABC50 - Curva ABC por Fornecedor da Referência");
            comboBoxEdit_Consulta.Properties.Items.Add("FABC60 - Curva ABC por Estado");
            // Selecting the initial kind fires comboBoxEdit_Consulta_SelectedIndexChanged, which
            // sets the captions. No query starts because myInicializando is still true.
            comboBoxEdit_Consulta.SelectedIndex = (Int32)myTipo_Consulta;
            // Index 1 ("Top10") matches the count of 10 that Carregar_Grafico_02 applies to each
            // new series, so the radio group and the chart start out consistent.
            radioGroup_Grafico_02_Top_N.SelectedIndex = 1;
            myInicializando = false;
        }
        /// <summary>
        /// Entry point for the host. When the main worker is already running, this call does
        /// nothing and sets no reload flag, unlike the combo handler.
        /// </summary>
        public void Carregar_Widget()
        {
            if (!backgroundWorker_Consulta.IsBusy)
            {
                progressPanel_Progresso.Visible = true;
                progressPanel_Progresso.Refresh();
                Application.DoEvents();
                backgroundWorker_Consulta.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork ends, even when DoWork caught an error, so the
        /// overlay is always hidden. A queued kind change then restarts the load once.
        /// </summary>
        private void backgroundWorker_Consulta_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressPanel_Progresso.Visible = false;
            if (myRecarregar_Consulta)
            {
                myRecarregar_Consulta = false;
                Carregar_Widget();
            }
        }
        /// <summary>
        /// Runs on a pool thread. It fetches the dataset for the current kind, then invokes the UI
        /// thread twice, first to bind the grid and then to rebuild both charts from a separate
        /// DataView over the same table. Any exception, including one thrown inside an invoked
        /// delegate, which Control.Invoke rethrows here, goes to Erros.Processar_Erro.
        /// </summary>
        private void backgroundWorker_Consulta_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                Application.DoEvents();
                DataSet Ds = Pegar_Dataset_Curva_ABC();
                gridControl_Consulta.Invoke(new myDo_Carregar_DataSource_Grid_Consulta(Do_Carregar_Grid_Curva_ABC), new object[] { Ds.Tables[0] });
                // A new DataView reads the table in its stored row order, so the charts ignore any
                // sort or filter the user applies in the grid.
                chartControl_01.Invoke(new myDo_Carregar_Grafico(Do_Carregar_Grafico), new object[] { new DataView(Ds.Tables[0]) });
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
        }
        /// <summary>
        /// Mirrors the main worker's completion. It hides the detail overlay and, if a row change
        /// was queued, reruns the detail query for the row focused now, provided it is a data row.
        /// </summary>
        private void backgroundWorker_Detalhe_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progressPanel_Progresso_Detalhe.Visible = false;
            if (myRecarregar_Detalhe)
            {
                myRecarregar_Detalhe = false;
                if (gridView_Consulta.FocusedRowHandle >= 0)
                {
                    progressPanel_Progresso_Detalhe.Visible = true;
                    backgroundWorker_Detalhe.RunWorkerAsync(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "chave").ToString());
                }
            }
        }
        /// <summary>
        /// Receives the key as e.Argument. It reads myTipo_Consulta again at this point, so the
        /// detail procedure follows the kind in effect when the worker starts, not when the row was
        /// focused.
        /// </summary>
        private void backgroundWorker_Detalhe_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                Application.DoEvents();
                DataSet Ds = Pegar_Dataset_Curva_ABC_Detalhe(e.Argument.ToString());
                gridControl_Detalhes.Invoke(new myDo_Carregar_DataSource_Grid_Detalhe(Do_Carregar_Grid_Curva_ABC_Detalhe), new object[] { Ds.Tables[0] });
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex, null);
            }
        }
        /// <summary>
        /// Dispatches on myTipo_Consulta to one loader per kind. A kind without a branch here
        /// yields an empty DataSet with no tables.
        /// </summary>
        private DataSet Pegar_Dataset_Curva_ABC()
        {
            if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Cliente)
                return Pegar_Dataset_Curva_ABC_Cliente();
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Vendedor)
                return Pegar_Dataset_Curva_ABC_Vendedor();
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Produto)
                return Pegar_Dataset_Curva_ABC_Produto();
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Fabricante)
                return Pegar_Dataset_Curva_ABC_Fabricante();
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Estado)
                return Pegar_Dataset_Curva_ABC_Estado();
            else
                return new DataSet();
        }
        /// <summary>
        /// Same dispatch as Pegar_Dataset_Curva_ABC, but to the detail loaders, each passing sChave
        /// under its own parameter name.
        /// </summary>
        private DataSet Pegar_Dataset_Curva_ABC_Detalhe(string sChave)
        {
            if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Cliente)
                return Pegar_Dataset_Curva_ABC_Cliente_Detalhe(sChave);
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Vendedor)
                return Pegar_Dataset_Curva_ABC_Vendedor_Detalhe(sChave);
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Produto)
                return Pegar_Dataset_Curva_ABC_Produto_Detalhe(sChave);
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Fabricante)
                return Pegar_Dataset_Curva_ABC_Fabricante_Detalhe(sChave);
            else if (myTipo_Consulta == eTipo_Consulta.Curva_ABC_Estado)
                return Pegar_Dataset_Curva_ABC_Estado_Detalhe(sChave);
            else
                return new DataSet();
        }
        #region "Clientes"
        /// <summary>
        /// Every loader follows the same pattern: a new connection from Logon.String_Conexao, a
        /// stored procedure with the period and the optional branch, a DataSet load, closing the
        /// connection, and returning the dataset held by the procedure object. Only the procedure
        /// name, plus the key parameter in the detail variants, differs.
        /// </summary>
        private DataSet Pegar_Dataset_Curva_ABC_Cliente()
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Cliente_Carregar_Grid_Consulta");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            // A missing branch is sent as DBNull rather than omitted, so the procedure always
            // receives @Filial.
            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            // The result is read afterwards from st.Retorno_DataSet, which this call fills.
            // Closing the connection does not discard it.
            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        private DataSet Pegar_Dataset_Curva_ABC_Cliente_Detalhe(string sChave)
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Cliente_Carregar_Grid_Item");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            // string.Format with "{0}" passes the key text through unchanged. The grid row's
            // "chave" reaches the procedure as @Cust_Pkey.
            st.Adicionar_Parametro("@Cust_Pkey", SqlDbType.Char, string.Format("{0}", sChave), false);


            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        #endregion

        #region "Vendedores"
        private DataSet Pegar_Dataset_Curva_ABC_Vendedor()
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Vendedor_Carregar_Grid_Consulta");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        private DataSet Pegar_Dataset_Curva_ABC_Vendedor_Detalhe(string sChave)
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Vendedor_Carregar_Grid_Item");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            // The selected row's key goes to @Sell_Pkey for the seller detail.
            st.Adicionar_Parametro("@Sell_Pkey", SqlDbType.Char, string.Format("{0}",sChave), false);


            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        #endregion

        #region "Produtos"
        private DataSet Pegar_Dataset_Curva_ABC_Produto()
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Produto_Carregar_Grid_Consulta");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        private DataSet Pegar_Dataset_Curva_ABC_Produto_Detalhe(string sChave)
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Produto_Carregar_Grid_Item");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            // The selected row's key goes to @Prod_Pkey for the product detail.
            st.Adicionar_Parametro("@Prod_Pkey", SqlDbType.Char, string.Format("{0}", sChave), false);


            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        #endregion
        #region "Fabricantes"
        private DataSet Pegar_Dataset_Curva_ABC_Fabricante()
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Fabricante_Carregar_Grid_Consulta");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        private DataSet Pegar_Dataset_Curva_ABC_Fabricante_Detalhe(string sChave)
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Fabricante_Carregar_Grid_Item");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            // The selected row's key goes to @Fact_Pkey for the manufacturer detail.
            st.Adicionar_Parametro("@Fact_Pkey", SqlDbType.Char, string.Format("{0}", sChave), false);


            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        #endregion

        #region "Estados"
        private DataSet Pegar_Dataset_Curva_ABC_Estado()
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Estado_Carregar_Grid_Consulta");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        private DataSet Pegar_Dataset_Curva_ABC_Estado_Detalhe(string sChave)
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure st = new Stored_Procedure("sp_EVRANO_uscWidget_Faturamento_Curva_ABC_Estado_Carregar_Grid_Item");
            st.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
            st.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);

            if (myFilial != null)
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, myFilial.ID, false);
            else
                st.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);

            // For the state view, the key is sent as @cust_stat rather than as a *_Pkey parameter.
            st.Adicionar_Parametro("@cust_stat", SqlDbType.Char, string.Format("{0}", sChave), false);
            con.Carregar_Stored_Procedure(st, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            con.Fechar();
            con = null;
            return st.Retorno_DataSet;
        }
        #endregion

        #region "Funcões dos Delegates"
        /// <summary>
        /// Invoked on the UI thread. Replacing DataSource rebinds the grid, so the focus change can
        /// raise FocusedRowChanged and start a detail load for the new first row.
        /// </summary>
        private void Do_Carregar_Grid_Curva_ABC(DataTable dtQry)
        {
            gridControl_Consulta.DataSource = dtQry;
        }
        private void Do_Carregar_Grid_Curva_ABC_Detalhe(DataTable dtQry)
        {
            gridControl_Detalhes.DataSource = dtQry;
        }
        /// <summary>
        /// Both charts are built from the same DataView in one UI-thread call, so they always
        /// reflect the same query.
        /// </summary>
        private void Do_Carregar_Grafico(DataView dtQry)
        {
            Carregar_Grafico_01(dtQry);
            Carregar_Grafico_02(dtQry);
        }
        /// <summary>
        /// Rebuilds the bar chart from scratch with three series, one per class, so each reload
        /// discards earlier points and titles.
        /// </summary>
        private void Carregar_Grafico_01(DataView dtQry)
        {
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            chartControl_01.Series.Clear();
            Application.DoEvents();
            chartControl_01.Series.Add("Curva A", DevExpress.XtraCharts.ViewType.Bar);
            DevExpress.XtraCharts.Series res_A = chartControl_01.GetSeriesByName("Curva A");
            chartControl_01.Series.Add("Curva B", DevExpress.XtraCharts.ViewType.Bar);
            DevExpress.XtraCharts.Series res_B = chartControl_01.GetSeriesByName("Curva B");
            chartControl_01.Series.Add("Curva C", DevExpress.XtraCharts.ViewType.Bar);
            DevExpress.XtraCharts.Series res_C = chartControl_01.GetSeriesByName("Curva C");
            chartControl_01.Titles.Clear();
            Application.DoEvents();
            // Takes the text after the first " - " of the combo caption. For "FABC10 - Curva ABC
            // por Cliente", IndexOf returns 6, Substring(8) gives " Curva ABC por Cliente", and
            // Trim leaves "Curva ABC por Cliente".
            chartTitle1.Text = comboBoxEdit_Consulta.Text.Substring(comboBoxEdit_Consulta.Text.IndexOf(" - ") + 2).Trim(); ;
            chartTitle1.Font = new System.Drawing.Font(chartTitle1.Font.FontFamily, 12);
            chartControl_01.Titles.Add(chartTitle1);
            // The subtitle uses dd/MM/yyyy regardless of culture. A period from 1 March to 31
            // March 2024 reads "De 01/03/2024 a 31/03/2024".
            chartTitle2.Text = string.Format("De {0} a {1}", myData_Inicial.ToString("dd/MM/yyyy"), myData_Final.ToString("dd/MM/yyyy"));
            chartTitle2.Font = new System.Drawing.Font(chartTitle2.Font.FontFamily, 10);
            chartControl_01.Titles.Add(chartTitle2);
            Application.DoEvents();
            foreach (DataRowView dr in dtQry)
            {
                // The argument is code and trimmed name joined by "-". Code 15 with name "Loja
                // Centro " becomes "15-Loja Centro". The value is the row's total as a decimal.
                var sp = new DevExpress.XtraCharts.SeriesPoint(string.Format("{0}-{1}", dr["codigo"].ToString(), dr["nome"].ToString().Trim()),
                    new object[] { Convert.ToDecimal(dr["total"]) });
                // Rows are routed by the exact text of Curva_ABC. Any value other than "A", "B" or
                // "C", including a lowercase letter or a padded value, adds no point.
                if (dr["Curva_ABC"].ToString() == "A")
                {
                    res_A.Points.Add(sp);
                }
                else if (dr["Curva_ABC"].ToString() == "B")
                {
                    res_B.Points.Add(sp);
                }
                else if (dr["Curva_ABC"].ToString() == "C")
                {
                    res_C.Points.Add(sp);
                }

                Application.DoEvents();
            }

        }
        /// <summary>
        /// Rebuilds the pie chart as a single Pie3D series with Top-N set to 10. Each reload
        /// restores these settings, whatever the two radio groups currently show.
        /// </summary>
        private void Carregar_Grafico_02(DataView dtQry)
        {
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            chartControl_02.Series.Clear();
            Application.DoEvents();
            chartControl_02.Series.Add("Curva ABC", DevExpress.XtraCharts.ViewType.Pie3D);
            DevExpress.XtraCharts.Series res = chartControl_02.GetSeriesByName("Curva ABC");
            res.TopNOptions.Enabled = true;
            res.TopNOptions.Count = 10;
            chartControl_02.Titles.Clear();
            Application.DoEvents();
            chartTitle1.Text = comboBoxEdit_Consulta.Text.Substring(comboBoxEdit_Consulta.Text.IndexOf(" - ") + 2).Trim(); ;
            chartTitle1.Font = new System.Drawing.Font(chartTitle1.Font.FontFamily, 12);
            chartControl_02.Titles.Add(chartTitle1);
            chartTitle2.Text = string.Format("De {0} a {1}", myData_Inicial.ToString("dd/MM/yyyy"), myData_Final.ToString("dd/MM/yyyy"));
            chartTitle2.Font = new System.Drawing.Font(chartTitle2.Font.FontFamily, 10);
            chartControl_02.Titles.Add(chartTitle2);
            Application.DoEvents();
            foreach (DataRowView dr in dtQry)
            {
                // The pie argument is the name in upper case, without the code. It also supplies
                // the argument part of the legend text built in
                // chartControl_02_CustomDrawSeriesPoint.
                var sp = new DevExpress.XtraCharts.SeriesPoint(dr["nome"].ToString().ToUpper(),
                    new object[] { Convert.ToDecimal(dr["total"]) });
                res.Points.Add(sp);
            }
            Application.DoEvents();
        }
        #endregion
        #endregion
    }
}
