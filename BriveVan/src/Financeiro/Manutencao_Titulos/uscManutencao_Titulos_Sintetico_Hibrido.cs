/*
 * Shows payable and receivable items side by side in one banded DevExpress grid and drives a
 * ribbon of actions on them. Carregar initializes the control once. Data arrives only through
 * Atualizar_Grid, which rebinds the grid and refocuses a row by its key. Every refresh request
 * leaves through the CALTARIX_Atualizar_Grid event. Each row key is "P" or "R" followed by the
 * pkey; Pegar_Marcados, Marcados_Movimentacao and Chave split and rebuild that form. Ribbon
 * handlers read the focused or marked rows, check permissions, open modal forms and, on success,
 * raise the refresh event with a key to refocus, while Gerenciar_Ribbon keeps button states in
 * step with focus and marks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Extensions;
using BriveVan.CRM.FollowUp;
using BriveVan.Financeiro.Bordero;
using BriveVan.Financeiro.Cheques;
using BriveVan.Financeiro.CNAB;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Bordero;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Negocios.Financeiro.Hibrido;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes;
using BriveVan.Componentes.Util;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /// <summary>
    /// Keeps the control out of the designer toolbox. The only constructor takes the owner form, so
    /// instances are created in code.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Titulos_Sintetico_Hibrido : UserControl
    {
        /// <summary>
        /// Parsed with new Guid in Inicializar_Componentes, so it must stay a valid GUID string or
        /// that call throws on the first Carregar.
        /// </summary>
        private const String myGrid_Layout_ID = "8C1E4B7A-3F62-4D95-A0B8-6E2C9D47F153";

        /// <summary>
        /// Bound field whose value is the natureza letter followed by the pkey.
        /// CALTARIX_Pegar_Chaves returns these values for the marked rows, and Atualizar_Grid
        /// compares against them to refocus.
        /// </summary>
        private const String GridCol_Chave = "GridCol_Chave";
        /// <summary>
        /// Read with Convert.ToInt32 when an item form is opened, and collected as strings by
        /// IDs_Das_Chaves for the Movimentar buttons and the CNAB remittance.
        /// </summary>
        private const String GridCol_ID = "GridCol_ID";
        /// <summary>
        /// The pkey without its "P" or "R" prefix. It is handed to the item forms and to the cheque
        /// screens.
        /// </summary>
        private const String GridCol_Pkey = "GridCol_Pkey";
        /// <summary>
        /// Holds the letter "P" or "R". It drives the shown text, the cell colour and the choice
        /// between the pagar and receber forms.
        /// </summary>
        private const String GridCol_Natureza = "GridCol_Natureza";
        /// <summary>
        /// Matched against the field names of the group subtotals to find mySubtotal_Saldo, and
        /// against cell field names to colour saldo cells.
        /// </summary>
        private const String GridCol_Saldo = "GridCol_Saldo";
        /// <summary>
        /// Together with GridCol_Parte_Rzs, forms the "document (party)" caption passed to the
        /// cheque screens.
        /// </summary>
        private const String GridCol_Documento = "GridCol_Documento";
        private const String GridCol_Parte_Rzs = "GridCol_Parte_Rzs";

        /// <summary>
        /// The values are image indices into the list built in Inicializar_Componentes, so their
        /// order must match the order of Images.Add.
        /// </summary>
        private enum eImageIndex { Vazio, Auditado_Sim, Auditado_Nao, Follow_Up }

        /// <summary>
        /// Owner form passed to the helper dialogs and to the Movimentar buttons built in
        /// Criar_Ribbon.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Ribbon that holds the page given to Criar_Ribbon. Gerenciar_Ribbon looks buttons up in
        /// it by name.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Nothing resets this flag, so Inicializar_Componentes can complete only once per control.
        /// </summary>
        private Boolean myCarregado;
        /// <summary>
        /// Last data handed to Atualizar_Grid. IDs_Das_Chaves reads its Itens and gives an empty
        /// list while it is still null.
        /// </summary>
        private Manutencao_Titulo_Hibrido_Sintetico mySintetico;
        /// <summary>
        /// Group summary item kept so the row-footer handler can ask the view for each group's
        /// saldo total.
        /// </summary>
        private GridGroupSummaryItem mySubtotal_Saldo;

        /// <summary>
        /// Container disposed in Dispose. The SVG collection is created with it as its container.
        /// </summary>
        private IContainer components;
        private PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Options bar docked at the right of the top panel. Inicializar_Componentes points it at
        /// bandedGridView_Sintetico and chooses which of its buttons are shown.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        /// <summary>
        /// Main view. Its five bands group the columns under Título, A Pagar, A Receber, Saldo and
        /// Outros Dados.
        /// </summary>
        private BandedGridView bandedGridView_Sintetico;
        private GridBand gridBand_Titulo;
        private GridBand gridBand_Pagar;
        private GridBand gridBand_Receber;
        private GridBand gridBand_Saldo;
        private GridBand gridBand_Outros;
        private BandedGridColumn bandedGridColumn_Natureza;
        private BandedGridColumn bandedGridColumn_Auditado;
        private BandedGridColumn bandedGridColumn_Eventos;
        private BandedGridColumn bandedGridColumn_Emissao;
        private BandedGridColumn bandedGridColumn_Vencimento;
        private BandedGridColumn bandedGridColumn_Documento;
        private BandedGridColumn bandedGridColumn_Parte_Rzs;
        private BandedGridColumn bandedGridColumn_Descricao;
        private BandedGridColumn bandedGridColumn_Pagar_Valor_Emissao;
        private BandedGridColumn bandedGridColumn_Pagar_Valor_Liquido;
        private BandedGridColumn bandedGridColumn_Pagar_Valor_Quitado;
        private BandedGridColumn bandedGridColumn_Receber_Valor_Emissao;
        private BandedGridColumn bandedGridColumn_Receber_Valor_Liquido;
        private BandedGridColumn bandedGridColumn_Receber_Valor_Quitado;
        private BandedGridColumn bandedGridColumn_Saldo;
        private BandedGridColumn bandedGridColumn_Parte_Fantasia;
        private BandedGridColumn bandedGridColumn_Filial;
        private BandedGridColumn bandedGridColumn_Plano_Conta;
        private BandedGridColumn bandedGridColumn_Grupo_Plano_Conta;
        private BandedGridColumn bandedGridColumn_Carteira;
        private BandedGridColumn bandedGridColumn_Tipo_Pagamento;
        private BandedGridColumn bandedGridColumn_Banco_Portador;
        private BandedGridColumn bandedGridColumn_Observacoes;
        /// <summary>
        /// Named SVG images, looked up by key for the column headers, the image list and the ribbon
        /// icons. The keys used in code must match the names added in InitializeComponent.
        /// </summary>
        private SvgImageCollection svgImageCollection;

        /// <summary>
        /// Handed to the options bar once. Later assignments are not forwarded to it.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        /// <summary>
        /// Gives the host direct access to the view, for example to read its state or adjust it.
        /// </summary>
        public BandedGridView GridView_Sintetico { get { return bandedGridView_Sintetico; } }

        /// <summary>
        /// The args carry in ID_Item_Selecionado the key of the row to focus. Atualizar_Grid takes
        /// such a key as its second argument.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Shows or hides the progress panel over the grid. The getter reports whether that panel
        /// is currently showing.
        /// </summary>
        public Boolean CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// A primeira chamada de Carregar não dispara a atualização do grid.
        /// </summary>
        private Boolean myPrimeira_Abertura = true;

        #region Constructor / Events

        /// <summary>
        /// The owner is stored first. The handlers below need the view created by
        /// InitializeComponent, so they are attached after it.
        /// </summary>
        public uscManutencao_Titulos_Sintetico_Hibrido(Form owner)
        {
            myOwner = owner;
            // Creates the grid, bands, columns and SVG collection. Every field used below is null
            // before this call.
            InitializeComponent();

            // Double-click opens the focused item read-only, because bAlterar is false.
            bandedGridView_Sintetico.DoubleClick += delegate
            {
                // Opening is deferred through BeginInvoke so the modal form appears after the grid
                // has finished handling the double-click.
                bandedGridView_Sintetico.GridControl.BeginInvoke(new Action(() => { Abrir_Titulo(false); }));
            };
            // Moving focus enables or disables the buttons that act on the focused row.
            bandedGridView_Sintetico.FocusedRowChanged += delegate { Gerenciar_Ribbon(); };
            // Marking rows through the selection checkboxes changes the marked count, so the
            // ribbon is recalculated on each change.
            bandedGridView_Sintetico.SelectionChanged += delegate { Gerenciar_Ribbon(); };
            // A filter change can hide focused or marked rows, so the ribbon is recalculated.
            bandedGridView_Sintetico.ColumnFilterChanged += delegate { Gerenciar_Ribbon(); };

            // alinha o texto da célula de rodapé com o cabeçalho da coluna
            bandedGridView_Sintetico.CustomDrawFooterCell += delegate(Object s, FooterCellCustomDrawEventArgs e)
            {
                // Without this, footer text would follow the view-wide Near alignment set in
                // InitializeComponent rather than the header of its own column.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;

                // rodapé do saldo: cor conforme o sinal da soma total
                if (e.Column == bandedGridColumn_Saldo)
                {
                    // The saldo column summary is declared with SummaryMode.Selection in
                    // InitializeComponent, so this value is the sum over the selected rows. A null
                    // summary converts to zero.
                    Decimal dSaldo = Convert.ToDecimal(bandedGridColumn_Saldo.SummaryItem.SummaryValue ?? 0);
                    // Zero keeps the default colour and weight. Cor_Saldo would otherwise paint it
                    // red.
                    if (dSaldo != 0)
                    {
                        // Positive sums are painted green and negative sums red, in bold, over the
                        // footer's default colour.
                        e.Appearance.ForeColor = Cor_Saldo(dSaldo);
                        e.Appearance.FontStyleDelta = FontStyle.Bold;
                    }
                }
            };

            // mesma regra da célula do saldo, aplicada ao subtotal de cada grupo
            bandedGridView_Sintetico.CustomDrawRowFooterCell += delegate(Object s, FooterCellCustomDrawEventArgs e)
            {
                // mySubtotal_Saldo is null until Inicializar_Componentes has run. It also stays
                // null if Criar_Subtotal_Grupo returns no item for GridCol_Saldo.
                if (e.Column == bandedGridColumn_Saldo && mySubtotal_Saldo != null)
                {
                    // In this event e.RowHandle is the group row, so the value is that group's
                    // saldo subtotal, not the grand total.
                    Decimal dSaldo = Convert.ToDecimal(bandedGridView_Sintetico.GetGroupSummaryValue(e.RowHandle, mySubtotal_Saldo) ?? 0);
                    if (dSaldo != 0)
                    {
                        e.Appearance.ForeColor = Cor_Saldo(dSaldo);
                        e.Appearance.FontStyleDelta = FontStyle.Bold;
                    }
                }
            };

            // Only the shown text changes. GetRowCellValue still returns the letter, and that
            // letter is what Natureza_Da_Linha reads.
            bandedGridView_Sintetico.CustomColumnDisplayText += delegate(Object s, CustomColumnDisplayTextEventArgs e)
            {
                // Natureza is stored as the single letters "P" or "R". Any other value is shown as
                // it is.
                if (e.Column.FieldName == GridCol_Natureza)
                {
                    // Convert.ToString turns a null cell into an empty string, which matches
                    // neither letter and keeps its text.
                    if (Convert.ToString(e.Value) == "P")
                    {
                        e.DisplayText = "PAGAR";
                    }
                    else if (Convert.ToString(e.Value) == "R")
                    {
                        e.DisplayText = "RECEBER";
                    }
                }
            };

            // cor de fundo vinda da linha; natureza e saldo em negrito com a cor correspondente
            bandedGridView_Sintetico.RowCellStyle += delegate(Object s, RowCellStyleEventArgs e)
            {
                // The row colour is a Win32 COLORREF, laid out as 0x00BBGGRR. For example, 255
                // gives red. Only values above zero are applied, so a stored 0 (black) or a
                // missing value keeps the default background.
                Int32 iCor = Convert.ToInt32(bandedGridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_acpo_color"));
                // The colour comes from the bound item's "GridCol_acpo_color" field, which has no
                // column of its own in the view, so it is read by field name.
                if (iCor > 0)
                {
                    e.Appearance.BackColor = ColorTranslator.FromWin32(iCor);
                }

                // These cells get a font colour and weight on top of the back colour set above,
                // which still applies.
                if (e.Column.FieldName == GridCol_Natureza)
                {
                    // Any value other than "P", including empty, is painted green.
                    e.Appearance.ForeColor = Convert.ToString(e.CellValue) == "P" ? Color.Red : Color.Green;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }

                if (e.Column.FieldName == GridCol_Saldo)
                {
                    // A null cell counts as zero and keeps the default look, as in the footers.
                    Decimal dSaldo = Convert.ToDecimal(e.CellValue ?? 0);
                    if (dSaldo != 0)
                    {
                        e.Appearance.ForeColor = Cor_Saldo(dSaldo);
                        e.Appearance.FontStyleDelta = FontStyle.Bold;
                    }
                }
            };
        }

        #endregion

        /// <summary>
        /// Positive is green; zero and negative are red. Every caller skips zero, so zero is never
        /// coloured.
        /// </summary>
        private static Color Cor_Saldo(Decimal dSaldo)
        {
            return dSaldo > 0 ? Color.Green : Color.Red;
        }

        #region Methods

        /// <summary>
        /// Runs from the first Carregar. It wires the options bar, applies the grid attributes,
        /// creates the group subtotals and builds the image editors for the two icon columns, in
        /// that order.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The options bar needs its view before the button flags, filter panel and layouts
            // below are applied to it.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = bandedGridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            // Rows are marked through the checkbox column turned on below by
            // Exibir_Checkbox_Selecao, so the options bar's mark and unmark buttons stay hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // CALTARIX_Painel_Filtros is read here. It must be assigned before the first call to
            // Carregar, because this method runs only once.
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            // Saved layouts are loaded under this fixed id and the logged-on user. A different id
            // loads a different set of layouts.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // The options control's refresh request is forwarded with the same arguments. The
            // sender becomes this control, so subscribers of this control receive it.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += delegate (Object s, CALTARIX_Atualizar_GridEventArgs e)
            {
                // Checked for null, so the forward does nothing when no handler is attached to
                // this control.
                if (CALTARIX_Atualizar_Grid != null)
                {
                    CALTARIX_Atualizar_Grid(this, e);
                }
            };

            // Collects the view settings so CALTARIX_Ajustar_UI can apply them in one call.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos();
            objAtributos.Editavel = DefaultBoolean.True;
            objAtributos.Quebrar_Linha_Header = DefaultBoolean.False;
            objAtributos.Quebrar_Linha_Row = false;
            objAtributos.Exibir_Auto_Filtro = DefaultBoolean.False;
            objAtributos.Exibir_Indicador_Registro = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Horizontais = DefaultBoolean.False;
            objAtributos.Exibir_Linhas_Verticais = DefaultBoolean.True;
            objAtributos.Exibir_Linhas_Zebradas = DefaultBoolean.False;
            objAtributos.Exibir_Rodape = DefaultBoolean.False;
            objAtributos.Exibir_Painel_Agrupamento = DefaultBoolean.False;
            // Marks made through these checkboxes form the selection. The SummaryMode.Selection
            // footers in InitializeComponent add up that selection.
            objAtributos.Exibir_Checkbox_Selecao = true;
            objAtributos.Exibir_Foco_Na_Selecao = true;
            objAtributos.Exibir_Painel_Busca = true;
            objAtributos.Permitir_Filtrar_Coluna = true;
            // Applied before Criar_Subtotal_Grupo so the subtotals are created on a view that
            // already has its final settings.
            bandedGridView_Sintetico.CALTARIX_Ajustar_UI(objAtributos);

            // guarda o subtotal do saldo para colorir os rodapés de grupo
            mySubtotal_Saldo = Util_Financeiro.Criar_Subtotal_Grupo(bandedGridView_Sintetico)
                .FirstOrDefault(i => i.FieldName == GridCol_Saldo);

            #region ImageList

            // The order of these images is the index used by eImageIndex and by the combo items
            // below: 0 empty, 1 del, 2 check, 3 next7days. Image 0 has to be added first because
            // the other three are built through it.
            ImageList objImageList = new ImageList();
            objImageList.Images.Add(CALTARIX.Resources.Icones_16.Vazio); // 0 - Vazio
            objImageList.Images.Add(objImageList.Images[0].CALTARIX_FromSVG(svgImageCollection["del"], 16, 16)); // 1 - DEL
            objImageList.Images.Add(objImageList.Images[0].CALTARIX_FromSVG(svgImageCollection["check"], 16, 16)); // 2 - CHECK
            objImageList.Images.Add(objImageList.Images[0].CALTARIX_FromSVG(svgImageCollection["next7days"], 16, 16)); // 3 - FOLLOW UP

            #region GridColumn_Auditado

            // The header shows the check icon, because the column's caption is hidden by
            // ShowCaption false in InitializeComponent.
            bandedGridColumn_Auditado.ImageOptions.SvgImage = svgImageCollection["check"];
            bandedGridColumn_Auditado.ImageOptions.SvgImageSize = new Size(16, 16);

            // Adding by editor name creates a new repository item registered with the grid. The
            // cast yields the image combo type used below.
            RepositoryItemImageComboBox objColumnImage_Auditado = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objColumnImage_Auditado.SmallImages = objImageList;
            // Cell value 0 draws image 1 (del) and value 1 draws image 2 (check). Other values
            // find no item.
            objColumnImage_Auditado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Auditado", 0, (Int32)eImageIndex.Auditado_Sim));
            objColumnImage_Auditado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Auditado", 1, (Int32)eImageIndex.Auditado_Nao));
            // Centres the icon in the 40-pixel fixed-width column.
            objColumnImage_Auditado.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            // With this editor the column draws an icon in place of the stored 0 or 1.
            bandedGridColumn_Auditado.ColumnEdit = objColumnImage_Auditado;

            gridControl_Sintetico.RepositoryItems.Add(objColumnImage_Auditado);

            #endregion

            #region GridColumn_Eventos

            // As with the Auditado column, the header carries an icon because its caption is
            // hidden.
            bandedGridColumn_Eventos.ImageOptions.SvgImage = svgImageCollection["next7days"];
            bandedGridColumn_Eventos.ImageOptions.SvgImageSize = new Size(16, 16);

            RepositoryItemImageComboBox objColumnImage_Follow_Up = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objColumnImage_Follow_Up.SmallImages = objImageList;
            // Cell value 0 draws the empty image and value 1 draws next7days.
            objColumnImage_Follow_Up.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Possui Evento", 0, (Int32)eImageIndex.Vazio));
            objColumnImage_Follow_Up.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Possui Evento", 1, (Int32)eImageIndex.Follow_Up));
            objColumnImage_Follow_Up.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            // Same pattern as the Auditado column: the stored 0 or 1 selects the item and
            // therefore the icon.
            bandedGridColumn_Eventos.ColumnEdit = objColumnImage_Follow_Up;

            gridControl_Sintetico.RepositoryItems.Add(objColumnImage_Follow_Up);

            #endregion

            #endregion

            // Until Criar_Ribbon has run this call returns at once, so the ribbon is refreshed
            // again at the end of Criar_Ribbon.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The first call only initializes the control and returns without asking for data. Later
        /// calls raise CALTARIX_Atualizar_Grid with an empty key, so the first data load has to
        /// come from outside this control.
        /// </summary>
        public void Carregar()
        {
            // The guard keeps handlers, repository items and layouts from being added a second
            // time on later calls.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            // Set after the call, so if Inicializar_Componentes throws, the flag stays false and
            // the next Carregar runs initialization again.
            myCarregado = true;

            // Cleared on the first call. From the second call on, every Carregar asks for a
            // refresh.
            if (myPrimeira_Abertura)
            {
                myPrimeira_Abertura = false;
                return;
            }

            if (CALTARIX_Atualizar_Grid != null)
            {
                // Raised without a key. If the subscriber passes that key on, Atualizar_Grid falls
                // back to the currently focused row.
                CALTARIX_Atualizar_Grid(this, new CALTARIX_Atualizar_GridEventArgs());
            }
        }

        /// <summary>
        /// Vincula os itens ao grid e devolve o foco à linha da chave informada ou, sem ela, à linha
        /// que estava focada.
        /// </summary>
        public void Atualizar_Grid(Manutencao_Titulo_Hibrido_Sintetico objSintetico, String sID_Item_Selecionado)
        {
            // With no key given, the focused row's key is kept so the same row can be refocused
            // after rebinding. A null cell makes ToString throw, and the catch falls back to an
            // empty key.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && bandedGridView_Sintetico.FocusedRowHandle >= 0)
            {
                try
                {
                    // The key is read before the DataSource changes, while the handle still points
                    // at the old data.
                    sID_Item_Selecionado = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Chave).ToString();
                }
                catch
                {
                    sID_Item_Selecionado = String.Empty;
                }
            }

            // Replaced before binding, so IDs_Das_Chaves reads the same list the grid shows.
            mySintetico = objSintetico;
            // Focus is searched for after binding, because row handles refer to the new data. If
            // the key is not found, focus stays where the binding left it.
            gridControl_Sintetico.DataSource = mySintetico.Itens;

            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // The loop stops at the first match, so if two rows share a key, the one with the
                // lower handle gets focus.
                for (Int32 i = 0; i < bandedGridView_Sintetico.RowCount; i++)
                {
                    // Keys are compared as strings in the "P"/"R" prefix plus pkey form produced
                    // by Chave.
                    if (Convert.ToString(bandedGridView_Sintetico.GetRowCellValue(i, GridCol_Chave)) == sID_Item_Selecionado)
                    {
                        bandedGridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Rebinding changes focus and marks, so the ribbon state is recalculated.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// This method does nothing until Criar_Ribbon has stored the ribbon, so calls from grid
        /// events made before that point are harmless.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
            {
                return;
            }

            try
            {
                // Re-enabled on every pass, so a ribbon disabled by a failed pass recovers once a
                // later pass succeeds.
                myRibbonControl.Enabled = true;

                // Details, alter and follow-up act on the focused row. Duplicate and repeat need
                // exactly one marked row, and the remaining actions need at least one.
                Boolean bFocado = bandedGridView_Sintetico.FocusedRowHandle >= 0;
                // Counted as returned, so repeated keys count more than once. For example, two
                // marked rows give 2: the at-least-one buttons stay on, while Duplicar and Repetir
                // turn off.
                Int32 iMarcados = bandedGridView_Sintetico.CALTARIX_Pegar_Chaves(GridCol_Chave).Count;

                // Every name looked up here must match a name given in Criar_Ribbon or in the
                // Movimentar group. A single mismatch throws and sends control to the catch.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = bFocado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar").Enabled = bFocado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = iMarcados >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar").Enabled = iMarcados == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Repetir").Enabled = iMarcados == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Renegociar").Enabled = iMarcados >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alteracao_Massa").Enabled = iMarcados >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Evento_Follow_Up").Enabled = bFocado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar").Enabled = iMarcados >= 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Baixa_Avancada").Enabled = iMarcados >= 1;
                // Buttons that are not looked up here, such as barButtonItem_Bordero_Baixa and the
                // CNAB and cheque buttons, keep their state whatever the focus or marks.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Bordero_Novo").Enabled = iMarcados >= 1;
                // The Movimentar button's drop-down must be a PopupMenu. Otherwise the "as" cast
                // yields null, the loop throws, and the catch below disables the whole ribbon.
                // Only items whose names start with these two prefixes follow the marked count;
                // other items in that menu keep whatever state they already had.
                foreach (BarItemLink objLink in (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar").DropDownControl as PopupMenu).ItemLinks)
                {
                    // Links to items other than bar buttons, such as headers or sub-items, are
                    // skipped.
                    if (objLink.Item is BarButtonItem objBarButtonItem)
                    {
                        if (objBarButtonItem.Name.StartsWith("barButtonItem_Movimentar_Mofi_") || objBarButtonItem.Name.StartsWith("barButton_Movimentar_Menu"))
                        {
                            objBarButtonItem.Enabled = iMarcados >= 1;
                        }
                    }
                }
            }
            catch
            {
                // Any failure disables the whole ribbon, not just the button that failed.
                myRibbonControl.Enabled = false;
            }
        }

        /// <summary>
        /// Builds five groups on the given page: Principal, Avançado, Movimentação, Outros and
        /// Fechar. The CNAB buttons go into the Movimentação group. Each button is wired to a
        /// method of this control.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Storing the ribbon is what lets Gerenciar_Ribbon act; until then it returns
            // immediately.
            myRibbonControl = objRibbonPage.Ribbon;

            #region Grupo principal

            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            BarButtonItem objBarButtonItem_Novo_Pagar = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Título a Pagar", "barButtonItem_Novo_Pagar", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            // Novo_Titulo checks its own permission before the form opens.
            objBarButtonItem_Novo_Pagar.ItemClick += delegate { Novo_Titulo(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Pagar); };

            BarButtonItem objBarButtonItem_Novo_Receber = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Título a Receber", "barButtonItem_Novo_Receber", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_Novo_Receber.ItemClick += delegate { Novo_Titulo(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber); };

            // The two buttons above appear only inside this sub-item. Their names are not looked
            // up by Gerenciar_Ribbon.
            objRibbonPageGroup_Principal.CALTARIX_Criar_BarSubItem("Novo", "barSubItem_Novo", CALTARIX.Resources.Icones_16.Novo, CALTARIX.Resources.Icones_32.Novo, objBarButtonItem_Novo_Pagar, objBarButtonItem_Novo_Receber);

            BarButtonItem objBarButtonItem_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            // Opens read-only. The Alterar button below opens the same form in edit mode after a
            // permission check.
            objBarButtonItem_Detalhes.ItemClick += delegate { Abrir_Titulo(false); };

            BarButtonItem objBarButtonItem_Alterar = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Alterar();
            objBarButtonItem_Alterar.ItemClick += delegate { Abrir_Titulo(true); };

            BarButtonItem objBarButtonItem_Excluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir();
            // Deletes all marked items, which must share one natureza.
            objBarButtonItem_Excluir.ItemClick += delegate { Excluir_Titulos(); };

            #endregion

            #region Grupo avançado

            RibbonPageGroup objRibbonPageGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            objRibbonPageGroup_Avancado.Tag = "##";

            BarButtonItem objBarButtonItem_Novo_Parcelado_Pagar = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Título Parcelado a Pagar", "barButtonItem_Titulo_Parcelado_Pagar", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            // The parcelado form receives the natureza and the calling method name. A true result
            // refreshes the grid.
            objBarButtonItem_Novo_Parcelado_Pagar.ItemClick += delegate { Novo_Titulo_Parcelado(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Pagar); };

            BarButtonItem objBarButtonItem_Novo_Parcelado_Receber = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Título Parcelado a Receber", "barButtonItem_Titulo_Parcelado_Receber", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_Novo_Parcelado_Receber.ItemClick += delegate { Novo_Titulo_Parcelado(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber); };

            BarButtonItem objBarButtonItem_Lancar_Titulo_Baixar_Pagar = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Lançar Título a Pagar e Baixar", "barButtonItem_Lancar_Titulo_Baixar_Pagar", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_Lancar_Titulo_Baixar_Pagar.ItemClick += delegate { Lancar_Titulo_Baixar(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Pagar); };

            BarButtonItem objBarButtonItem_Lancar_Titulo_Baixar_Receber = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Lançar Título a Receber e Baixar", "barButtonItem_Lancar_Titulo_Baixar_Receber", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_Lancar_Titulo_Baixar_Receber.ItemClick += delegate { Lancar_Titulo_Baixar(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber); };

            objRibbonPageGroup_Avancado.CALTARIX_Criar_BarSubItem("Novo Avançado", "barSubItem_Novo_Avancado", svgImageCollection["addfile"], objBarButtonItem_Novo_Parcelado_Pagar, objBarButtonItem_Novo_Parcelado_Receber, objBarButtonItem_Lancar_Titulo_Baixar_Pagar, objBarButtonItem_Lancar_Titulo_Baixar_Receber);

            BarButtonItem objBarButtonItem_Duplicar = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Duplicar", "barButtonItem_Duplicar", svgImageCollection["duplicar"], null, true);
            // Duplicar and Repetir act on exactly one marked row, matching their rule in
            // Gerenciar_Ribbon.
            objBarButtonItem_Duplicar.ItemClick += delegate { Duplicar_Titulo(); };

            BarButtonItem objBarButtonItem_Repetir = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Repetir", "barButtonItem_Repetir", svgImageCollection["repetir"], null, true);
            objBarButtonItem_Repetir.ItemClick += delegate { Repetir_Titulo(); };

            BarButtonItem objBarButtonItem_Renegociar = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Renegociar", "barButtonItem_Renegociar", svgImageCollection["bo_rules"], null, true);
            // Renegotiation takes every marked pkey of a single natureza.
            objBarButtonItem_Renegociar.ItemClick += delegate { Renegociar_Titulos(); };

            BarButtonItem objBarButtonItem_AlteracaoMassa = objRibbonPageGroup_Avancado.CALTARIX_Criar_Botao("Alteração em Massa", "barButtonItem_Alteracao_Massa", svgImageCollection["alteracao_massa"], null, true, true);
            // Mass alteration also takes every marked pkey of a single natureza.
            objBarButtonItem_AlteracaoMassa.ItemClick += delegate { Alteracao_Massa(); };

            #endregion

            #region Grupo de movimentação

            RibbonPageGroup objRibbonPageGroup_Movimento = objRibbonPage.CALTARIX_Criar_Grupo("Movimentação", "ribbonPageGroup_Movimento");
            objRibbonPageGroup_Movimento.Tag = "##";

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // CALTARIX_Atualizar_Grid is passed as the delegate it holds at this moment,
                // because a delegate is immutable. Handlers subscribed after Criar_Ribbon runs are
                // not seen by these buttons, and if nobody has subscribed yet, null is passed.
                Util_Financeiro.Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(objConexao, myOwner, objRibbonPageGroup_Movimento, svgImageCollection, Marcados_Movimentacao, CALTARIX_Atualizar_Grid);
            }
            finally
            {
                // The connection is needed only while the Movimentar buttons are built, and it is
                // closed even if building them throws.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Novo Borderô needs marked payable items. The Baixa button below needs no marks.
            BarButtonItem objBarButtonItem_NovoBordero = objRibbonPageGroup_Movimento.CALTARIX_Criar_Botao("Novo Borderô de Pagamento", "barButtonItem_Bordero_Novo", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_NovoBordero.ItemClick += delegate { Novo_Bordero(); };

            BarButtonItem objBarButtonItem_BaixarBordero = objRibbonPageGroup_Movimento.CALTARIX_Criar_Botao("Baixar Borderô de Pagamento", "barButtonItem_Bordero_Baixa", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_BaixarBordero.ItemClick += delegate { Baixar_Bordero(); };

            // Both borderô buttons are shown only inside this sub-item.
            objRibbonPageGroup_Movimento.CALTARIX_Criar_BarSubItem("Borderô", "barSubItem_Bordero", svgImageCollection["refund"], objBarButtonItem_NovoBordero, objBarButtonItem_BaixarBordero);

            #endregion

            #region Grupo CNAB

            BarButtonItem objBarButtonItem_CNAB_Envio = objRibbonPageGroup_Movimento.CALTARIX_Criar_Botao("Envio - Gerar Remessa", "barButtonItem_CNAB_Envio", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            // Builds a remittance from the marked receivable items.
            objBarButtonItem_CNAB_Envio.ItemClick += delegate { Gerar_Remessa_CNAB(); };

            BarButtonItem objBarButtonItem_CNAB_Retorno = objRibbonPageGroup_Movimento.CALTARIX_Criar_Botao("Retorno - Processar Arquivo", "barButtonItem_CNAB_Retorno", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_CNAB_Retorno.ItemClick += delegate
            {
                // Processing a return file is allowed by the receivables ALTERAR permission. The
                // grid is always refreshed afterwards, with focus left to Atualizar_Grid.
                if (Permitir(BriveVan.Negocios.Financeiro.eNatureza_Titulo.Receber, "ALTERAR", clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "Processar_Retorno_CNAB"))
                {
                    Util_Financeiro.Processar_Retorno_Cobranca(myOwner);
                    Atualizar(String.Empty);
                }
            };

            // The sub-item is created empty and filled with AddItem in display order: header,
            // send, return, header, files.
            BarSubItem objBarSubItem_CNAB = objRibbonPageGroup_Movimento.CALTARIX_Criar_BarSubItem("CNAB", "barSubItem_CNAB", svgImageCollection["barcode"]);

            // Header items only caption the drop-down sections and have no click handler.
            BarHeaderItem objBarHeaderItem_CNAB_Remessa = new BarHeaderItem();
            objBarHeaderItem_CNAB_Remessa.Caption = "Remessa";
            objBarSubItem_CNAB.AddItem(objBarHeaderItem_CNAB_Remessa);
            objBarSubItem_CNAB.AddItem(objBarButtonItem_CNAB_Envio);

            objBarSubItem_CNAB.AddItem(objBarButtonItem_CNAB_Retorno);

            BarHeaderItem objBarHeaderItem_CNAB_MaisOpcoes = new BarHeaderItem();
            objBarHeaderItem_CNAB_MaisOpcoes.Caption = "Mais Opções";
            objBarSubItem_CNAB.AddItem(objBarHeaderItem_CNAB_MaisOpcoes);

            BarButtonItem objBarButtonItem_CNAB_Arquivos = objRibbonPageGroup_Movimento.CALTARIX_Criar_Botao("Arquivos de Cobrança", "barButtonItem_CNAB_Arquivos", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            // Opens the cobrança files screen with no link to the marked rows.
            objBarButtonItem_CNAB_Arquivos.ItemClick += delegate { frmArquivos_Cobranca.Abrir(); };
            objBarSubItem_CNAB.AddItem(objBarButtonItem_CNAB_Arquivos);

            #endregion

            #region Grupo outros

            RibbonPageGroup objRibbonPageGroup_Outros = objRibbonPage.CALTARIX_Criar_Grupo("Outros", "ribbonPageGroup_Outros");
            objRibbonPageGroup_Outros.Tag = "##";

            BarButtonItem objBarButtonItem_Eventos_FollowUp = objRibbonPageGroup_Outros.CALTARIX_Criar_Botao_Evento_FollowUp();
            // Acts on the focused row, not on the marks.
            objBarButtonItem_Eventos_FollowUp.ItemClick += delegate { Abrir_Eventos_Do_Titulo(); };

            BarButtonItem objBarButtonItem_Manutencao_Cheques = objRibbonPageGroup_Outros.CALTARIX_Criar_Botao("Manutenção de Cheques", "barButtonItem_Manutencao_Cheques", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            // Takes the same three arguments as Abrir_Cheques_Do_Titulo, but with an empty pkey,
            // false and an empty caption, so no row is passed.
            objBarButtonItem_Manutencao_Cheques.ItemClick += delegate { frmManutencao_Cheques.Abrir(String.Empty, false, String.Empty); };

            BarButtonItem objBarButtonItem_Cheques_Titulo = objRibbonPageGroup_Outros.CALTARIX_Criar_Botao("Cheques do Título", "barButtonItem_Cheques_Titulo", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_Cheques_Titulo.ItemClick += delegate { Abrir_Cheques_Do_Titulo(); };

            BarButtonItem objBarButtonItem_Novo_Cheque_Titulos = objRibbonPageGroup_Outros.CALTARIX_Criar_Botao("Novo Cheque para os Títulos Marcados", "barButtonItem_Novo_Cheque_Titulos", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            // Both cheque actions below read the marked rows through Pegar_Marcados.
            objBarButtonItem_Novo_Cheque_Titulos.ItemClick += delegate { Novo_Cheque_Para_Titulos(); };

            BarButtonItem objBarButtonItem_Atrelar_Cheques = objRibbonPageGroup_Outros.CALTARIX_Criar_Botao("Atrelar Cheques aos Títulos Marcados", "barButtonItem_Atrelar_Cheques", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null);
            objBarButtonItem_Atrelar_Cheques.ItemClick += delegate { Atrelar_Cheques_Aos_Titulos(); };

            objRibbonPageGroup_Outros.CALTARIX_Criar_BarSubItem("Cheques", "barSubItem_Cheques", svgImageCollection["business_cash"], objBarButtonItem_Manutencao_Cheques, objBarButtonItem_Cheques_Titulo, objBarButtonItem_Novo_Cheque_Titulos, objBarButtonItem_Atrelar_Cheques);

            #endregion

            #region Grupo fechar

            RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            // Closes the hosting form rather than only this control.
            BarButtonItem objBarButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            // ParentForm is null when the control is not hosted in a form, in which case this
            // click throws.
            objBarButtonItem_Fechar.ItemClick += delegate { ParentForm.Close(); };

            #endregion

            // If no data has been bound yet, no row is focused and nothing is marked, so every
            // button handled by Gerenciar_Ribbon starts disabled.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Lê as chaves marcadas no grid. O primeiro caractere da chave é a natureza ("P"/"R") e o
        /// restante é a pkey do título, devolvida sem o prefixo. Naturezas misturadas não são aceitas.
        /// </summary>
        private Boolean Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys)
        {
            // When false is returned, Natureza is Pagar and the list is empty, so callers must
            // check the result before using them.
            Natureza = eNatureza_Titulo.Pagar;
            listPkeys = new List<String>();

            // Reads the keys of the marked rows; the focused row plays no part.
            List<String> listChaves = bandedGridView_Sintetico.CALTARIX_Pegar_Chaves(GridCol_Chave);
            if (listChaves.Count == 0)
            {
                // An empty selection shows an information message. A mixed selection below shows a
                // warning instead.
                Util.Mensagem.Exibir_Informacao(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Titulos_Sintetico_Hibrido__NenhumMarcado);
                return false;
            }

            // The first character of each key is the natureza, and Substring(0, 1) throws on an
            // empty key. For example, "R123" gives natureza Receber and pkey "123".
            List<String> listNaturezas = listChaves.Select(c => c.Substring(0, 1)).Distinct().ToList();
            if (listNaturezas.Count > 1)
            {
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Titulos_Sintetico_Hibrido__NaturezasMisturadas);
                return false;
            }

            // listNaturezas holds exactly one entry here, because the empty and mixed cases have
            // already returned.
            Natureza = Natureza_Da_Linha(listNaturezas[0]);
            // Duplicates are not removed here, unlike in Marcados_Movimentacao.
            listPkeys = listChaves.Select(c => c.Substring(1)).ToList();

            return true;
        }

        /// <summary>
        /// Receives the first letter of a key or the GridCol_Natureza cell.
        /// </summary>
        private static eNatureza_Titulo Natureza_Da_Linha(String sNatureza)
        {
            // Only "R" maps to Receber; anything else, including empty or null, maps to Pagar.
            return sNatureza == "R" ? eNatureza_Titulo.Receber : eNatureza_Titulo.Pagar;
        }

        /// <summary>
        /// Builds keys only for refresh requests and for comparing with the focused row's key.
        /// </summary>
        private static String Chave(eNatureza_Titulo Natureza, String sPkey)
        {
            // This is the inverse of the prefix split in Pegar_Marcados. Chave(Receber, "123")
            // gives "R123", which must match GridCol_Chave for the refocus in Atualizar_Grid to
            // find the row.
            return (Natureza == eNatureza_Titulo.Receber ? "R" : "P") + sPkey;
        }

        /// <summary>
        /// Builds one restriction from the natureza, the action and the information type, then
        /// validates it. Callers simply return on false.
        /// </summary>
        private Boolean Permitir(eNatureza_Titulo Natureza, String sAcao, clsRestricoes.eTipo_Informativo Tipo, String sMetodo)
        {
            // The restriction code is the prefix, an underscore and the action, for example
            // "DRTV_FIN_RECEBER_ALTERAR". The method name plus "()" identifies the caller to
            // Validar.
            String sSufixo = Natureza == eNatureza_Titulo.Receber ? "DRTV_FIN_RECEBER" : "DRTV_FIN_PAGAR";

            var objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(Tipo, sSufixo + "_" + sAcao);

            // The two empty strings are passed to Validar as given.
            return objRestricoes.Validar(String.Empty, String.Empty, GetType().FullName + "." + sMetodo + "()");
        }

        /// <summary>
        /// Shared by every action that changes data. The key decides which row Atualizar_Grid tries
        /// to focus.
        /// </summary>
        private void Atualizar(String sChave)
        {
            var objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
            // An empty key leaves the choice of row to Atualizar_Grid, which then keeps the
            // focused row when the subscriber passes the key through.
            objEventArgs.ID_Item_Selecionado = sChave;

            // Nothing is reloaded if no handler is attached.
            if (CALTARIX_Atualizar_Grid != null)
            {
                CALTARIX_Atualizar_Grid(this, objEventArgs);
            }
        }

        #region Itens da ribbon

        private void Abrir_Titulo(Boolean bAlterar)
        {
            // A negative handle means no data row is focused, for example in an empty grid.
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // The focused row is read once, before the permission check and the dialog, so the
            // values stay fixed while the form is open.
            Int32 iID = Convert.ToInt32(bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_ID));
            String sPkey = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Pkey).ToString();
            // Any cell value other than "R" opens the pagar form.
            eNatureza_Titulo Natureza = Natureza_Da_Linha(Convert.ToString(bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Natureza)));

            // Only alteration is checked here; opening for viewing needs no permission.
            if (bAlterar && !Permitir(Natureza, "ALTERAR", clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "Abrir_Titulo"))
            {
                return;
            }

            Boolean bMovimentou = false;
            // The busy indicator covers form construction and Carregar.
            Util.Trabalho.Iniciar(true);

            if (Natureza == eNatureza_Titulo.Pagar)
            {
                var objTitulo = new Titulo_Pagar.frmTitulo_Pagar(bAlterar);
                // The item object is built with a null argument and only ID and Pkey set before it
                // is handed to Carregar.
                objTitulo.Carregar(new clsTitulo_Pagar(null) { ID = iID, Pkey = sPkey });
                // The busy indicator is stopped before ShowDialog so it is not shown while the
                // modal form is open.
                Util.Trabalho.Descansar();

                // The grid is also refreshed when the dialog is cancelled after the form reports a
                // movement.
                bMovimentou = objTitulo.ShowDialog() == DialogResult.OK || objTitulo.Movimentou;
            }
            else
            {
                var objTitulo = new frmTitulo_Receber(bAlterar);
                objTitulo.Carregar(new clsTitulo_Receber(null) { ID = iID, Pkey = sPkey });
                Util.Trabalho.Descansar();

                bMovimentou = objTitulo.ShowDialog() == DialogResult.OK || objTitulo.Movimentou;
            }

            if (bMovimentou)
            {
                // The key rebuilds the "P" or "R" form so the same row is focused again after the
                // refresh.
                Atualizar(Chave(Natureza, sPkey));
            }
        }

        private void Novo_Titulo(eNatureza_Titulo Natureza)
        {
            // Permission for new items is decided by Diretiva_Titulo_Novo rather than by Permitir.
            if (!Diretiva_Titulo_Novo.Permitir(Natureza, GetType().FullName + ".Novo_Titulo()"))
            {
                return;
            }

            if (Natureza == eNatureza_Titulo.Pagar)
            {
                // Here the busy indicator covers only form construction. Novo and ShowDialog run
                // after it has stopped.
                Util.Trabalho.Iniciar(true);
                var objTitulo = new Titulo_Pagar.frmTitulo_Pagar(true);
                Util.Trabalho.Descansar();

                objTitulo.Novo();
                // Cancel leaves the grid as it is.
                if (objTitulo.ShowDialog() == DialogResult.OK)
                {
                    // The pkey is read after OK so the refresh focuses the newly created item.
                    Atualizar(Chave(Natureza, objTitulo.Titulo_Pagar_Pkey));
                }
            }
            else
            {
                Util.Trabalho.Iniciar(true);
                var objTitulo = new frmTitulo_Receber(true);
                Util.Trabalho.Descansar();

                objTitulo.Novo();
                if (objTitulo.ShowDialog() == DialogResult.OK)
                {
                    Atualizar(Chave(Natureza, objTitulo.Titulo_Receber_Pkey));
                }
            }
        }

        private void Excluir_Titulos()
        {
            // The permission below is checked for the one natureza the marks share.
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys))
            {
                return;
            }

            if (!Permitir(Natureza, "EXCLUIR", clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "Excluir_Titulos"))
            {
                return;
            }

            // The grid is refreshed only when Excluir_Titulos reports success.
            if (Util_Financeiro.Excluir_Titulos(myOwner, listPkeys, Natureza, GetType().FullName))
            {
                // The key is empty because the focused row may be among those deleted.
                // Atualizar_Grid then looks for the old focused key and, if that row is gone,
                // leaves focus where binding put it.
                Atualizar(String.Empty);
            }
        }

        private void Novo_Titulo_Parcelado(eNatureza_Titulo Natureza)
        {
            // No permission check happens here. The calling method name goes to the form, and a
            // true result triggers the refresh.
            if (frmTitulo_Parcelado.Abrir(myOwner, Natureza, GetType().FullName + ".Novo_Titulo_Parcelado()"))
            {
                Atualizar(String.Empty);
            }
        }

        private void Lancar_Titulo_Baixar(eNatureza_Titulo Natureza)
        {
            // The new item's pkey comes back through the out parameter and is used to focus it
            // after the refresh.
            if (frmLancar_Titulo_Baixar.Abrir(myOwner, Natureza, GetType().FullName + ".Lancar_Titulo_Baixar()", out String sPkey))
            {
                // Focus moves to the newly created item.
                Atualizar(Chave(Natureza, sPkey));
            }
        }

        private void Duplicar_Titulo()
        {
            // Besides the ribbon rule, exactly one marked item is checked again here; any other
            // count returns silently.
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys) || listPkeys.Count != 1)
            {
                return;
            }

            if (Natureza == eNatureza_Titulo.Pagar)
            {
                var objTitulo = new Titulo_Pagar.frmTitulo_Pagar(true);
                // The item to copy is identified by pkey alone.
                if (!objTitulo.Carregar_Duplicado(new clsTitulo_Pagar(null) { Pkey = listPkeys[0] }))
                {
                    // The form is never shown when loading the copy fails, so it is disposed here.
                    objTitulo.Dispose();
                    return;
                }

                if (objTitulo.ShowDialog() == DialogResult.OK)
                {
                    // Focus moves to the copy's pkey, not to the original's.
                    Atualizar(Chave(Natureza, objTitulo.Titulo_Pagar_Pkey));
                }
            }
            else
            {
                var objTitulo = new frmTitulo_Receber(true);
                if (!objTitulo.Carregar_Duplicado(new clsTitulo_Receber(null) { Pkey = listPkeys[0] }))
                {
                    objTitulo.Dispose();
                    return;
                }

                if (objTitulo.ShowDialog() == DialogResult.OK)
                {
                    Atualizar(Chave(Natureza, objTitulo.Titulo_Receber_Pkey));
                }
            }
        }

        private void Repetir_Titulo()
        {
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys) || listPkeys.Count != 1)
            {
                return;
            }

            // The marked row's pkey and natureza go to the form. No permission check happens here.
            if (frmRepetir_Titulo.Abrir(myOwner, listPkeys[0], Natureza, GetType().FullName + ".Repetir_Titulo()"))
            {
                // After repeating, focus returns to the original item.
                Atualizar(Chave(Natureza, listPkeys[0]));
            }
        }

        private void Renegociar_Titulos()
        {
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys))
            {
                return;
            }

            // Renegotiation and mass alteration refresh with an empty key, so focus is left to
            // Atualizar_Grid.
            if (frmRenegociar_Titulos.Abrir(myOwner, listPkeys, Natureza, GetType().FullName + ".Renegociar_Titulos()"))
            {
                Atualizar(String.Empty);
            }
        }

        private void Alteracao_Massa()
        {
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys))
            {
                return;
            }

            // A true result from Alterar refreshes the grid with an empty key.
            if (Alteracao_Massa_Titulos.Alterar(myOwner, listPkeys, Natureza, GetType().FullName + ".Alteracao_Massa"))
            {
                Atualizar(String.Empty);
            }
        }

        private void Abrir_Eventos_Do_Titulo()
        {
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // Read from the focused row before the busy indicator starts. Documento falls back to
            // empty when its cell is null.
            Int32 iID = Convert.ToInt32(bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_ID));
            String sPkey = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Pkey).ToString();
            String sDocumento = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Documento)?.ToString() ?? String.Empty;
            eNatureza_Titulo Natureza = Natureza_Da_Linha(Convert.ToString(bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Natureza)));

            Util.Trabalho.Iniciar(true);

            frmEvento_FollowUp_Browser objEventos;
            // The same browser form takes a pagar or receber item, built with the focused row's
            // ID, Pkey and Documento.
            if (Natureza == eNatureza_Titulo.Pagar)
            {
                objEventos = new frmEvento_FollowUp_Browser(new clsTitulo_Pagar(null) { ID = iID, Pkey = sPkey, Documento = sDocumento });
            }
            else
            {
                objEventos = new frmEvento_FollowUp_Browser(new clsTitulo_Receber(null) { ID = iID, Pkey = sPkey, Documento = sDocumento });
            }

            // The busy indicator is stopped before the modal form opens. The grid is not refreshed
            // after the follow-up form closes.
            Util.Trabalho.Descansar();
            // The result of the dialog is not used.
            objEventos.ShowDialog();
        }

        private void Abrir_Cheques_Do_Titulo()
        {
            if (bandedGridView_Sintetico.FocusedRowHandle < 0)
            {
                // This acts on the focused row, not on the marked rows, although it uses the "none
                // marked" message.
                Util.Mensagem.Exibir_Informacao(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Titulos_Sintetico_Hibrido__NenhumMarcado);
                return;
            }

            String sPkey = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Pkey)?.ToString() ?? String.Empty;
            // Trim removes spaces around the document and party, so the caption reads, for
            // example, "123 (Name)".
            String sDocumento = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Documento)?.ToString().Trim() ?? String.Empty;
            String sParte = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Parte_Rzs)?.ToString().Trim() ?? String.Empty;

            eNatureza_Titulo Natureza = Natureza_Da_Linha(Convert.ToString(bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Natureza)));

            // The caption is "document (party)". A null pkey is passed as empty.
            frmManutencao_Cheques.Abrir(sPkey, Natureza == eNatureza_Titulo.Receber, sDocumento + " (" + sParte + ")");
        }

        private void Novo_Cheque_Para_Titulos()
        {
            // All marked items must share one natureza. Their pkeys go to the new cheque.
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys))
            {
                return;
            }

            // Built with the current session. It holds a connection only during the preparation
            // step.
            var objCheque = new Manutencao_Cheque(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient objConexao = null;
            Exception objErro = null;
            try
            {
                // Errors from Preparar_Novo_Para_Titulos, whether returned or thrown, are handled
                // the same way after the finally block.
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objCheque.Conexao = objConexao;
                // Returns an Exception object instead of throwing for errors it reports. Null
                // means the preparation succeeded.
                objErro = objCheque.Preparar_Novo_Para_Titulos(Natureza == eNatureza_Titulo.Receber, listPkeys);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                // The busy indicator stops before any error message or form appears.
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                // The connection is closed and detached before the form opens, so frmCheque
                // receives the object without it. The grid is not refreshed afterwards.
                objCheque.Conexao = null;
            }

            if (objErro != null)
            {
                // Reports the error and opens no form.
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // The form receives the prepared object, now without a connection.
            var objFormulario = new frmCheque(objCheque);
            objFormulario.ShowDialog();
        }

        private void Atrelar_Cheques_Aos_Titulos()
        {
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys))
            {
                return;
            }

            // Unlike Novo_Cheque_Para_Titulos, no connection is opened here and no try block
            // surrounds Definir_Titulos.
            var objAtrelar = new Atrelar_Cheques(Util.Sessao.Sessao_Atual);
            // A returned error stops the method before the form opens.
            Exception objErro = objAtrelar.Definir_Titulos(Natureza == eNatureza_Titulo.Receber, listPkeys);
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // só exibe os dados do título quando há exatamente um marcado e ele é o da linha focada
            String sTitulo_ID = String.Empty;
            if (listPkeys.Count == 1 && bandedGridView_Sintetico.FocusedRowHandle >= 0 &&
                Convert.ToString(bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Chave)) == Chave(Natureza, listPkeys[0]))
            {
                // A null cell gives null through ?. and concatenates as empty. For example, a null
                // document with party "X" gives " (X)".
                sTitulo_ID = bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Documento)?.ToString().Trim() + " (" + bandedGridView_Sintetico.GetFocusedRowCellValue(GridCol_Parte_Rzs)?.ToString().Trim() + ")";
            }

            // sTitulo_ID stays empty unless the single marked item is also the focused row.
            var objFormulario = new frmAtrelar_Cheques(objAtrelar, sTitulo_ID);
            // The dialog result is not used, and the grid is not refreshed.
            objFormulario.ShowDialog();
        }

        #endregion

        #region Movimentação, Borderô e CNAB

        /// <summary>
        /// Fornece os títulos marcados aos botões de movimentação. Exige uma única natureza entre os
        /// marcados e, quando bAvisar, avisa o usuário e valida a permissão de alteração.
        /// </summary>
        private Util_Financeiro.Titulos_Marcados Marcados_Movimentacao(Boolean bAvisar)
        {
            // Unlike Pegar_Marcados, this accepts an empty selection. It returns null both when
            // nothing is marked and when naturezas are mixed, and it shows messages only when
            // bAvisar is true.
            List<String> listChaves = bandedGridView_Sintetico.CALTARIX_Pegar_Chaves(GridCol_Chave);
            // An empty key list gives zero naturezas, which takes the no-marks branch below.
            List<String> listNaturezas = listChaves.Select(c => c.Substring(0, 1)).Distinct().ToList();

            if (listNaturezas.Count != 1)
            {
                if (bAvisar)
                {
                    if (listNaturezas.Count == 0)
                    {
                        Util.Mensagem.Exibir_Informacao(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Titulos_Sintetico_Hibrido__NenhumMarcado);
                    }
                    else
                    {
                        Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Titulos_Sintetico_Hibrido__NaturezasMisturadas);
                    }
                }
                // Callers get null both for no marks and for mixed naturezas. A refused permission
                // below returns null as well.
                return null;
            }

            // Natureza_Da_Linha maps any letter other than "R" to Pagar, so Eh_Pagar is true for
            // "P".
            eNatureza_Titulo Natureza = Natureza_Da_Linha(listNaturezas[0]);
            // The alteration permission is checked only when bAvisar is true.
            if (bAvisar && !Permitir(Natureza, "ALTERAR", clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "Marcados_Movimentacao"))
            {
                return null;
            }

            // Here the pkeys have duplicates removed, and IDs come from the loaded items rather
            // than from the keys.
            return new Util_Financeiro.Titulos_Marcados
            {
                Eh_Pagar = Natureza == eNatureza_Titulo.Pagar,
                Pkeys = listChaves.Select(c => c.Substring(1)).Distinct().ToList(),
                IDs = IDs_Das_Chaves(listChaves)
            };
        }

        /// <summary>
        /// Ids, sem repetição, dos itens carregados cujas chaves estão na lista.
        /// </summary>
        private List<String> IDs_Das_Chaves(List<String> listChaves)
        {
            // The HashSet makes each lookup constant time, so the filter stays linear in the
            // number of loaded items.
            var hsChaves = new HashSet<String>(listChaves);
            // Keys not found among the loaded items are ignored, and equal ids collapse. For
            // example, two matching rows with id 7 give a single "7".
            return mySintetico?.Itens.Where(i => hsChaves.Contains(i.GridCol_Chave)).Select(i => i.GridCol_ID.ToString()).Distinct().ToList() ?? new List<String>();
        }

        private void Novo_Bordero()
        {
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys))
            {
                return;
            }

            // Payment batches accept only payable items; mixed naturezas were already rejected by
            // Pegar_Marcados.
            if (Natureza != eNatureza_Titulo.Pagar)
            {
                // Shown after the natureza check and before any permission check or connection.
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Titulos_Sintetico_Hibrido__SomentePagar);
                return;
            }

            // Permission is checked for Pagar, the only natureza that reaches this point.
            if (!Permitir(Natureza, "ALTERAR", clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "Novo_Bordero"))
            {
                return;
            }

            // The fully qualified type name keeps this type distinct from the Bordero namespaces
            // imported at the top.
            BriveVan.Negocios.Financeiro.Bordero.Bordero objBordero = null;
            ConexaoSqlClient objConexao = null;
            Exception objErro = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                // A new connection for this call. The finally block closes it whether loading
                // succeeds or fails.
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objBordero = new BriveVan.Negocios.Financeiro.Bordero.Bordero(Util.Sessao.Sessao_Atual, objConexao);
                // A returned error and a thrown error are both handled after the finally block,
                // with the same reporting path.
                objErro = objBordero.Carregar_Titulos(listPkeys);
            }
            catch (Exception ex)
            {
                objErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                // objBordero may be null if its constructor threw. Otherwise it is detached from
                // the closed connection before the form is shown.
                if (objBordero != null)
                {
                    objBordero.Conexao = null;
                }
            }

            if (objErro != null)
            {
                // Reports the error and opens no form.
                Util.Erros.Processar_Erro(objErro);
                return;
            }

            // objBordero is not null here: if its creation had failed, the exception would be in
            // objErro and the method would have returned.
            var objFormulario = new frmBordero_Novo(objBordero);
            if (objFormulario.ShowDialog() == DialogResult.OK)
            {
                // The batch number is read from the form only after OK.
                Util.Mensagem.Exibir_Informacao("Borderô de Pagamento número " + objFormulario.Bordero_Numero + " gerado com sucesso.");
                // Refreshed with an empty key, because the items in the new borderô stay in the
                // grid and focus can stay where it was.
                Atualizar(String.Empty);
            }
        }

        private void Baixar_Bordero()
        {
            // No marked rows are needed; the form picks its own batches. The grid is refreshed
            // only when a payment was actually recorded.
            if (!Permitir(eNatureza_Titulo.Pagar, "ALTERAR", clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "Baixar_Bordero"))
            {
                return;
            }

            var objFormulario = new frmBordero_Baixa();
            // The dialog result is not used. Only Houve_Baixa decides the refresh.
            objFormulario.ShowDialog();

            if (objFormulario.Houve_Baixa)
            {
                Atualizar(String.Empty);
            }
        }

        private void Gerar_Remessa_CNAB()
        {
            if (!Pegar_Marcados(out eNatureza_Titulo Natureza, out List<String> listPkeys))
            {
                return;
            }

            // Remittance files accept only receivable items.
            if (Natureza != eNatureza_Titulo.Receber)
            {
                // Shown after the natureza check and before the permission check.
                Util.Mensagem.Exibir_Aviso(BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Titulos_Sintetico_Hibrido__SomenteReceber);
                return;
            }

            // Permission is checked for Receber, the only natureza that reaches this point.
            if (!Permitir(eNatureza_Titulo.Receber, "ALTERAR", clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "Gerar_Remessa_CNAB"))
            {
                return;
            }

            // The remittance is built from the ids of the loaded items, not from the pkeys. The
            // grid is not refreshed afterwards.
            Util_Financeiro.Gerar_Remessa_Cobranca(myOwner, IDs_Das_Chaves(bandedGridView_Sintetico.CALTARIX_Pegar_Chaves(GridCol_Chave)));
        }

        #endregion

        #endregion

        #region Component Designer generated code

        protected override void Dispose(Boolean disposing)
        {
            // Only components registered in the container are disposed here. The ImageList and
            // repository items created in Inicializar_Componentes are not registered there.
            if (disposing && components != null)
            {
                // Disposes the SVG collection and any other component registered in the container.
                components.Dispose();
            }
            // The base call disposes the child controls, including the grid and the options panel.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls inside BeginInit and EndInit pairs, so the grid applies bands,
        /// columns and summaries in one pass. ColumnAutoWidth is off and most columns have fixed
        /// widths, so wide bands scroll horizontally. Money columns use {0:C2} with Selection sums.
        /// Parte_Rzs has a Count summary over all rows. The footer's view-wide Near alignment is
        /// overridden per cell by the CustomDrawFooterCell handler. The saldo column is captioned
        /// "Líquido" but bound to GridCol_Saldo.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Titulos_Sintetico_Hibrido));
            this.panelControl_Opcoes_Grid = new PanelControl();
            this.caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new GridControl();
            this.bandedGridView_Sintetico = new BandedGridView();
            this.gridBand_Titulo = new GridBand();
            this.bandedGridColumn_Natureza = new BandedGridColumn();
            this.bandedGridColumn_Auditado = new BandedGridColumn();
            this.bandedGridColumn_Eventos = new BandedGridColumn();
            this.bandedGridColumn_Emissao = new BandedGridColumn();
            this.bandedGridColumn_Vencimento = new BandedGridColumn();
            this.bandedGridColumn_Documento = new BandedGridColumn();
            this.bandedGridColumn_Parte_Rzs = new BandedGridColumn();
            this.bandedGridColumn_Descricao = new BandedGridColumn();
            this.gridBand_Pagar = new GridBand();
            this.bandedGridColumn_Pagar_Valor_Emissao = new BandedGridColumn();
            this.bandedGridColumn_Pagar_Valor_Liquido = new BandedGridColumn();
            this.bandedGridColumn_Pagar_Valor_Quitado = new BandedGridColumn();
            this.gridBand_Receber = new GridBand();
            this.bandedGridColumn_Receber_Valor_Emissao = new BandedGridColumn();
            this.bandedGridColumn_Receber_Valor_Liquido = new BandedGridColumn();
            this.bandedGridColumn_Receber_Valor_Quitado = new BandedGridColumn();
            this.gridBand_Saldo = new GridBand();
            this.bandedGridColumn_Saldo = new BandedGridColumn();
            this.gridBand_Outros = new GridBand();
            this.bandedGridColumn_Parte_Fantasia = new BandedGridColumn();
            this.bandedGridColumn_Filial = new BandedGridColumn();
            this.bandedGridColumn_Plano_Conta = new BandedGridColumn();
            this.bandedGridColumn_Grupo_Plano_Conta = new BandedGridColumn();
            this.bandedGridColumn_Carteira = new BandedGridColumn();
            this.bandedGridColumn_Tipo_Pagamento = new BandedGridColumn();
            this.bandedGridColumn_Banco_Portador = new BandedGridColumn();
            this.bandedGridColumn_Observacoes = new BandedGridColumn();
            this.svgImageCollection = new SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new Point(600, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new Size(307, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = DockStyle.Fill;
            this.gridControl_Sintetico.Location = new Point(0, 36);
            this.gridControl_Sintetico.MainView = this.bandedGridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] { this.bandedGridView_Sintetico });
            // 
            // bandedGridView_Sintetico
            // 
            this.bandedGridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.bandedGridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
            this.bandedGridView_Sintetico.Bands.AddRange(new GridBand[] {
                this.gridBand_Titulo,
                this.gridBand_Pagar,
                this.gridBand_Receber,
                this.gridBand_Saldo,
                this.gridBand_Outros});
            this.bandedGridView_Sintetico.Columns.AddRange(new BandedGridColumn[] {
                this.bandedGridColumn_Natureza,
                this.bandedGridColumn_Auditado,
                this.bandedGridColumn_Eventos,
                this.bandedGridColumn_Emissao,
                this.bandedGridColumn_Vencimento,
                this.bandedGridColumn_Documento,
                this.bandedGridColumn_Parte_Rzs,
                this.bandedGridColumn_Descricao,
                this.bandedGridColumn_Pagar_Valor_Emissao,
                this.bandedGridColumn_Pagar_Valor_Liquido,
                this.bandedGridColumn_Pagar_Valor_Quitado,
                this.bandedGridColumn_Receber_Valor_Emissao,
                this.bandedGridColumn_Receber_Valor_Liquido,
                this.bandedGridColumn_Receber_Valor_Quitado,
                this.bandedGridColumn_Saldo,
                this.bandedGridColumn_Parte_Fantasia,
                this.bandedGridColumn_Filial,
                this.bandedGridColumn_Plano_Conta,
                this.bandedGridColumn_Grupo_Plano_Conta,
                this.bandedGridColumn_Carteira,
                this.bandedGridColumn_Tipo_Pagamento,
                this.bandedGridColumn_Banco_Portador,
                this.bandedGridColumn_Observacoes});
            this.bandedGridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.bandedGridView_Sintetico.Name = "bandedGridView_Sintetico";
            this.bandedGridView_Sintetico.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridBand_Titulo
            // 
            this.gridBand_Titulo.Caption = "Título";
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Natureza);
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Auditado);
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Eventos);
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Emissao);
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Vencimento);
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Documento);
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Parte_Rzs);
            this.gridBand_Titulo.Columns.Add(this.bandedGridColumn_Descricao);
            this.gridBand_Titulo.Name = "gridBand_Titulo";
            this.gridBand_Titulo.VisibleIndex = 0;
            this.gridBand_Titulo.Width = 975;
            // 
            // bandedGridColumn_Natureza
            // 
            this.bandedGridColumn_Natureza.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn_Natureza.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandedGridColumn_Natureza.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Natureza.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandedGridColumn_Natureza.Caption = "Natureza";
            this.bandedGridColumn_Natureza.FieldName = "GridCol_Natureza";
            this.bandedGridColumn_Natureza.Name = "bandedGridColumn_Natureza";
            this.bandedGridColumn_Natureza.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Natureza.Visible = true;
            this.bandedGridColumn_Natureza.Width = 75;
            // 
            // bandedGridColumn_Auditado
            // 
            this.bandedGridColumn_Auditado.FieldName = "GridCol_Auditado";
            this.bandedGridColumn_Auditado.ImageOptions.Alignment = StringAlignment.Center;
            this.bandedGridColumn_Auditado.Name = "bandedGridColumn_Auditado";
            this.bandedGridColumn_Auditado.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Auditado.OptionsColumn.ShowCaption = false;
            this.bandedGridColumn_Auditado.Visible = true;
            this.bandedGridColumn_Auditado.Width = 40;
            // 
            // bandedGridColumn_Eventos
            // 
            this.bandedGridColumn_Eventos.FieldName = "GridCol_Eventos";
            this.bandedGridColumn_Eventos.ImageOptions.Alignment = StringAlignment.Center;
            this.bandedGridColumn_Eventos.Name = "bandedGridColumn_Eventos";
            this.bandedGridColumn_Eventos.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Eventos.OptionsColumn.ShowCaption = false;
            this.bandedGridColumn_Eventos.Visible = true;
            this.bandedGridColumn_Eventos.Width = 40;
            // 
            // bandedGridColumn_Emissao
            // 
            this.bandedGridColumn_Emissao.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn_Emissao.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandedGridColumn_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Emissao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandedGridColumn_Emissao.Caption = "Emissão";
            this.bandedGridColumn_Emissao.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.bandedGridColumn_Emissao.DisplayFormat.FormatType = FormatType.DateTime;
            this.bandedGridColumn_Emissao.FieldName = "GridCol_Emissao";
            this.bandedGridColumn_Emissao.Name = "bandedGridColumn_Emissao";
            this.bandedGridColumn_Emissao.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Emissao.Visible = true;
            this.bandedGridColumn_Emissao.Width = 90;
            // 
            // bandedGridColumn_Vencimento
            // 
            this.bandedGridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandedGridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.bandedGridColumn_Vencimento.Caption = "Vencimento";
            this.bandedGridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.bandedGridColumn_Vencimento.DisplayFormat.FormatType = FormatType.DateTime;
            this.bandedGridColumn_Vencimento.FieldName = "GridCol_Vencimento";
            this.bandedGridColumn_Vencimento.Name = "bandedGridColumn_Vencimento";
            this.bandedGridColumn_Vencimento.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Vencimento.Visible = true;
            this.bandedGridColumn_Vencimento.Width = 90;
            // 
            // bandedGridColumn_Documento
            // 
            this.bandedGridColumn_Documento.Caption = "Documento";
            this.bandedGridColumn_Documento.FieldName = "GridCol_Documento";
            this.bandedGridColumn_Documento.Name = "bandedGridColumn_Documento";
            this.bandedGridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Documento.Visible = true;
            this.bandedGridColumn_Documento.Width = 100;
            // 
            // bandedGridColumn_Parte_Rzs
            // 
            this.bandedGridColumn_Parte_Rzs.Caption = "Cliente / Fornecedor (Rzs)";
            this.bandedGridColumn_Parte_Rzs.FieldName = "GridCol_Parte_Rzs";
            this.bandedGridColumn_Parte_Rzs.Name = "bandedGridColumn_Parte_Rzs";
            this.bandedGridColumn_Parte_Rzs.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Parte_Rzs", "{0} títulos encontrados...")});
            this.bandedGridColumn_Parte_Rzs.Visible = true;
            this.bandedGridColumn_Parte_Rzs.Width = 270;
            // 
            // bandedGridColumn_Descricao
            // 
            this.bandedGridColumn_Descricao.Caption = "Descrição";
            this.bandedGridColumn_Descricao.FieldName = "GridCol_Descricao";
            this.bandedGridColumn_Descricao.Name = "bandedGridColumn_Descricao";
            this.bandedGridColumn_Descricao.Visible = true;
            this.bandedGridColumn_Descricao.Width = 270;
            // 
            // gridBand_Pagar
            // 
            this.gridBand_Pagar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Pagar.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand_Pagar.Caption = "A Pagar";
            this.gridBand_Pagar.Columns.Add(this.bandedGridColumn_Pagar_Valor_Emissao);
            this.gridBand_Pagar.Columns.Add(this.bandedGridColumn_Pagar_Valor_Liquido);
            this.gridBand_Pagar.Columns.Add(this.bandedGridColumn_Pagar_Valor_Quitado);
            this.gridBand_Pagar.Name = "gridBand_Pagar";
            this.gridBand_Pagar.VisibleIndex = 1;
            this.gridBand_Pagar.Width = 330;
            // 
            // bandedGridColumn_Pagar_Valor_Emissao
            // 
            this.bandedGridColumn_Pagar_Valor_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Pagar_Valor_Emissao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.bandedGridColumn_Pagar_Valor_Emissao.Caption = "Valor Emissão";
            this.bandedGridColumn_Pagar_Valor_Emissao.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn_Pagar_Valor_Emissao.DisplayFormat.FormatType = FormatType.Numeric;
            this.bandedGridColumn_Pagar_Valor_Emissao.FieldName = "GridCol_Pagar_Valor_Emissao";
            this.bandedGridColumn_Pagar_Valor_Emissao.Name = "bandedGridColumn_Pagar_Valor_Emissao";
            this.bandedGridColumn_Pagar_Valor_Emissao.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Pagar_Valor_Emissao.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Pagar_Valor_Emissao", "{0:C2}")});
            this.bandedGridColumn_Pagar_Valor_Emissao.Visible = true;
            this.bandedGridColumn_Pagar_Valor_Emissao.Width = 110;
            // 
            // bandedGridColumn_Pagar_Valor_Liquido
            // 
            this.bandedGridColumn_Pagar_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Pagar_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.bandedGridColumn_Pagar_Valor_Liquido.Caption = "Valor Líquido";
            this.bandedGridColumn_Pagar_Valor_Liquido.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn_Pagar_Valor_Liquido.DisplayFormat.FormatType = FormatType.Numeric;
            this.bandedGridColumn_Pagar_Valor_Liquido.FieldName = "GridCol_Pagar_Valor_Liquido";
            this.bandedGridColumn_Pagar_Valor_Liquido.Name = "bandedGridColumn_Pagar_Valor_Liquido";
            this.bandedGridColumn_Pagar_Valor_Liquido.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Pagar_Valor_Liquido.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Pagar_Valor_Liquido", "{0:C2}")});
            this.bandedGridColumn_Pagar_Valor_Liquido.Visible = true;
            this.bandedGridColumn_Pagar_Valor_Liquido.Width = 110;
            // 
            // bandedGridColumn_Pagar_Valor_Quitado
            // 
            this.bandedGridColumn_Pagar_Valor_Quitado.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Pagar_Valor_Quitado.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.bandedGridColumn_Pagar_Valor_Quitado.Caption = "Valor Quitado";
            this.bandedGridColumn_Pagar_Valor_Quitado.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn_Pagar_Valor_Quitado.DisplayFormat.FormatType = FormatType.Numeric;
            this.bandedGridColumn_Pagar_Valor_Quitado.FieldName = "GridCol_Pagar_Valor_Quitado";
            this.bandedGridColumn_Pagar_Valor_Quitado.Name = "bandedGridColumn_Pagar_Valor_Quitado";
            this.bandedGridColumn_Pagar_Valor_Quitado.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Pagar_Valor_Quitado.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Pagar_Valor_Quitado", "{0:C2}")});
            this.bandedGridColumn_Pagar_Valor_Quitado.Visible = true;
            this.bandedGridColumn_Pagar_Valor_Quitado.Width = 110;
            // 
            // gridBand_Receber
            // 
            this.gridBand_Receber.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Receber.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand_Receber.Caption = "A Receber";
            this.gridBand_Receber.Columns.Add(this.bandedGridColumn_Receber_Valor_Emissao);
            this.gridBand_Receber.Columns.Add(this.bandedGridColumn_Receber_Valor_Liquido);
            this.gridBand_Receber.Columns.Add(this.bandedGridColumn_Receber_Valor_Quitado);
            this.gridBand_Receber.Name = "gridBand_Receber";
            this.gridBand_Receber.VisibleIndex = 2;
            this.gridBand_Receber.Width = 330;
            // 
            // bandedGridColumn_Receber_Valor_Emissao
            // 
            this.bandedGridColumn_Receber_Valor_Emissao.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Receber_Valor_Emissao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.bandedGridColumn_Receber_Valor_Emissao.Caption = "Valor Emissão";
            this.bandedGridColumn_Receber_Valor_Emissao.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn_Receber_Valor_Emissao.DisplayFormat.FormatType = FormatType.Numeric;
            this.bandedGridColumn_Receber_Valor_Emissao.FieldName = "GridCol_Receber_Valor_Emissao";
            this.bandedGridColumn_Receber_Valor_Emissao.Name = "bandedGridColumn_Receber_Valor_Emissao";
            this.bandedGridColumn_Receber_Valor_Emissao.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Receber_Valor_Emissao.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Receber_Valor_Emissao", "{0:C2}")});
            this.bandedGridColumn_Receber_Valor_Emissao.Visible = true;
            this.bandedGridColumn_Receber_Valor_Emissao.Width = 110;
            // 
            // bandedGridColumn_Receber_Valor_Liquido
            // 
            this.bandedGridColumn_Receber_Valor_Liquido.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Receber_Valor_Liquido.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.bandedGridColumn_Receber_Valor_Liquido.Caption = "Valor Líquido";
            this.bandedGridColumn_Receber_Valor_Liquido.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn_Receber_Valor_Liquido.DisplayFormat.FormatType = FormatType.Numeric;
            this.bandedGridColumn_Receber_Valor_Liquido.FieldName = "GridCol_Receber_Valor_Liquido";
            this.bandedGridColumn_Receber_Valor_Liquido.Name = "bandedGridColumn_Receber_Valor_Liquido";
            this.bandedGridColumn_Receber_Valor_Liquido.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Receber_Valor_Liquido.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Receber_Valor_Liquido", "{0:C2}")});
            this.bandedGridColumn_Receber_Valor_Liquido.Visible = true;
            this.bandedGridColumn_Receber_Valor_Liquido.Width = 110;
            // 
            // bandedGridColumn_Receber_Valor_Quitado
            // 
            this.bandedGridColumn_Receber_Valor_Quitado.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Receber_Valor_Quitado.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.bandedGridColumn_Receber_Valor_Quitado.Caption = "Valor Quitado";
            this.bandedGridColumn_Receber_Valor_Quitado.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn_Receber_Valor_Quitado.DisplayFormat.FormatType = FormatType.Numeric;
            this.bandedGridColumn_Receber_Valor_Quitado.FieldName = "GridCol_Receber_Valor_Quitado";
            this.bandedGridColumn_Receber_Valor_Quitado.Name = "bandedGridColumn_Receber_Valor_Quitado";
            this.bandedGridColumn_Receber_Valor_Quitado.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Receber_Valor_Quitado.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Receber_Valor_Quitado", "{0:C2}")});
            this.bandedGridColumn_Receber_Valor_Quitado.Visible = true;
            this.bandedGridColumn_Receber_Valor_Quitado.Width = 110;
            // 
            // gridBand_Saldo
            // 
            this.gridBand_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand_Saldo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            this.gridBand_Saldo.Caption = "Saldo";
            this.gridBand_Saldo.Columns.Add(this.bandedGridColumn_Saldo);
            this.gridBand_Saldo.Name = "gridBand_Saldo";
            this.gridBand_Saldo.VisibleIndex = 3;
            this.gridBand_Saldo.Width = 120;
            // 
            // bandedGridColumn_Saldo
            // 
            this.bandedGridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            this.bandedGridColumn_Saldo.Caption = "Líquido";
            this.bandedGridColumn_Saldo.DisplayFormat.FormatString = "{0:C2}";
            this.bandedGridColumn_Saldo.DisplayFormat.FormatType = FormatType.Numeric;
            this.bandedGridColumn_Saldo.FieldName = "GridCol_Saldo";
            this.bandedGridColumn_Saldo.Name = "bandedGridColumn_Saldo";
            this.bandedGridColumn_Saldo.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn_Saldo.Summary.AddRange(new GridSummaryItem[] {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Saldo", "{0:C2}")});
            this.bandedGridColumn_Saldo.Visible = true;
            this.bandedGridColumn_Saldo.Width = 120;
            // 
            // gridBand_Outros
            // 
            this.gridBand_Outros.Caption = "Outros Dados";
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Parte_Fantasia);
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Filial);
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Plano_Conta);
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Grupo_Plano_Conta);
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Carteira);
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Tipo_Pagamento);
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Banco_Portador);
            this.gridBand_Outros.Columns.Add(this.bandedGridColumn_Observacoes);
            this.gridBand_Outros.Name = "gridBand_Outros";
            this.gridBand_Outros.VisibleIndex = 4;
            this.gridBand_Outros.Width = 1150;
            // 
            // bandedGridColumn_Parte_Fantasia
            // 
            this.bandedGridColumn_Parte_Fantasia.Caption = "Cliente / Fornecedor (Fantasia)";
            this.bandedGridColumn_Parte_Fantasia.FieldName = "GridCol_Parte_Fantasia";
            this.bandedGridColumn_Parte_Fantasia.Name = "bandedGridColumn_Parte_Fantasia";
            this.bandedGridColumn_Parte_Fantasia.Visible = true;
            this.bandedGridColumn_Parte_Fantasia.Width = 200;
            // 
            // bandedGridColumn_Filial
            // 
            this.bandedGridColumn_Filial.Caption = "Filial";
            this.bandedGridColumn_Filial.FieldName = "GridCol_Filial";
            this.bandedGridColumn_Filial.Name = "bandedGridColumn_Filial";
            this.bandedGridColumn_Filial.Visible = true;
            this.bandedGridColumn_Filial.Width = 100;
            // 
            // bandedGridColumn_Plano_Conta
            // 
            this.bandedGridColumn_Plano_Conta.Caption = "Plano de Contas";
            this.bandedGridColumn_Plano_Conta.FieldName = "GridCol_Plano_Conta";
            this.bandedGridColumn_Plano_Conta.Name = "bandedGridColumn_Plano_Conta";
            this.bandedGridColumn_Plano_Conta.Visible = true;
            this.bandedGridColumn_Plano_Conta.Width = 150;
            // 
            // bandedGridColumn_Grupo_Plano_Conta
            // 
            this.bandedGridColumn_Grupo_Plano_Conta.Caption = "Grupo do Plano";
            this.bandedGridColumn_Grupo_Plano_Conta.FieldName = "GridCol_Grupo_Plano_Conta";
            this.bandedGridColumn_Grupo_Plano_Conta.Name = "bandedGridColumn_Grupo_Plano_Conta";
            this.bandedGridColumn_Grupo_Plano_Conta.Visible = true;
            this.bandedGridColumn_Grupo_Plano_Conta.Width = 120;
            // 
            // bandedGridColumn_Carteira
            // 
            this.bandedGridColumn_Carteira.Caption = "Carteira";
            this.bandedGridColumn_Carteira.FieldName = "GridCol_Carteira";
            this.bandedGridColumn_Carteira.Name = "bandedGridColumn_Carteira";
            this.bandedGridColumn_Carteira.Visible = true;
            this.bandedGridColumn_Carteira.Width = 120;
            // 
            // bandedGridColumn_Tipo_Pagamento
            // 
            this.bandedGridColumn_Tipo_Pagamento.Caption = "Tipo de Pagamento";
            this.bandedGridColumn_Tipo_Pagamento.FieldName = "GridCol_Tipo_Pagamento";
            this.bandedGridColumn_Tipo_Pagamento.Name = "bandedGridColumn_Tipo_Pagamento";
            this.bandedGridColumn_Tipo_Pagamento.Visible = true;
            this.bandedGridColumn_Tipo_Pagamento.Width = 120;
            // 
            // bandedGridColumn_Banco_Portador
            // 
            this.bandedGridColumn_Banco_Portador.Caption = "Banco Portador";
            this.bandedGridColumn_Banco_Portador.FieldName = "GridCol_Banco_Portador";
            this.bandedGridColumn_Banco_Portador.Name = "bandedGridColumn_Banco_Portador";
            this.bandedGridColumn_Banco_Portador.Visible = true;
            this.bandedGridColumn_Banco_Portador.Width = 120;
            // 
            // bandedGridColumn_Observacoes
            // 
            this.bandedGridColumn_Observacoes.Caption = "Observações";
            this.bandedGridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.bandedGridColumn_Observacoes.Name = "bandedGridColumn_Observacoes";
            this.bandedGridColumn_Observacoes.Visible = true;
            this.bandedGridColumn_Observacoes.Width = 220;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("next7days", "image://svgimages/scheduling/next7days.svg");
            this.svgImageCollection.Add("check", "image://svgimages/diagramicons/check.svg");
            this.svgImageCollection.Add("del", "image://svgimages/diagramicons/del.svg");
            this.svgImageCollection.Add("duplicar", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.duplicar"))));
            this.svgImageCollection.Add("repetir", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.repetir"))));
            this.svgImageCollection.Add("alteracao_massa", "image://svgimages/richedit/trackingchanges_allmarkup.svg");
            this.svgImageCollection.Add("addfile", "image://svgimages/outlook inspired/addfile.svg");
            this.svgImageCollection.Add("bo_rules", "image://svgimages/business objects/bo_rules.svg");
            this.svgImageCollection.Add("business_cash", "image://svgimages/icon builder/business_cash.svg");
            this.svgImageCollection.Add("productquickcomparisons", "image://svgimages/outlook inspired/productquickcomparisons.svg");
            this.svgImageCollection.Add("currency", "image://svgimages/dashboards/currency.svg");
            this.svgImageCollection.Add("refund", "image://svgimages/outlook inspired/refund.svg");
            this.svgImageCollection.Add("barcode", "image://svgimages/content/barcode.svg");
            // 
            // uscManutencao_Titulos_Sintetico_Hibrido
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Titulos_Sintetico_Hibrido";
            this.Size = new Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
