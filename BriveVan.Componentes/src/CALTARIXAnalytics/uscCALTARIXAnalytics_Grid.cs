/*
 * Runs a period-based stored procedure for one batch and shows its result in a read-only grid: six
 * fixed text columns hold the dimensions, and every other column that comes back is added at
 * runtime as a numeric column. The caller sets the batch id, period type, dimension names, hide
 * flags and an optional grouping dimension, then calls Carregar. Carregar picks the procedure,
 * runs it on a worker thread through Carregar_Stored_Procedure, binds the first returned table and
 * calls _Ajustar_Grid. Two flags hold state between calls: myCarregado blocks reloads until the
 * check box clears it, and myGridAjustado limits column setup to the first successful load.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Componentes.CALTARIXAnalytics
{
    /// <summary>
    /// Visualização Tabular
    /// </summary>
    [ToolboxItem(false)]
    public partial class uscCALTARIXAnalytics_Grid : XtraUserControl
    {
        public Guid CALTARIX_ID_Batch { get; set; }

        /// <summary>
        /// postos => Colunas Dinâmication de Postos como Mês, Bimestre, Trimestre, Semestre e Ano
        /// </summary>
        public enum eTipoPeriodo { Anual = 0, Anual_Mensal = 1, Semestral = 2, Trimestral = 3, Bimestral = 4}

        // valores
        public eTipoPeriodo CALTARIX_Tipo_Periodo { get; set; }
        /// <summary>
        /// Captions for the six fixed dimension columns. For 03 to 06, a null or whitespace name
        /// also hides that column when the grid is first adjusted.
        /// </summary>
        public string CALTARIX_Dimensao_Nome_01 { get; set; }
        public string CALTARIX_Dimensao_Nome_02 { get; set; }
        public string CALTARIX_Dimensao_Nome_03 { get; set; }
        public string CALTARIX_Dimensao_Nome_04 { get; set; }
        public string CALTARIX_Dimensao_Nome_05 { get; set; }
        public string CALTARIX_Dimensao_Nome_06 { get; set; }
        /// <summary>
        /// Each flag hides its dimension column after the name-based visibility is applied, so a
        /// true flag wins over a non-blank name. The flags are read only once, on the first
        /// successful load.
        /// </summary>
        public bool CALTARIX_Esconder_Coluna_Dimensao_01 { get; set; }
        public bool CALTARIX_Esconder_Coluna_Dimensao_02 { get; set; }
        public bool CALTARIX_Esconder_Coluna_Dimensao_03 { get; set; }
        public bool CALTARIX_Esconder_Coluna_Dimensao_04 { get; set; }
        public bool CALTARIX_Esconder_Coluna_Dimensao_05 { get; set; }
        public bool CALTARIX_Esconder_Coluna_Dimensao_06 { get; set; }
        /// <summary>
        /// Only values 1 to 6 turn on grouping, by that dimension column; the default
        /// Int32.MinValue, like any other out-of-range value, leaves the grid ungrouped. Example: 2
        /// groups by qryms_varchar_02.
        /// </summary>
        public int CALTARIX_Agrupar_Dimensao { get; set; } = Int32.MinValue;

        // controle
        private bool myCarregado;
        /// <summary>
        /// Set at the end of _Ajustar_Grid. Once true, a reload rebinds the data but keeps the
        /// first load's captions, visibility, numeric columns and grouping, so the numeric columns
        /// are not added a second time.
        /// </summary>
        private bool myGridAjustado;

        // Construtor
        public uscCALTARIXAnalytics_Grid()
        {
            // Must run first, because it creates the grid view and the options control that
            // Inicializar_Componentes configures.
            InitializeComponent();

            Inicializar_Componentes();

            // Exivir Zerados..
            checkEdit_Zerar_Null.CheckedChanged += (s, e) =>
            {
                // Recarregar
                myCarregado = false;
                // myCarregado has to be cleared first, because Carregar returns at once while it
                // is true. The new load sends the changed check state as @zerar_null.
                Carregar();
            };
        }

        // Inicializar / Estilizar Componentes
        private void Inicializar_Componentes()
        {
            // The group panel starts hidden here and is turned on only when _Ajustar_Grid applies
            // grouping.
            GridView_Atributos gridView_Atributos = new GridView_Atributos
            {
                // No Editável
                Editavel = DefaultBoolean.False,

                // Quebra de Linha
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                // Exibir Filtro Automático
                Exibir_Auto_Filtro = DefaultBoolean.True,

                // Indicador de Registro
                Exibir_Indicador_Registro = DefaultBoolean.False,

                // Linhas Zebradas
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,

                // Painel de Somatório
                Exibir_Rodape = DefaultBoolean.True,

                // Painel de Group By
                Exibir_Painel_Agrupamento = DefaultBoolean.False,

                // Não exibir Checkbox
                Exibir_Checkbox_Selecao = false,

                // Foco na Seleção
                Exibir_Foco_Na_Selecao = true,

                // Exibir Painel de Busca
                Exibir_Painel_Busca = true,

                // Permitir Filtrar
                Permitir_Filtrar_Coluna = true,
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, gridView_Atributos);

            // Links the options toolbar to this grid view so its buttons act on it. Of the buttons
            // set below, only export and print are shown.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }

        // Carregar Consulta
        public async void Carregar()
        {
            // After a successful load, further calls do nothing until myCarregado is cleared. A
            // failed load leaves the flag false, so Carregar can be called again.
            if (myCarregado) return;

            // Stopped in the finally block, so the progress panel is removed after success, after
            // an exception returned by the worker, and after one thrown here.
            ExtControl.CALTARIX_Trabalho_Iniciar_ProgressPanel(gridControl_Consulta);

            try
            {
                #region Configuração Stored Procedure
                string spNome = String.Empty;

                // Chooses one procedure per period type; for example, Trimestral runs the
                // _Qry_Trimestre procedure. The columns that procedure returns are the ones
                // _Ajustar_Grid adds.
                if (CALTARIX_Tipo_Periodo == eTipoPeriodo.Anual)
                    spNome = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Ano";
                else if (CALTARIX_Tipo_Periodo == eTipoPeriodo.Anual_Mensal)
                    spNome = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_AnoMes";
                else if (CALTARIX_Tipo_Periodo == eTipoPeriodo.Semestral)
                    spNome = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Semestre";
                else if (CALTARIX_Tipo_Periodo == eTipoPeriodo.Trimestral)
                    spNome = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Trimestre";
                else if (CALTARIX_Tipo_Periodo == eTipoPeriodo.Bimestral)
                    spNome = "sp_Componentes_uscCALTARIXAnalytics_Grid_Qry_Bimestre";

                Stored_Procedure objSP = new Stored_Procedure(spNome);

                objSP.Adicionar_Parametro("@batch_id", SqlDbType.UniqueIdentifier, CALTARIX_ID_Batch);
                // The check box is read here, on the UI thread, before the work moves to Task.Run.
                objSP.Adicionar_Parametro("@zerar_null", SqlDbType.Bit, checkEdit_Zerar_Null.Checked);
				#endregion

                // Worker Thread
                Exception exThread = await Task.Run(() => this.Carregar_Stored_Procedure(objSP));

                // Resultado OK
                if (exThread == null)
                {
                    // Only the first table of the result set is shown.
                    DataTable dtReturn = objSP.Retorno_DataSet.Tables[0];

                    gridControl_Consulta.DataSource = dtReturn;

                    // Runs after binding, so the columns from the data source exist by field name;
                    // after the first success it returns at once.
                    _Ajustar_Grid(dtReturn);

                    gridControl_Consulta.RefreshDataSource();

                    // Se alguma ficar escondida, irá falar a largura da coluna
                    gridView_Consulta.BestFitColumns();

                    myCarregado = true;
                }
                // Resultado NOK (mostrar msg de erro aqui por que está na main thread)
                else
                {
                    // The worker returns its exception instead of throwing it, so the error is
                    // reported here, after the await, on the UI thread.
                    caltarixErro objCALTARIXErro = new caltarixErro();
                    objCALTARIXErro.CALTARIX_Processar_Erro(exThread, this);
                }
			}
			catch (Exception ex)
            {
                // Catches exceptions raised on this thread, for example while reading the returned
                // table or adjusting columns.
                caltarixErro objCALTARIXErro = new caltarixErro();
                objCALTARIXErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                ExtControl.CALTARIX_Trabalho_Descansar_ProgressPanel(gridControl_Consulta);
            }
        }

        /// <summary>
        /// Worker Thread > dbsis > Stored_Procedure>Retorno_dtReport
        ///                                        >Adicionar_Parametro
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Declared outside the try so the finally block can close it; it stays null if the
            // constructor throws.
            ConexaoSqlClient cCon = null;

            try
            {
                //Inicia Conexão
                cCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Runs on a pool thread, so it touches no controls; results stay in objSP, and
                // Carregar reads them after the await.
                cCon.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                // Null means success and any other value means failure, so the awaiting caller
                // needs no exception handling of its own for the query.
                return ex;
            }
            finally
            {
                //Fechar Conexão se estiver aberta
                if (cCon != null && cCon.Estado_Conexao == ConnectionState.Open)
                    cCon.Fechar();
            }
        }

        /// <summary>
        /// Ajustar a apresentação
        /// </summary>
        private void _Ajustar_Grid(DataTable dt)
        {
            // Já ajustou?
            if (myGridAjustado) return;

            // Caption das Dimensões
            gridColumn_varchar_01.Caption = CALTARIX_Dimensao_Nome_01;
            gridColumn_varchar_02.Caption = CALTARIX_Dimensao_Nome_02;
            gridColumn_varchar_03.Caption = CALTARIX_Dimensao_Nome_03;
            gridColumn_varchar_04.Caption = CALTARIX_Dimensao_Nome_04;
            gridColumn_varchar_05.Caption = CALTARIX_Dimensao_Nome_05;
            gridColumn_varchar_06.Caption = CALTARIX_Dimensao_Nome_06;

            // Mostrar somente se houver informações
            gridColumn_varchar_03.Visible = !String.IsNullOrWhiteSpace(CALTARIX_Dimensao_Nome_03);
            // Columns 01 and 02 keep the visibility set in the designer and are hidden only by
            // their flags, while 03 to 06 appear only when a name is given.
            gridColumn_varchar_04.Visible = !String.IsNullOrWhiteSpace(CALTARIX_Dimensao_Nome_04);
            gridColumn_varchar_05.Visible = !String.IsNullOrWhiteSpace(CALTARIX_Dimensao_Nome_05);
            gridColumn_varchar_06.Visible = !String.IsNullOrWhiteSpace(CALTARIX_Dimensao_Nome_06);

            // Esconder Coluna Varchar
            if (CALTARIX_Esconder_Coluna_Dimensao_01)
                gridColumn_varchar_01.Visible = false;

            if (CALTARIX_Esconder_Coluna_Dimensao_02)
                gridColumn_varchar_02.Visible = false;

            if (CALTARIX_Esconder_Coluna_Dimensao_03)
                gridColumn_varchar_03.Visible = false;

            if (CALTARIX_Esconder_Coluna_Dimensao_04)
                gridColumn_varchar_04.Visible = false;

            if (CALTARIX_Esconder_Coluna_Dimensao_05)
                gridColumn_varchar_05.Visible = false;

            if (CALTARIX_Esconder_Coluna_Dimensao_06)
                gridColumn_varchar_06.Visible = false;

            // Dimensões
            int indexGeneric = 6;

            // Adicionando outras colunas que não são dimensões
            foreach (DataColumn colDataTable in dt.Columns)
            {
                // Coluna Nova que não seja Dimensão
                if (!colDataTable.Caption.StartsWith("qryms_varchar_"))
                {
                    // Somatório
                    SummaryItemType summaryType = SummaryItemType.Sum;

                    // TOTAL...
                    string caption = colDataTable.Caption;

                    // TOTAL...
                    if (colDataTable.Caption == "TotalGeral")
                    {
                        // Columns starting with qryms_varchar_ are skipped because the designer
                        // already defines them. Example: TotalGeral becomes a summed column
                        // captioned TOTAL, Percentual becomes Participação with no footer sum and
                        // the {0:N2}% format, and any other name keeps its caption with an n2 sum.
                        // Each takes the next visible index from 6 upward, in result order.
                        caption = "TOTAL";
                    }
                    // Format Participação
                    else if (colDataTable.Caption == "Percentual")
                    {
                        // Sem sumário
                        summaryType = SummaryItemType.None;

                        // Format Participação
                        caption = "Participação";
                    }

                    // Adicionar Coluna
                    GridColumn col = AddNumericColumn(gridView_Consulta, colDataTable.Caption, caption, indexGeneric, "n2", 100, summaryType);

                    // Proxiam Indice da Avariável genérica
                    indexGeneric++;

                    // Formatar de maneira correta quando for percentual.
                    if (colDataTable.Caption == "Percentual")
                        col.DisplayFormat.FormatString = "{0:N2}%";
                }
            }

            // Agrupamento
            if (CALTARIX_Agrupar_Dimensao >= 1 && CALTARIX_Agrupar_Dimensao <= 6)
            {
                // Batches the grouping changes into one update. EndUpdate in the finally block
                // runs even if a step throws.
                gridView_Consulta.BeginUpdate();

                try
                {
                    // Colunas sem Agrupamento
                    gridView_Consulta.ClearGrouping();

                    // Coluna do Agrupar
                    string colNome = String.Format("qryms_varchar_{0:00}", CALTARIX_Agrupar_Dimensao);
                    // The field name is built with two digits, so 3 gives qryms_varchar_03. The
                    // column is hidden because its values appear in the group rows instead.
                    gridView_Consulta.Columns[colNome].Visible = false; // Esconder Coluna, por que vai ser agrupada.

                    // Aplicar Agrupamento
                    gridView_Consulta.Columns[colNome].GroupIndex = 0;
                    // Group index 0 makes this the only grouping level, sorted ascending by
                    // dimension value.
                    gridView_Consulta.Columns[colNome].SortOrder = ColumnSortOrder.Ascending;

                    // Exibir Painel Group By
                    gridView_Consulta.OptionsView.ShowGroupPanel = true;

                    // Expandir todas as linhas
                    gridView_Consulta.ExpandAllGroups();

                    // Linha do Footer Exibir
                    gridView_Consulta.OptionsView.ShowFooter = true;

                    // Mostrar a Linha do Footer
                    gridView_Consulta.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleAlways;

                    // The group footers sum the TotalGeral column, so grouping relies on the
                    // procedure returning a column with that field name.
                    GridColumn totalCol = gridView_Consulta.Columns["TotalGeral"];

                    // Clearing first leaves exactly one group summary, the TotalGeral sum
                    // formatted as n2.
                    gridView_Consulta.GroupSummary.Clear();
                    gridView_Consulta.GroupSummary.Add(SummaryItemType.Sum, totalCol.FieldName, totalCol, "{0:n2}");
                }
                finally
                {
                    gridView_Consulta.EndUpdate();
                }
            }

            // Grid pronto.
            myGridAjustado = true;
        }

        /// <summary>
        /// Adds a column bound by field name, places it at visibleIndex, aligns it right and
        /// formats it with displayFormat. A footer total is added only when summaryType is not
        /// None; with "n2", its format becomes "{0:n2}". The view footer is switched on every time
        /// so these totals show.
        /// </summary>
        public static GridColumn AddNumericColumn(GridView view, string fieldName, string caption, int visibleIndex, string displayFormat, int width = 100, SummaryItemType summaryType = SummaryItemType.None)
        {
            // Exibir o Footer
            view.OptionsView.ShowFooter = true;

            // AddField binds by field name, so the name must match a column of the bound table for
            // cells to show values.
            GridColumn col = view.Columns.AddField(fieldName); // ex.: "Total", "Percentual", "Mês"

            col.Caption = caption;
            col.Visible = true;
            col.VisibleIndex = visibleIndex;
            col.Width = width;

            // Alinhar à direita header e célula
            col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;

            // Format numérico (exibição)
            col.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Callers can replace this afterwards, as _Ajustar_Grid does for Percentual.
            col.DisplayFormat.FormatString = displayFormat;

            // Limpa qualquer sumário herdado
            col.Summary.Clear();

            // Adiciona sumário apenas se solicitado
            if (summaryType != SummaryItemType.None)
            {
                // The summary uses the same numeric format as the cells, so footer totals match
                // the column display.
                col.Summary.Add(new GridColumnSummaryItem(
                    summaryType,
                    fieldName,
                    "{0:" + displayFormat + "}"
                ));
            }

            // Retornar anterior
            return col;
        }
    }
}
