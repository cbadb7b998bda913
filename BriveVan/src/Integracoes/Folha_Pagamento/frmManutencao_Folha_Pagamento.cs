/*
 * Shows imported rows in a read-only grid, filtered by competência on the server and by situação
 * on the client, and lets the user tick rows, import a new file or fill Filial and CC from
 * history. When the form is shown, the competência list is built and then the grid is loaded.
 * Every reload runs a stored procedure on a worker thread and restores the focused and ticked rows
 * by ifpa_id. Two flags hold the shared state: myCarregando_Filtros silences the competência combo
 * while it is rebuilt, and myAtualizacao_Pendente queues a reload asked for while another is
 * running. The grid's progress panel is also the marker that a load is in progress.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Integracoes.Folha_Pagamento
{
    /// <summary>
    /// Manutenção das importações de Folha de Pagamento.
    /// </summary>
    public class frmManutencao_Folha_Pagamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region  Constantes Diversas
        /// <summary>
        /// The situação texts serve both as filter items and as the values compared with the grid's
        /// Situacao cells. Both the filter string and the colouring compare whole strings exactly,
        /// so they must match what the stored procedure returns, character for character.
        /// </summary>
        private const string cntSituacao_Gerada = "Gerada";
        private const string cntSituacao_Incompleta = "Incompleta";
        private const string cntSituacao_Com_Aviso = "Com aviso";
        private const string cntSituacao_Pronta = "Pronta";

        /// <summary>
        /// Always item 0 in both combos, and the code tests the index (0, or &lt;= 0) rather than
        /// this text to mean that no filter applies.
        /// </summary>
        private const string cntFiltro_Todos = "<TODOS>";
        #endregion

        #region  Variáveis Locais
        /// <summary>
        /// True only inside Carregar_Competencias, between clearing the competência items and
        /// choosing the new selection.
        /// </summary>
        private bool myCarregando_Filtros = false;
        /// <summary>
        /// A single boolean, so several requests made during one load collapse into one extra
        /// reload.
        /// </summary>
        private bool myAtualizacao_Pendente = false;
        #endregion

        #region  Controles
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir_Arquivo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Sugerir_Historico;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Mapeamento;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Desmarcar_Todos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Marcar_Todos;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private DevExpress.XtraEditors.LabelControl labelControl_Situacao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Competencia;
        private DevExpress.XtraEditors.LabelControl labelControl_Competencia;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Principal;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Principal;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Competencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pagamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Favorecido;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Plano_Contas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Centro_Custo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem_Rateio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Corrente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Layout;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arquivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Importada_Em;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        #endregion

        #region  Propriedades
        /// <summary>
        /// Exibe ou oculta o painel de progresso sobre o grid.
        /// </summary>
        private bool CALTARIX_Trabalhando
        {
            get
            {
                // Atualizar_Grid reads this as its "load running" guard, so anything else that
                // shows the panel also defers grid reloads.
                return gridControl_Principal.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                {
                    gridControl_Principal.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Principal.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }
        #endregion

        #region  Construtores
        public frmManutencao_Folha_Pagamento()
        {
            // Must run first: Inicializar_Componentes and the handlers below use the controls it
            // creates.
            InitializeComponent();

            Inicializar_Componentes();

            // Competências are loaded before the grid because the grid query reads the selected
            // competência. Loading them does not refresh the grid, so the grid is refreshed
            // explicitly.
            this.Shown += (s, e) =>
            {
                Carregar_Competencias();
                Atualizar_Grid();
            };
            // Opening a file and asking for suggestions both end in their own grid reload when
            // they succeed.
            barButtonItem_Abrir_Arquivo.ItemClick += (s, e) => Abrir_Arquivo();
            barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar_Grid();
            barButtonItem_Sugerir_Historico.ItemClick += (s, e) => Sugerir_Historico();
            gridView_Principal.RowCellStyle += GridView_Principal_RowCellStyle;
            // Fires on each user change of competência. Because it reloads from the server, a
            // change made during a load is queued by Atualizar_Grid rather than lost.
            comboBoxEdit_Competencia.SelectedIndexChanged += (s, e) =>
            {
                if (!myCarregando_Filtros) Atualizar_Grid();
            };
            // This handler is attached after Inicializar_Componentes sets SelectedIndex to 0, so
            // that initial assignment applies no filter.
            comboBoxEdit_Situacao.SelectedIndexChanged += (s, e) => Aplicar_Filtro_Situacao();
            // Marcar_Todos ticks only the rows that pass the filters, while ClearSelection removes
            // the whole selection in a single call.
            simpleButton_Marcar_Todos.Click += (s, e) => Marcar_Todos();
            simpleButton_Desmarcar_Todos.Click += (s, e) => gridView_Principal.ClearSelection();
        }
        #endregion

        #region  Métodos
        private void Inicializar_Componentes()
        {
            // The keys "abrir" and "historico" must match the names given to the images in
            // InitializeComponent's svgImageCollection.Add calls.
            barButtonItem_Abrir_Arquivo.ImageOptions.SvgImage =
                (SvgImage)svgImageCollection["abrir"];
            barButtonItem_Sugerir_Historico.ImageOptions.SvgImage =
                (SvgImage)svgImageCollection["historico"];

            // The designer leaves the controlled view null, so the options panel is bound to the
            // grid here.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Principal;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            gridView_Principal.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            comboBoxEdit_Situacao.Properties.Items.AddRange(new object[]
            {
                cntFiltro_Todos, cntSituacao_Pronta, cntSituacao_Com_Aviso, cntSituacao_Incompleta, cntSituacao_Gerada
            });
            comboBoxEdit_Situacao.SelectedIndex = 0;
        }
        #endregion

        #region  Eventos
        private void GridView_Principal_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Negative handles are group or special rows, and only the Situação cell is coloured.
            // Gerada and any other value keep the default look.
            if (e.RowHandle < 0 || e.Column.FieldName != "Situacao") return;

            // A missing cell value gives null through ?., and null matches no constant, so the
            // cell keeps the default look.
            var situacao = gridView_Principal.GetRowCellValue(e.RowHandle, "Situacao")?.ToString();
            // Incompleta gets its own colour pair. Pronta and Com aviso share a second pair.
            if (situacao == frmManutencao_Folha_Pagamento.cntSituacao_Incompleta)
            {
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 199, 206);
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(156, 0, 6);
            }
            else if (situacao == frmManutencao_Folha_Pagamento.cntSituacao_Pronta
                  || situacao == frmManutencao_Folha_Pagamento.cntSituacao_Com_Aviso)
            {
                e.Appearance.BackColor = System.Drawing.Color.FromArgb(198, 239, 206);
                e.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 97, 0);
            }
        }

        /// <summary>
        /// Worked case: ten rows are loaded and the Situação filter leaves four, so DataRowCount is
        /// 4 and handles 0 to 3 are selected.
        /// </summary>
        private void Marcar_Todos()
        {
            // Batching the selection raises a single selection-change notification instead of one
            // per row.
            gridView_Principal.BeginSelection();
            // Data row handles run from 0 to DataRowCount - 1 and cover only the rows that pass
            // the active filters, so hidden rows are not ticked.
            for (int h = 0; h < gridView_Principal.DataRowCount; h++)
                gridView_Principal.SelectRow(h);
            gridView_Principal.EndSelection();
        }

        /// <summary>
        /// Example: picking "Com aviso" builds "[Situacao] = 'Com aviso'". An index of -1 (nothing
        /// chosen) also clears the filter. Marcar_Todos then ticks only the rows that pass this
        /// filter.
        /// </summary>
        private void Aplicar_Filtro_Situacao()
        {
            // Situação filters only the rows already loaded, on the client side. Competência, by
            // contrast, is sent to the server and triggers a reload.
            gridView_Principal.ActiveFilterString =
                comboBoxEdit_Situacao.SelectedIndex <= 0
                    ? string.Empty : $"[Situacao] = '{comboBoxEdit_Situacao.Text}'";
        }

        /// <summary>
        /// Runs synchronously on the UI thread. Its callers reload the grid themselves afterwards,
        /// because the flag below stops the combo from doing so.
        /// </summary>
        private void Carregar_Competencias()
        {
            // The text is read before Clear empties the items, since the old selection is gone
            // after that.
            string cSelecionada =
                comboBoxEdit_Competencia.SelectedIndex >= 0
                    ? comboBoxEdit_Competencia.Text : string.Empty;

            var objSP = new CALTARIX.Stored_Procedure(
                "sp_frmManutencao_Folha_Pagamento_Competencias");

            // On failure it returns before touching the combo, so the old items and selection stay
            // and the caller's reload uses them.
            Exception objErro = Carregar_Stored_Procedure(objSP);
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // Clearing and refilling the items and setting SelectedIndex raise
            // SelectedIndexChanged. The flag stops each of those from starting a grid reload; the
            // callers reload once afterwards.
            myCarregando_Filtros = true;
            comboBoxEdit_Competencia.Properties.Items.Clear();
            comboBoxEdit_Competencia.Properties.Items.Add(cntFiltro_Todos);

            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                comboBoxEdit_Competencia.Properties.Items.Add(
                    objRow["Competencia"].ToString());
            }

            // Keeps the previous competência when it is still offered after the reload.
            int iIndice = comboBoxEdit_Competencia.Properties.Items.IndexOf(cSelecionada);
            if (iIndice >= 0)
            {
                comboBoxEdit_Competencia.SelectedIndex = iIndice;
            }
            else
            {
                comboBoxEdit_Competencia.SelectedIndex =
                    comboBoxEdit_Competencia.Properties.Items.Count > 1 ? 1 : 0;
            }
            myCarregando_Filtros = false;
        }

        /// <summary>
        /// Reloads the grid for the chosen competência and keeps the focused row and the ticked
        /// rows across the reload. int.MinValue means "no row to focus".
        /// </summary>
        private async void Atualizar_Grid(int iID_Focado = int.MinValue)
        {
            // A load is already running when the progress panel is up. Returning here stops a
            // second overlapping load from replacing the data source mid-way; the request is kept
            // and runs once the current load ends.
            if (this.CALTARIX_Trabalhando)
            {
                // Example: changing competência while a load runs sets this flag. The queued
                // reload runs after the current one and reads the new competência.
                myAtualizacao_Pendente = true;
                return;
            }

            // Selection is captured by ifpa_id before the data source is replaced, because row
            // handles are only positions and change with the new table. Negative handles are group
            // rows and are skipped.
            var listaMarcadas = gridView_Principal.GetSelectedRows()
                .Where(h => h >= 0)
                .Select(h => Convert.ToInt32(
                    gridView_Principal.GetRowCellValue(h, "ifpa_id")))
                .ToList();

            var objSP = new CALTARIX.Stored_Procedure("sp_frmManutencao_Folha_Pagamento_Atualizar_Grid");
            if (comboBoxEdit_Competencia.SelectedIndex > 0)
            {
                objSP.Adicionar_Parametro("@competencia", SqlDbType.Char,
                    comboBoxEdit_Competencia.Text);
            }

            // The panel is set before the await, which is what lets the guard at the top see this
            // load as running.
            this.CALTARIX_Trabalhando = true;
            try
            {
                // The query runs on a worker thread. The await resumes on the UI thread, so the
                // grid is touched only from the form's thread.
                Exception objErro = await System.Threading.Tasks.Task.Run(
                    () => this.Carregar_Stored_Procedure(objSP));
                if (objErro == null)
                {
                    // Rows come from the first table of the result, which
                    // Carregar_Stored_Procedure filled into objSP on the worker thread.
                    gridControl_Principal.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (iID_Focado != int.MinValue)
                    {
                        // A negative handle means the ID is not in the new table or is hidden by a
                        // filter, so focus is left unchanged.
                        int h = gridView_Principal.LocateByValue("ifpa_id", iID_Focado);
                        if (h >= 0)
                        {
                            gridView_Principal.FocusedRowHandle = h;
                        }
                    }

                    // Reaplica o que estava marcado pelo ifpa_id.
                    gridView_Principal.BeginSelection();
                    // Old selection is cleared by handle before the IDs are reapplied, so no
                    // position stays ticked on a different record. Example: id 7 moved from handle
                    // 2 to handle 5, so handle 5 is ticked. An ID no longer present returns a
                    // negative handle and is dropped.
                    gridView_Principal.ClearSelection();
                    foreach (int iID in listaMarcadas)
                    {
                        int h = gridView_Principal.LocateByValue("ifpa_id", iID);
                        if (h >= 0) gridView_Principal.SelectRow(h);
                    }
                    gridView_Principal.EndSelection();
                }
                else
                {
                    // The panel is hidden before the error is shown. The finally block hides it
                    // again, which is harmless.
                    this.CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(objErro);
                }
            }
            catch (Exception ex)
            {
                this.CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on every path, so the panel never stays up and block later refreshes
                // through the guard above.
                this.CALTARIX_Trabalhando = false;
                if (myAtualizacao_Pendente)
                {
                    myAtualizacao_Pendente = false;
                    // The panel is already hidden at this point, so the guard lets this call
                    // through. Being async void, it starts a new load and is not awaited. The same
                    // iID_Focado is passed on.
                    Atualizar_Grid(iID_Focado);
                }
            }
        }

        /// <summary>
        /// Returns the exception instead of throwing, so it can run inside Task.Run and each caller
        /// reports the error itself. It is called on a worker thread from Atualizar_Grid and on the
        /// UI thread from Carregar_Competencias.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Each call opens its own connection, so the worker-thread call and the UI-thread
                // call never share a connection object.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Results are stored on objSP.Retorno_DataSet. Callers read it only when null
                // comes back.
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only when it reached the Open state. A failure while
                // connecting leaves nothing to close.
                if (objConexao != null && objConexao.Estado_Conexao
                    == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private void Sugerir_Historico()
        {
            // Any answer other than Yes leaves the data and the grid untouched.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
                "A filial e o rateio de centro de custo das linhas sem título que ainda não "
                + "têm nenhum dos dois serão preenchidos pela combinação mais usada nos títulos "
                + "do mesmo fornecedor e plano nos 6 meses anteriores ao pagamento. "
                + "O que já está preenchido não muda. Confirma?") != DialogResult.Yes)
            {
                return;
            }

            int iSugeridas = 0;
            Exception objErro = null;
            try
            {
                // This uses the application-wide busy indicator, not the grid's progress panel, so
                // CALTARIX_Trabalhando stays false and grid reloads are not deferred during the
                // call.
                Util.Trabalho.Iniciar(true);
                // Errors come back as the returned exception. iSugeridas receives the number of
                // rows that were filled.
                objErro = BriveVan.Negocios.Integracao.Folha_Pagamento
                    .Folha_Pagamento_Mapeamento.Sugerir_Historico(out iSugeridas, null);
            }
            finally
            {
                // Ends the busy indicator even when the suggestion call throws.
                Util.Trabalho.Descansar();
            }

            // On failure it shows the error and skips both the count message and the grid reload.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            Util.Mensagem.Exibir_Informacao(
                $"{iSugeridas} linha(s) preenchida(s) pelo histórico.");
            // The grid is refreshed only after a successful suggestion, so the new Filial and CC
            // values and their origin show up.
            Atualizar_Grid();
        }

        private void Abrir_Arquivo()
        {
            // The competência list is rebuilt and the grid reloaded only when Exibir returns true.
            if (frmFolha_Pagamento_Importacao.Exibir(this))
            {
                // A newly imported file can bring a new competência, so the list is rebuilt before
                // the grid reloads. Nothing is reloaded when the import screen returns false.
                Carregar_Competencias();
                Atualizar_Grid();
            }
        }
        #endregion

        #region  Código do Designer
        /// <summary>
        /// components owns svgImageCollection, which was created with it, so the images are
        /// released here. The base call then disposes the form's controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, as the base class requires.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the ribbon, the filter panel and the grid columns. ifpa_id is never made visible
        /// but stays bound, because LocateByValue and the selection capture read it. Codigo,
        /// Layout, Arquivo and Importada_Em are also hidden at start and can be shown through the
        /// column button. The footer counts rows under Pagamento and sums Valor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Abrir_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Sugerir_Historico = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup_Mapeamento = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Desmarcar_Todos = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Marcar_Todos = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Competencia = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Competencia = new DevExpress.XtraEditors.LabelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Principal = new DevExpress.XtraGrid.GridControl();
            gridView_Principal = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Competencia = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Data_Pagamento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Favorecido = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Origem_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Plano_Contas = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Centro_Custo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Origem_Rateio = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Conta_Corrente = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Titulo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Layout = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Arquivo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Importada_Em = new DevExpress.XtraGrid.Columns.GridColumn();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Situacao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Competencia.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            this.SuspendLayout();
            //
            // ribbon_Principal
            //
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[]
            {
                ribbon_Principal.ExpandCollapseItem,
                barButtonItem_Abrir_Arquivo,
                barButtonItem_Atualizar,
                barButtonItem_Sugerir_Historico
            });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 4;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(1250, 158);
            //
            // barButtonItem_Abrir_Arquivo
            //
            barButtonItem_Abrir_Arquivo.Caption = "Abrir Arquivo";
            barButtonItem_Abrir_Arquivo.Id = 1;
            barButtonItem_Abrir_Arquivo.Name = "barButtonItem_Abrir_Arquivo";
            //
            // barButtonItem_Atualizar
            //
            barButtonItem_Atualizar.Caption = "Atualizar";
            barButtonItem_Atualizar.Id = 2;
            barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            //
            // barButtonItem_Sugerir_Historico
            //
            barButtonItem_Sugerir_Historico.Caption = "Sugerir pelo Histórico";
            barButtonItem_Sugerir_Historico.Id = 3;
            barButtonItem_Sugerir_Historico.Name = "barButtonItem_Sugerir_Historico";
            //
            // ribbonPage_Principal
            //
            ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[]
            {
                ribbonPageGroup_Principal,
                ribbonPageGroup_Mapeamento
            });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            //
            // ribbonPageGroup_Principal
            //
            ribbonPageGroup_Principal.ItemLinks.Add(barButtonItem_Abrir_Arquivo);
            ribbonPageGroup_Principal.ItemLinks.Add(barButtonItem_Atualizar);
            ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            ribbonPageGroup_Principal.Text = "Principal";
            //
            // ribbonPageGroup_Mapeamento
            //
            ribbonPageGroup_Mapeamento.ItemLinks.Add(barButtonItem_Sugerir_Historico);
            ribbonPageGroup_Mapeamento.Name = "ribbonPageGroup_Mapeamento";
            ribbonPageGroup_Mapeamento.Text = "Mapeamento";
            //
            // panelControl_Opcoes_Grid
            //
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Desmarcar_Todos);
            panelControl_Opcoes_Grid.Controls.Add(simpleButton_Marcar_Todos);
            panelControl_Opcoes_Grid.Controls.Add(comboBoxEdit_Situacao);
            panelControl_Opcoes_Grid.Controls.Add(labelControl_Situacao);
            panelControl_Opcoes_Grid.Controls.Add(comboBoxEdit_Competencia);
            panelControl_Opcoes_Grid.Controls.Add(labelControl_Competencia);
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 158);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1250, 36);
            panelControl_Opcoes_Grid.TabIndex = 1;
            //
            // simpleButton_Desmarcar_Todos
            //
            simpleButton_Desmarcar_Todos.Location = new System.Drawing.Point(498, 7);
            simpleButton_Desmarcar_Todos.Name = "simpleButton_Desmarcar_Todos";
            simpleButton_Desmarcar_Todos.Size = new System.Drawing.Size(100, 22);
            simpleButton_Desmarcar_Todos.TabIndex = 6;
            simpleButton_Desmarcar_Todos.Text = "Desmarcar Todos";
            //
            // simpleButton_Marcar_Todos
            //
            simpleButton_Marcar_Todos.Location = new System.Drawing.Point(392, 7);
            simpleButton_Marcar_Todos.Name = "simpleButton_Marcar_Todos";
            simpleButton_Marcar_Todos.Size = new System.Drawing.Size(100, 22);
            simpleButton_Marcar_Todos.TabIndex = 5;
            simpleButton_Marcar_Todos.Text = "Marcar Todos";
            //
            // comboBoxEdit_Situacao
            //
            comboBoxEdit_Situacao.Location = new System.Drawing.Point(246, 8);
            comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            comboBoxEdit_Situacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Situacao.Size = new System.Drawing.Size(130, 20);
            comboBoxEdit_Situacao.TabIndex = 4;
            //
            // labelControl_Situacao
            //
            labelControl_Situacao.Location = new System.Drawing.Point(195, 11);
            labelControl_Situacao.Name = "labelControl_Situacao";
            labelControl_Situacao.Size = new System.Drawing.Size(45, 13);
            labelControl_Situacao.TabIndex = 3;
            labelControl_Situacao.Text = "Situação:";
            //
            // comboBoxEdit_Competencia
            //
            comboBoxEdit_Competencia.Location = new System.Drawing.Point(80, 8);
            comboBoxEdit_Competencia.Name = "comboBoxEdit_Competencia";
            comboBoxEdit_Competencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            comboBoxEdit_Competencia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Competencia.Size = new System.Drawing.Size(100, 20);
            comboBoxEdit_Competencia.TabIndex = 2;
            //
            // labelControl_Competencia
            //
            labelControl_Competencia.Location = new System.Drawing.Point(10, 11);
            labelControl_Competencia.Name = "labelControl_Competencia";
            labelControl_Competencia.Size = new System.Drawing.Size(66, 13);
            labelControl_Competencia.TabIndex = 1;
            labelControl_Competencia.Text = "Competência:";
            //
            // caltarixOpcoesGridView_Principal
            //
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(881, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            //
            // gridControl_Principal
            //
            gridControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Principal.Location = new System.Drawing.Point(0, 194);
            gridControl_Principal.MainView = gridView_Principal;
            gridControl_Principal.MenuManager = ribbon_Principal;
            gridControl_Principal.Name = "gridControl_Principal";
            gridControl_Principal.Size = new System.Drawing.Size(1250, 456);
            gridControl_Principal.TabIndex = 2;
            gridControl_Principal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Principal });
            //
            // gridView_Principal
            //
            gridView_Principal.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                gridColumn_ID,
                gridColumn_Competencia,
                gridColumn_Tipo,
                gridColumn_Data_Pagamento,
                gridColumn_Favorecido,
                gridColumn_Documento,
                gridColumn_Codigo,
                gridColumn_Valor,
                gridColumn_Situacao,
                gridColumn_Fornecedor,
                gridColumn_Origem_Fornecedor,
                gridColumn_Filial,
                gridColumn_Plano_Contas,
                gridColumn_Centro_Custo,
                gridColumn_Origem_Rateio,
                gridColumn_Conta_Corrente,
                gridColumn_Aviso,
                gridColumn_Titulo,
                gridColumn_Layout,
                gridColumn_Arquivo,
                gridColumn_Importada_Em
            });
            gridView_Principal.GridControl = gridControl_Principal;
            gridView_Principal.Name = "gridView_Principal";
            gridView_Principal.OptionsView.ColumnAutoWidth = false;
            gridView_Principal.OptionsView.ShowFooter = true;
            //
            // gridColumn_ID
            //
            gridColumn_ID.Caption = "ID";
            gridColumn_ID.FieldName = "ifpa_id";
            gridColumn_ID.Name = "gridColumn_ID";
            gridColumn_ID.OptionsColumn.FixedWidth = true;
            gridColumn_ID.Width = 60;
            //
            // gridColumn_Competencia
            //
            gridColumn_Competencia.Caption = "Competência";
            gridColumn_Competencia.FieldName = "Competencia";
            gridColumn_Competencia.Name = "gridColumn_Competencia";
            gridColumn_Competencia.OptionsColumn.FixedWidth = true;
            gridColumn_Competencia.Visible = true;
            gridColumn_Competencia.VisibleIndex = 0;
            gridColumn_Competencia.Width = 80;
            //
            // gridColumn_Tipo
            //
            gridColumn_Tipo.Caption = "Tipo";
            gridColumn_Tipo.FieldName = "Tipo";
            gridColumn_Tipo.Name = "gridColumn_Tipo";
            gridColumn_Tipo.Visible = true;
            gridColumn_Tipo.VisibleIndex = 1;
            gridColumn_Tipo.Width = 100;
            //
            // gridColumn_Data_Pagamento
            //
            gridColumn_Data_Pagamento.Caption = "Pagamento";
            gridColumn_Data_Pagamento.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn_Data_Pagamento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Data_Pagamento.FieldName = "Data_Pagamento";
            gridColumn_Data_Pagamento.Name = "gridColumn_Data_Pagamento";
            gridColumn_Data_Pagamento.OptionsColumn.FixedWidth = true;
            gridColumn_Data_Pagamento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
            {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Data_Pagamento", "{0} Registros encontrados")
            });
            gridColumn_Data_Pagamento.Visible = true;
            gridColumn_Data_Pagamento.VisibleIndex = 2;
            gridColumn_Data_Pagamento.Width = 130;
            //
            // gridColumn_Favorecido
            //
            gridColumn_Favorecido.Caption = "Favorecido no Arquivo";
            gridColumn_Favorecido.FieldName = "Favorecido";
            gridColumn_Favorecido.Name = "gridColumn_Favorecido";
            gridColumn_Favorecido.Visible = true;
            gridColumn_Favorecido.VisibleIndex = 3;
            gridColumn_Favorecido.Width = 220;
            //
            // gridColumn_Documento
            //
            gridColumn_Documento.Caption = "CPF/CNPJ";
            gridColumn_Documento.FieldName = "Documento";
            gridColumn_Documento.Name = "gridColumn_Documento";
            gridColumn_Documento.OptionsColumn.FixedWidth = true;
            gridColumn_Documento.Visible = true;
            gridColumn_Documento.VisibleIndex = 4;
            gridColumn_Documento.Width = 110;
            //
            // gridColumn_Codigo
            //
            gridColumn_Codigo.Caption = "Código no Arquivo";
            gridColumn_Codigo.FieldName = "Codigo";
            gridColumn_Codigo.Name = "gridColumn_Codigo";
            gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            gridColumn_Codigo.Width = 80;
            //
            // gridColumn_Valor
            //
            gridColumn_Valor.Caption = "Valor";
            gridColumn_Valor.DisplayFormat.FormatString = "n2";
            gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Valor.FieldName = "Valor";
            gridColumn_Valor.Name = "gridColumn_Valor";
            gridColumn_Valor.OptionsColumn.FixedWidth = true;
            gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
            {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:n2}")
            });
            gridColumn_Valor.Visible = true;
            gridColumn_Valor.VisibleIndex = 5;
            gridColumn_Valor.Width = 100;
            //
            // gridColumn_Situacao
            //
            gridColumn_Situacao.Caption = "Situação";
            gridColumn_Situacao.FieldName = "Situacao";
            gridColumn_Situacao.Name = "gridColumn_Situacao";
            gridColumn_Situacao.Visible = true;
            gridColumn_Situacao.VisibleIndex = 6;
            gridColumn_Situacao.Width = 90;
            //
            // gridColumn_Fornecedor
            //
            gridColumn_Fornecedor.Caption = "Fornecedor";
            gridColumn_Fornecedor.FieldName = "Fornecedor";
            gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            gridColumn_Fornecedor.Visible = true;
            gridColumn_Fornecedor.VisibleIndex = 7;
            gridColumn_Fornecedor.Width = 230;
            //
            // gridColumn_Origem_Fornecedor
            //
            gridColumn_Origem_Fornecedor.Caption = "Origem do Fornecedor";
            gridColumn_Origem_Fornecedor.FieldName = "Origem_Fornecedor";
            gridColumn_Origem_Fornecedor.Name = "gridColumn_Origem_Fornecedor";
            gridColumn_Origem_Fornecedor.Visible = true;
            gridColumn_Origem_Fornecedor.VisibleIndex = 8;
            gridColumn_Origem_Fornecedor.Width = 85;
            //
            // gridColumn_Filial
            //
            gridColumn_Filial.Caption = "Filial";
            gridColumn_Filial.FieldName = "Filial";
            gridColumn_Filial.Name = "gridColumn_Filial";
            gridColumn_Filial.Visible = true;
            gridColumn_Filial.VisibleIndex = 9;
            gridColumn_Filial.Width = 150;
            //
            // gridColumn_Plano_Contas
            //
            gridColumn_Plano_Contas.Caption = "Plano de Contas";
            gridColumn_Plano_Contas.FieldName = "Plano_Contas";
            gridColumn_Plano_Contas.Name = "gridColumn_Plano_Contas";
            gridColumn_Plano_Contas.Visible = true;
            gridColumn_Plano_Contas.VisibleIndex = 10;
            gridColumn_Plano_Contas.Width = 170;
            //
            // gridColumn_Centro_Custo
            //
            gridColumn_Centro_Custo.Caption = "Centro de Custo";
            gridColumn_Centro_Custo.FieldName = "Centro_Custo";
            gridColumn_Centro_Custo.Name = "gridColumn_Centro_Custo";
            gridColumn_Centro_Custo.Visible = true;
            gridColumn_Centro_Custo.VisibleIndex = 11;
            gridColumn_Centro_Custo.Width = 220;
            //
            // gridColumn_Origem_Rateio
            //
            gridColumn_Origem_Rateio.Caption = "Origem da Filial e CC";
            gridColumn_Origem_Rateio.FieldName = "Origem_Rateio";
            gridColumn_Origem_Rateio.Name = "gridColumn_Origem_Rateio";
            gridColumn_Origem_Rateio.Visible = true;
            gridColumn_Origem_Rateio.VisibleIndex = 12;
            gridColumn_Origem_Rateio.Width = 85;
            //
            // gridColumn_Conta_Corrente
            //
            gridColumn_Conta_Corrente.Caption = "Conta Corrente";
            gridColumn_Conta_Corrente.FieldName = "Conta_Corrente";
            gridColumn_Conta_Corrente.Name = "gridColumn_Conta_Corrente";
            gridColumn_Conta_Corrente.Visible = true;
            gridColumn_Conta_Corrente.VisibleIndex = 13;
            gridColumn_Conta_Corrente.Width = 110;
            //
            // gridColumn_Aviso
            //
            gridColumn_Aviso.Caption = "Aviso";
            gridColumn_Aviso.FieldName = "Aviso";
            gridColumn_Aviso.Name = "gridColumn_Aviso";
            gridColumn_Aviso.Visible = true;
            gridColumn_Aviso.VisibleIndex = 14;
            gridColumn_Aviso.Width = 320;
            //
            // gridColumn_Titulo
            //
            gridColumn_Titulo.Caption = "Título";
            gridColumn_Titulo.FieldName = "Titulo_ID";
            gridColumn_Titulo.Name = "gridColumn_Titulo";
            gridColumn_Titulo.OptionsColumn.FixedWidth = true;
            gridColumn_Titulo.Visible = true;
            gridColumn_Titulo.VisibleIndex = 15;
            gridColumn_Titulo.Width = 80;
            //
            // gridColumn_Layout
            //
            gridColumn_Layout.Caption = "Layout";
            gridColumn_Layout.FieldName = "Layout";
            gridColumn_Layout.Name = "gridColumn_Layout";
            gridColumn_Layout.Width = 220;
            //
            // gridColumn_Arquivo
            //
            gridColumn_Arquivo.Caption = "Arquivo";
            gridColumn_Arquivo.FieldName = "Arquivo";
            gridColumn_Arquivo.Name = "gridColumn_Arquivo";
            gridColumn_Arquivo.Width = 220;
            //
            // gridColumn_Importada_Em
            //
            gridColumn_Importada_Em.Caption = "Importada em";
            gridColumn_Importada_Em.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Importada_Em.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Importada_Em.FieldName = "Importada_Em";
            gridColumn_Importada_Em.Name = "gridColumn_Importada_Em";
            gridColumn_Importada_Em.OptionsColumn.FixedWidth = true;
            gridColumn_Importada_Em.Width = 130;
            //
            // svgImageCollection
            //
            svgImageCollection.Add("abrir", "image://svgimages/actions/open2.svg");
            svgImageCollection.Add("historico", "image://svgimages/dashboards/convertto.svg");
            //
            // frmManutencao_Folha_Pagamento
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 650);
            this.Controls.Add(gridControl_Principal);
            this.Controls.Add(panelControl_Opcoes_Grid);
            this.Controls.Add(ribbon_Principal);
            this.Name = "frmManutencao_Folha_Pagamento";
            this.Ribbon = ribbon_Principal;
            this.Text = "Folha de Pagamento";
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            panelControl_Opcoes_Grid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Situacao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Competencia.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
