/*
 * Shows voucher summaries in a DevExpress grid and drives actions on them from ribbon buttons:
 * opening details, cancelling, invoicing the marked rows, printing and listing issued notes. The
 * host calls Criar_Ribbon to build the buttons and Carregar to set up the grid; rows arrive
 * through Atualizar_Grid, which keeps or restores focus by the GridCol_Pkey key. Each action that
 * confirms a dialog raises CALTARIX_Atualizar_Grid with the key of the focused row, so a handler
 * can reload and pass that key back to Atualizar_Grid. Gerenciar_Ribbon recomputes which buttons
 * are enabled whenever focus, selection or data change.
 */
using CALTARIX.Extensions;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Faturamento.Vale;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Vale
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Vales_Sintetico : UserControl
    {
        #region Constantes Internas

        /// <summary>
        /// Parsed with Guid.Parse and passed with the logged user to load saved grid layouts, so it
        /// must stay in GUID format or Inicializar_Componentes throws.
        /// </summary>
        private const string myGrid_Layout_ID = "769B5BD4-A9ED-47C1-B095-9D642D954361";

        #endregion

        #region Propriedades Internas

        /// <summary>
        /// Handed to the options bar in Inicializar_Componentes, which runs only on the first
        /// Carregar, so it must be set before that call.
        /// </summary>
        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        /// <summary>
        /// Raised by the options bar, by every Carregar after the first, and after the detail,
        /// cancel or invoice dialogs confirm; ID_Item_Selecionado, when set, names the row to
        /// refocus.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// Maps the busy state onto the grid's progress panel: true starts it, false stops it, and
        /// the getter reads the panel's current state.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => gridControl_Vale_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value)
                    gridControl_Vale_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Vale_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region Variaveis Internas

        /// <summary>
        /// Owner for the modal dialogs opened by the detail, cancel and invoice actions.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Null until Criar_Ribbon runs; Gerenciar_Ribbon returns at once while it is null, so grid
        /// events fired earlier change no buttons.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Created in Criar_Ribbon; receives the marked keys on every Gerenciar_Ribbon call to
        /// update the print buttons.
        /// </summary>
        private BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT myCustomRPT;
        /// <summary>
        /// Keeps Inicializar_Componentes to one run, so the options bar's refresh handler is
        /// attached only once.
        /// </summary>
        private bool myCarregado;
        private Manutencao_Vale_Sintetico mySintetico;
        /// <summary>
        /// The first Carregar requests no data; every later call raises CALTARIX_Atualizar_Grid.
        /// </summary>
        private bool myPrimeira_Abertura = true;

        #endregion

        #region Construtores

        public uscManutencao_Vales_Sintetico(Form owner)
        {
            myOwner = owner;

            InitializeComponent();

            // BeginInvoke posts the call, so the detail dialog opens after the double-click
            // handler has returned instead of inside it.
            gridView_Vale_Sintetico.DoubleClick += (s, e) => gridView_Vale_Sintetico.GridControl.BeginInvoke(new Action(() => Abrir_Detalhes()));
            gridView_Vale_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Vale_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            // Footer summaries take the header alignment: the Total sum aligns right like its Far
            // header, while the Código count stays centered.
            gridView_Vale_Sintetico.CustomDrawFooterCell += (s, e) => e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
        }

        #endregion

        #region Metodos Internos

        /// <summary>
        /// Binds the options bar to the grid, chooses its buttons, loads saved layouts, forwards
        /// its refresh requests and applies the grid's display attributes.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Vale_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Re-raises the bar's request with this control as sender and the same arguments.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, e);

            var atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Vale_Sintetico, atributos);
        }

        #endregion

        #region Metodos Externos

        /// <summary>
        /// First call: initializes, sets both flags and raises nothing. Any later call skips
        /// initialization and raises CALTARIX_Atualizar_Grid with empty arguments.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) {
                Inicializar_Componentes();
            }

            myCarregado = true;

            if (myPrimeira_Abertura) {
                myPrimeira_Abertura = false;
            }
            else {
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            }
        }

        public void Atualizar_Grid(Manutencao_Vale_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            // With no key given, the focused row's key is read before the data source is replaced,
            // so the same record can be refocused afterwards.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Vale_Sintetico.FocusedRowHandle >= 0) {
                try {
                    sID_Item_Selecionado = gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();
                }
                catch {
                    // A failed read, such as ToString on a null cell, falls back to no key, and
                    // the focus is left to the grid.
                    sID_Item_Selecionado = string.Empty;
                }
            }

            mySintetico = objSintetico;
            gridControl_Vale_Sintetico.DataSource = mySintetico.Itens;

            if (!sID_Item_Selecionado.IsNullOrWhiteSpace()) {
                // Linear search over the visible rows; the first row whose key matches gets the
                // focus, and with no match the focus is not moved.
                for (int i = 0; i < gridView_Vale_Sintetico.RowCount; i++) {
                    if (gridView_Vale_Sintetico.GetRowCellValue(i, "GridCol_Pkey").ToString() == sID_Item_Selecionado) {
                        gridView_Vale_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            Gerenciar_Ribbon();
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Detalhes and Cancelar need a focused row; Faturar needs at least one marked key. Buttons
        /// are found by name, so a missing or renamed button is skipped rather than failing.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;

            var barDetalhes = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes");
            if (barDetalhes != null)
                barDetalhes.Enabled = gridView_Vale_Sintetico.FocusedRowHandle >= 0;

            var barFaturar = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Faturar_Vales");
            if (barFaturar != null)
                barFaturar.Enabled = Vales_Marcados().Count > 0;

            var barCancelar = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Cancelar");
            if (barCancelar != null)
                barCancelar.Enabled = gridView_Vale_Sintetico.FocusedRowHandle >= 0;

            myCustomRPT?.Gerenciar_Ribbon(Vales_Marcados());
        }

        /// <summary>
        /// Builds the Principal, Impressão and Fechar groups on the given page and keeps its ribbon
        /// for Gerenciar_Ribbon.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            var principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            principal.Tag = "##";
            principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => Abrir_Detalhes();
            var cancelar = principal.CALTARIX_Criar_Botao_Cancelar();
            cancelar.Caption = "Cancelar Vale";
            cancelar.ItemClick += (s, e) => Cancelar_Vale();
            var faturar = principal.CALTARIX_Criar_Botao_Processar();
            faturar.Caption = "Faturar Vales";
            // Gerenciar_Ribbon finds this button by this exact name.
            faturar.Name = "barButtonItem_Faturar_Vales";
            faturar.ItemClick += (s, e) => Faturar_Vales();
            // Passes the voucher's Código column, not its Pkey, to the issued-notes view, and does
            // nothing without a focused row.
            principal.CALTARIX_Criar_Botao("Notas Emitidas", "barButtonItem_Notas_Emitidas", svgImageCollection["bo_invoice"]).ItemClick += (s, e) => {
                if (gridView_Vale_Sintetico.FocusedRowHandle >= 0) {
                    Util.Navegacao_Rapida.Abrir_Notas_Emitidas_Vale(Convert.ToString(gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Codigo")));
                }
            };

            var impressao = objRibbonPage.CALTARIX_Criar_Grupo("Impressão", "ribbonPageGroup_Impressao");
            impressao.Tag = "##";
            // Passes method groups, so the focused and marked keys are read each time the print
            // component calls them, not once here.
            myCustomRPT = clsVale_Impressao.Criar(Vales_Focado_Impressao, Vales_Marcados);
            var retorno = myCustomRPT.Criar_Botoes(impressao, clsVale_Impressao.Classe_Local, "Imprimir", null);
            // A non-null return from Criar_Botoes is handed to the error handler, and building
            // goes on.
            if (retorno != null)
                Util.Erros.Processar_Erro(retorno, null);
            // Hides the print group when no print button was created.
            impressao.Visible = impressao.ItemLinks.Count > 0;

            var fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            fechar.Tag = "##";
            fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => this.ParentForm.Close();

            Gerenciar_Ribbon();
        }

        #endregion

        #region Métodos Auxiliares Internos

        /// <summary>
        /// Returns without a refresh when no row is focused, the key is blank, the detail fails to
        /// load or the dialog does not end with OK.
        /// </summary>
        private void Abrir_Detalhes()
        {
            if (gridView_Vale_Sintetico.FocusedRowHandle < 0) return;

            string sID_Item_Selecionado = Convert.ToString(gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Pkey"));
            if (sID_Item_Selecionado.IsNullOrWhiteSpace()) return;

            string sID_Focado = Convert.ToString(gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Pkey"));
            using (var frm = new frmVale_Detalhe()) {
                if (!frm.Carregar(sID_Item_Selecionado)) return;
                if (frm.ShowDialog(myOwner) != DialogResult.OK) return;
            }

            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID_Focado });
        }

        private string Vales_Focado_Impressao()
        {
            if (gridView_Vale_Sintetico.FocusedRowHandle < 0)
                return string.Empty;
            return Convert.ToString(gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Pkey"));
        }

        /// <summary>
        /// Marked keys with blanks and duplicates removed: two marked rows with key "7" and one
        /// blank yield the list ["7"].
        /// </summary>
        private System.Collections.Generic.List<string> Vales_Marcados()
            => gridView_Vale_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey")
                .Where(v => !string.IsNullOrWhiteSpace(v))
                .Distinct()
                .ToList();

        /// <summary>
        /// Invoices every marked voucher in one dialog, then asks for a refresh that refocuses the
        /// row that was focused before it opened.
        /// </summary>
        private void Faturar_Vales()
        {
            var lstVales = Vales_Marcados();
            if (lstVales.Count == 0) return;

            string sID_Focado = gridView_Vale_Sintetico.FocusedRowHandle >= 0
                ? Convert.ToString(gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Pkey"))
                : string.Empty;

            // Routine name for the invoicing dialog, for example
            // "BriveVan.Faturamento.Vale.uscManutencao_Vales_Sintetico.Faturar_Vales()".
            string sRotina = $"{GetType().FullName}.{System.Reflection.MethodBase.GetCurrentMethod().Name}()";

            // A false return means nothing was confirmed, so no refresh is requested.
            if (!frmVale_Fechamento.Abrir(myOwner, lstVales, sRotina))
                return;

            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID_Focado });
        }

        /// <summary>
        /// Same flow as Abrir_Detalhes but opens the cancellation dialog, passing an empty second
        /// argument to Carregar.
        /// </summary>
        private void Cancelar_Vale()
        {
            if (gridView_Vale_Sintetico.FocusedRowHandle < 0) return;

            string sID_Item_Selecionado = Convert.ToString(gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Pkey"));
            if (sID_Item_Selecionado.IsNullOrWhiteSpace()) return;

            string sID_Focado = Convert.ToString(gridView_Vale_Sintetico.GetFocusedRowCellValue("GridCol_Pkey"));
            using (var frm = new frmVale_Cancelamento())
            {
                if (!frm.Carregar(sID_Item_Selecionado, "")) return;
                if (frm.ShowDialog(myOwner) != DialogResult.OK) return;
            }

            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs { ID_Item_Selecionado = sID_Focado });
        }

        #endregion
    }
}
