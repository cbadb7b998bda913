/*
 * Lists sales orders and fiscal notes for billing maintenance in one grid, lets the user act on
 * the rows through ribbon buttons and per-row action buttons, and shows a toast band of warnings
 * above the grid. The constructor wires grid events; Carregar runs Inicializar_Componentes once;
 * the host calls Criar_Ribbon to build the buttons, and until then Gerenciar_Ribbon does nothing.
 * Atualizar_Grid scans DF-e returns, rebuilds the toast parts, reloads the list and restores
 * focus. Each handler builds a fresh UtilSelecaoGrid snapshot, and the same snapshot rules drive
 * button enabling, so a handler's guard repeats the ribbon's condition. The toast lists, the
 * folder filter and the loaded order's installments are shared state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading.Tasks;
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Objetos;
using BriveVan.Negocios.DFe;
using BriveVan.Negocios.Faturamento.Faturar;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Consultas.Central_Informacoes.Pedido_Venda;
using static BriveVan.Negocios.Faturamento.Faturar.Pedido_Parcelas;
using Monitor = BriveVan.Negocios.DFe.Monitor;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Faturamento_Notas : UserControl
    {
        /// <summary>
        /// Reading this asks the grid control whether its progress panel is showing. Setting it
        /// true starts the panel. Setting it false stops the panel and recomputes button enabling.
        /// Atualizar_Grid treats a true value as "refresh already running" and returns, so the flag
        /// also works as a reentrancy guard.
        /// </summary>
        public bool CALTARIX_Trabalhando { get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); set { if (value == true) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(); else { gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel(); this.Gerenciar_Ribbon(); } } }

        /// <summary>
        /// Raised by ObjBotao_Cancelar_Liberacao_ItemClick after Cancelar_Liberacao_Faturamento
        /// returns no error. Selo_ID carries the ID of the first selected row, even when several
        /// orders were cancelled in one call.
        /// </summary>
        public event EventHandler<Cancelar_Liberacao_EventArgs> CALTARIX_Pedido_Cancelado_Liberacao;
        /// <summary>
        /// Raised by ObjBotao_Faturar_ItemClick when at least one note ID was produced; the args
        /// carry every generated ID. On that path this control does not refresh its own grid.
        /// </summary>
        public event EventHandler<Faturar_EventArgs> CALTARIX_Pedido_Faturado;

        /// <summary>
        /// Host form. It is cast to frmManutencao_Faturamento for cash-register checks, the
        /// emission type and extra ribbon groups. With any other form type, those casts give null:
        /// the cash register counts as released, the emission type falls back to 1 and the extra
        /// groups are skipped.
        /// </summary>
        private Form myOwner = null;

        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes to pick the saved grid layouts. The
        /// text must stay a well-formed GUID or that parse throws.
        /// </summary>
        private const string myGrid_Layout_ID = "D9E46E72-0D08-4B75-BA67-A05C949A5E92";

        /// <summary>
        /// Shared by the return scanners, the folder toast and _Pastas_Liberadas. Testar_Pastas
        /// fills it in Inicializar_Componentes, and the same instance is handed to both DFe_Retorno
        /// objects on every refresh.
        /// </summary>
        private DFe_Pastas_Filtro myFiltro_Pastas = new DFe_Pastas_Filtro();
        /// <summary>
        /// Folder warnings joined by Environment.NewLine; Montar_Toast splits them again on the
        /// same separator, so each warning becomes its own toast line and its own dismissal key.
        /// </summary>
        private string myToast_Pastas = string.Empty;
        /// <summary>
        /// Replaced as a whole by Exibir_Toast_Informativos on every refresh, so occurrences from
        /// an earlier scan do not pile up.
        /// </summary>
        private List<string> myToast_Informativos = new List<string>();
        /// <summary>
        /// Numbering-gap lines from Atualizar_Toast_Salto. When any series line exists, the list
        /// ends with cntToast_Rodape_Salto, which Montar_Toast strips and re-adds on its own terms.
        /// </summary>
        private List<string> myToast_Salto = new List<string>();
        /// <summary>
        /// Dismissal keys, that is lines with their time prefix removed, compared ordinally.
        /// Nothing in this control removes a key, so a dismissed message stays hidden for the
        /// control's lifetime even when a later scan reports it again.
        /// </summary>
        private HashSet<string> myToast_Descartadas = new HashSet<string>(StringComparer.Ordinal);
        private List<string> myToast_Exibidas = new List<string>();  // o que está na tela agora (para descartar o que foi visto)

        /// <summary>
        /// The shared onClick handler dispatches on e.Button.Caption, so each constant is both the
        /// visible button text and the dispatch key; both sides read the same constant.
        /// </summary>
        private const string cntBotao_Espelho = "Ver Espelho";
        private const string cntBotao_Consultar_RPS = "Consultar RPS";
        private const string cntBotao_Abrir_Link = "Abrir Link";
        private const string cntBotao_Consultar_DPS = "Consultar DPS";
        private const string cntBotao_Consultar_Chave = "Consultar Chave";
        private const string cntBotao_Imprimir_DANFSE = "Imprimir DANFSE";
        /// <summary>
        /// One button editor per row action, plus btnNenhum with no buttons.
        /// GridView_Sintetico_CustomRowCellEdit picks one per row. DisableTextEditor keeps the cell
        /// text from being typed over, so the cell acts as a plain button.
        /// </summary>
        private RepositoryItemButtonEdit btnVer_Espelho = new RepositoryItemButtonEdit { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        private RepositoryItemButtonEdit btnConsultar_RPS = new RepositoryItemButtonEdit { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        private RepositoryItemButtonEdit btnAbrir_Link = new RepositoryItemButtonEdit { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        private RepositoryItemButtonEdit btnConsultar_DPS = new RepositoryItemButtonEdit { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        private RepositoryItemButtonEdit btnConsultar_CHAVE = new RepositoryItemButtonEdit { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        private RepositoryItemButtonEdit btnImprimir_DANFSE = new RepositoryItemButtonEdit { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        /// <summary>
        /// Its buttons are cleared in Inicializar_Componentes, so rows whose action code matches no
        /// case show an empty, inert cell.
        /// </summary>
        private RepositoryItemButtonEdit btnNenhum = new RepositoryItemButtonEdit { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };

        /// <summary>
        /// Set only by Criar_Ribbon. While it is null, Gerenciar_Ribbon returns at once and no
        /// button state is touched.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Makes Carregar idempotent: Inicializar_Componentes loads layouts, connects to the
        /// database and attaches button handlers, and running it twice would attach the row-button
        /// handlers twice.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// The owner is stored before InitializeComponent and before any handler can run, because
        /// several handlers cast it. Only event wiring happens here; no data is read until Carregar
        /// and a refresh.
        /// </summary>
        public uscManutencao_Faturamento_Notas(Form owner)
        {
            this.myOwner = owner;

            this.InitializeComponent();

            // An async lambda on an event runs fire-and-forget. Atualizar_Grid catches its own
            // exceptions, so failures surface through Processar_Erro rather than escaping the
            // handler.
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += new EventHandler<EventArgs>(async (object s, EventArgs e) => { await this.Atualizar_Grid(); });
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += new EventHandler<EventArgs>((object s, EventArgs e) => { this.Limpar_Filtros(); });

            // BeginInvoke defers the click until the grid has finished handling the double-click.
            // The button is found by the name given in Criar_Ribbon, and the null-conditional call
            // does nothing when the lookup returns null.
            this.gridView_Sintetico.DoubleClick += new EventHandler((object s, EventArgs ee) => {
                gridView_Sintetico.GridControl.BeginInvoke(new Action(() => { ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false))?.PerformClick(); })); });
            // Focus and selection changes both recompute button enabling, the observation panel
            // and the installment panel. Carregar_Parcelas opens a database connection each time
            // the selection settles on a single order.
            this.gridView_Sintetico.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler((object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) => {
                this.Gerenciar_Ribbon(); this.Ajustar_Indicadores(); this.Carregar_Parcelas(); });
            this.gridView_Sintetico.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler((object s, DevExpress.Data.SelectionChangedEventArgs e) => {
                this.Gerenciar_Ribbon(); this.Ajustar_Indicadores(); this.Carregar_Parcelas(); });
            // Double-clicking an installment opens its editor. Editar_Parcela ignores the click
            // when no order is loaded or no row is focused.
            gridView_Parcelas.DoubleClick += new EventHandler((object s, EventArgs e) => { this.Editar_Parcela(); });
            // Only the due-date and notice cells are recolored. A row is painted in the skin's
            // critical color when its Aviso differs from string.Empty, which includes a null
            // Aviso.
            gridView_Parcelas.RowCellStyle += new RowCellStyleEventHandler((object s, RowCellStyleEventArgs e) =>
            {
                if (e.Column != gridColumn_Parcela_Vencimento && e.Column != gridColumn_Parcela_Aviso)
                    return;

                Parcela objParcela = gridView_Parcelas.GetRow(e.RowHandle) as Parcela;
                if (objParcela != null && objParcela.Aviso != string.Empty)
                    e.Appearance.ForeColor = DXSkinColors.ForeColors.Critical;
            });
            // A column filter changes which rows are visible and can change the selection, so
            // enabling and observations are recomputed. Installments are not reloaded on this
            // path.
            this.gridView_Sintetico.ColumnFilterChanged += new EventHandler((Object s, EventArgs e) => { this.Gerenciar_Ribbon(); this.Ajustar_Indicadores(); });
            this.gridView_Sintetico.CustomRowCellEdit += new CustomRowCellEditEventHandler(GridView_Sintetico_CustomRowCellEdit);

            // Clicking the toast dismisses every line it shows at that moment. Lines added by a
            // later refresh appear again.
            this.labelControl_Toast.Click += new EventHandler((object s, EventArgs e) => { this.Descartar_Toast(); });
            // Delegates to the host form. When the owner is not frmManutencao_Faturamento, the
            // cast gives null and the click does nothing.
            this.labelControl_Caixa.Click += new EventHandler((object s, EventArgs e) =>
            {
                (this.myOwner as frmManutencao_Faturamento)?.Exibir_Detalhes_Caixa();
            });
        }
        /// <summary>
        /// Entry point for the host after the cash-register state changes. Faturar, Novo, Redefinir
        /// Condição and Cancelar NF all depend on _Caixa_Liberado.
        /// </summary>
        internal void Atualizar_Botoes_Caixa()
        {
            this.Gerenciar_Ribbon();
        }
        /// <summary>
        /// The label is hidden when the register has no control. Otherwise it shows the title and
        /// turns critical-colored while not released.
        /// </summary>
        internal void Exibir_Situacao_Caixa(BriveVan.Negocios.Faturamento.Caixa.Controle_Caixa.Situacao_Caixa objSituacao)
        {
            this.labelControl_Caixa.Visible = objSituacao.Possui_Controle;
            if (objSituacao.Possui_Controle == false)
                return;

            this.labelControl_Caixa.Text = objSituacao.Titulo;
            // Color.Empty together with UseForeColor false, on the next line, hands the released
            // state back to the skin's default text color.
            this.labelControl_Caixa.Appearance.ForeColor = (objSituacao.Liberado == true ? Color.Empty : DXSkinColors.ForeColors.Critical);
            this.labelControl_Caixa.Appearance.Options.UseForeColor = (objSituacao.Liberado == false);
        }

        #region Eventos

        /// <summary>
        /// Runs per visible cell, but only for the action-button column. Each row gets the editor
        /// whose buttons match the action code stored in that row.
        /// </summary>
        private void GridView_Sintetico_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName != "GridCol_Situacao_Sistema_Btn")
                return;

            // A null cell gives a null string through ?.ToString(), which falls to the default
            // case and shows btnNenhum.
            string sSituacao = (((GridView)sender).GetRowCellValue(e.RowHandle, "GridCol_Situacao_Sistema_Btn"))?.ToString();

            switch (sSituacao)
            {
                case "VER_ESPELHO":
                    e.RepositoryItem = btnVer_Espelho;
                    break;
                case "CONSULTAR_RPS":
                    e.RepositoryItem = btnConsultar_RPS;
                    break;
                case "CONSULTAR_DPS":
                    e.RepositoryItem = btnConsultar_DPS;
                    break;
                case "CONSULTAR_CHAVE":
                    e.RepositoryItem = btnConsultar_CHAVE;
                    break;
                case "ABRIR_LINK":
                    e.RepositoryItem = btnAbrir_Link;
                    break;
                case "IMPRIMIR_DANFSE":
                    e.RepositoryItem = btnImprimir_DANFSE;
                    break;
                default:
                    e.RepositoryItem = btnNenhum;
                    break;
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Fills the observation panel from the first entry of the selection snapshot; with several
        /// rows selected, only that first one is shown. An empty snapshot clears all three fields,
        /// so stale text from an earlier row never remains.
        /// </summary>
        private void Ajustar_Indicadores()
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.Selecionados.Count <= 0)
            {
                this.uscFaturamento_Observacoes.Obs_Destinatario = string.Empty;
                this.uscFaturamento_Observacoes.Obs_Documento = string.Empty;
                this.uscFaturamento_Observacoes.Obs_Internas = string.Empty;
                return;
            }

            this.uscFaturamento_Observacoes.Obs_Destinatario = selecao.Selecionados[0].GridCol_Observacoes_Destinatario;
            this.uscFaturamento_Observacoes.Obs_Documento = selecao.Selecionados[0].GridCol_Observacoes_Documento;
            this.uscFaturamento_Observacoes.Obs_Internas = selecao.Selecionados[0].GridCol_Observacoes_Interna;
        }

        /// <summary>
        /// A snapshot of the grid's rows taken at construction. Every flag is computed once, so
        /// each handler builds a new instance to see the grid as it is at click time.
        /// </summary>
        private class UtilSelecaoGrid
        {
            public List<Monitor.Monitor_GridCol> Selecionados;
            /// <summary>
            /// Built anew on each access from Selecionados, in selection order. Chaves[0] throws
            /// ArgumentOutOfRangeException when the snapshot is empty.
            /// </summary>
            public List<int> Chaves { get => Selecionados.Select(x => x.GridCol_ID).ToList(); }
            public bool TemSelecionadoPedido;
            public bool TemSelecionadoNota;
            public bool TemSelecionadoApenasPedido;
            public bool TemSelecionadoApenasNota;
            public bool TemSelecionadoPedido_Aguardando_Conferencia;
            public bool TemSelecionadoMesmoCliente;
            public bool TemSelecionadoApenasDFeSemProtocolo;
            public bool TemSelecionadoApenasSerieSemProtocolo;
            public bool TemSelecionadoApenasModelo55_NFE;
            public bool TemSelecionadoApenasModelo65_NFE;
            public bool TemSelecionadoApenasSituacaoEmailPendente;
            public bool TemSelecionadoApenasNFSE;
            public bool TemSelecionadoApenasNFSE_GINFES;
            public bool TemSelecionadoApenasNFSE_TIPLAN;
            public bool TemSelecionadoApenasNFSE_DSF_v203;
            public bool TemSelecionadoApenasNFSE_CHAPECO;
            public bool TemSelecionadoApenasNFSE_SIGISSWEB_VALINHOS;
            public bool TemSelecionadoApenasNFSE_NACIONAL;
            public bool TemSelecionadoApenasNFe_Com_Chave;

            /// <summary>
            /// int.MinValue is the sentinel for "use the checkbox selection". Any other value
            /// restricts the snapshot to that single row handle; the row buttons pass the focused
            /// handle this way.
            /// </summary>
            public UtilSelecaoGrid(GridView gridView, int iRow_Handle_Especifico = int.MinValue)
            {
                this.Selecionados = new List<Monitor.Monitor_GridCol>();

                int[] aSelectedRows;
                if (iRow_Handle_Especifico != int.MinValue)
                    aSelectedRows = new int[] { iRow_Handle_Especifico };
                else
                    aSelectedRows = gridView.GetSelectedRows();

                if (aSelectedRows != null && aSelectedRows.Length > 0)
                {
                    foreach (int iRow_Handle in aSelectedRows)
                    {
                        // Negative handles belong to group rows and other non-data rows, which
                        // have no Monitor_GridCol behind them, so they are skipped.
                        if (iRow_Handle < 0)
                            continue;

                        Monitor.Monitor_GridCol obj = gridView.GetRow(iRow_Handle) as Monitor.Monitor_GridCol;
                        if (obj != null)
                            this.Selecionados.Add(obj);
                    }
                }

                // Fallback to the focused row. Example: no row checked and row 3 focused gives
                // Selecionados = [row 3]. The fallback also applies when a negative specific
                // handle was passed and skipped above.
                if (this.Selecionados.Count == 0 && gridView.FocusedRowHandle >= 0)
                {
                    Monitor.Monitor_GridCol obj = gridView.GetFocusedRow() as Monitor.Monitor_GridCol;
                    if (obj != null)
                        this.Selecionados.Add(obj);
                }

                // The Any() guard makes both flags false on an empty snapshot. The two "Apenas"
                // flags then require one kind present and the other absent, so a mixed selection
                // makes both false.
                this.TemSelecionadoPedido = this.Selecionados.Any() && this.Selecionados.Any(x => x.GridCol_Tipo_Registro == "PEDIDO");
                this.TemSelecionadoNota = this.Selecionados.Any() && this.Selecionados.Any(x => x.GridCol_Tipo_Registro == "NOTA");
                this.TemSelecionadoApenasPedido = (this.TemSelecionadoPedido == true && this.TemSelecionadoNota == false);
                this.TemSelecionadoApenasNota = (this.TemSelecionadoPedido == false && this.TemSelecionadoNota == true);
                this.TemSelecionadoPedido_Aguardando_Conferencia = this.Selecionados.Any() && this.Selecionados.Any(x => x.GridCol_Tipo == "C");        // C = Aguardando Conferência
                // True only when exactly one distinct customer key exists; an empty snapshot gives
                // zero distinct keys, so false.
                this.TemSelecionadoMesmoCliente = (this.Selecionados.Select(x => x.GridCol_Cust_Pkey).Distinct().Count() == 1);
                // True when every row is of type NFE, NFCE or NFSE with a blank protocol. One
                // protocolled row, or one row of another type, makes it false.
                this.TemSelecionadoApenasDFeSemProtocolo = (this.Selecionados.Any() && this.Selecionados.All(x => (x.GridCol_Tipo == "NFE" || x.GridCol_Tipo == "NFCE" || x.GridCol_Tipo == "NFSE") && string.IsNullOrWhiteSpace(x.GridCol_fiou_nfe_protocolo) == true));
                // Despite the name, this checks only that every row is a NOTA whose GridCol_Tipo
                // is "N"; no protocol is examined here.
                this.TemSelecionadoApenasSerieSemProtocolo = (this.Selecionados.Any() && this.Selecionados.All(x => (x.GridCol_Tipo_Registro == "NOTA" && x.GridCol_Tipo == "N")));
                this.TemSelecionadoApenasSituacaoEmailPendente = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_Situacao_Email_Pendente == true));
                this.TemSelecionadoApenasModelo55_NFE = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_Modelo == "55"));
                this.TemSelecionadoApenasModelo65_NFE = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_Modelo == "65"));
                this.TemSelecionadoApenasNFSE = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_Tipo == "NFSE"));
                // Each NFS-e standard flag needs every selected row to share that exact
                // seri_padrao_nfse value, compared case-sensitively.
                this.TemSelecionadoApenasNFSE_GINFES = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_seri_padrao_nfse == "GINFES"));
                this.TemSelecionadoApenasNFSE_TIPLAN = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_seri_padrao_nfse == "TIPLAN"));
                this.TemSelecionadoApenasNFSE_DSF_v203 = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_seri_padrao_nfse == "DSF_v203"));
                this.TemSelecionadoApenasNFSE_CHAPECO = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_seri_padrao_nfse == "CHAPECO"));
                this.TemSelecionadoApenasNFSE_SIGISSWEB_VALINHOS = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_seri_padrao_nfse == "SIGISSWEB_VALINHOS"));
                this.TemSelecionadoApenasNFSE_NACIONAL = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_seri_padrao_nfse == "NACIONAL"));
                // Example: a model 55 note whose trimmed key has 43 characters fails, and so does
                // one with a null key, which is treated as empty. A single failing row makes the
                // whole flag false.
                this.TemSelecionadoApenasNFe_Com_Chave = (this.Selecionados.Any() && this.Selecionados.All(x => x.GridCol_Tipo_Registro == "NOTA"
                                                        && (x.GridCol_Modelo == "55" || x.GridCol_Modelo == "65")
                                                        && (x.GridCol_fiou_nfe_chave_acesso ?? string.Empty).Trim().Length == 44));
            }
        }

        /// <summary>
        /// Event data for CALTARIX_Pedido_Cancelado_Liberacao. Selo_ID holds a row ID converted to
        /// text.
        /// </summary>
        public class Cancelar_Liberacao_EventArgs : EventArgs
        {
            public string Selo_ID { get; set; }
        }

        #endregion
        #region RibbonControl

        /// <summary>
        /// Prints the NFS-e of the first key only. The ribbon enables the item for exactly one
        /// NFS-e note. The grid is refreshed only when printing reports no error.
        /// </summary>
        private async void BarButtonItem_Imprimir_DANFSE_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            Exception objErro = UtilFaturamento.Imprimir_DANFSE(selecao.Chaves[0], true);
            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);

            else
            {
                await this.Atualizar_Grid();
                this.Gerenciar_Ribbon();
            }
        }
        /// <summary>
        /// Reached from the drop-down item and from the main Imprimir DF-e button. Both pass a
        /// fresh snapshot to the shared routine.
        /// </summary>
        private void BarButtonItem_Imprimir_NFCe_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            _Imprimir_NFCe(selecao);
        }
        /// <summary>
        /// The guard repeats the ribbon condition because the main drop-down button can call in
        /// without that item being enabled. The grid is refreshed before errors are shown, so
        /// printed state is visible whatever the outcome.
        /// </summary>
        private async void _Imprimir_NFCe(UtilSelecaoGrid selecao)
        {
            if (selecao.Selecionados.Count < 1 || selecao.TemSelecionadoApenasModelo65_NFE == false || selecao.TemSelecionadoApenasNota == false)
                return;

            Util.Trabalho.Iniciar(true);

            string sAviso;
            // sAviso is reported only when there is no error; an error takes precedence over any
            // notice.
            Exception objErro = UtilFaturamento.Imprimir_NFCe(selecao.Selecionados.Select(x => x.GridCol_ID).ToList(), out sAviso, true);
            await this.Atualizar_Grid();
            this.Gerenciar_Ribbon();

            Util.Trabalho.Descansar();

            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);

            else if (sAviso.IsNullOrWhiteSpace() == false)
                Util.Mensagem.Exibir_Aviso(sAviso);
        }

        /// <summary>
        /// Checks the cash register first. A positive result from Incluir triggers a refresh; zero
        /// or less leaves the grid as it is.
        /// </summary>
        private async void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this._Validar_Caixa_Liberado() == false)
                return;

            if (BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao.frmNota_Fiscal_Propria_Inclusao.Incluir(this.myOwner) > 0)
                await this.Atualizar_Grid();
        }

        /// <summary>
        /// Marks the selected notes as e-mailed by hand, which takes them off the pending list. It
        /// runs only when every selected row is pending e-mail, and it asks for confirmation first.
        /// </summary>
        private async void BarButtonItem_Email_Manual_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.TemSelecionadoApenasSituacaoEmailPendente == false)
                return;

            if (DialogResult.No == Util.Mensagem.Exibir_Pergunta_Sim_Nao("Você confirma que o e-mail foi enviado manualmente?"))
                return;

            Util.Trabalho.Iniciar(true);

            Exception objErro = (new BriveVan.Negocios.DFe.DFe_XML(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao)).Confirmar_Envio_Manual_de_Email(selecao.Chaves);

            Util.Trabalho.Descansar();

            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);

            else
            {
                await this.Atualizar_Grid();
                this.Gerenciar_Ribbon();
            }
        }
        /// <summary>
        /// One key is sent directly. Several keys run as a batch where one failure does not stop
        /// the others. Example: three notes with one failure give two OK lines and one Erro line,
        /// and the grid is still refreshed because bEnviou is true.
        /// </summary>
        private async void BarButtonItem_Email_Enviar_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (_Possui_Suporte_Envio_Email(selecao) == false)
            {
                Util.Mensagem.Exibir_Aviso("Esse tipo de documento não possui suporte a envio por e-mail.");
                return;
            }

            if (selecao.Chaves.Count == 1)
            {
                Exception objErro = UtilFaturamento.Enviar_Email_DFe_Alrerao(selecao.Chaves[0]);
                if (objErro != null)
                    Util.Erros.Processar_Erro(objErro);

                else
                {
                    await this.Atualizar_Grid();
                    this.Gerenciar_Ribbon();
                }
            }
            else
            {
                // Declining the question sends nothing and leaves the grid untouched.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Enviar por e-mail as {selecao.Chaves.Count} notas marcadas?") == DialogResult.Yes)
                {
                    Util.Trabalho.Lote.Iniciar(this.FindForm(), selecao.Chaves.Count, "Enviando as notas por e-mail, aguarde...");

                    bool bEnviou = false;
                    foreach (Monitor.Monitor_GridCol objLinha in selecao.Selecionados)
                    {
                        Exception objErro = UtilFaturamento.Enviar_Email_DFe_Alrerao(objLinha.GridCol_ID);

                        if (objErro == null)
                        {
                            Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.OK, $"Nota {objLinha.GridCol_Documento} enviada", true);
                            bEnviou = true;
                        }
                        else
                        {
                            Util.Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, $"Nota {objLinha.GridCol_Documento}: {objErro.Message}", true);
                        }
                    }

                    Util.Trabalho.Lote.Descansar("Envio por e-mail concluído");

                    if (bEnviou)
                    {
                        await this.Atualizar_Grid();
                        this.Gerenciar_Ribbon();
                    }
                }
            }
        }

        /// <summary>
        /// Exactly one note is allowed. The folder check applies only when the note already has a
        /// protocol. Then come the cash register and the DRTV_NFP_CANCELAR_NOTA permission, in that
        /// order, before the user is asked.
        /// </summary>
        private async void ObjBotao_Cancelar_NF_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.Selecionados.Count != 1 || selecao.TemSelecionadoApenasNota == false)
                return;

            if ((selecao.Selecionados[0].GridCol_fiou_nfe_protocolo ?? string.Empty).Trim() != string.Empty)
            {
                if (this._Pastas_Liberadas(selecao) == false)
                    return;
            }

            if (this._Validar_Caixa_Liberado() == false)
                return;

            BriveVan._Util.Seguranca.clsRestricoes rst = new BriveVan._Util.Seguranca.clsRestricoes();
            rst.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_CANCELAR_NOTA");
            if (rst.Validar(string.Empty, string.Empty, this.GetType().FullName + ".ObjBotao_Cancelar_NF_ItemClick()", "", null) == false)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma cancelamento do documento fiscal?") == DialogResult.Yes)
            {
                bool bFoiCancelado = false;
                // bFoiCancelado separates a real cancellation from a flow that ended without error
                // and without cancelling; only the former refreshes the grid.
                Exception objErro = UtilFaturamento.Cancelar_Nota(this.myOwner, selecao.Selecionados[0], out bFoiCancelado);

                Util.Trabalho.Descansar();

                if (objErro != null)
                    Util.Erros.Processar_Erro(objErro);

                else if (bFoiCancelado)
                    await this.Atualizar_Grid();
            }
        }

        /// <summary>
        /// Prints DANFEs for every selected model 55 note in one call. The grid refresh runs
        /// whether printing failed or not, and the error is shown afterwards.
        /// </summary>
        private async void ObjBotao_Imprimir_DANFE_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.Selecionados.Count < 1 || selecao.TemSelecionadoApenasModelo55_NFE == false || selecao.TemSelecionadoApenasNota == false)
                return;

            Util.Trabalho.Iniciar(true);

            Exception objErro = UtilFaturamento.Imprimir_DANFE_Com_Boletos(selecao.Selecionados.Select(x => x.GridCol_ID).ToList(), false, null, true);
            await this.Atualizar_Grid();
            this.Gerenciar_Ribbon();

            Util.Trabalho.Descansar();

            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);
        }
        /// <summary>
        /// Used by the "Ver Espelho" row button with a one-row snapshot. It renders through the
        /// Crystal viewer mode. A row that is not a model 55 note returns silently, with no
        /// message.
        /// </summary>
        private async void _Imprimir_DANFE_NFe(UtilSelecaoGrid selecao)
        {
            if (selecao.Selecionados.Count < 1 || selecao.TemSelecionadoApenasModelo55_NFE == false || selecao.TemSelecionadoApenasNota == false)
                return;

            Util.Trabalho.Iniciar(true);

            BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo objModo = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo();
            objModo.Modo_Renderizacao = BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool.Modo.eModo.Exibir_Visualizador_Crystal;

            List<string> aChaves_Impressas;
            Exception objErro = BriveVan.Componentes.Util.Faturamento.DFe_NFe_Imprimir_DANFE(selecao.Chaves, objModo, out aChaves_Impressas);
            await this.Atualizar_Grid();
            this.Gerenciar_Ribbon();

            Util.Trabalho.Descansar();

            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);
        }

        /// <summary>
        /// Needs exactly one row. An order loads through clsPedido_Venda and a note through
        /// clsNota_Fiscal_Propria. When Carregar fails, no dialog opens. Only OK on the dialog
        /// refreshes the grid.
        /// </summary>
        private async void ObjBotao_Serie_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.Selecionados.Count != 1)
                return;

            Util.Trabalho.Iniciar(true);

            bool bCarregou = false;
            frmAlterar_Serie info = new frmAlterar_Serie();
            if (selecao.TemSelecionadoPedido)
            {
                clsPedido_Venda objPedido = new clsPedido_Venda((clsSessao)null);
                objPedido.ID = selecao.Selecionados[0].GridCol_ID;
                bCarregou = info.Carregar(objPedido);
            }
            else if (selecao.TemSelecionadoNota)
            {
                clsNota_Fiscal_Propria objNFP = new clsNota_Fiscal_Propria();
                objNFP.ID = selecao.Selecionados[0].GridCol_ID;
                bCarregou = info.Carregar(objNFP);
            }

            Util.Trabalho.Descansar();

            if (bCarregou && info.ShowDialog() == DialogResult.OK)
                await this.Atualizar_Grid();
        }
        /// <summary>
        /// Prints every selected series note in one call. The try block turns an exception into
        /// objErro, so both failure kinds share one display path, and the grid is refreshed in
        /// every case.
        /// </summary>
        private async void ObjBotao_Imprimir_NF_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.Selecionados.Count == 0 || selecao.TemSelecionadoApenasSerieSemProtocolo == false)
                return;

            Util.Trabalho.Iniciar(true);

            List<string> aInformacoes = null;
            Exception objErro;
            try
            {
                objErro = UtilFaturamento.Imprimir_NF(this.myOwner, selecao.Chaves, this.Name + ".ObjBotao_Imprimir_NF_ItemClick", out aInformacoes);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }

            Util.Trabalho.Descansar();

            if (objErro != null)
                Util.Erros.Processar_Erro(objErro);

            else if (aInformacoes != null)
            {
                // When every line contains the phrase "emitida com o número", nothing is shown. A
                // single line without it makes the whole list appear, joined one line per entry.
                if (aInformacoes.Any(x => x.Contains("emitida com o número") == false))
                    Util.Mensagem.Exibir_Informacao_Longa(string.Join("\n", aInformacoes));
            }

            await this.Atualizar_Grid();
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Needs at least one DF-e without protocol, all in filials whose folder exists. For a
        /// single note, reusable gap numbers are listed first and the user may pick one; closing
        /// that picker aborts the whole action.
        /// </summary>
        private async void ObjBotao_Gerar_DFe_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.Selecionados.Count == 0 || selecao.TemSelecionadoApenasDFeSemProtocolo == false)
                return;

            if (this._Pastas_Liberadas(selecao) == false)
                return;

            string sMensagem = selecao.Chaves.Count == 1 ? "Confirma a geração e a transmissão da nota marcada?"
                            : string.Format("Confirma a geração e a transmissão de {0} notas?", selecao.Chaves.Count);

            int iNumero_Escolhido = 0;
            if (selecao.Chaves.Count == 1)
            {
                DataTable dtBuscas = null;
                try
                {
                    // A listing error, whether returned or thrown, aborts generation, so the note
                    // is never sent without the gap check having run.
                    Exception objErro = BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Salto_Numeracao.Listar_Reaproveitaveis(selecao.Chaves[0], ref dtBuscas, null);
                    if (objErro != null)
                    {
                        Util.Erros.Processar_Erro(objErro);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }
                if (dtBuscas != null && dtBuscas.Rows.Count > 0)
                {
                    frmSalto_Numeracao_Escolher objSalto = new frmSalto_Numeracao_Escolher(dtBuscas, selecao.Selecionados[0].GridCol_Documento);
                    if (objSalto.ShowDialog() != DialogResult.OK)
                        return;
                    iNumero_Escolhido = objSalto.Numero_Escolhido;
                }
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) == DialogResult.Yes)
            {
                frmGerar_XML_Envio frm = new frmGerar_XML_Envio(selecao.Chaves, frmGerar_XML_Envio.eTipoXML.XML_Envio_DFe, "", false, 0);
                // Zero means no number was chosen, and then the form keeps its own numbering. A
                // chosen number is keyed by the note's ID.
                if (iNumero_Escolhido > 0)
                    frm.Numeros_Escolhidos[selecao.Chaves[0]] = iNumero_Escolhido;
                frm.ShowDialog();
                await this.Atualizar_Grid();
                this.Gerenciar_Ribbon();
            }
        }
        /// <summary>
        /// After the settings dialog closes, the gap toast is recomputed at once, so new thresholds
        /// show without a grid refresh.
        /// </summary>
        private void ObjBotao_Alerta_Salto_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmSalto_Numeracao_Configurar frm = new frmSalto_Numeracao_Configurar();
            frm.ShowDialog();

            this.Atualizar_Toast_Salto();
        }
        /// <summary>
        /// Needs one model 55 or 65 note without protocol, an existing folder and the
        /// DRTV_NFP_EDITAR_XML_ENVIO permission. The form call differs from Gerar DF-e only in its
        /// fourth argument, true here.
        /// </summary>
        private async void ObjBotao_Gerar_Revisar_XML_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.Selecionados.Count != 1 || selecao.TemSelecionadoApenasDFeSemProtocolo == false || (selecao.TemSelecionadoApenasModelo55_NFE == false && selecao.TemSelecionadoApenasModelo65_NFE == false))
                return;

            if (this._Pastas_Liberadas(selecao) == false)
                return;

            BriveVan._Util.Seguranca.clsRestricoes rst = new BriveVan._Util.Seguranca.clsRestricoes();
            rst.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_EDITAR_XML_ENVIO");
            if (rst.Validar(string.Empty, string.Empty, this.GetType().FullName + ".ObjBotao_Gerar_Revisar_XML_ItemClick()", "", null) == false)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Este é um recurso técnico de urgência, para quando o sistema não gera o XML certo e não dá para esperar uma versão nova. A nota é gerada e o XML abre para revisão antes de ir para a SEFAZ. Toda alteração fica no log da nota.\n\nConfirma a geração da nota marcada para revisão?") == DialogResult.Yes)
            {
                frmGerar_XML_Envio frm = new frmGerar_XML_Envio(selecao.Chaves, frmGerar_XML_Envio.eTipoXML.XML_Envio_DFe, string.Empty, true, 0);
                frm.ShowDialog();
                await this.Atualizar_Grid();
                this.Gerenciar_Ribbon();
            }
        }
        /// <summary>
        /// Needs every row to be a 55 or 65 note with a 44-character key, and each filial's folder
        /// to exist. Both the single and plural messages count Selecionados.
        /// </summary>
        private async void ObjBotao_Consultar_Situacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.TemSelecionadoApenasNFe_Com_Chave == false)
                return;

            if (this._Pastas_Liberadas(selecao) == false)
                return;

            string sMensagem = selecao.Selecionados.Count == 1 ? $"Consultar na SEFAZ a situação da nota {selecao.Selecionados[0].GridCol_Documento}?"
                            : string.Format("Consultar na SEFAZ a situação das {0} notas selecionadas?", selecao.Selecionados.Count);

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) == DialogResult.Yes)
            {
                frmGerar_XML_Envio frm = new frmGerar_XML_Envio(selecao.Chaves, frmGerar_XML_Envio.eTipoXML.XML_Consulta_Situacao_NFe, "", false, 0);
                frm.ShowDialog();
                await this.Atualizar_Grid();
                this.Gerenciar_Ribbon();
            }
        }

        /// <summary>
        /// Accepts any non-empty snapshot; the ribbon enables it only for orders. The validation
        /// callback may show a restriction dialog mid-operation, so it pauses the progress
        /// indicator around that dialog.
        /// </summary>
        private void ObjBotao_Cancelar_Liberacao_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.Selecionados.Count == 0)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(selecao.Selecionados.Count == 1 ? $"Cancelar a liberação do pedido {selecao.Selecionados[0].GridCol_Documento}?"
                : string.Format("Cancelar a liberação dos {0} pedidos selecionados?", selecao.Selecionados.Count)) == DialogResult.Yes)
            {
                Util.Trabalho.Iniciar(true);

                BriveVan.Negocios.Vendas.Pedidos.Funcoes objCancelar = new BriveVan.Negocios.Vendas.Pedidos.Funcoes(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                objCancelar.CALTARIX_Cancelar_Liberacao_Validar += new EventHandler<BriveVan.Negocios.Vendas.Pedidos.Funcoes.Cancelar_Liberacao_EventArgs>((object s, BriveVan.Negocios.Vendas.Pedidos.Funcoes.Cancelar_Liberacao_EventArgs evtArgs) =>
                {
                    // With no restrictions, the callback leaves Cancelar untouched and the
                    // operation goes on.
                    if (evtArgs.Restricoes.Count > 0)
                    {
                        string sLocal = GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()";

                        BriveVan._Util.Seguranca.clsRestricoes rst = new BriveVan._Util.Seguranca.clsRestricoes();
                        rst.Adicionar(evtArgs.Restricoes);

                        string sDocumentos;
                        string sDocumentos_IDs;
                        // One row reports its document and ID. Several rows report "VÁRIOS: n"
                        // plus the comma-joined IDs. Example: IDs 5 and 9 give "VÁRIOS: 2" and
                        // "5,9".
                        if (selecao.Selecionados.Count == 1)
                        {
                            sDocumentos = selecao.Selecionados[0].GridCol_Documento;
                            sDocumentos_IDs = selecao.Selecionados[0].GridCol_ID.ToString();
                        }
                        else
                        {
                            sDocumentos = string.Format("VÁRIOS: {0}", selecao.Selecionados.Count);
                            sDocumentos_IDs = string.Join(",", selecao.Chaves);
                        }

                        Util.Trabalho.Descansar();
                        // Rejected restrictions set Cancelar, which Cancelar_Liberacao_Faturamento
                        // reads from the event args after the callback returns.
                        evtArgs.Cancelar = (rst.Validar(sDocumentos, sDocumentos_IDs, sLocal, "", null) == false);
                        if (evtArgs.Cancelar)
                            return;

                        Util.Trabalho.Iniciar(true);
                    }
                });
                Exception objErro = objCancelar.Cancelar_Liberacao_Faturamento(selecao.Chaves);

                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objErro);
                }

                else
                {
                    Cancelar_Liberacao_EventArgs e1 = new Cancelar_Liberacao_EventArgs();
                    e1.Selo_ID = selecao.Selecionados[0].GridCol_ID.ToString();
                    CALTARIX_Pedido_Cancelado_Liberacao?.Invoke(this, e1);
                }

                // Runs on both outcomes, so the indicator started above is closed even after the
                // success event.
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Only the first selected row is looked at, and only an order opens the information
        /// window.
        /// </summary>
        private void ObjBotao_Info_PV_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.Selecionados.Count == 0)
                return;

            if (selecao.Selecionados[0].GridCol_Tipo_Registro != "PEDIDO")
                return;

            Util.Trabalho.Iniciar(true);

            clsPedido_Venda objPedido = new clsPedido_Venda((clsSessao)null);
            objPedido.ID = selecao.Selecionados[0].GridCol_ID;

            frmInfo_PV frm = new frmInfo_PV();
            frm.Carregar(objPedido);

            Util.Trabalho.Descansar();

            frm.ShowDialog();
        }
        /// <summary>
        /// Needs only orders, none awaiting checking, a released cash register and a validated
        /// customer. With several orders the user picks grouped or separate billing; cancelling
        /// that choice stops here.
        /// </summary>
        private async void ObjBotao_Faturar_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.Selecionados.Count == 0)
                return;

            if (selecao.TemSelecionadoApenasPedido == false || selecao.TemSelecionadoPedido_Aguardando_Conferencia == true)
                return;

            if (this._Validar_Caixa_Liberado() == false)
                return;

            if (UtilFaturamento.Validar_Cliente_Faturamento(selecao.Chaves, null, GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()") == false)
                return;

            bool ModoAgrupamento = false;
            if (selecao.Selecionados.Count > 1)
            {
                frmModo_Faturamento frm = new frmModo_Faturamento(false, selecao.Selecionados.Count);
                if (frm.ShowDialog() != DialogResult.OK)
                    return;

                ModoAgrupamento = (frm.Modo == frmModo_Faturamento.eModo.Agrupar);
            }

            Faturar_EventArgs e1 = new Faturar_EventArgs();
            bool bPulouNota = false;
            string sLocal = GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()";
            string sFaturados;

            if (ModoAgrupamento == true)
            {
                List<clsRestricoes_Item> aRestricoes;
                // Grouped billing is validated as a whole first. A returned restriction list goes
                // through the same approval dialog as the other restriction checks.
                Exception objErro = new BriveVan.Negocios.Vendas.Pedidos.Funcoes(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao).Validar_Faturamento_Agrupado(selecao.Chaves, out aRestricoes);
                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objErro);
                    return;
                }

                if (aRestricoes.Count > 0)
                {
                    string sLocal_Restricoes = GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()";

                    BriveVan._Util.Seguranca.clsRestricoes rst = new BriveVan._Util.Seguranca.clsRestricoes();
                    rst.Adicionar(aRestricoes);

                    Util.Trabalho.Descansar();
                    if (rst.Validar(string.Empty, string.Empty, sLocal_Restricoes, "", null) == false)
                        return;
                }

                Util.Trabalho.Iniciar(true);

                // A single call bills every key together, so at most one note ID comes back in
                // sFaturados.
                objErro = UtilFaturamento.Faturar(this.myOwner, selecao.Chaves, null, this._Tipo_Emissao_Faturar(), sLocal, out sFaturados);
                if (objErro != null)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(objErro);
                }

                else if (sFaturados.IsNullOrWhiteSpace() == false)
                {
                    // sFaturados must hold a single integer ID as text, otherwise int.Parse
                    // throws. Blank text means no note was produced, which the last branch records
                    // as skipped.
                    e1.Fiou_ID_Gerado.Add(int.Parse(sFaturados));

                    Util.Trabalho.Descansar();

                    UtilFaturamento.Verificar_Endereco_Entrega(int.Parse(sFaturados));
                }
                else
                    bPulouNota = true;
            }
            else
            {
                if (selecao.Selecionados.Count > 1)
                {
                    // Separate billing calls Faturar once per order. An error on one order is
                    // shown and the loop goes on with the next.
                    Util.Trabalho.Progresso.Iniciar("Faturamento", "Iniciando...", selecao.Selecionados.Count, false);

                    int Progresso = 0;
                    foreach (Monitor.Monitor_GridCol objLinha in selecao.Selecionados)
                    {
                        Util.Trabalho.Progresso.Atualizar("Faturando Pedido " + objLinha.GridCol_Documento + ".", ++Progresso);

                        Exception objErro = UtilFaturamento.Faturar(this.myOwner, new List<int> { objLinha.GridCol_ID }, null, this._Tipo_Emissao_Faturar(), sLocal, out sFaturados);
                        if (objErro != null)
                        {
                            Util.Trabalho.Descansar();
                            Util.Erros.Processar_Erro(objErro);
                        }

                        else if (sFaturados.IsNullOrWhiteSpace() == false)
                        {
                            e1.Fiou_ID_Gerado.Add(int.Parse(sFaturados));

                            Util.Trabalho.Descansar();

                            UtilFaturamento.Verificar_Endereco_Entrega(int.Parse(sFaturados));

                            // Descansar above closes the progress window before the
                            // delivery-address check. It is restarted here, but not on the error
                            // or skip branches.
                            Util.Trabalho.Progresso.Iniciar("Faturamento", "Faturando Pedido " + objLinha.GridCol_Documento + ".", selecao.Selecionados.Count, false);
                        }
                        else
                            bPulouNota = true;
                    }
                }
                else
                {
                    Util.Trabalho.Iniciar(true);

                    Exception objErro = UtilFaturamento.Faturar(this.myOwner, new List<int> { selecao.Selecionados[0].GridCol_ID }, null, this._Tipo_Emissao_Faturar(), sLocal, out sFaturados);
                    if (objErro != null)
                    {
                        Util.Trabalho.Descansar();
                        Util.Erros.Processar_Erro(objErro);
                    }

                    else if (sFaturados.IsNullOrWhiteSpace() == false)
                    {
                        e1.Fiou_ID_Gerado.Add(int.Parse(sFaturados));

                        Util.Trabalho.Descansar();

                        UtilFaturamento.Verificar_Endereco_Entrega(int.Parse(sFaturados));
                    }
                    else
                        bPulouNota = true;
                }
            }

            Util.Trabalho.Descansar();

            // e1 is always set here, so this tests only the ID count. Example: three separate
            // orders where two produced notes and one was skipped raise the event with two IDs and
            // skip the refresh below.
            if (e1 != null && e1.Fiou_ID_Gerado.Count > 0)
                CALTARIX_Pedido_Faturado?.Invoke(this, e1);

            else if (bPulouNota)
            {
                await this.Atualizar_Grid();
                Util.Trabalho.Descansar();
            }
        }
        /// <summary>
        /// Falls back to 1 when the owner is not frmManutencao_Faturamento or reports no emission
        /// type.
        /// </summary>
        private int _Tipo_Emissao_Faturar()
        {
            return (this.myOwner as frmManutencao_Faturamento)?.Tipo_Emissao ?? 1;
        }
        /// <summary>
        /// Opens the order or note screen for the first row. Only the note path checks for an error
        /// and refreshes after a save.
        /// </summary>
        private async void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

            if (selecao.Selecionados.Count == 0)
                return;

            Util.Trabalho.Iniciar(true);

            if (selecao.Selecionados[0].GridCol_Tipo_Registro == "PEDIDO")
            {
                Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(this.myOwner, selecao.Selecionados[0].GridCol_ID, false, out _);
            }
            else if (selecao.Selecionados[0].GridCol_Tipo_Registro == "NOTA")
            {
                Exception objErro = Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(this.myOwner, selecao.Selecionados[0].GridCol_ID, true, out bool bFoiSalvo);
                Util.Trabalho.Descansar();

                if (objErro != null)
                    Util.Erros.Processar_Erro(objErro);

                else if (bFoiSalvo)
                    await this.Atualizar_Grid();
            }
        }

        /// <summary>
        /// Runs in two phases, each with its own connection closed in finally. First Preparar loads
        /// the order and its closing data. After the closing dialog and a confirmation, Gravar
        /// stores the result and the grid is refreshed.
        /// </summary>
        private async void Redefinir_Condicao()
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.Selecionados.Count != 1 || selecao.TemSelecionadoApenasPedido == false)
                return;

            Pedido_Redefinir_Condicao.Pedido objPedido = null;
            BriveVan.Negocios.Vendas.Fechamento.Fechamento_Venda objFechamento = null;
            ConexaoSqlClient objConexao = null;
            Exception objErro;

            Util.Trabalho.Iniciar(true);
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objErro = new Pedido_Redefinir_Condicao(Util.Sessao.Sessao_Atual, objConexao).Preparar(selecao.Selecionados[0].GridCol_ID, out objPedido, out objFechamento);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // The closing dialog edits objFechamento in place. Returning false leaves the order
            // unchanged, because Gravar is never reached.
            if (BriveVan.Vendas.Fechamento.frmFechamento_Venda.Abrir(this.FindForm(), objFechamento, objPedido.Cliente, objPedido.Vendedor, objPedido.Numero, objPedido.Selo_ID.ToString(System.Globalization.CultureInfo.InvariantCulture)) == false)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma alteração das condições de pagamento?") != DialogResult.Yes)
                return;

            objConexao = null;
            Util.Trabalho.Iniciar(true);
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objErro = new Pedido_Redefinir_Condicao(Util.Sessao.Sessao_Atual, objConexao).Gravar(objPedido, objFechamento, "uscManutencao_Faturamento_Notas.Redefinir_Condicao");
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            BriveVan.Componentes.Extensoes.System_Windows_Forms__Control_Toast.CALTARIX_Exibir_Toast(this, $"Condição de pagamento do pedido {objPedido.Numero} redefinida.", 2);

            await this.Atualizar_Grid();
        }

        #endregion
        /// <summary>
        /// Runs once, through Carregar. It binds the options panel to the grid, loads saved
        /// layouts, sets grid behavior and wires the row buttons. It then loads filials, tests DF-e
        /// folders, and finally computes enabling and the gap toast.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro((Control)this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Layouts are loaded for the logged-on user under the fixed layout ID.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            this.caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += new EventHandler<BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs>(async (object s, BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs e) => { await this.Atualizar_Grid(); });

            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            });
            // Names the action-button column for CALTARIX_Definir_Campos_Editaveis, so that column
            // is handled apart from the rest of the grid's cells.
            this.gridView_Sintetico.CALTARIX_Definir_Campos_Editaveis(false, new string[] { "GridCol_Situacao_Sistema_Btn" });

            this.gridView_Parcelas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False
                , Quebrar_Linha_Header = DefaultBoolean.False
                , Quebrar_Linha_Row = false
                , Exibir_Auto_Filtro = DefaultBoolean.False
                , Exibir_Indicador_Registro = DefaultBoolean.False
                , Exibir_Linhas_Horizontais = DefaultBoolean.True
                , Exibir_Linhas_Verticais = DefaultBoolean.False
                , Exibir_Linhas_Zebradas = DefaultBoolean.True
                , Exibir_Rodape = DefaultBoolean.False
                , Exibir_Painel_Agrupamento = DefaultBoolean.False
                , Exibir_Checkbox_Selecao = false
                , Exibir_Foco_Na_Selecao = true
                , Exibir_Painel_Busca = false
                , Permitir_Filtrar_Coluna = false
            });

            // The column holds action codes rather than data, so filtering and sorting on it are
            // turned off.
            this.gridColumn_Situacao_Sistema_Btn.OptionsFilter.AllowFilter = false;
            this.gridColumn_Situacao_Sistema_Btn.OptionsColumn.AllowSort = DefaultBoolean.False;

            btnVer_Espelho.Buttons[0].Caption = cntBotao_Espelho;
            btnVer_Espelho.Buttons[0].Kind = ButtonPredefines.Glyph;
            btnConsultar_RPS.Buttons[0].Caption = cntBotao_Consultar_RPS;
            btnConsultar_RPS.Buttons[0].Kind = ButtonPredefines.Glyph;
            btnAbrir_Link.Buttons[0].Caption = cntBotao_Abrir_Link;
            btnAbrir_Link.Buttons[0].Kind = ButtonPredefines.Glyph;
            btnConsultar_DPS.Buttons[0].Caption = cntBotao_Consultar_DPS;
            btnConsultar_DPS.Buttons[0].Kind = ButtonPredefines.Glyph;
            btnConsultar_CHAVE.Buttons[0].Caption = cntBotao_Consultar_Chave;
            btnConsultar_CHAVE.Buttons[0].Kind = ButtonPredefines.Glyph;
            btnImprimir_DANFSE.Buttons[0].Caption = cntBotao_Imprimir_DANFSE;
            btnImprimir_DANFSE.Buttons[0].Kind = ButtonPredefines.Glyph;
            // A new RepositoryItemButtonEdit comes with one default button; clearing leaves no
            // button at all, so rows without an action show nothing clickable.
            btnNenhum.Buttons.Clear();
            // Registered with the grid control so the per-row assignments in CustomRowCellEdit
            // refer to items the grid knows.
            gridControl_Sintetico.RepositoryItems.AddRange(new RepositoryItem[]{ btnVer_Espelho, btnConsultar_RPS, btnAbrir_Link, btnConsultar_DPS, btnConsultar_CHAVE, btnImprimir_DANFSE, btnNenhum });

            // Default editor for the column; CustomRowCellEdit overrides it per row.
            gridView_Sintetico.Columns["GridCol_Situacao_Sistema_Btn"].ColumnEdit = btnVer_Espelho;
            // Shared by all six action editors. Each branch builds its snapshot from the focused
            // row only, ignoring checkbox selection, because the clicked button sits on the
            // focused row.
            EventHandler<ButtonPressedEventArgs> onClick = new EventHandler<ButtonPressedEventArgs>(async (Object s, ButtonPressedEventArgs e) => {
                if (gridView_Sintetico.FocusedRowHandle < 0)
                    return;

                if (e.Button.Caption == cntBotao_Espelho)
                {
                    UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico, gridView_Sintetico.FocusedRowHandle);
                    _Imprimir_DANFE_NFe(selecao);
                }
                else if (e.Button.Caption == cntBotao_Consultar_RPS)
                {
                    UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico, gridView_Sintetico.FocusedRowHandle);

                    // Consulting the RPS needs the filial's folder; _Pastas_Liberadas warns and
                    // stops when it is missing.
                    if (this._Pastas_Liberadas(selecao) == false)
                        return;

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma consulta ao RPS?") == DialogResult.Yes)
                    {
                        frmGerar_XML_Envio frm = new frmGerar_XML_Envio(selecao.Chaves, frmGerar_XML_Envio.eTipoXML.XML_Consulta_RPS, "", false, 0);
                        frm.ShowDialog();
                        await this.Atualizar_Grid();
                        this.Gerenciar_Ribbon();
                    }
                }
                else if (e.Button.Caption == cntBotao_Consultar_DPS)
                {
                    UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico, gridView_Sintetico.FocusedRowHandle);

                    if (this._Pastas_Liberadas(selecao) == false)
                        return;

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma consulta ao DPS?") == DialogResult.Yes)
                    {
                        frmGerar_XML_Envio frm = new frmGerar_XML_Envio(selecao.Chaves, frmGerar_XML_Envio.eTipoXML.XML_Consulta_DPS, "", false, 0);
                        frm.ShowDialog();
                        await this.Atualizar_Grid();
                        this.Gerenciar_Ribbon();
                    }
                }
                else if (e.Button.Caption == cntBotao_Consultar_Chave)
                {
                    UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico, gridView_Sintetico.FocusedRowHandle);

                    if (this._Pastas_Liberadas(selecao) == false)
                        return;

                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma consulta à Chave da NFS-e para recuperar o XML Autorizado?") == DialogResult.Yes)
                    {
                        frmGerar_XML_Envio frm = new frmGerar_XML_Envio(selecao.Chaves, frmGerar_XML_Envio.eTipoXML.XML_Consulta_Chave, "", false, 0);
                        frm.ShowDialog();
                        await this.Atualizar_Grid();
                        this.Gerenciar_Ribbon();
                    }
                }
                else if (e.Button.Caption == cntBotao_Imprimir_DANFSE)
                {
                    UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico, gridView_Sintetico.FocusedRowHandle);

                    // One key is expected, since the snapshot holds the focused row only.
                    Exception objErro = UtilFaturamento.Imprimir_DANFSE(selecao.Chaves[0], true);
                    if (objErro != null)
                        Util.Erros.Processar_Erro(objErro);

                    else
                    {
                        await this.Atualizar_Grid();
                        this.Gerenciar_Ribbon();
                    }
                }
                else if (e.Button.Caption == cntBotao_Abrir_Link)
                {
                    // Opens the stored link with the shell. Only a "yes" to the question records
                    // the opening and refreshes the grid; "no" leaves the row listed and says so.
                    UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico, gridView_Sintetico.FocusedRowHandle);
                    BriveVan.Negocios.DFe.DFe_XML objNFSe = new BriveVan.Negocios.DFe.DFe_XML(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);

                    string sLink_URL = string.Empty;
                    objNFSe.Pegar_Link_URL(selecao.Chaves[0], out sLink_URL);
                    // A blank link ends the branch with no message.
                    if (sLink_URL.IsNullOrWhiteSpace())
                        return;

                    try
                    {
                        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = sLink_URL, UseShellExecute = true });

                        if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("A página contendo a NFS-e foi aberta e impressa corretamente?") == DialogResult.Yes)
                        {
                            objNFSe.Confirmar_Abertura_Link_URL(selecao.Chaves[0]);
                            await this.Atualizar_Grid();
                            this.Gerenciar_Ribbon();
                        }
                        else
                            Util.Mensagem.Exibir_Aviso("O documento permanecerá na tela para impressão até que ela seja confirmada.");
                    }
                    catch (Exception ex)
                    {
                        Util.Erros.Processar_Erro(ex);
                    }
                }
            });

            // Each editor forwards its clicks to the same handler, which tells the buttons apart
            // by caption.
            btnVer_Espelho.ButtonClick += new ButtonPressedEventHandler((Object s, ButtonPressedEventArgs e) => { onClick(s, e); });
            btnConsultar_RPS.ButtonClick += new ButtonPressedEventHandler((Object s, ButtonPressedEventArgs e) => { onClick(s, e); });
            btnConsultar_DPS.ButtonClick += new ButtonPressedEventHandler((Object s, ButtonPressedEventArgs e) => { onClick(s, e); });
            btnConsultar_CHAVE.ButtonClick += new ButtonPressedEventHandler((Object s, ButtonPressedEventArgs e) => { onClick(s, e); });
            btnAbrir_Link.ButtonClick += new ButtonPressedEventHandler((Object s, ButtonPressedEventArgs e) => { onClick(s, e); });
            btnImprimir_DANFSE.ButtonClick += new ButtonPressedEventHandler((Object s, ButtonPressedEventArgs e) => { onClick(s, e); });

            // MouseDown opens the editor on the first press, so one click both activates the cell
            // and presses its button.
            this.gridView_Sintetico.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;

            // One connection serves both the filial lookup and the folder test. It is closed in
            // finally, and a failure is reported through caltarixErro bound to this control.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                this.caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Permitir_Opcao_Todos = true;
                // CALTARIX_Permitir_Opcao_Todos is set before loading, so the list is built with
                // the "all filials" option.
                this.caltarixFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(objConexao);

                // Definicao das filiais que possuem caminho configurado no UniNFe
                this.myFiltro_Pastas.Testar_Pastas(objConexao);
                this.Atualizar_Toast_Pastas();
            }
            catch (Exception ex)
            {
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null)
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
            }

            // Both ends of the period start at the current moment.
            this.caltarixPeriodo.CALTARIX_Data_Inicial = System.DateTime.Now;
            this.caltarixPeriodo.CALTARIX_Data_Final = System.DateTime.Now;

            this.Gerenciar_Ribbon();
            // Runs after the dates are set, so the period control ends with its filled flag turned
            // off.
            Limpar_Filtros();

            // The gap toast is computed once at start, before any grid refresh.
            this.Atualizar_Toast_Salto();
        }
        /// <summary>
        /// Safe to call more than once; only the first call initializes. It loads no rows; the grid
        /// fills on the first Atualizar_Grid.
        /// </summary>
        public void Carregar()
        {
            if (this.myCarregado == false)
            {
                this.Inicializar_Componentes();
            }

            this.myCarregado = true;
        }

        /// <summary>
        /// Both public overloads pass an empty item ID, so the row to refocus is always taken from
        /// the current focus.
        /// </summary>
        public async Task Atualizar_Grid() => await Atualizar_Grid(string.Empty, null);
        public async Task Atualizar_Grid(List<int> Forcar_ID) => await Atualizar_Grid(string.Empty, Forcar_ID);
        /// <summary>
        /// Forcar_ID null means a query by filial and period; a list loads just those IDs. Both
        /// paths first scan returns, update the toasts, then rebind and restore focus.
        /// </summary>
        private async Task Atualizar_Grid(string sID_Item_Selecionado, List<int> Forcar_ID)
        {
            if (CALTARIX_Trabalhando == true)
                return;

            try
            {
                // The folder count is taken before the scans, because they share myFiltro_Pastas
                // and can change which filials lack a folder.
                int iSemPasta_Antes = myFiltro_Pastas.Filiais_Sem_Pasta().Count;
                CALTARIX_Trabalhando = true;

                // Scanner errors are collected and shown as toast lines instead of thrown, so one
                // failing scan does not stop the list from loading.
                BriveVan.Negocios.DFe.DFe_Retorno_NFe objRetorno_NFe = new BriveVan.Negocios.DFe.DFe_Retorno_NFe(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, myFiltro_Pastas);
                Exception erroNFe = objRetorno_NFe.Verificar_Retorno();

                BriveVan.Negocios.DFe.DFe_Retorno_NFSe objRetorno_NFSe = new BriveVan.Negocios.DFe.DFe_Retorno_NFSe(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao, myFiltro_Pastas);
                Exception erroNFSe = objRetorno_NFSe.Verificar_Retorno();
                Exibir_Toast_Informativos(objRetorno_NFe.Informativos_Sem_Documento, objRetorno_NFSe.Informativos_Sem_Documento, erroNFe, erroNFSe);

                UtilFaturamento.Verificar_Evento_Cancelamento_NFe_NFCe(this.myOwner);

                UtilFaturamento.Verificar_Evento_Cancelamento_NFSe_Nacional(this.myOwner);

                if (myFiltro_Pastas.Filiais_Sem_Pasta().Count != iSemPasta_Antes)        // a situação das pastas mudou durante a varredura - atualiza o toast
                    Atualizar_Toast_Pastas();

                Atualizar_Toast_Salto();

                BriveVan.Negocios.DFe.Monitor.Monitor objDFe_Monitor = new BriveVan.Negocios.DFe.Monitor.Monitor(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
                // The monitor reports its own busy state. Setting CALTARIX_Trabalhando to false
                // there also recomputes button enabling, and on the success path this event is the
                // only place the flag is turned off.
                objDFe_Monitor.CALTARIX_Trabalho_Changed += (object s, BriveVan.Negocios.DFe.Monitor.Monitor.CALTARIX_Trabalho_EventArgs e1) => { this.CALTARIX_Trabalhando = e1.CALTARIX_Trabalhando; };

                List<Monitor.Monitor_GridCol> objLista;
                if (Forcar_ID == null)
                {
                    Monitor.Monitor.Filtro objFiltro = new Monitor.Monitor.Filtro();
                    objFiltro.Filial = this.caltarixFiltro_Filial_searchLookUpEdit_Filial.Filial;
                    // Without a start date, both dates go out as DateTime.MinValue and Tipo_Data
                    // keeps its default.
                    if (this.caltarixPeriodo.CALTARIX_Data_Inicial_Preenchida == true)
                    {
                        objFiltro.Data_Inicial = this.caltarixPeriodo.CALTARIX_Data_Inicial;
                        objFiltro.Data_Final = this.caltarixPeriodo.CALTARIX_Data_Final;

                        // Matches the radio item values set in the designer; any value other than
                        // "EMISSAO" counts as scheduled billing.
                        if (this.radioGroup_Tipo_Data.EditValue.ToString() == "EMISSAO")
                            objFiltro.Tipo_Data = Monitor.Monitor.Filtro.eTipoData.Emissao;
                        else
                            objFiltro.Tipo_Data = Monitor.Monitor.Filtro.eTipoData.Faturamento_Programado;
                    }
                    else
                    {
                        objFiltro.Data_Inicial = DateTime.MinValue;
                        objFiltro.Data_Final = DateTime.MinValue;
                    }

                    objLista = await objDFe_Monitor.Atualizar_Grid(objFiltro);
                }
                else
                    objLista = await objDFe_Monitor.Atualizar_Grid(Forcar_ID);

                // The focused ID is read before the rebind, because replacing DataSource resets
                // focus.
                if (sID_Item_Selecionado.IsNullOrWhiteSpace() == true && gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        // A null cell makes ToString throw; the catch turns that into "nothing to
                        // refocus".
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }

                gridControl_Sintetico.DataSource = objLista;

                if (sID_Item_Selecionado.IsNullOrWhiteSpace() == false)
                {
                    // Linear search over visible rows with a case-insensitive comparison; the
                    // first match gets focus. Example: a focused ID 57 before the refresh
                    // refocuses the row whose GridCol_ID is 57 if it is still listed.
                    for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                    {
                        if (gridView_Sintetico.GetRowCellValue(i, "GridCol_ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                        {
                            gridView_Sintetico.FocusedRowHandle = i;
                            break;
                        }
                    }
                }

                // Enabling, observations and installments all depend on the new rows and focus, so
                // they are recomputed after the rebind.
                this.Gerenciar_Ribbon();
                this.Ajustar_Indicadores();
                this.Carregar_Parcelas();
            }
            catch (Exception ex)
            {
                // Clearing the flag on failure keeps the guard at the top from blocking every
                // later refresh.
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
        }
        #region Parcelas

        /// <summary>
        /// The order whose installments are listed. It is null whenever the panel is hidden, which
        /// makes Editar_Parcela ignore clicks.
        /// </summary>
        private Pedido myPedido_Parcelas = null;

        /// <summary>
        /// State is reset first, so a non-order selection or a load failure never leaves
        /// installments from another order. The panel shows only for exactly one selected order.
        /// </summary>
        private void Carregar_Parcelas()
        {
            myPedido_Parcelas = null;
            gridControl_Parcelas.DataSource = null;

            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.Selecionados.Count != 1 || selecao.TemSelecionadoApenasPedido == false)
            {
                this.groupControl_Parcelas.Visible = false;
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Monitor.Monitor_GridCol objLinha = selecao.Selecionados[0];

                Pedido objPedido;
                // The row total is passed along with the ID. A returned error is thrown into the
                // catch, so it shares the hide-and-report path.
                Exception objErro = new Pedido_Parcelas(Util.Sessao.Sessao_Atual, objConexao).Carregar(objLinha.GridCol_ID, objLinha.GridCol_Total, out objPedido);
                if (objErro != null)
                    throw objErro;

                myPedido_Parcelas = objPedido;
                gridControl_Parcelas.DataSource = objPedido.Parcelas;
                // The caption says when the order has no installments, instead of showing an empty
                // grid with no explanation.
                groupControl_Parcelas.Text = objPedido.Parcelas.Count == 0
                    ? "Pedido " + objPedido.Numero + ": sem parcelas definidas"
                    : "Parcelas do Pedido " + objPedido.Numero + " (duplo clique para alterar)";
                this.groupControl_Parcelas.Visible = true;
            }
            catch (Exception ex)
            {
                this.groupControl_Parcelas.Visible = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// After OK the installments are reloaded from the database. The using block disposes the
        /// dialog on every path.
        /// </summary>
        private void Editar_Parcela()
        {
            Parcela objParcela = this.gridView_Parcelas.GetFocusedRow() as Parcela;
            if (myPedido_Parcelas == null || objParcela == null)
                return;

            using (frmPedido_Parcela_Editar frm = new frmPedido_Parcela_Editar())
            {
                if (frm.Carregar(myPedido_Parcelas, objParcela) == false)
                    return;

                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                    this.Carregar_Parcelas();
            }
        }

        #endregion

        /// <summary>
        /// Only the period's filled flag is cleared. Filial and date type keep their values, and
        /// the next refresh then sends MinValue dates.
        /// </summary>
        private void Limpar_Filtros()
        {
            this.caltarixPeriodo.CALTARIX_Data_Preenchida = false;
        }
        #region Toast (avisos rápidos: pastas do UniNFe, informativos dos retornos e salto numérico)

        /// <summary>
        /// Builds the occurrence part of the toast. Scan failures come first, with no file name,
        /// followed by the returned occurrences from NF-e and then NFS-e.
        /// </summary>
        private void Exibir_Toast_Informativos(List<DFe_Retorno.ItemInformativo> informativos_NFe, List<DFe_Retorno.ItemInformativo> informativos_NFSe, Exception erro_NFe, Exception erro_NFSe)
        {
            List<string> aLinhas = new List<string>();

            if (erro_NFe != null)
                aLinhas.Add(Formatar_Linha_Toast(DateTime.Now, string.Empty, "FALHA na varredura de retornos de NF-e: " + erro_NFe.Message));

            if (erro_NFSe != null)
                aLinhas.Add(Formatar_Linha_Toast(DateTime.Now, string.Empty, "FALHA na varredura de retornos de NFS-e: " + erro_NFSe.Message));

            List<string> aOcorrencias = new List<string>();
            foreach (List<DFe_Retorno.ItemInformativo> informativos in new List<DFe_Retorno.ItemInformativo>[] { informativos_NFe, informativos_NFSe })
            {
                // A scanner may return no list; null is skipped.
                if (informativos == null)
                    continue;

                foreach (DFe_Retorno.ItemInformativo informativo in informativos)
                    aOcorrencias.Add(Formatar_Linha_Toast(informativo.GridCol_Data_Hora, informativo.GridCol_Arquivo, informativo.GridCol_Detalhes));
            }

            int iOcultas = aOcorrencias.Count - 10;     // limita as linhas de ocorrência para a tela não ficar presa com um toast gigante
            // Example: 13 occurrences keep the first 10 and add "(+ 3 ...)". Failure lines sit
            // outside this count and are never cut.
            if (iOcultas > 0)
            {
                aOcorrencias = aOcorrencias.Take(10).ToList();
                aOcorrencias.Add($"(+ {iOcultas} informativo(s) não exibido(s) - veja a pasta de log do UniNFe)");
            }

            this.myToast_Informativos = aLinhas.Concat(aOcorrencias).ToList();
            this.Montar_Toast();
        }
        /// <summary>
        /// Builds one line per series with gaps, large empty ranges or notes without authorization.
        /// A listing failure, returned or thrown, becomes a single failure line without the footer.
        /// </summary>
        private void Atualizar_Toast_Salto()
        {
            List<string> linhas = new List<string>();

            try
            {
                List<Negocios.DFe.Nota_Fiscal_Propria.Salto_Numeracao.Resumo_Serie> resumos;
                Exception objErro = Negocios.DFe.Nota_Fiscal_Propria.Salto_Numeracao.Varrer_Series_Configuradas(out resumos);
                if (objErro != null)
                    linhas.Add("FALHA no alerta de salto numérico: " + objErro.Message);

                else
                {
                    foreach (Negocios.DFe.Nota_Fiscal_Propria.Salto_Numeracao.Resumo_Serie resumo in resumos)
                    {
                        List<string> itens = new List<string>();
                        // Example: Saltos 3, Outro_CNPJ 1, UF_Sem_Inutilizacao false gives "3
                        // números saltados (1 por nota de outra filial), a inutilizar até o dia 10
                        // do mês seguinte". Reusable numbers are mentioned only when
                        // UF_Sem_Inutilizacao is true.
                        if (resumo.Saltos > 0)
                        {
                            string sLinha = resumo.Saltos == 1 ? "1 número saltado" : $"{resumo.Saltos} números saltados";
                            if (resumo.Outro_CNPJ > 0)
                                sLinha += $" ({resumo.Outro_CNPJ} por nota de outra filial)";
                            if (resumo.UF_Sem_Inutilizacao == false)
                                sLinha += ", a inutilizar até o dia 10 do mês seguinte";
                            else if (resumo.Reaproveitaveis > 0)
                                sLinha += $", {resumo.Reaproveitaveis} que pode(m) ser reaproveitado(s)";
                            itens.Add(sLinha);
                        }
                        if (resumo.Faixas > 0)
                            itens.Add(resumo.Faixas == 1 ? "1 faixa grande sem nota" : $"{resumo.Faixas} faixas grandes sem nota");
                        if (resumo.Esquecidas > 0)
                            itens.Add(resumo.Esquecidas == 1 ? "1 nota sem autorização da SEFAZ" : $"{resumo.Esquecidas} notas sem autorização da SEFAZ");
                        // When every count of a series is zero, itens is empty and the line ends
                        // in ": .".
                        linhas.Add($"Série {resumo.Serie} ({resumo.Modelo_Nome}, {resumo.UF}): {string.Join(", ", itens)}.");
                    }

                    // The footer follows the series lines only when there is at least one.
                    if (linhas.Count > 0)
                        linhas.Add(cntToast_Rodape_Salto);
                }
            }
            catch (Exception erro)
            {
                linhas.Add("FALHA no alerta de salto numérico: " + erro.Message);
            }

            myToast_Salto = linhas;
            this.Montar_Toast();
        }
        /// <summary>
        /// One line per filial with no folder, giving the filial key and the path that was looked
        /// for.
        /// </summary>
        private void Atualizar_Toast_Pastas()
        {
            List<string> linhas = myFiltro_Pastas.Filiais_Sem_Pasta()
                .Select(x => $"Caminho não encontrado para a filial {x.Key}: {x.Value}. As notas dessa filial não são geradas nem consultadas por esta estação.")
                .ToList();

            myToast_Pastas = string.Join(Environment.NewLine, linhas);
            this.Montar_Toast();
        }
        /// <summary>
        /// Returns true when no selected row's filial lacks a folder. Otherwise it lists each
        /// blocked row by document, or by ID when the document is blank, closes the progress
        /// indicator, warns and returns false.
        /// </summary>
        private bool _Pastas_Liberadas(UtilSelecaoGrid selecao)
        {
            List<Monitor.Monitor_GridCol> semPasta = selecao.Selecionados.Where(x => myFiltro_Pastas.Sem_Pasta(x.GridCol_Filial)).ToList();
            if (semPasta.Count == 0)
                return true;

            Dictionary<string, string> pastas = myFiltro_Pastas.Filiais_Sem_Pasta().ToDictionary(x => x.Key, x => x.Value);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Esta estação não encontrou a pasta do UniNFe da filial destas notas, por isso elas não podem ir para a SEFAZ daqui:");
            sb.AppendLine();
            foreach (Monitor.Monitor_GridCol linha in semPasta)
            {
                string filial = (linha.GridCol_Filial ?? string.Empty).Trim();
                string documento = (linha.GridCol_Documento ?? string.Empty).Trim();
                // A filial that is not in the dictionary leaves pasta null, which prints as empty
                // text.
                pastas.TryGetValue(filial, out string pasta);
                sb.AppendLine((documento == string.Empty ? $"ID {linha.GridCol_ID}" : documento) + $" (filial {filial}, pasta {pasta})");
            }
            sb.AppendLine();
            sb.Append("Desmarque essas notas para seguir com as demais, ou corrija o caminho (ou reconecte a unidade) e abra a tela de novo.");

            Util.Trabalho.Descansar();
            Util.Mensagem.Exibir_Aviso(sb.ToString());
            return false;
        }
        /// <summary>
        /// Order is folders, then occurrences, then gap lines, with dismissed keys filtered out.
        /// The gap footer is re-added only if a gap line survived. Example: dismissing every gap
        /// line also drops the footer.
        /// </summary>
        private void Montar_Toast()
        {
            List<string> linhas = new List<string>();
            if (myToast_Pastas.IsNullOrWhiteSpace() == false)
                linhas.AddRange(myToast_Pastas.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

            linhas.AddRange(myToast_Informativos);

            List<string> salto = myToast_Salto.Where(x => x != cntToast_Rodape_Salto).ToList();
            linhas.AddRange(salto);

            linhas = linhas.Where(x => !myToast_Descartadas.Contains(Chave_Toast(x))).ToList();

            if (linhas.Any(x => salto.Contains(x)))
                linhas.Add(cntToast_Rodape_Salto);

            // Recorded before the visibility check, so Descartar_Toast dismisses exactly what was
            // shown last.
            this.myToast_Exibidas = linhas;
            if (linhas.Count == 0)
            {
                labelControl_Toast.Visible = false;
                return;
            }

            labelControl_Toast.Text = string.Join(Environment.NewLine, linhas);
            labelControl_Toast.Visible = true;
        }
        /// <summary>
        /// Adds the key of every shown line and hides the band; the next Montar_Toast filters those
        /// keys out.
        /// </summary>
        private void Descartar_Toast()
        {
            foreach (string linha in this.myToast_Exibidas)
                this.myToast_Descartadas.Add(Chave_Toast(linha));

            labelControl_Toast.Visible = false;
        }

        private static string Chave_Toast(string sLinha)
        {
            // Example: "10:15:02 - a.xml: falha" gives "a.xml: falha". Lines without the prefix
            // are only trimmed.
            return System.Text.RegularExpressions.Regex.Replace(sLinha ?? string.Empty, @"^\d{2}:\d{2}:\d{2} - ", string.Empty).Trim();      // sem o horário: a mesma mensagem relida depois continua descartada
        }
        /// <summary>
        /// Line breaks in the details become spaces, keeping one occurrence per toast line, and
        /// only the file name of the path is kept.
        /// </summary>
        private static string Formatar_Linha_Toast(DateTime dataHora, string arquivo, string detalhes)
        {
            detalhes = (detalhes ?? string.Empty).Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " ").Trim();

            string nomeArquivo = arquivo.IsNullOrWhiteSpace() ? string.Empty : System.IO.Path.GetFileName(arquivo);
            string sLinha = $"{dataHora:HH:mm:ss} - ";
            if (nomeArquivo.IsNullOrWhiteSpace() == false)
                sLinha += nomeArquivo + ": ";

            return sLinha + detalhes;
        }
        /// <summary>
        /// Also works as a marker: Montar_Toast removes it by exact text before filtering and
        /// appends it again when needed.
        /// </summary>
        private const string cntToast_Rodape_Salto = "Detalhes em Outras Funções, Configurar Alerta de Salto Numérico.";

        #endregion
        /// <summary>
        /// One snapshot drives every button, and the conditions mirror each handler's guard. Items
        /// inside drop-downs are found through their parent button. Any exception, such as a
        /// missing name, stops the remaining updates silently.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
                bool bCaixaLiberado = this._Caixa_Liberado();

                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar_Liberacao", false)).Enabled = (selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasPedido == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Faturar", false)).Enabled = (bCaixaLiberado == true && selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasPedido == true && selecao.TemSelecionadoPedido_Aguardando_Conferencia == false);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo", false)).Enabled = bCaixaLiberado;
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Simular_Faturamento", false)).Enabled = (selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasPedido == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false)).Enabled = (selecao.Selecionados.Count == 1);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Redefinir_Condicao", false)).Enabled = (bCaixaLiberado == true && selecao.Selecionados.Count == 1 && selecao.TemSelecionadoApenasPedido == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Info", false)).Enabled = (selecao.Selecionados.Count == 1 && selecao.TemSelecionadoPedido == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_DFe", false)).Enabled = (selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasDFeSemProtocolo == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_Revisar_XML", false)).Enabled = (selecao.Selecionados.Count == 1 && selecao.TemSelecionadoApenasDFeSemProtocolo == true && (selecao.TemSelecionadoApenasModelo55_NFE == true || selecao.TemSelecionadoApenasModelo65_NFE == true));
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Consultar_Situacao_NFe", false)).Enabled = (selecao.TemSelecionadoApenasNFe_Com_Chave == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_NF", false)).Enabled = (selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasSerieSemProtocolo == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Serie", false)).Enabled = (selecao.Selecionados.Count == 1);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Imprimir_DFe", false)).Enabled = (selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasNota == true && (selecao.TemSelecionadoApenasModelo55_NFE == true || selecao.TemSelecionadoApenasModelo65_NFE == true || selecao.TemSelecionadoApenasNFSE == true));
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Imprimir_DFe", false).CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFE", false)).Enabled = (selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasModelo55_NFE == true && selecao.TemSelecionadoApenasNota == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Imprimir_DFe", false).CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_DANFSE", false)).Enabled = (selecao.Selecionados.Count == 1 && selecao.TemSelecionadoApenasNFSE == true && selecao.TemSelecionadoApenasNota == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Imprimir_DFe", false).CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_NFCe", false)).Enabled = (selecao.Selecionados.Count >= 1 && selecao.TemSelecionadoApenasModelo65_NFE == true && selecao.TemSelecionadoApenasNota == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar_NF", false)).Enabled = (bCaixaLiberado == true && selecao.Selecionados.Count == 1 && selecao.TemSelecionadoApenasNota == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Email", false)).Enabled = (selecao.TemSelecionadoApenasSituacaoEmailPendente == true);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Email", "barButtonItem_Email_Enviar", false)).Enabled = this._Possui_Suporte_Envio_Email(selecao);
                ((BarItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Email", "barButtonItem_Email_Manual", false)).Enabled = selecao.TemSelecionadoApenasSituacaoEmailPendente;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Without a frmManutencao_Faturamento owner, the cash register counts as released.
        /// </summary>
        private bool _Caixa_Liberado()
        {
            frmManutencao_Faturamento frmPai = this.myOwner as frmManutencao_Faturamento;
            return (frmPai == null || frmPai.Caixa_Liberado);
        }
        /// <summary>
        /// Asks the owner, which can change the register state, so enabling is recomputed before
        /// the answer is returned.
        /// </summary>
        private bool _Validar_Caixa_Liberado()
        {
            frmManutencao_Faturamento frmPai = this.myOwner as frmManutencao_Faturamento;
            if (frmPai == null)
                return true;

            bool bLiberado = frmPai.Validar_Caixa_Liberado();
            this.Gerenciar_Ribbon();
            return bLiberado;
        }

        /// <summary>
        /// An empty snapshot has no support. Model 55 alone is accepted without a lookup; any other
        /// mix is sent to Possui_Suporte_Envio_Email with all keys.
        /// </summary>
        private bool _Possui_Suporte_Envio_Email(UtilSelecaoGrid selecao)
        {
            if (selecao.Selecionados.Count == 0)
                return false;

            bool bPossuiSuporte = false;
            if (selecao.TemSelecionadoApenasModelo55_NFE)
            {
                bPossuiSuporte = true;
            }
            else
            {
                List<BriveVan.Componentes.Util.Faturamento.ResultadoSuporteEnvioEmail> aResultados;
                bPossuiSuporte = BriveVan.Componentes.Util.Faturamento.Possui_Suporte_Envio_Email(selecao.Chaves, out aResultados);
            }
            return bPossuiSuporte;
        }
        /// <summary>
        /// The ribbon is stored first because Gerenciar_Ribbon needs it. The button names given
        /// here must match the names Gerenciar_Ribbon looks up.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            (this.myOwner as frmManutencao_Faturamento)?.Criar_Grupo_Caixa(objRibbonPage, this.svgImageCollection);

            // Grupo Principal
            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            BarItem barButtonItem_Cancelar_Liberacao = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Cancelar Liberação", "barButtonItem_Cancelar_Liberacao", this.svgImageCollection["undo"], null, true, false);
            barButtonItem_Cancelar_Liberacao.ItemClick += new ItemClickEventHandler(this.ObjBotao_Cancelar_Liberacao_ItemClick);

            BarItem ObjBotao_Faturar = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Faturar Pedido", "barButtonItem_Faturar", this.svgImageCollection["weather_lightning"], null, true, false);
            ObjBotao_Faturar.ItemClick += new ItemClickEventHandler(this.ObjBotao_Faturar_ItemClick);

            // Grupo Fiscal
            RibbonPageGroup ribbonPageGroup_Fiscal = objRibbonPage.CALTARIX_Criar_Grupo("Fiscal", "ribbonPageGroup_Fiscal");
            ribbonPageGroup_Fiscal.Tag = "##";

            BarItem objBotao_Novo = ribbonPageGroup_Fiscal.CALTARIX_Criar_Botao_Novo(null, true, false);
            objBotao_Novo.ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);

            BarItem ObjBotao_Gerar_DFe = ribbonPageGroup_Fiscal.CALTARIX_Criar_Botao("Gerar DF-e", "barButtonItem_Gerar_DFe", this.svgImageCollection["icons8_nota_fiscal_electrónica_48"], null, true, false);
            ObjBotao_Gerar_DFe.ItemClick += new ItemClickEventHandler(this.ObjBotao_Gerar_DFe_ItemClick);

            BarItem ObjBotao_Imprimir_NF = ribbonPageGroup_Fiscal.CALTARIX_Criar_Botao("Imprimir NF", "barButtonItem_Imprimir_NF", this.svgImageCollection["printquick"], null, true, false);
            ObjBotao_Imprimir_NF.ItemClick += new ItemClickEventHandler(this.ObjBotao_Imprimir_NF_ItemClick);

            // Drop-down items are created on their own BarManager instances and attached to a
            // PopupMenu, then hung under the ribbon button.
            BarManager objOpcoes_Imprimir = new DevExpress.XtraBars.BarManager();

            BarItem ObjBotao_Imprimir_DANFE = new DevExpress.XtraBars.BarButtonItem(objOpcoes_Imprimir, "Imprimir DANFE NF-e");
            ObjBotao_Imprimir_DANFE.Name = "barButtonItem_Imprimir_DANFE";
            ObjBotao_Imprimir_DANFE.ItemClick += new ItemClickEventHandler(this.ObjBotao_Imprimir_DANFE_ItemClick);

            BarItem ObjBotao_Imprimir_DANFSE = new DevExpress.XtraBars.BarButtonItem(objOpcoes_Imprimir, "Imprimir DANFSE NFS-e");
            ObjBotao_Imprimir_DANFSE.Name = "barButtonItem_Imprimir_DANFSE";
            ObjBotao_Imprimir_DANFSE.ItemClick += new ItemClickEventHandler(BarButtonItem_Imprimir_DANFSE_ItemClick);

            BarItem ObjBotao_Imprimir_NFCe = new DevExpress.XtraBars.BarButtonItem(objOpcoes_Imprimir, "Imprimir NFC-e");
            ObjBotao_Imprimir_NFCe.Name = "barButtonItem_Imprimir_NFCe";
            ObjBotao_Imprimir_NFCe.ItemClick += new ItemClickEventHandler(BarButtonItem_Imprimir_NFCe_ItemClick);

            PopupMenu objOpcoes_Imprimir_NF = new PopupMenu();
            objOpcoes_Imprimir_NF.AddItem(ObjBotao_Imprimir_DANFE);
            objOpcoes_Imprimir_NF.AddItem(ObjBotao_Imprimir_DANFSE);
            objOpcoes_Imprimir_NF.AddItem(ObjBotao_Imprimir_NFCe);

            BarButtonItem objRibbonBarButton_Imprimir_NF = ribbonPageGroup_Fiscal.CALTARIX_Criar_Botao("Imprimir DF-e", "barButton_Imprimir_DFe", this.svgImageCollection["printquick"], null, true, false);
            objRibbonBarButton_Imprimir_NF.ButtonStyle = BarButtonStyle.DropDown;
            objRibbonBarButton_Imprimir_NF.DropDownControl = objOpcoes_Imprimir_NF;
            // A click on the main part of the drop-down picks the print by selection type: model
            // 55, then NFS-e, then model 65. A mixed selection prints nothing.
            objRibbonBarButton_Imprimir_NF.ItemClick += new ItemClickEventHandler((s,e) => {
                UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);

                if (selecao.Selecionados.Count == 0)
                    return;

                if (selecao.TemSelecionadoApenasModelo55_NFE == true)
                    this.ObjBotao_Imprimir_DANFE_ItemClick(s, e);
                else if (selecao.TemSelecionadoApenasNFSE == true)
                    this.BarButtonItem_Imprimir_DANFSE_ItemClick(s, e);
                else if (selecao.TemSelecionadoApenasModelo65_NFE == true)
                    this.BarButtonItem_Imprimir_NFCe_ItemClick(s, e);
            });

            BarManager objOpcoes_Email_Enviar = new DevExpress.XtraBars.BarManager();
            BarButtonItem objOpcoes_Email_Enviar_SMTP = new DevExpress.XtraBars.BarButtonItem(objOpcoes_Email_Enviar, "Enviar por E-mail");
            objOpcoes_Email_Enviar_SMTP.Name = "barButtonItem_Email_Enviar";
            // The main e-mail button and this menu item run the same handler.
            objOpcoes_Email_Enviar_SMTP.ItemClick += this.BarButtonItem_Email_Enviar_ItemClick;

            BarButtonItem objOpcoes_Email_Já_Enviado_Manualmente = new DevExpress.XtraBars.BarButtonItem(objOpcoes_Email_Enviar, "E-mail já enviado manualmente (remover da tela)");
            objOpcoes_Email_Já_Enviado_Manualmente.Name = "barButtonItem_Email_Manual";
            objOpcoes_Email_Já_Enviado_Manualmente.ItemClick += this.BarButtonItem_Email_Manual_ItemClick;

            PopupMenu objOpcoes_Email = new PopupMenu();
            objOpcoes_Email.AddItem(objOpcoes_Email_Enviar_SMTP);
            objOpcoes_Email.AddItem(objOpcoes_Email_Já_Enviado_Manualmente);

            BarButtonItem ObjBotao_Email = ribbonPageGroup_Fiscal.CALTARIX_Criar_Botao("Enviar por E-mail", "barButton_Email", this.svgImageCollection["actions_send"], null, true, false);
            ObjBotao_Email.ButtonStyle = BarButtonStyle.DropDown;
            ObjBotao_Email.DropDownControl = objOpcoes_Email;
            // The main button is enabled only when every row is pending e-mail, while the menu
            // item follows e-mail support.
            ObjBotao_Email.ItemClick += this.BarButtonItem_Email_Enviar_ItemClick;


            // Grupo Informações
            RibbonPageGroup ribbonPageGroup_Informacoes = objRibbonPage.CALTARIX_Criar_Grupo("Informações", "ribbonPageGroup_Informacoes");
            ribbonPageGroup_Informacoes.Tag = "##";

            BarItem objBotao_Detalhes = ribbonPageGroup_Informacoes.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            objBotao_Detalhes.ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);

            BarItem objBotao_Info_PV = ribbonPageGroup_Informacoes.CALTARIX_Criar_Botao("Centro de Informações", "barButtonItem_Info", this.svgImageCollection["security_visibility"], null, true, false);
            objBotao_Info_PV.ItemClick += new ItemClickEventHandler(this.ObjBotao_Info_PV_ItemClick);

            // Grupo Avançado
            RibbonPageGroup ribbonPageGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            ribbonPageGroup_Avancado.Tag = "##";

            BarItem ObjBotao_Serie = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Alterar Série", "barButtonItem_Serie", this.svgImageCollection["bo_document"], null, true, false);
            ObjBotao_Serie.ItemClick += new ItemClickEventHandler(this.ObjBotao_Serie_ItemClick);

            BarItem objBotao_Redefinir_Condicao = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Redefinir Condição de Pagto", "barButtonItem_Redefinir_Condicao", this.svgImageCollection["accounting"], null, true, false);
            objBotao_Redefinir_Condicao.ItemClick += new ItemClickEventHandler((s, e) => { this.Redefinir_Condicao(); });

            BarItem ObjBotao_Cancelar_NF = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Cancelar Nota Fiscal", "barButtonItem_Cancelar_NF", this.svgImageCollection["snapdeletelist"], null, true, false);
            ObjBotao_Cancelar_NF.ItemClick += new ItemClickEventHandler(this.ObjBotao_Cancelar_NF_ItemClick);

            // These three buttons use empty icons and are placed in the "Outras Funções" submenu
            // below.
            DevExpress.XtraBars.BarButtonItem ObjBotao_Gerar_Revisar_XML = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Gerar e Revisar o XML (urgência)", "barButtonItem_Gerar_Revisar_XML", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            ObjBotao_Gerar_Revisar_XML.ItemClick += new ItemClickEventHandler(this.ObjBotao_Gerar_Revisar_XML_ItemClick);

            DevExpress.XtraBars.BarButtonItem ObjBotao_Alerta_Salto = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Configurar Alerta de Salto Numérico", "barButtonItem_Alerta_Salto", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            ObjBotao_Alerta_Salto.ItemClick += new ItemClickEventHandler(this.ObjBotao_Alerta_Salto_ItemClick);

            DevExpress.XtraBars.BarButtonItem ObjBotao_Consultar_Situacao = ribbonPageGroup_Avancado.CALTARIX_Criar_Botao("Consultar Situação na SEFAZ", "barButtonItem_Consultar_Situacao_NFe", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            ObjBotao_Consultar_Situacao.ItemClick += new ItemClickEventHandler(this.ObjBotao_Consultar_Situacao_ItemClick);

            BarSubItem objBotao_Opcoes = ribbonPageGroup_Avancado.CALTARIX_Criar_BarSubItem("Outras Funções", "barSubItem_Opcoes", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_menu_2);
            objBotao_Opcoes.AddItem(ObjBotao_Consultar_Situacao);
            objBotao_Opcoes.AddItem(ObjBotao_Gerar_Revisar_XML);
            objBotao_Opcoes.AddItem(ObjBotao_Alerta_Salto);

            // Grupo Emissão
            RibbonPageGroup ribbonPageGroup_Emissao = objRibbonPage.CALTARIX_Criar_Grupo("Emissão", "ribbonPageGroup_Emissao");
            ribbonPageGroup_Emissao.Tag = "##";

            BarItem ObjBotao_Simular_Faturamento = ribbonPageGroup_Emissao.CALTARIX_Criar_Botao("Simular Faturamento", "barButtonItem_Simular_Faturamento", this.svgImageCollection["shopping_new"], null, true, false);
            // Simulation takes the same order selection as billing and does not go through the
            // cash-register check.
            ObjBotao_Simular_Faturamento.ItemClick += new ItemClickEventHandler((s, e) => { this.Simular_Faturamento(); });

            (this.myOwner as frmManutencao_Faturamento)?.Criar_Itens_Tipo_Emissao(ribbonPageGroup_Emissao);

            // Grupo Fechar
            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            BarItem objBotao_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null);
            // Closes the form that contains this control.
            objBotao_Fechar.ItemClick += new ItemClickEventHandler((e, s) =>
            {
                this.ParentForm.Close();
            });

            // Sets the initial enabling as soon as the buttons exist.
            this.Gerenciar_Ribbon();
        }
        #region Simular faturamento (não grava nada)

        /// <summary>
        /// Requires only orders. It asks Faturamento_Pedido.Simular for a billing preview through
        /// one connection closed in finally, then shows header, items, totals, installments,
        /// notices and remarks as one long message.
        /// </summary>
        private void Simular_Faturamento()
        {
            UtilSelecaoGrid selecao = new UtilSelecaoGrid(this.gridView_Sintetico);
            if (selecao.Selecionados.Count == 0 || selecao.TemSelecionadoApenasPedido == false)
                return;

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao_SQL = null;
            Exception objErro;
            Faturamento_Pedido.Simulacao objSimulacao = null;
            try
            {
                objConexao_SQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Faturamento_Pedido objFaturamento = new Faturamento_Pedido(Util.Sessao.Sessao_Atual, objConexao_SQL);
                objErro = objFaturamento.Simular(new Faturamento_Pedido.Entradas { Pedidos = selecao.Chaves }, out objSimulacao);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                if (objConexao_SQL != null)
                    if (objConexao_SQL.Estado_Conexao == ConnectionState.Open)
                        objConexao_SQL.Fechar();
            }

            Util.Trabalho.Descansar();

            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Pedidos (ID): " + string.Join(", ", objSimulacao.Pedidos));
            sb.AppendLine($"Filial {objSimulacao.Filial} ({objSimulacao.UF_Filial}), série {objSimulacao.Serie}, movimento {objSimulacao.Tipo_Movimento_Codigo}, CFOP {objSimulacao.CFOP}");
            sb.AppendLine($"Natureza: {objSimulacao.Natureza_Operacao}");
            sb.AppendLine($"Cliente {objSimulacao.Cliente} {objSimulacao.Cliente_Nome}, destino {objSimulacao.UF_Destino}");
            sb.AppendLine($"Frete {objSimulacao.Frete:N2}, seguro {objSimulacao.Seguro:N2}, desconto {objSimulacao.Desconto:N2}, despesas {objSimulacao.Despesas_Acessorias:N2}");
            sb.AppendLine();

            foreach (Faturamento_Pedido.Item_Simulado item in objSimulacao.Itens)
            {
                BriveVan.Negocios.Fiscal.Impostos.Calculo_Tributario_Item c = item.Calculo;
                sb.AppendLine($"{item.Produto} {item.Descricao}");
                // The CST text is origin, ICMS CST and CSOSN written one after another with no
                // separator.
                sb.AppendLine($"    {item.Quantidade:N4} {item.Unidade} x {item.Unitario:N4} = {item.Total:N2}, CFOP {c.CFOP}, CST {c.CST_Origem}{c.CST_ICMS}{c.CSOSN}");
                sb.AppendLine($"    ICMS {c.ICMS_Aliquota:N2}% base {c.Saida_ICMS_BC_Valor:N2} valor {c.Saida_ICMS_Valor:N2}, ST base {c.Saida_ICMS_BC_ST_Valor:N2} valor {c.Saida_ICMS_ST_Valor:N2}");
                sb.AppendLine($"    IPI {c.IPI_Aliquota:N2}% valor {c.Saida_IPI_Valor:N2}, PIS {c.Saida_PIS_Valor:N2}, COFINS {c.Saida_COFINS_Valor:N2}, ISS {c.Saida_ISS_Valor:N2}");
            }

            foreach (Faturamento_Pedido.Item_Simulado item in objSimulacao.Itens_Fora_Da_Nota)
                sb.AppendLine($"Fora da nota (serviço de frete ou despesa): {item.Produto} {item.Descricao} {item.Total:N2}");

            foreach (Faturamento_Pedido.Item_Simulado item in objSimulacao.Itens_Separados)
                sb.AppendLine($"Fica para a próxima nota (faturamento isolado): {item.Produto} {item.Descricao}");

            sb.AppendLine();
            BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Recalculo.Totais t = objSimulacao.Totais;
            sb.AppendLine($"Produtos {t.Produtos:N2}, serviços {t.Servicos:N2}");
            sb.AppendLine($"ICMS base {t.Base_ICMS:N2} valor {t.ICMS:N2}, ST base {t.Base_ICMS_ST:N2} valor {t.ICMS_ST:N2}");
            sb.AppendLine($"IPI {t.IPI:N2}, ISS {t.ISS:N2}, PIS {t.PIS:N2}, COFINS {t.COFINS:N2}");
            sb.AppendLine($"Total da nota {t.Total:N2}, líquido de retenção {t.Total_Liquido_Retencao:N2}");

            // Installments are listed only when the simulation says installments would be
            // generated.
            if (objSimulacao.Titulos != null && objSimulacao.Titulos.Gerar_Parcelas)
            {
                sb.AppendLine();
                foreach (Faturamento_Pedido.Parcela_Simulada p in objSimulacao.Titulos.Parcelas)
                    sb.AppendLine($"Parcela {p.Sequencia}: {p.Vencimento:dd/MM/yyyy} {p.Valor:N2} {(p.Recebida_No_Caixa ? "recebida no caixa" : p.Tipo_Pagamento_Nome)}{(p.Taxa > 0 ? $", taxa {p.Taxa:N2}" : string.Empty)}{(p.Quitar ? ", quitada no faturamento" : string.Empty)}");
            }
            if (objSimulacao.Titulos != null && objSimulacao.Titulos.Titulos_Ligar > 0)
                sb.AppendLine($"Títulos do pedido ligados à nota: {objSimulacao.Titulos.Titulos_Ligar}");

            foreach (string aviso in objSimulacao.Avisos)
                sb.AppendLine($"Aviso: {aviso}");

            foreach (string informacao in objSimulacao.Informacoes_Simulacao)
                sb.AppendLine($"Informação: {informacao}");

            Util.Mensagem.Exibir_Informacao_Longa(sb.ToString());
        }

        #endregion
    }
}
