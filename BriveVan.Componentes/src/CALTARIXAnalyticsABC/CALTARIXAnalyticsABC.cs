using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXAnalyticsABC
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class CALTARIXAnalyticsABC : UserControl
    {

        #region [ Parametros ]

        #region [ Objeto Externo ]        
        /// <summary>
        /// new Guid() equals Guid.Empty. CALTARIX_Carregar(Guid) treats an empty argument as "use
        /// this property", and the parameterless overload always passes this property.
        /// </summary>
        public System.Guid CALTARIX_ID_Batch { get; set; } = new Guid();
        #endregion

        #region [ Objeto Interno ]

        #endregion

        #region [ Parametros Interno ]
        /// <summary>DataTable interno com a fonte de dados do relatório</summary>
        DataTable myFonte_Dados;
        /// <summary>Esconder Coluna Dimensão 01</summary>
        /// <example>false (default)</example>
        public bool CALTARIX_Esconder_Coluna_Dimensao_01 { get; set; } = false;
        /// <summary>Esconder Coluna Dimensão 02</summary>
        /// <example>false (default)</example>
        public bool CALTARIX_Esconder_Coluna_Dimensao_02 { get; set; } = false;
        /// <summary>Esconder Coluna Dimensão 03</summary>
        /// <example>false (default)</example>
        public bool CALTARIX_Esconder_Coluna_Dimensao_03 { get; set; } = false;
        /// <summary>Esconder Coluna Dimensão 04</summary>
        /// <example>false (default)</example>
        public bool CALTARIX_Esconder_Coluna_Dimensao_04 { get; set; } = false;
        /// <summary>Esconder Coluna Dimensão 05</summary>
        /// <example>false (default)</example>
        public bool CALTARIX_Esconder_Coluna_Dimensao_05 { get; set; } = false;
        /// <summary>Esconder Coluna Dimensão 06</summary>
        /// <example>false (default)</example>
        public bool CALTARIX_Esconder_Coluna_Dimensao_06 { get; set; } = false;
        #endregion

        #region [ Properties ]
        /// <summary>Texto dinâmico do nome da dimensão principal </summary>
        /// <example>Cliente (default)</example>
        public string CALTARIX_Dimensao_Nome { set { textEdit_Dimensao.Text = value; } }
        /// <summary>Texto dinâmico do nome da dimensão 01</summary>
        /// <example>Cliente</example>
        public string CALTARIX_Dimensao_Nome_01 { get; set; }
        /// <summary>Texto dinâmico do nome da dimensão 02</summary>
        /// <example>Nome</example>
        public string CALTARIX_Dimensao_Nome_02 { get; set; }
        /// <summary>Texto dinâmico do nome da dimensão 03</summary>
        /// <example>Grupo Canal</example>
        public string CALTARIX_Dimensao_Nome_03 { get; set; }
        /// <summary>Texto dinâmico do nome da dimensão 04</summary>
        /// <example>Canal</example>
        public string CALTARIX_Dimensao_Nome_04 { get; set; }
        /// <summary>Texto dinâmico do nome da dimensão 05</summary>
        /// <example>Região</example>
        public string CALTARIX_Dimensao_Nome_05 { get; set; }
        /// <summary>Texto dinâmico do nome da dimensão 06</summary>
        /// <example>Representante</example>
        public string CALTARIX_Dimensao_Nome_06 { get; set; }
        /// <summary>Texto dinâmico do nome da métrica</summary>
        /// <example>Quantidade Total (default)</example>
        public string CALTARIX_Metrica { set { textEdit_Metrica.Text = value; } }
        /// <summary>Texto dinâmico de observações (caso necessário)</summary>
        /// <example>string.Empty (default)</example>
        public string CALTARIX_Observacoes { set { textEdit_Observacoes.Text = value; } }
        /// <summary>Exibe ou oculta o logo do CALTARIX Analytics</summary>
        /// <example>true (default) / false</example>
        public bool CALTARIX_Exibir_Logo { set { svgImageBox_Logo_CALTARIX.Visible = value; } }
        /// <summary>Exibe ou oculta o cabeçalho do componente</summary>
        /// <example>true (default) / false</example>
        public bool CALTARIX_Exibir_Cabecalho { set { panelControl_Header.Visible = value; } }
        /// <summary>Exibe ou oculta o detalhe do componente</summary>
        /// <example>true (default) / false</example>
        public bool CALTARIX_Exibir_Detalhe { set { layoutControl_Detalhe.Visible = value; } }

        /// <summary>Propriedade calculada para curva A</summary>
        private Int32 Curva_A { get { return rangeTrackBarControl_ABC.Value.Minimum; } }
        /// <summary>Propriedade calculada para curva B</summary>
        private Int32 Curva_B { get { return rangeTrackBarControl_ABC.Value.Maximum; } }
        #endregion
        #endregion



        #region [ Evento Construtor ]
        public CALTARIXAnalyticsABC()
        {
            InitializeComponent();
            // Inicializar_Componentes sets the combo SelectedIndex values before the handlers
            // below are attached, so those initial selections do not touch the charts.
            Inicializar_Componentes();

            // -- Eventos TrackBar --
            rangeTrackBarControl_ABC.ValueChanged += RangeTrackBarControl_ABC_ValueChanged;
            // Grid and charts are rebuilt only when the mouse is released, once per drag.
            // ValueChanged refreshes only the label, so a change that ends without a MouseUp
            // leaves the bands as they were. This handler needs CALTARIX_Carregar to have run
            // first, because myFonte_Dados is null until then.
            rangeTrackBarControl_ABC.MouseUp += RangeTrackBarControl_ABC_MouseUp;

            // -- Eventos Graficos --
            comboBoxEdit_Chart_Top.SelectedIndexChanged += ComboBoxEdit_Chart_Top_SelectedIndexChanged;
            comboBoxEdit_Chart_Formato.SelectedIndexChanged += ComboBoxEdit_Chart_Formato_SelectedIndexChanged;
        }

        /// <summary>Evento para atualizar ABC ao soltar TrackBar Control</summary>        
        private void RangeTrackBarControl_ABC_MouseUp(object sender, MouseEventArgs e)
        {
            // Calcular_ABC must run before Atualizar_Chart, because the bar chart splits points by
            // the Curva_ABC value.
            Calcular_ABC();
            Atualizar_Grid();
            Atualizar_Chart();
        }

        /// <summary>Evento para atualizar o formato do gráfico de pizza ao alterar ComboBox</summary>        
        private void ComboBoxEdit_Chart_Formato_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The "Curva ABC" series exists only after Atualizar_Chart_02 has run. Before the
                // first load, and on any other failure, the empty catch leaves the chart as it is.
                chartControl_02.Series["Curva ABC"].ChangeView(Pegar_Formato_Chart());
            }
            catch
            {
            }

        }

        /// <summary>Método para pegar formato do grafico de pizza</summary>        
        private ViewType Pegar_Formato_Chart()
        {
            // The indices must match the item order added in Inicializar_Componentes. Any other
            // index, including -1 for no selection, falls back to Pie.
            if (comboBoxEdit_Chart_Formato.SelectedIndex == 0) return ViewType.Pie;
            else if (comboBoxEdit_Chart_Formato.SelectedIndex == 1) return ViewType.Pie3D;
            else if (comboBoxEdit_Chart_Formato.SelectedIndex == 2) return ViewType.Doughnut;
            else if (comboBoxEdit_Chart_Formato.SelectedIndex == 3) return ViewType.Doughnut3D;
            else return ViewType.Pie;
        }

        /// <summary>Evento do ComboBox TOP N do gráfico de pizza</summary>        
        private void ComboBoxEdit_Chart_Top_SelectedIndexChanged(object sender, EventArgs e)
        {
            Setar_Top_N_Chart();
        }

        /// <summary>Método para setar o TOP N do gráfico de pizza</summary>        
        private void Setar_Top_N_Chart()
        {
            int _qty = 0;
            if (comboBoxEdit_Chart_Top.SelectedIndex == 0) _qty = 5;
            else if (comboBoxEdit_Chart_Top.SelectedIndex == 1) _qty = 10;
            else if (comboBoxEdit_Chart_Top.SelectedIndex == 2) _qty = 15;
            else if (comboBoxEdit_Chart_Top.SelectedIndex == 3) _qty = 20;
            else _qty = 0;
            try
            {
                if (_qty > 0)
                {
                    chartControl_02.Series["Curva ABC"].TopNOptions.Enabled = true;
                    chartControl_02.Series["Curva ABC"].TopNOptions.Count = _qty;
                }
                else
                {
                    chartControl_02.Series["Curva ABC"].TopNOptions.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>Evento que altera valor da label</summary>       
        private void RangeTrackBarControl_ABC_ValueChanged(object sender, EventArgs e)
        {
            Atualizar_Label_ABC();
        }
        #endregion




        #region [ Métodos Internos ]

        #region [ Métodos Inicialização Componentes ]
        /// <summary>Inicializar os componentes, devido a reload da classe </summary>        
        private void Inicializar_Componentes()
        {
            // The panel fills its host, so the header, detail and tabs stretch with the container.
            this.Dock = DockStyle.Fill;

            // -- Configurando Grid Lançamentos --
            ExtGridView.GridView_Atributos _gridView = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
            };

            // -- Chama Método para aplicar aos tributos do Grid --
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Curva_ABC, _gridView);

            // --Setando os parametros para exibir apenas determinadas funcionalidades  --
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Curva_ABC;
            // The options bar exposes only export and print for this read-only grid.
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

            // -- Configurando os itens e eventos do ComboBox de TOP N do gráfico de pizza --
            comboBoxEdit_Chart_Top.Properties.BeginUpdate();
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 5");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 10");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 15");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TOP 20");
            comboBoxEdit_Chart_Top.Properties.Items.Add("TODOS");
            // This runs before the SelectedIndexChanged handlers are attached in the constructor,
            // so no chart update fires here.
            comboBoxEdit_Chart_Top.SelectedIndex = 0;
            comboBoxEdit_Chart_Top.Properties.EndUpdate();

            // -- Configurando os itens e eventos do ComboBox de Formato do gráfico de pizza --
            comboBoxEdit_Chart_Formato.Properties.BeginUpdate();
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Pizza");
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Pizza 3D");
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Donut");
            comboBoxEdit_Chart_Formato.Properties.Items.Add("Donut 3D");
            comboBoxEdit_Chart_Formato.SelectedIndex = 0;
            comboBoxEdit_Chart_Formato.Properties.EndUpdate();
        }

        /// <summary>Método para atualizar label do ABC</summary>        
        private void Atualizar_Label_ABC()
        {
            string _msg = "Faixa ABC: A = {0}% | B = {1}% | C = {2}%";
            // Band widths come from the two slider thumbs: A = min, B = max - min, C = 100 - max.
            // For the designer default of (20, 50), the label reads A = 20%, B = 30%, C = 50%.
            _msg = string.Format(_msg, Curva_A.ToString("N0"), (Curva_B - Curva_A).ToString("N0"), (100 - Curva_B).ToString("N0"));
            labelControl_ABC.Text = _msg;
        }

        /// <summary>Método para preparar o datatable adicionando e calculando colunas</summary>        
        private void Preparar_DataTable()
        {
            // -- Adicionando Colunas --
            myFonte_Dados.Columns.Add("Participacao", typeof(Double));
            // Columns.Add throws DuplicateNameException for an existing name. This relies on
            // myFonte_Dados being a table freshly returned by the procedure that does not yet have
            // these columns. The table must also have a "Total" column.
            myFonte_Dados.Columns.Add("Ranking", typeof(Int32));
            myFonte_Dados.Columns.Add("Total_Acumulado", typeof(Double));
            myFonte_Dados.Columns.Add("Percentual_Acumulado", typeof(Double));
            myFonte_Dados.Columns.Add("Curva_ABC", typeof(string));

            // -- Setando ordenação --
            myFonte_Dados.DefaultView.Sort = "Total DESC";

            // -- Preparando as variaveis e calculando --
            Int32 _ranking = 0;
            // The running total sums the unrounded Total values. Only the percentages are rounded
            // to 2 decimals, so the Participacao values may not add up to exactly 100.
            Double _linha_total_acumulado = 0;
            if (myFonte_Dados.Rows.Count > 0)
            {
                Double _total_geral = Convert.ToDouble(myFonte_Dados.Compute("SUM(Total)", String.Empty));
                // Ranking and running totals follow Rows order, which is the load order. The
                // DefaultView.Sort above only affects consumers of DefaultView. Example with
                // Totals 50, 30 and 20: Participacao is 50, 30 and 20, Total_Acumulado is 50, 80
                // and 100, and Percentual_Acumulado is 50, 80 and 100.
                foreach (DataRow _linha in myFonte_Dados.Rows)
                {
                    // -- Setando os valores percentuais --
                    if (_total_geral > 0) _linha["Participacao"] = Math.Round((Convert.ToDouble(_linha["Total"])) / _total_geral * 100, 2);
                    else _linha["Participacao"] = 0;

                    // -- Setando Ranking e Total Acumulado --
                    _linha["Ranking"] = _ranking = _ranking + 1;
                    _linha_total_acumulado += Convert.ToDouble(_linha["Total"]);
                    _linha["Total_Acumulado"] = _linha_total_acumulado;

                    // -- Setando a percentagem acumulado --
                    if (_total_geral > 0) _linha["Percentual_Acumulado"] = Math.Round(_linha_total_acumulado / _total_geral * 100, 2);
                    else _linha["Percentual_Acumulado"] = 0;
                }
            }

            // -- Testando e escrevendo ABC --
            Calcular_ABC();
        }

        /// <summary>Método para calcula percentual de ABC</summary>        
        private void Calcular_ABC()
        {
            // -- Setando Curva ABC --
            double _curva_porcentagem = 0;
            foreach (DataRow _linha in myFonte_Dados.Rows)
            {
                // The band is chosen from the cumulative percentage before the current row,
                // so the first row is always "A" when Curva_A is 0 or more. Example with A=20 and
                // B=50, and Percentual_Acumulado of 10, 25, 60 and 100: before each row the
                // accumulator is 0, 10, 25 and 60, giving A, A, B and C.
                if (_curva_porcentagem <= Curva_A) _linha["Curva_ABC"] = "A";
                else if (_curva_porcentagem <= Curva_B) _linha["Curva_ABC"] = "B";
                else _linha["Curva_ABC"] = "C";
                // The accumulator takes the row's Percentual_Acumulado, which already holds the
                // running sum. Rows are visited in Rows order, which is the order they were loaded.
                _curva_porcentagem = Convert.ToDouble(_linha["Percentual_Acumulado"]);
            }
        }

        /// <summary>Método para atualizar o Grid</summary>        
        private void Atualizar_Grid()
        {
            // When called after a recalculation, DataSource is the same instance.
            // RefreshDataSource forces the grid to re-read the changed Curva_ABC values, and
            // BestFitColumns then resizes to the new content.
            gridControl_Curva_ABC.DataSource = myFonte_Dados;
            gridControl_Curva_ABC.RefreshDataSource();
            gridView_Curva_ABC.BestFitColumns();
        }
        #endregion

        #region [ Métodos para Atualizar Graficos]

        /// <summary>Método que atualiza todos os gráficos</summary>        
        private void Atualizar_Chart()
        {
            Atualizar_Chart_01();
            Atualizar_Chart_02();
            // This processes pending window messages, including input, so other handlers can run
            // here before the method returns.
            Application.DoEvents();
        }

        /// <summary>Método que atualiza o Chart 01 (Barra)</summary>       
        private void Atualizar_Chart_01()
        {
            ChartTitle _chartTitle1 = new ChartTitle();
            ChartTitle _chartTitle2 = new ChartTitle();

            // Series are rebuilt on every refresh, so points from a previous load or band setting
            // do not accumulate.
            chartControl_01.Series.Clear();

            // -- Configurando categoria A --
            chartControl_01.Series.Add("Curva A", ViewType.Bar);
            Series _serie_A = chartControl_01.GetSeriesByName("Curva A");
            _serie_A.CrosshairLabelPattern = "{A}: {V:N2}";

            // -- Configurando categoria B --
            chartControl_01.Series.Add("Curva B", ViewType.Bar);
            Series _serie_B = chartControl_01.GetSeriesByName("Curva B");
            _serie_B.CrosshairLabelPattern = "{A}: {V:N2}";

            // -- Configurando categoria C --
            chartControl_01.Series.Add("Curva C", ViewType.Bar);
            Series _serie_C = chartControl_01.GetSeriesByName("Curva C");
            _serie_C.CrosshairLabelPattern = "{A}: {V:N2}";

            chartControl_01.Titles.Clear();
            _chartTitle1.Text = "Distribuição por " + this.CALTARIX_Dimensao_Nome_01;
            _chartTitle1.Font = new System.Drawing.Font(_chartTitle1.Font.FontFamily, 10);

            // This is read after the bar series are added. The cast yields null if the diagram is
            // not an XYDiagram.
            XYDiagram _mydiagram = chartControl_01.Diagram as XYDiagram;
            _mydiagram.AxisY.Label.TextPattern = "{V:N2}";

            foreach (DataRow _linha in myFonte_Dados.Rows)
            {
                // DataTable column lookup is case-insensitive when unambiguous, so "nome" and
                // "total" resolve to Nome and Total. Bar arguments are trimmed and upper-cased.
                // The pie chart below upper-cases but does not trim.
                SeriesPoint _pontoDeDados = new SeriesPoint(_linha["nome"].ToString().Trim().ToUpper(), new double[] { Convert.ToDouble(_linha["total"]) });
                // Rows whose Curva_ABC is none of A, B or C are left out of the bar chart.
                if (_linha["Curva_ABC"].ToString() == "A")
                {
                    _serie_A.Points.Add(_pontoDeDados);
                }
                else if (_linha["Curva_ABC"].ToString() == "B")
                {
                    _serie_B.Points.Add(_pontoDeDados);
                }
                else if (_linha["Curva_ABC"].ToString() == "C")
                {
                    _serie_C.Points.Add(_pontoDeDados);
                }
            }
        }

        /// <summary>Método que atualiza o Chart 02 (Pizza)</summary>       
        private void Atualizar_Chart_02()
        {
            chartControl_02.Series.Clear();
            // The view type follows the current format combo selection, so a rebuild keeps the
            // chosen pie or doughnut style.
            chartControl_02.Series.Add("Curva ABC", Pegar_Formato_Chart());
            Series _serie = chartControl_02.Series["Curva ABC"];

            _serie.Label.TextPattern = "{A}: {VP:P2}";
            _serie.Label.ResolveOverlappingMode = ResolveOverlappingMode.Default;
            // This must run after the series is recreated, because Series.Clear discarded the
            // previous series and its TopN settings.
            Setar_Top_N_Chart();

            chartControl_02.Titles.Clear();
            ChartTitle _chartTitle2 = new ChartTitle();
            _chartTitle2.Text = "Distribuição por " + this.CALTARIX_Dimensao_Nome_01;
            _chartTitle2.Font = new System.Drawing.Font(_chartTitle2.Font.FontFamily, 10);


            foreach (DataRow _linha in myFonte_Dados.Rows)
            {
                SeriesPoint _pontoDeDados = new SeriesPoint(_linha["nome"].ToString().ToUpper(), new double[] { Convert.ToDouble(_linha["total"]) });
                _serie.Points.Add(_pontoDeDados);
            }
        }

        #endregion
        #endregion

        #region [ Métodos Públicos ]
        /// <summary>Método que fica responsável por carregar as listas de dados para exibição na interface</summary>        
        /// <example>Inicializa Parametros</example>
        public void CALTARIX_Carregar()
        {
            CALTARIX_Carregar(CALTARIX_ID_Batch);
        }

        /// <summary>Método que fica responsável por carregar as listas de dados para exibição na interface</summary>
        /// <param name="ID_Batch">ID_Batch para buscar os dados no Stored Procedure</param>        
        public void CALTARIX_Carregar(System.Guid ID_Batch)
        {
            // Guid.Empty falls back to CALTARIX_ID_Batch.
            if (ID_Batch == Guid.Empty)
            {
                ID_Batch = this.CALTARIX_ID_Batch;
            }

            // -- Parametrizando dimensões --
            gridColumn_Codigo.Caption = this.CALTARIX_Dimensao_Nome_01;
            gridColumn_Nome.Caption = this.CALTARIX_Dimensao_Nome_02;
            // Dimensions 03 to 06 are shown only when a name is given. Codigo and Nome captions
            // are set but are always visible unless hidden below.
            gridColumn_Dim_03.Caption = this.CALTARIX_Dimensao_Nome_03; gridColumn_Dim_03.Visible = !string.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_03);
            gridColumn_Dim_04.Caption = this.CALTARIX_Dimensao_Nome_04; gridColumn_Dim_04.Visible = !string.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_04);
            gridColumn_Dim_05.Caption = this.CALTARIX_Dimensao_Nome_05; gridColumn_Dim_05.Visible = !string.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_05);
            gridColumn_Dim_06.Caption = this.CALTARIX_Dimensao_Nome_06; gridColumn_Dim_06.Visible = !string.IsNullOrWhiteSpace(this.CALTARIX_Dimensao_Nome_06);

            // -- Escondendo dimensões (se necessário) --
            if (CALTARIX_Esconder_Coluna_Dimensao_01) gridColumn_Codigo.Visible = false;
            if (CALTARIX_Esconder_Coluna_Dimensao_02) gridColumn_Nome.Visible = false;
            if (CALTARIX_Esconder_Coluna_Dimensao_03) gridColumn_Dim_03.Visible = false;
            if (CALTARIX_Esconder_Coluna_Dimensao_04) gridColumn_Dim_04.Visible = false;
            if (CALTARIX_Esconder_Coluna_Dimensao_05) gridColumn_Dim_05.Visible = false;
            if (CALTARIX_Esconder_Coluna_Dimensao_06) gridColumn_Dim_06.Visible = false;

            // -- Buscando dados do Banco de Dados --
            CALTARIX.ConexaoSqlClient _conexao = null;
            try
            {
                _conexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                CALTARIX.Stored_Procedure _stored_procedure = new CALTARIX.Stored_Procedure("sp_Componentes_CALTARIXAnalyticsABC_PegarDados");
                // The parameter name and type must match those of
                // sp_Componentes_CALTARIXAnalyticsABC_PegarDados. Only the first result table is
                // used.
                _stored_procedure.Adicionar_Parametro("@qryms_batch_id", SqlDbType.UniqueIdentifier, ID_Batch, false);
                _conexao.Carregar_Stored_Procedure(_stored_procedure);
                myFonte_Dados = _stored_procedure.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // After the error is reported, execution continues to Preparar_DataTable with
                // myFonte_Dados unchanged from before the call.
                var _utilitario = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                _utilitario.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                // The connection is closed only if it reports Open, so a failed constructor or
                // open attempt does not lead to a second failure here.
                if (_conexao != null && _conexao.Estado_Conexao == ConnectionState.Open)
                    _conexao.Fechar();
            }

            // -- Preparar DataTable com Colunas Calculadas --
            Preparar_DataTable();

            // -- Atualizar Grid --
            Atualizar_Grid();

            // -- Atualizar Chart --
            Atualizar_Chart();
        }
        #endregion
    }

}
