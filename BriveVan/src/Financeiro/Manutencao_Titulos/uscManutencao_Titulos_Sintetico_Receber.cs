/*
 * Lists accounts-receivable titles in a DevExpress grid and builds the ribbon actions that work on
 * them. The host sets CALTARIX_Painel_Filtros, subscribes to CALTARIX_Atualizar_Grid, calls
 * Criar_Ribbon with a ribbon page and calls Carregar. After that it answers each refresh request
 * by loading the titles itself and passing them back through Atualizar_Grid, with an optional Pkey
 * to refocus. Focus, selection and filter changes rerun Gerenciar_Ribbon, which enables buttons
 * from the marked Pkey list and from permission flags read once at initialization. Ribbon actions
 * open dialogs owned by the form given to the constructor and raise a refresh when a dialog
 * reports a change. Inline edits in five columns are written straight to the database from the
 * ValidatingEditor handler.
 */
#region Classes Utilizadas

using CALTARIX;
using CALTARIX.Extensions;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.CRM.FollowUp;
using BriveVan.Financeiro.CNAB;
using BriveVan.Financeiro.Cheques;
using BriveVan.Financeiro.Desconto_Titulo;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;
using BriveVan.Financeiro.Periodo_Permitido;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Negocios.Financeiro.Titulo_Receber;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CALTARIX.Resources;
using static CALTARIX.Resources.Icones_16;
using static CALTARIX.Resources.Icones_32;
using static CALTARIX.Winforms.Util.Funcoes_RibbonControl;
using static BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool;
using static BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT;
using static BriveVan.Componentes.CALTARIXOpcoesGridView;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtImage;
using static BriveVan.Componentes.Extensoes.ExtRibbonControl;
using static BriveVan.Componentes.Extensoes.ExtRibbonPage;
using static BriveVan.Componentes.Extensoes.ExtRibbonPageGroup;
using static BriveVan.Componentes.Util.Financeiro;
using static BriveVan.Financeiro.Manutencao_Titulos.Comum.Alteracao_Massa_Titulos;
using static BriveVan.Financeiro.Manutencao_Titulos.Comum.frmLancar_Titulo_Baixar;
using static BriveVan.Financeiro.Manutencao_Titulos.Comum.frmRenegociar_Titulos;
using static BriveVan.Financeiro.Manutencao_Titulos.Comum.frmRepetir_Titulo;
using static BriveVan.Financeiro.Manutencao_Titulos.Comum.frmTitulo_Parcelado;
using static BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber.frmTitulo_Receber;

#endregion Classes Utilizadas

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /// <summary>
    /// Hidden from the designer toolbox. The only constructor takes the owning Form, so instances
    /// are created in code by the host screen rather than dropped on a designer surface.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Titulos_Sintetico_Receber : UserControl
    {
        #region Propriedades - Paineis

        /// <summary>
        /// This must be set before the first Carregar, because it is attached to the grid options
        /// there.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        /// <summary>
        /// Gives the host direct access to the same view that Atualizar_Grid binds and that every
        /// handler wired in the constructor watches. Anything the host changes on it, such as
        /// filters or selection, feeds back into Gerenciar_Ribbon through those handlers.
        /// </summary>
        public GridView GridView_Sintetico
        {
            get { return gridView_Sintetico; }
        }

        #endregion Propriedades - Paineis

        #region Propriedades Privada

        /// <summary>
        /// Used as the owner of the dialogs opened from this screen.
        /// </summary>
        private Form myOwner;

        /// <summary>
        /// This control never queries titles itself. The host handles this event, loads the data
        /// and hands it back through Atualizar_Grid.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// The saved grid layouts are loaded by this fixed GUID together with the logged user. If
        /// it changes, layouts saved under the old value are no longer requested.
        /// </summary>
        private const string myGrid_Layout_ID = "1B59D661-ADBE-49D8-9BF5-183FD243D1D9";
        /// <summary>
        /// Set by Criar_Ribbon from the page's ribbon. While it is null, Gerenciar_Ribbon returns
        /// at once, so grid events that fire before the ribbon exists leave no button state behind.
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Guards Inicializar_Componentes, so the grid options, layouts, repository editors and
        /// permission lookups run once however many times Carregar is called.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// Holds the last result passed to Atualizar_Grid. Its Itens list is the grid's data source
        /// until the next call replaces both.
        /// </summary>
        private Manutencao_Titulo_Receber_Sintetico mySintetico;

        /// <summary>
        /// The permission flags stay false until Inicializar_Componentes reads them.
        /// </summary>
        private bool bDRTV_FIN_RECEBER_ALTERAR;

        /// <summary>
        /// Read only by Gerenciar_Ribbon. Together with at least one marked key, it enables
        /// Excluir.
        /// </summary>
        private bool bDRTV_FIN_RECEBER_EXCLUIR;
        /// <summary>
        /// Enables the Novo button. No selection is involved in that rule.
        /// </summary>
        private bool bDRTV_FIN_RECEBER_NOVO;

        /// <summary>
        /// Setting this shows or hides the progress panel over the grid. Reading it returns the
        /// panel's current state.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // Each assignment is forwarded to the grid control's progress-panel extension. Nothing
            // is stored locally, so the getter always reports the control's own state, even if
            // something else started or stopped the panel.
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
        }

        /// <summary>
        /// Starts true so that the first Carregar raises no refresh. Carregar clears it on that
        /// first call and never sets it again.
        /// </summary>
        private bool myPrimeira_Abertura = true;

        /// <summary>
        /// Field names, not column names. They must match the branches in the ValidatingEditor
        /// handler, which is where edits in these columns are saved.
        /// </summary>
        private string[] myCamposEditaveis = new string[] { "GridCol_Emissao", "GridCol_Vencimento", "GridCol_Documento", "GridCol_Descricao", "GridCol_Valor_Emissao" };

        #endregion Propriedades Privada

        #region Constructores

        /// <summary>
        /// Values are positions in the ImageList built in Inicializar_Componentes: 0 blank, 1
        /// "del", 2 "check", 3 "next7days". Reordering the enum or the Add calls changes which icon
        /// each value shows.
        /// </summary>
        private enum eImageIndex
        {
            Vazio,
            Auditado_Sim,
            Auditado_Nao,
            Follow_Up,
        }

        /// <summary>
        /// Wires every grid event handler before any data is bound, so they already apply to the
        /// first Atualizar_Grid. Grid options, saved layouts, image editors and permission flags
        /// are left until the first Carregar.
        /// </summary>
        public uscManutencao_Titulos_Sintetico_Receber(Form owner)
        { 
            // Kept as the owner of the dialogs opened here and handed to the CNAB, deletion,
            // movement and discount helpers. Its MdiParent, when present, takes its place for
            // Processos de Desconto.
            myOwner = owner;

            // Must run first, because every handler attached below belongs to gridView_Sintetico
            // or caltarixOpcoesGridView_Principal, which are created in InitializeComponent.
            InitializeComponent();

            // Runs before a button of the grid options bar acts. Only the Editar button is
            // checked, and the other buttons pass untouched. The permission is looked up live
            // through clsRestricoes on each click, independently of the flags cached in
            // Inicializar_Componentes.
            caltarixOpcoesGridView_Principal.CALTARIX_Antes_Clique_Botao += (s, e) =>
            {
                if (e.Botao_Clicado == CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Editar)
                {
                    clsRestricoes objValidarExcutarAcibDRVT = new clsRestricoes();
                    objValidarExcutarAcibDRVT.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FIN_RECEBER_ALTERAR");
                    // The grid's Editar toggle is cancelled when the user lacks
                    // DRTV_FIN_RECEBER_ALTERAR, so inline edits are never reached.
                    if (!objValidarExcutarAcibDRVT.Validar(String.Empty, String.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()")) { e.Cancelar = true; return; }
                }
            };

            // Double-click does one of two jobs. It toggles the audit flag when Inverter_Conferido
            // reports it handled the click, and otherwise opens the focused title.
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                // When the helper reports that it handled the double-click on the audit flag, the
                // detail form is not opened.
                if (Inverter_Conferido())
                    return;

                // The dialog is posted to the message queue instead of being shown inside
                // DoubleClick. This lets the grid finish handling the click before the modal form
                // takes over.
                gridView_Sintetico.GridControl.BeginInvoke(new Action(() =>
                {
                    // Passes null as the ribbon event args and false as bAlterar, so the title
                    // form opens in details mode even when the user has edit permission.
                    ObjBotao_Detalhes_e_Alterar_ItemClick(s, null, false);
                }));
            };
            // Focus, selection and filter changes each alter either the focused row or the keys
            // CALTARIX_Pegar_Chaves returns, so all three rerun Gerenciar_Ribbon.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            gridView_Sintetico.CustomDrawFooterCell += (s, e) =>
            {
                // Each footer sum takes the alignment of its column header. This overrides the
                // panel-wide Near set in the designer, so currency totals line up under
                // right-aligned headers.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };

            // Runs for each painted cell, so row values are read back from the view by row handle.
            // The background color, italic and bold rules are applied independently and can
            // combine on one cell.
            gridView_Sintetico.RowCellStyle += (s, e) =>
            {
                // The stored color is a Win32 value laid out as 0x00BBGGRR. For example, 255 gives
                // red and 65280 gives green. Zero or negative leaves the default background.
                // Convert.ToInt32(null) yields 0.
                Int32 iColor = Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_acpo_color"));
                if (iColor > 0)
                {
                    e.Appearance.BackColor = ColorTranslator.FromWin32(iColor);
                }
                // The cheque flag is highlighted in bold: green when the cheque is still to be
                // deposited, red otherwise.
                if (e.Column.FieldName == "GridCol_Cheque" && Convert.ToString(e.CellValue) == "SIM")
                {
                    // Convert.ToBoolean on a null cell gives false, so a cheque row without the
                    // flag is painted red.
                    Boolean bADepositar = Convert.ToBoolean(gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_Cheque_A_Depositar"));
                    e.Appearance.ForeColor = bADepositar ? Color.Green : Color.Red;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }

                // |= adds italic on top of the bold set for the cheque cell. Plain assignment
                // would drop that bold.
                if (Convert.ToBoolean(gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_Desconto_Ativo")))
                {
                    e.Appearance.FontStyleDelta |= FontStyle.Italic;
                }

                // The audit column is greyed only while the grid is in edit mode.
                if (e.Column.FieldName == "GridCol_Auditado" && gridView_Sintetico.OptionsBehavior.Editable)
                {
                    e.Appearance.BackColor = Color.LightGray;
                }
            };

            // Every inline edit is saved to the database here, before the grid commits the value
            // to the row. If the save returns an error, e.Valid is set to false and the cell keeps
            // the old value. Columns that match no branch below fall through with Erro null, so
            // they are accepted without being saved.
            gridView_Sintetico.ValidatingEditor += (s, e) =>
            {
                // Negative handles are group rows or the new-item row. They have no title to save
                // to.
                if (gridView_Sintetico.FocusedRowHandle < 0)
                    return;

                // GridCol_ID is the key that every Alterar_* call below receives. Both values are
                // read from the focused row, which is the row being edited while the editor is
                // open.
                int iTitulo_Receber_ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
                string sTitulo_Receber_Pkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();

                ConexaoSqlClient objCon = null;
                try
                {
                    // A new connection is opened for each validated edit and closed in finally,
                    // whichever branch runs.
                    objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    // Each Alterar_* call returns its failure as an Exception instead of throwing.
                    // Only that returned value rejects the edit below.
                    Exception Erro = null;

                    // The focused column tells which Alterar_* call applies. Each call changes one
                    // field of one title, identified by GridCol_ID.
                    if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Valor_Emissao")
                    {
                        // A non-numeric value makes Convert throw. The catch below reports the
                        // exception but does not set e.Valid.
                        decimal dValor = Convert.ToDecimal(e.Value);
                        Erro = BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber.Alterar_Valor_Emissao(objCon, Util.Sessao.Sessao_Atual, iTitulo_Receber_ID, dValor);

                        // The net value in the grid is overwritten with the new issue amount only
                        // after a successful save, and without reloading. The next refresh shows
                        // whatever the database holds.
                        if (Erro == null)
                            gridView_Sintetico.SetFocusedRowCellValue("GridCol_Valor_Liquido", dValor);
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Emissao")
                    {
                        DateTime dtValor = Convert.ToDateTime(e.Value);
                        // Convert.ToDateTime on a null value returns DateTime.MinValue, so a
                        // cleared date cell reaches Alterar_Data_Emissao as that value rather than
                        // as an error. The same holds for the due-date branch.
                        Erro = BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber.Alterar_Data_Emissao(objCon, Util.Sessao.Sessao_Atual, iTitulo_Receber_ID, dtValor);
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Vencimento")
                    {
                        DateTime dtValor = Convert.ToDateTime(e.Value);
                        Erro = BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber.Alterar_Data_Vencimento(objCon, Util.Sessao.Sessao_Atual, iTitulo_Receber_ID, dtValor);
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Documento")
                    {
                        // Document and description are trimmed before saving, so "  NF12 " is
                        // stored as "NF12".
                        String sValor = e.Value.ToString().Trim();
                        // e.Value.ToString() throws on a null value. That exception goes to the
                        // catch below, which reports it but leaves the edit valid.
                        Erro = BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber.Alterar_Documento(objCon, Util.Sessao.Sessao_Atual, iTitulo_Receber_ID, sValor);
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Descricao")
                    {
                        String sValor = e.Value.ToString().Trim();
                        Erro = BriveVan.Negocios.Financeiro.Titulo_Receber.Titulo_Receber.Alterar_Descricao(objCon, Util.Sessao.Sessao_Atual, iTitulo_Receber_ID, sValor);
                    }

                    // Reached only when a branch ran and its save returned an error. Setting
                    // e.Valid to false makes the grid refuse the new value, and the error is then
                    // shown through Processar_Erro.
                    if (Erro != null)
                    {
                        e.Valid = false;
                        Util.Erros.Processar_Erro(Erro, null);
                    }
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // The connection is closed only if it was created and opened. The constructor
                    // may throw before objCon is assigned.
                    if ((objCon != null) && (objCon.Estado_Conexao == ConnectionState.Open)) { objCon.Fechar(); }
                }
            };
        }

        /// <summary>
        /// Delegates to the shared grid helper with the receivable nature and a Class.Method caller
        /// string. Its boolean result is what the DoubleClick handler uses to decide whether the
        /// detail form opens.
        /// </summary>
        private bool Inverter_Conferido()
        {
            return Util_Financeiro.Inverter_Conferido_Grid(this.gridView_Sintetico, eNatureza_Titulo.Receber, GetType().FullName + ".Inverter_Conferido");
        }

        /// <summary>
        /// This runs once, from the first Carregar. The host must set CALTARIX_Painel_Filtros
        /// before that call.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Binds the options bar to this grid. The flags that follow choose its buttons:
            // columns, edit, expand, collapse, export and print are shown; mark, unmark and
            // process are hidden.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            // This needs CALTARIX_Painel_Filtros set beforehand, since the filter panel is
            // attached just above.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Relays the options bar's refresh request as this control's own event, with this
            // control as sender and the bar's event args passed through unchanged, so the host
            // handles both through one subscription.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, e);
            };

            // These field names must match both the designer FieldName values and the branches in
            // ValidatingEditor. A name listed here with no branch there becomes editable but is
            // never saved.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Definir_Campos_Editaveis(myCamposEditaveis);

            // Editavel starts False, so inline edits are possible only after the options bar's
            // Editar button, which the constructor guards with DRTV_FIN_RECEBER_ALTERAR. Selection
            // checkboxes are turned on, and the ribbon rules count the rows marked with them.
            GridView_Atributos objAttr = new GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            };
            // Applies the whole attribute set to the view in one call. Properties not set in
            // objAttr keep whatever defaults the helper uses.
            gridView_Sintetico.CALTARIX_Ajustar_UI(objAttr);

            Util_Financeiro.Criar_Subtotal_Grupo(gridView_Sintetico);

            // Images are added in eImageIndex order. Index 0 must stay the blank icon, because the
            // follow-up column uses it for "no event".
            ImageList il = new ImageList();
            il.Images.Add(Icones_16.Vazio);

            // Each SVG from the designer collection is turned into a 16x16 bitmap through an
            // extension called on the blank image, so the list holds plain images that the image
            // combo editors can index.
            il.Images.Add(il.Images[0].CALTARIX_FromSVG(svgImageCollection["del"], 16, 16));
            il.Images.Add(il.Images[0].CALTARIX_FromSVG(svgImageCollection["check"], 16, 16));
            il.Images.Add(il.Images[0].CALTARIX_FromSVG(svgImageCollection["next7days"], 16, 16));

            // The audit column is edited through an image combo. Each stored value maps to one
            // entry of il, and the text shown for the entry comes from the item caption.
            RepositoryItemImageComboBox objItemImageComboBoxEdit_Auditado = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objItemImageComboBoxEdit_Auditado.SmallImages = il;
            // GridCol_Auditado is expected to hold 0 or 1. 0 shows the Auditado_Sim glyph and 1
            // shows the Auditado_Nao glyph.
            objItemImageComboBoxEdit_Auditado.Items.Add(new ImageComboBoxItem("Não Auditado", 0, (int)eImageIndex.Auditado_Sim));
            objItemImageComboBoxEdit_Auditado.Items.Add(new ImageComboBoxItem("Auditado", 1, (int)eImageIndex.Auditado_Nao));
            objItemImageComboBoxEdit_Auditado.GlyphAlignment = HorzAlignment.Center;
            // The column indexer looks up by field name. This column is gridColumn2 in the
            // designer, whose own header image is set there.
            gridView_Sintetico.Columns["GridCol_Auditado"].ColumnEdit = objItemImageComboBoxEdit_Auditado;
            gridControl_Sintetico.RepositoryItems.Add(objItemImageComboBoxEdit_Auditado);

            RepositoryItemImageComboBox objItemImageComboBoxEdit_FollowUp = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objItemImageComboBoxEdit_FollowUp.SmallImages = il;
            // GridCol_Eventos is expected to hold 0 (blank icon) or 1 (follow-up icon).
            objItemImageComboBoxEdit_FollowUp.Items.Add(new ImageComboBoxItem("Não Possui Evento", 0, (int)eImageIndex.Vazio));
            objItemImageComboBoxEdit_FollowUp.Items.Add(new ImageComboBoxItem("Possui Evento", 1, (int)eImageIndex.Follow_Up));
            objItemImageComboBoxEdit_FollowUp.GlyphAlignment = HorzAlignment.Center;
            // GridCol_Eventos is gridColumn3 in the designer. Any value other than 0 or 1 has no
            // matching item and so no icon.
            gridView_Sintetico.Columns["GridCol_Eventos"].ColumnEdit = objItemImageComboBoxEdit_FollowUp;
            gridControl_Sintetico.RepositoryItems.Add(objItemImageComboBoxEdit_FollowUp);

            // Permissions are read only here, once per control. Access changed later is not seen
            // until the screen is recreated. If a lookup throws, that flag and every flag after it
            // stay false, so their buttons stay disabled.
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                bDRTV_FIN_RECEBER_ALTERAR = Util.Seguranca.Possui_Acesso(objCon, "DRTV_FIN_RECEBER_ALTERAR");
                bDRTV_FIN_RECEBER_EXCLUIR = Util.Seguranca.Possui_Acesso(objCon, "DRTV_FIN_RECEBER_EXCLUIR");
                bDRTV_FIN_RECEBER_NOVO = Util.Seguranca.Possui_Acesso(objCon, "DRTV_FIN_RECEBER_NOVO");
            }
            catch (Exception ex)
            {
                // Failures here are reported with this control as context, through caltarixErro
                // rather than Util.Erros. Initialization then continues with the flags as they
                // stand.
                caltarixErro objErro = new caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open) { objCon.Fechar(); }
            }

            // This has no effect until Criar_Ribbon has stored the ribbon.
            Gerenciar_Ribbon();
        }

        #endregion Constructores

        #region Métodos Públicos

        /// <summary>
        /// The first call only initializes. Later calls, such as reopening the tab, ask the host to
        /// reload through CALTARIX_Atualizar_Grid.
        /// </summary>
        public void Carregar()
        {
            // myCarregado is set only after this call returns. If Inicializar_Componentes throws,
            // the next Carregar runs it again.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            myCarregado = true;

            // The first call raises no refresh. From the second call on, each call asks the host
            // for a reload with fresh args that carry no key, so Atualizar_Grid falls back to the
            // row focused before the reload.
            if (myPrimeira_Abertura)
            {
                myPrimeira_Abertura = false;
            }
            else
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            }
        }

        /// <summary>
        /// objSintetico must not be null. With an empty or null key, focus returns to the title
        /// that was focused before the rebind, if the grid still lists it.
        /// </summary>
        public void Atualizar_Grid(Manutencao_Titulo_Receber_Sintetico objSintetico, String sID_Item_Selecionado)
        {
            // If reading the focused key fails, the search is skipped and focus stays where the
            // rebind leaves it.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
            {
                try
                {
                    // Read before DataSource is replaced, because the focused handle still points
                    // at the old rows at this moment.
                    sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();
                }
                catch
                {
                    sID_Item_Selecionado = String.Empty;
                }
            }

            // The field and the data source are both replaced on every call. objSintetico.Itens is
            // bound as given.
            this.mySintetico = objSintetico;
            // Rebinding invalidates the old row handles. That is why the key is compared as text
            // below instead of reusing the previous handle.
            gridControl_Sintetico.DataSource = mySintetico.Itens;

            // This is a linear scan of row handles 0..RowCount-1 comparing Pkey text. The first
            // match gets focus. With no match, focus is left as data binding set it.
            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "GridCol_Pkey").ToString() == sID_Item_Selecionado)
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Runs last so that button states reflect the new rows and the restored focus.
            Gerenciar_Ribbon();
        }

        #endregion Métodos Públicos

        #region Ribbon

        /// <summary>
        /// Applies the enabling rules. Actions on a single title need exactly one marked key. Bulk
        /// actions need at least one. Changing actions also need DRTV_FIN_RECEBER_ALTERAR, and
        /// delete needs DRTV_FIN_RECEBER_EXCLUIR. Every name looked up here must exist on the
        /// ribbon. A failed lookup or cast lands in the catch and disables the whole ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
            {
                return;
            }
            try
            {
                myRibbonControl.Enabled = true;
                // The marked Pkeys drive every rule below. For example, with two titles marked and
                // both permissions granted, Excluir, Renegociar, Alteração em Massa, Movimentar,
                // CNAB envio, Baixa Avançada and Descontar are enabled, while Detalhes, Alterar,
                // Duplicar and Repetir are disabled.
                List<String> lstPkeys = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");

                // Novo depends only on its permission. Detalhes, Duplicar and Repetir depend only
                // on the count of marked keys.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo").Enabled = bDRTV_FIN_RECEBER_NOVO;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (lstPkeys.Count == 1);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar").Enabled = ((lstPkeys.Count == 1) && (bDRTV_FIN_RECEBER_ALTERAR));
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = ((lstPkeys.Count >= 1) && bDRTV_FIN_RECEBER_EXCLUIR);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar").Enabled = (lstPkeys.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Repetir").Enabled = (lstPkeys.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Renegociar").Enabled = (lstPkeys.Count >= 1);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alteracao_Massa").Enabled = (lstPkeys.Count >= 1);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar").Enabled = ((lstPkeys.Count >= 1) && (bDRTV_FIN_RECEBER_ALTERAR));
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_CNAB_Envio").Enabled = (lstPkeys.Count >= 1);
                // Processing a return file works on a file, not on the marked titles, so it is
                // always enabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_CNAB_Retorno").Enabled = true;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Baixa_Avancada").Enabled = ((lstPkeys.Count >= 1) && (bDRTV_FIN_RECEBER_ALTERAR));

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Descontar_Titulos").Enabled = (lstPkeys.Count >= 1) && (bDRTV_FIN_RECEBER_ALTERAR);               
                // Follow-up uses the focused row, not the marked keys. It can be enabled with
                // nothing marked.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Evento_Follow_Up").Enabled = (gridView_Sintetico.FocusedRowHandle >= 0);

                // Items in the Movimentar dropdown whose names carry these prefixes follow the
                // same rule as the Movimentar button itself.
                foreach (BarItemLink item in (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar").DropDownControl as PopupMenu).ItemLinks)
                {
                    // Links whose item is not a BarButtonItem, such as headers or sub-menus, are
                    // skipped. Buttons with other name prefixes keep whatever state they have.
                    BarButtonItem bar = item.Item as BarButtonItem;
                    if (bar != null)
                    {
                        if (bar.Name.StartsWith("barButtonItem_Movimentar_Mofi_"))
                        {
                            bar.Enabled = ((lstPkeys.Count >= 1) && (bDRTV_FIN_RECEBER_ALTERAR));
                        }
                        else if (bar.Name.StartsWith("barButton_Movimentar_Menu"))
                        {
                            bar.Enabled = ((lstPkeys.Count >= 1) && (bDRTV_FIN_RECEBER_ALTERAR));
                        }
                    }
                }
                // The custom-report component receives the same key list and applies its own rules
                // to its print buttons.
                this.caltarixCustomRPT.Gerenciar_Ribbon(lstPkeys);
            }
            catch
            {
                // The ribbon is not re-enabled here. The next successful call sets Enabled back to
                // true at its start.
                myRibbonControl.Enabled = false;
            }
        }

        /// <summary>
        /// Builds six groups on the given page (Principal, Avançado, Impressões, Movimentação,
        /// Outros and Fechar) and wires each button to its handler. The names given here are the
        /// ones Gerenciar_Ribbon looks up, so a renamed button must be renamed in both places.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored first. The Gerenciar_Ribbon call at the end needs it to find the buttons
            // created below.
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup grupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            grupo.Tag = "##";

            // Gerenciar_Ribbon looks these four up as barButtonItem_Novo, barButtonItem_Detalhes,
            // barButtonItem_Alterar and barButtonItem_Excluir, so the names the factories give
            // must match those strings.
            var itemNovo = grupo.CALTARIX_Criar_Botao_Novo();
            itemNovo.ItemClick += ObjBotao_Novo_ItemClick;

            var itemDetalhes = grupo.CALTARIX_Criar_Botao_Detalhes();
            itemDetalhes.ItemClick += (s, e) =>
            {
                // Detalhes and Alterar share one handler. Only the bAlterar flag differs, and it
                // is passed to frmTitulo_Receber's constructor.
                ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, false);
            };

            var itemAlterar = grupo.CALTARIX_Criar_Botao_Alterar();
            itemAlterar.ItemClick += (s, e) =>
            {
                ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, true);
            };

            var itemExcluir = grupo.CALTARIX_Criar_Botao_Excluir();
            itemExcluir.ItemClick += ObjBotao_Excluir_ItemClick;

            RibbonPageGroup grupo0 = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            grupo0.Tag = "##";

            // Created through the group helper and also placed in the Novo Avançado sub-menu
            // below, together with Lançar Título e Baixar.
            BarButtonItem itemBarra_NovoAvancado_Parcelado = grupo0.CALTARIX_Criar_Botao("Título Parcelado", "barButtonItem_Titulo_Parcelado", Icones_16.Vazio, Icones_32.Vazio);
            itemBarra_NovoAvancado_Parcelado.ItemClick += (s, e) =>
            {
                Novo_Titulo_Parcelado();
            };

            BarSubItem itemBarraAvancar = grupo0.CALTARIX_Criar_BarSubItem("Novo Avançado", "barSubItem_Novo_Avancado", svgImageCollection["addfile"]);
            itemBarraAvancar.AddItem(itemBarra_NovoAvancado_Parcelado);

            BarButtonItem itemBarra_LancarTituloBaixar = grupo0.CALTARIX_Criar_Botao("Lançar Título e Baixar", "barButtonItem_Lancar_Titulo_Baixar", Icones_16.Vazio, Icones_32.Vazio);
            itemBarra_LancarTituloBaixar.ItemClick += (s, e) =>
            {
                Lancar_Titulo_Baixar();
            };
            itemBarraAvancar.AddItem(itemBarra_LancarTituloBaixar);

            var itemBarraDuplicar = grupo0.CALTARIX_Criar_Botao("Duplicar", "barButtonItem_Duplicar", svgImageCollection["duplicar"]);
            itemBarraDuplicar.ItemClick += (s, e) =>
            {
                Duplicar_Titulo();
            };

            var itemBarraRepetir = grupo0.CALTARIX_Criar_Botao("Repetir", "barButtonItem_Repetir", svgImageCollection["repetir"]);
            itemBarraRepetir.ItemClick += (s, e) =>
            {
                Repetir_Titulo();
            };

            var itemRenegociar = grupo0.CALTARIX_Criar_Botao("Renegociar", "barButtonItem_Renegociar", svgImageCollection["bo_rules"]);
            itemRenegociar.ItemClick += (s, e) =>
            {
                Renegociar_Titulos();
            };

            var itemAlteracao_Em_Massa = grupo0.CALTARIX_Criar_Botao("Alteração em Massa", "barButtonItem_Alteracao_Massa", svgImageCollection["alteracao_massa"], null, true, true);
            itemAlteracao_Em_Massa.ItemClick += (s, e) =>
            {
                // Marked keys are read when the button is clicked, not when it is built. The
                // unqualified Alterar is a static import from Alteracao_Massa_Titulos, chosen by
                // its argument list.
                List<String> lstDeletar = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");
                // Refreshes only when Alterar returns true.
                if (Alterar(myOwner, lstDeletar, eNatureza_Titulo.Receber, GetType().FullName + ".Alteracao_Massa"))
                    CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            };

            RibbonPageGroup grupo2 = objRibbonPage.CALTARIX_Criar_Grupo("Impressões", "ribbonPageGroup_Impressao");
            grupo2.Tag = "##";

            caltarixCustomRPT.Criar_Botoes(grupo2, this.GetType().FullName);
            // These two handlers decide, for each report, whether it prints and with what
            // selection. Procedure mode always prints, and single-key mode is handled in its own
            // method below.
            this.caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += CaltarixCustomRPT_CALTARIX_Imprimir_Modo_SingleKey;
            this.caltarixCustomRPT.CALTARIX_Imprimir_Modo_Procedure += CaltarixCustomRPT_CALTARIX_Imprimir_Modo_Procedure;

            RibbonPageGroup grupo3 = objRibbonPage.CALTARIX_Criar_Grupo("Movimentação", "ribbonPageGroup_Movimento");
            grupo3.Tag = "##";

            // The connection is only needed while the movement buttons are built and is closed
            // right after.
            ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The helper receives the grid view and the current value of this control's refresh
            // delegate. A delegate is captured by value, so handlers added to
            // CALTARIX_Atualizar_Grid after Criar_Ribbon are not called by the movement buttons.
            // The host therefore subscribes first.
            Util_Financeiro.Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(objCon, myOwner, grupo3, this.svgImageCollection, false, this.gridView_Sintetico, this.CALTARIX_Atualizar_Grid);
            objCon.Fechar();

            var itemBarraDescontarTitulos = grupo3.CALTARIX_Criar_Botao("Descontar Títulos Marcados", "barButtonItem_Descontar_Titulos", Icones_16.Vazio, Icones_32.Vazio);
            itemBarraDescontarTitulos.ItemClick += (s, e) =>
            {
                Descontar_Titulos();
            };
            var itemBaixaDesconto = grupo3.CALTARIX_Criar_BarSubItem("Desconto de Títulos", "barSubItem_Desconto_Titulos", svgImageCollection["bo_invoice"]);
            itemBaixaDesconto.AddItem(itemBarraDescontarTitulos);

            var itemBarraProcessosDesconto = grupo3.CALTARIX_Criar_Botao("Processos de Desconto", "barButtonItem_Processos_Desconto", Icones_16.Vazio, Icones_32.Vazio);
            itemBarraProcessosDesconto.ItemClick += (s, e) =>
            {
                // The child form opens under the MDI parent when there is one, otherwise under the
                // owner.
                Util.Abrir_Formulario_Filho(myOwner.MdiParent ?? myOwner, "Financeiro.Desconto_Titulo", "frmManutencao_Processo_Desconto", false);
            };
            itemBaixaDesconto.AddItem(itemBarraProcessosDesconto);

            var itemBarra_CNAB_Envio_GerarRemessa = grupo3.CALTARIX_Criar_Botao("Envio - Gerar Remessa", "barButtonItem_CNAB_Envio", Icones_16.Vazio, Icones_32.Vazio);
            itemBarra_CNAB_Envio_GerarRemessa.ItemClick += ObjBotao_CNAB_Envio_ItemClick;

            var itemBarra_CNAB_Retorno_Processar = grupo3.CALTARIX_Criar_Botao("Retorno - Processar Arquivo", "barButtonItem_CNAB_Retorno", Icones_16.Vazio, Icones_32.Vazio);
            itemBarra_CNAB_Retorno_Processar.ItemClick += ObjBotao_CNAB_Retorno_ItemClick;

            // The CNAB sub-menu puts the send and return buttons under a Remessa header and the
            // charge-files button under Mais Opções.
            BarSubItem itemBarraCNAB = grupo3.CALTARIX_Criar_BarSubItem("CNAB", "barSubItem_CNAB", svgImageCollection["barcode"]);

            BarHeaderItem headRemessa = new BarHeaderItem();
            headRemessa.Caption = "Remessa";
            itemBarraCNAB.AddItem(headRemessa);
            itemBarraCNAB.AddItem(itemBarra_CNAB_Envio_GerarRemessa);
            itemBarraCNAB.AddItem(itemBarra_CNAB_Retorno_Processar);

            BarHeaderItem headMaisOpcoes = new BarHeaderItem();
            headMaisOpcoes.Caption = "Mais Opções";
            itemBarraCNAB.AddItem(headMaisOpcoes);

            var itemRetTit3 = grupo3.CALTARIX_Criar_Botao("Arquivos de Cobrança", "barButtonItem_CNAB_Arquivos", Icones_16.Vazio, Icones_32.Vazio);
            itemRetTit3.ItemClick += (s, e) =>
            {
                frmArquivos_Cobranca.Abrir();
            };
            itemBarraCNAB.AddItem(itemRetTit3);

            RibbonPageGroup grupo5 = objRibbonPage.CALTARIX_Criar_Grupo("Outros", "ribbonPageGroup_Outros");
            grupo5.Tag = "##";

            var itemEventos_Follow_Up = grupo5.CALTARIX_Criar_Botao_Evento_FollowUp();
            itemEventos_Follow_Up.ItemClick += (s, e) =>
            {
                Abrir_Eventos_Do_Titulo();
            };

            var itemBarraManutCheques = grupo5.CALTARIX_Criar_Botao("Manutenção de Cheques", "barButtonItem_Manutencao_Cheques", Icones_16.Vazio, Icones_32.Vazio);
            itemBarraManutCheques.ItemClick += (s, e) =>
            {
                // An empty key, false and an empty caption open the general cheque maintenance.
                // Abrir_Cheques_Do_Titulo instead passes the focused title's key, true and a
                // caption.
                frmManutencao_Cheques.Abrir(String.Empty, false, String.Empty);
            };

            var itemChequesTitulo = grupo5.CALTARIX_Criar_Botao("Cheques do Título", "barButtonItem_Cheques_Titulo", Icones_16.Vazio, Icones_32.Vazio);
            itemChequesTitulo.ItemClick += (s, e) =>
            {
                Abrir_Cheques_Do_Titulo();
            };

            var itemNovoChequeParaTitulos = grupo5.CALTARIX_Criar_Botao("Novo Cheque para os Títulos Marcados", "barButtonItem_Novo_Cheque_Titulos", Icones_16.Vazio, Icones_32.Vazio);
            itemNovoChequeParaTitulos.ItemClick += (s, e) =>
            {
                Novo_Cheque_Para_Titulos();
            };

            var itemAtrelarChequesAosTitulos = grupo5.CALTARIX_Criar_Botao("Atrelar Cheques aos Títulos Marcados", "barButtonItem_Atrelar_Cheques", Icones_16.Vazio, Icones_32.Vazio);
            itemAtrelarChequesAosTitulos.ItemClick += (s, e) =>
            {
                Atrelar_Cheques_Aos_Titulos();
            };

            // Gerenciar_Ribbon sets none of these four buttons. The handlers behind them check
            // focus or marks themselves where they need them.
            grupo5.CALTARIX_Criar_BarSubItem("Cheques", "barSubItem_Cheques", svgImageCollection["business_cash"],
                new DevExpress.XtraBars.BarItem[]
                {
                    itemBarraManutCheques,
                    itemChequesTitulo,
                    itemNovoChequeParaTitulos,
                    itemAtrelarChequesAosTitulos,
                });

            RibbonPageGroup grupo9 = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupo9.Tag = "##";

            BarButtonItem itemBarraBtnSair = grupo9.CALTARIX_Criar_Botao_Fechar();

            itemBarraBtnSair.ItemClick += (e, s) =>
            {
                // Closes the form that contains this control, not only the control. ParentForm is
                // resolved when the button is clicked.
                ParentForm.Close();
            };

            // Applies the enabling rules once the named buttons exist. Before this point, grid
            // events returned early because myRibbonControl was null.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Builds a title object from the focused row's ID, Pkey and Documento, with a null
        /// document becoming empty text, and shows the follow-up browser for it. With no focused
        /// row it returns silently.
        /// </summary>
        private void Abrir_Eventos_Do_Titulo()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // The busy indicator covers only building the form. It is cleared before ShowDialog so
            // it does not stay up behind the modal dialog.
            Util.Trabalho.Iniciar(true);
            frmEvento_FollowUp_Browser frmFollowUpBrowser = new frmEvento_FollowUp_Browser(new clsTitulo_Receber(Util.Sessao.Sessao_Atual) { ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID")), Pkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString(), Documento = (gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento") ?? String.Empty).ToString() });
            Util.Trabalho.Descansar();
            frmFollowUpBrowser.ShowDialog();
        }

        /// <summary>
        /// Unlike the follow-up action, this one tells the user when no row is focused instead of
        /// returning silently.
        /// </summary>
        private void Abrir_Cheques_Do_Titulo()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Informacao("Escolha um título na lista.");
                return;
            }

            // A null cell becomes empty text. The caption reads like "1234 (Razao)".
            String sPkey_Titulo = (gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey") ?? String.Empty).ToString();
            String sDocumento = (gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento") ?? String.Empty).ToString().Trim();
            String sPagador_Nome = (gridView_Sintetico.GetFocusedRowCellValue("GridCol_Cliente_Rzs") ?? String.Empty).ToString().Trim();

            frmManutencao_Cheques.Abrir(sPkey_Titulo, true, sDocumento + " (" + sPagador_Nome + ")");
        }

        private void Novo_Cheque_Para_Titulos()
        {
            List<String> lstPkeysTitulos = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");
            if (lstPkeysTitulos.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("Marque ao menos um título na lista.");
                return;
            }

            // The connection is used only to prepare the cheque. It is detached in finally, before
            // the dialog opens, so frmCheque never receives this connection.
            Manutencao_Cheque objCheque = new Manutencao_Cheque(Util.Sessao.Sessao_Atual);

            ConexaoSqlClient objCon = null;
            Exception objEx = null;

            try
            {
                // The busy indicator is cleared in finally, whether Preparar_Novo_Para_Titulos
                // succeeds, returns an error or throws.
                Util.Trabalho.Iniciar(true);

                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objCheque.Conexao = objCon;
                // Failures come back either as the returned Exception or through the catch. Both
                // end up in objEx and are handled the same way below.
                objEx = objCheque.Preparar_Novo_Para_Titulos(true, lstPkeysTitulos);
            }
            catch (Exception ex)
            {
                objEx = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if ((objCon != null) && (objCon.Estado_Conexao == ConnectionState.Open)) { objCon.Fechar(); }
                objCheque.Conexao = null;
            }

            // On any error the cheque dialog is not opened and nothing is refreshed.
            if (objEx != null)
            {
                Util.Erros.Processar_Erro(objEx, null);
                return;
            }

            BriveVan.Financeiro.Cheques.frmCheque frmNovoCheque = new BriveVan.Financeiro.Cheques.frmCheque(objCheque);
            frmNovoCheque.ShowDialog();
        }

        private void Atrelar_Cheques_Aos_Titulos()
        {
            // There is no count check here. An empty list goes straight to Definir_Titulos, and
            // any error it returns stops the method before the dialog opens.
            List<String> lstPkeysTitulos = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");

            Atrelar_Cheques objNova = new Atrelar_Cheques(Util.Sessao.Sessao_Atual);
            Exception objEx = objNova.Definir_Titulos(true, lstPkeysTitulos);
            if (objEx != null)
            {
                Util.Erros.Processar_Erro(objEx, null);
                return;
            }

            String sDocumento_Cliente = String.Empty;
            // The caption is filled only when exactly one title is marked and it is the focused
            // row. Otherwise it stays empty rather than naming another title.
            if ((lstPkeysTitulos.Count == 1) && gridView_Sintetico.FocusedRowHandle >= 0)
            {
                if ((gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey") ?? String.Empty).ToString() == lstPkeysTitulos[0])
                    sDocumento_Cliente = (gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento") ?? String.Empty).ToString().Trim() + " (" + (gridView_Sintetico.GetFocusedRowCellValue("GridCol_Cliente_Rzs") ?? String.Empty).ToString().Trim() + ")";
            }

            frmAtrelar_Cheques frmNovCheque = new frmAtrelar_Cheques(objNova, sDocumento_Cliente);
            frmNovCheque.ShowDialog();
        }

        /// <summary>
        /// Procedure-mode reports are always allowed to print.
        /// </summary>
        private void CaltarixCustomRPT_CALTARIX_Imprimir_Modo_Procedure(object sender, CALTARIXImprimirEventArgs e)
        {
            e.Cancelar = false;
        }

        /// <summary>
        /// Keys come from GridCol_ID, not GridCol_Pkey. With no focused row the handler returns and
        /// leaves e.Cancelar unchanged.
        /// </summary>
        private void CaltarixCustomRPT_CALTARIX_Imprimir_Modo_SingleKey(object sender, CALTARIXImprimirEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;
            // The busy indicator is cleared on both branches below before any error is shown or
            // the handler returns.
            Util.Trabalho.Iniciar(true);
            List<String> varPkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_ID");
            // The file name is compared case-insensitively, so "BOLETO.RPT" also matches. The
            // boleto is generated and printed here, and the default report is cancelled.
            if (e.RPT.ToUpper() == "Boleto.rpt".ToUpper())
            {
                e.Cancelar = true;
                // Modo carries the render mode to Imprimir_Boleto: a single PDF viewer for one
                // key, or a unified viewer for several keys.
                var objModo = new Modo();
                Exception objEx;
                // One key renders a single slip. Any other count takes the multiple path.
                if (varPkey.Count == 1)
                {
                    // The slip is generated first. Printing runs only when generation returned no
                    // error, and either error reaches the same report below.
                    objEx = Util_Financeiro_Boleto.Gerar_Boleto(Convert.ToInt32(varPkey[0]), String.Empty);
                    if (objEx == null)
                    {
                        objModo.Modo_Renderizacao = Modo.eModo.Exibir_Visualizador_PDF_Unitario;
                        objEx = BriveVan.Componentes.Util.Financeiro.Imprimir_Boleto(Convert.ToInt32(varPkey[0]), objModo, out _);
                    }
                }
                else
                {
                    // The list overloads of Gerar_Boleto and Imprimir_Boleto handle all the marked
                    // IDs in one call each.
                    objEx = Util_Financeiro_Boleto.Gerar_Boleto(varPkey, String.Empty);
                    if (objEx == null)
                    {
                        objModo.Modo_Renderizacao = Modo.eModo.Exibir_Visualizador_PDF_Unificado;
                        objEx = BriveVan.Componentes.Util.Financeiro.Imprimir_Boleto(varPkey, objModo, out _);
                    }
                }
                Util.Trabalho.Descansar();
                if (objEx != null)
                {
                    Util.Erros.Processar_Erro(objEx, null);
                }
            }
            else
            {
                Util.Trabalho.Descansar();
                if (varPkey.Count == 1)
                {
                    // This is a Crystal record selection for exactly one key. For example, ID 42
                    // gives {Account_ToReceive.tore_pkey} = '42'. With more keys e.Cancelar is not
                    // touched.
                    e.SelectionFormula = "{Account_ToReceive.tore_pkey} = '" + varPkey[0] + "'";
                    e.Cancelar = false;
                }
            }
        }

        #endregion Ribbon

        #region Métodos Home

        /// <summary>
        /// The CNAB actions require the same permission as editing a title. sMetodo only forms the
        /// "Class.Method()" text passed to Validar.
        /// </summary>
        private bool Permitir_CNAB(String sMetodo)
        {
            clsRestricoes objValidarExcutarAcibDRVT = new clsRestricoes();
            objValidarExcutarAcibDRVT.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FIN_RECEBER_ALTERAR");
            return objValidarExcutarAcibDRVT.Validar(String.Empty, String.Empty, this.GetType().FullName + "." + sMetodo + "()");
        }

        private void ObjBotao_CNAB_Retorno_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The permission is checked when the button is clicked, because Gerenciar_Ribbon never
            // disables the return button.
            if (!Permitir_CNAB(MethodBase.GetCurrentMethod().Name)) return;
            Util_Financeiro.Processar_Retorno_Cobranca(myOwner);
            // The grid is refreshed after the return file is processed, whatever the outcome.
            CALTARIX_Atualizar_Grid?.Invoke(null, new CALTARIX_Atualizar_GridEventArgs());
        }

        private void ObjBotao_CNAB_Envio_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!Permitir_CNAB(MethodBase.GetCurrentMethod().Name)) return;
            // Remessa generation takes GridCol_ID keys, as boleto printing does, not the Pkeys
            // used by most other actions.
            Util_Financeiro.Gerar_Remessa_Cobranca(myOwner, gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_ID"));
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The helper receives the owner and the marked Pkeys and performs the deletion. The
            // grid is reloaded only when it returns true.
            List<String> varPkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");
            if (Util_Financeiro.Excluir_Titulos(myOwner, varPkey, eNatureza_Titulo.Receber, this.GetType().FullName))
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            }
        }

        /// <summary>
        /// Shared by double-click, Detalhes and Alterar. bAlterar picks edit or details mode. e may
        /// be null, as it is from the double-click, and it is never read.
        /// </summary>
        private void ObjBotao_Detalhes_e_Alterar_ItemClick(object sender, ItemClickEventArgs e, bool bAlterar)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            int iTitulo_Receber_ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
            String sTitulo_Receber_Pkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();

            frmTitulo_Receber frmTituloReceber = new frmTitulo_Receber(bAlterar);

            // The form loads the title by ID and Pkey while the busy indicator is up. The
            // indicator is cleared before ShowDialog so it does not stay behind the modal form.
            frmTituloReceber.Carregar(new clsTitulo_Receber(Util.Sessao.Sessao_Atual) { ID = iTitulo_Receber_ID, Pkey = sTitulo_Receber_Pkey });
            Util.Trabalho.Descansar();

            // The grid also refreshes when the form reports Movimentou, even if it was closed
            // without OK. The reload keeps focus on the same Pkey.
            if((frmTituloReceber.ShowDialog() == DialogResult.OK) || (frmTituloReceber.Movimentou))
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                objEventArgs.ID_Item_Selecionado = sTitulo_Receber_Pkey;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        /// <summary>
        /// Requires exactly one marked title, matching the Duplicar button rule. Any other count
        /// returns without a message.
        /// </summary>
        private void Duplicar_Titulo()
        {
            List<String> varPkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");
            if (varPkey.Count != 1)
            {
                return;
            }

            // The copy opens in edit mode (true), so the user saves it as a new title from the
            // form.
            frmTitulo_Receber frmManuTitRecDuplicar = new frmTitulo_Receber(true);

            // If loading the copy fails, the form is disposed and never shown.
            if (!frmManuTitRecDuplicar.Carregar_Duplicado(new clsTitulo_Receber(Util.Sessao.Sessao_Atual) { Pkey = varPkey[0] }))
            {
                frmManuTitRecDuplicar.Dispose();
                return;
            }

            if (frmManuTitRecDuplicar.ShowDialog() == DialogResult.OK)
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                // Focus moves to the new copy's Pkey, read from the form after OK.
                objEventArgs.ID_Item_Selecionado = frmManuTitRecDuplicar.Titulo_Receber_Pkey;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        private void Renegociar_Titulos()
        {
            List<String> varPkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");
            if (varPkey.Count == 0)
            {
                return;
            }

            // The unqualified Abrir comes from one of the using static imports and is bound by its
            // argument list: owner, key list, nature, caller. Changing the arguments can bind it
            // to another form's Abrir.
            if (Abrir(this.myOwner, varPkey, eNatureza_Titulo.Receber, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                // An empty key makes Atualizar_Grid fall back to the row focused before the
                // reload, since the renegotiated titles may no longer be listed.
                objEventArgs.ID_Item_Selecionado = String.Empty;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        /// <summary>
        /// Works from GridCol_ID values converted to Int32, because the discount process receives
        /// numeric IDs.
        /// </summary>
        private void Descontar_Titulos()
        {
            List<Int32> varID = new List<Int32>();
            foreach (String sID in gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_ID"))
            {
                // Keys that do not parse as Int32 are dropped. If none are left, nothing opens.
                if (Int32.TryParse(sID, out Int32 iID)) { varID.Add(iID); }
            }
            if (varID.Count == 0)
            {
                return;
            }

            if (BriveVan.Financeiro.Desconto_Titulo.frmProcesso_Desconto.Abrir(myOwner, varID))
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                objEventArgs.ID_Item_Selecionado = String.Empty;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        private void Repetir_Titulo()
        {
            List<String> varPkey = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey");
            if (varPkey.Count != 1)
            {
                return;
            }

            // Fully qualified, unlike Renegociar's Abrir, so which method is called does not
            // depend on the static imports.
            if (BriveVan.Financeiro.Manutencao_Titulos.Comum.frmRepetir_Titulo.Abrir(myOwner, varPkey[0], eNatureza_Titulo.Receber, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                // Focus returns to the source title, not to the repeated copies.
                objEventArgs.ID_Item_Selecionado = varPkey[0];
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        private void Novo_Titulo_Parcelado()
        {
            // Needs no selection. The Título Parcelado button is not among those set by
            // Gerenciar_Ribbon.
            if (BriveVan.Financeiro.Manutencao_Titulos.Comum.frmTitulo_Parcelado.Abrir(myOwner, eNatureza_Titulo.Receber, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()"))
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                objEventArgs.ID_Item_Selecionado = String.Empty;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        private void Lancar_Titulo_Baixar()
        {
            String sPkey;

            // sPkey is filled through the out parameter. It is used to focus the new title only
            // when Abrir returns true.
            if (BriveVan.Financeiro.Manutencao_Titulos.Comum.frmLancar_Titulo_Baixar.Abrir(myOwner, eNatureza_Titulo.Receber, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", out sPkey))
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                objEventArgs.ID_Item_Selecionado = sPkey;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The busy indicator covers only the form's construction. Novo runs after it has been
            // cleared.
            Util.Trabalho.Iniciar(true);
            BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber.frmTitulo_Receber frmTituloReceber = new frmTitulo_Receber(true);
            Util.Trabalho.Descansar();

            frmTituloReceber.Novo();

            if (frmTituloReceber.ShowDialog() == DialogResult.OK)
            {
                CALTARIX_Atualizar_GridEventArgs objEventArgs = new CALTARIX_Atualizar_GridEventArgs();
                // Focus moves to the new title's Pkey, as reported by the form after OK.
                objEventArgs.ID_Item_Selecionado = frmTituloReceber.Titulo_Receber_Pkey;
                CALTARIX_Atualizar_Grid?.Invoke(this, objEventArgs);
            }
        }

        #endregion Métodos Home

        #region UserControl criado em código

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer items created with it, svgImageCollection and
            // caltarixCustomRPT. Child controls such as the grid are disposed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Titulos_Sintetico_Receber));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.uscPeriodo_Permitido = new BriveVan.Financeiro.Periodo_Permitido.uscPeriodo_Permitido_Financeiro();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_Fantasia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Carteira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Pagto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Pagto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco_Pagto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Obs_Quitacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pedido_Venda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PV_Ref_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vendedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_Telefone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_CNPJ_CPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente_CEP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_CNAB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nosso_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cartao_Autorizacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cartao_Bandeira_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Boleto_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto_Processo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Desconto_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.caltarixCustomRPT = new BriveVan.Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.uscPeriodo_Permitido);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // uscPeriodo_Permitido
            // 
            this.uscPeriodo_Permitido.Dock = System.Windows.Forms.DockStyle.Left;
            this.uscPeriodo_Permitido.Location = new System.Drawing.Point(2, 2);
            this.uscPeriodo_Permitido.Name = "uscPeriodo_Permitido";
            this.uscPeriodo_Permitido.Size = new System.Drawing.Size(410, 32);
            this.uscPeriodo_Permitido.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(600, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(307, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemProgressBar1});
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn10,
            this.gridColumn9,
            this.gridColumn8,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn16,
            this.gridColumn17,
            this.gridColumn20,
            this.gridColumn19,
            this.gridColumn26,
            this.gridColumn21,
            this.gridColumn18,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn_Cliente_Fantasia,
            this.gridColumn_Observacoes,
            this.gridColumn_Filial,
            this.gridColumn_Data_Carteira,
            this.gridColumn_Data_Pagto,
            this.gridColumn_Conta_Pagto,
            this.gridColumn_Banco_Pagto,
            this.gridColumn_Obs_Quitacao,
            this.gridColumn_Pedido_Venda,
            this.gridColumn_PV_Ref_Cliente,
            this.gridColumn_Vendedor,
            this.gridColumn_Cliente_Codigo,
            this.gridColumn_Cliente_Telefone,
            this.gridColumn_Cliente_CNPJ_CPF,
            this.gridColumn_Cliente_CEP,
            this.gridColumn_Saldo_Credito,
            this.gridColumn_Data_CNAB,
            this.gridColumn_Nosso_Numero,
            this.gridColumn_Cartao_Autorizacao,
            this.gridColumn_Cartao_Bandeira_CNPJ,
            this.gridColumn_Boleto_Conta,
            this.gridColumn_Desconto_Processo,
            this.gridColumn_Desconto_Situacao});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.FieldName = "GridCol_Auditado";
            this.gridColumn2.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.gridColumn2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn2.ImageOptions.SvgImage")));
            this.gridColumn2.ImageOptions.SvgImageSize = new System.Drawing.Size(1, 1);
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.OptionsColumn.ShowCaption = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 40;
            // 
            // gridColumn3
            // 
            this.gridColumn3.FieldName = "GridCol_Eventos";
            this.gridColumn3.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.gridColumn3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn3.ImageOptions.SvgImage")));
            this.gridColumn3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.OptionsColumn.ShowCaption = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 40;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Emissão";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "GridCol_Emissao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Vencimento";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "GridCol_Vencimento";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Documento";
            this.gridColumn4.FieldName = "GridCol_Documento";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 100;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Pagador (Rzs)";
            this.gridColumn6.FieldName = "GridCol_Cliente_Rzs";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Cliente_Rzs", "{0} títulos encontrados...")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 24;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Descrição";
            this.gridColumn7.FieldName = "GridCol_Descricao";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn7.Width = 25;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.Caption = "Valor Emissão";
            this.gridColumn10.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "GridCol_Valor_Emissao";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Valor_Emissao", "{0:C2}")});
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 7;
            this.gridColumn10.Width = 100;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.Caption = "Valor Líquido";
            this.gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "GridCol_Valor_Liquido";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Valor_Liquido", "{0:C2}")});
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn9.Width = 100;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.Caption = "Valor Quitado";
            this.gridColumn8.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "GridCol_Valor_Quitado";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, DevExpress.Data.SummaryMode.Selection, "GridCol_Valor_Quitado", "{0:C2}")});
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 9;
            this.gridColumn8.Width = 100;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Cheque";
            this.gridColumn11.FieldName = "GridCol_Cheque";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Width = 65;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn12.Caption = "Vencimento Original";
            this.gridColumn12.FieldName = "GridCol_Vencto_Original";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Width = 90;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Banco Portador";
            this.gridColumn13.FieldName = "GridCol_Banco_Portador";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Plano de Contas";
            this.gridColumn14.FieldName = "GridCol_Plano_Conta";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Width = 120;
            // 
            // gridColumn15
            // 
            this.gridColumn15.Caption = "Grupo Plano de Contas";
            this.gridColumn15.FieldName = "GridCol_Grupo_Plano_Conta";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Width = 120;
            // 
            // gridColumn16
            // 
            this.gridColumn16.Caption = "Carteira";
            this.gridColumn16.FieldName = "GridCol_Carteira";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.OptionsColumn.FixedWidth = true;
            this.gridColumn16.Width = 120;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Tipo de Pagamento";
            this.gridColumn17.FieldName = "GridCol_Tipo_Pagamento";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.OptionsColumn.FixedWidth = true;
            this.gridColumn17.Width = 120;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn20.Caption = "Acréscimos";
            this.gridColumn20.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn20.FieldName = "GridCol_Acrescimos";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.OptionsColumn.FixedWidth = true;
            this.gridColumn20.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Acrescimos", "{0:C2}")});
            this.gridColumn20.Width = 100;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn19.Caption = "Descontos";
            this.gridColumn19.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "GridCol_Descontos";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.OptionsColumn.FixedWidth = true;
            this.gridColumn19.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Descontos", "{0:C2}")});
            this.gridColumn19.Width = 100;
            // 
            // gridColumn26
            // 
            this.gridColumn26.Caption = "Pkey";
            this.gridColumn26.FieldName = "GridCol_Pkey";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.OptionsColumn.FixedWidth = true;
            this.gridColumn26.Width = 110;
            // 
            // gridColumn21
            // 
            this.gridColumn21.Caption = "ID";
            this.gridColumn21.FieldName = "GridCol_ID";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.OptionsColumn.FixedWidth = true;
            this.gridColumn21.Width = 70;
            // 
            // gridColumn18
            // 
            this.gridColumn18.Caption = "Cartão Administradora";
            this.gridColumn18.FieldName = "GridCol_Cartao_Admin";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.OptionsColumn.FixedWidth = true;
            this.gridColumn18.Width = 140;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "Cartão Bandeira";
            this.gridColumn22.FieldName = "GridCol_Cartao_Bandeira";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Width = 130;
            // 
            // gridColumn23
            // 
            this.gridColumn23.Caption = "GridCol_acpo_color";
            this.gridColumn23.FieldName = "GridCol_acpo_color";
            this.gridColumn23.Name = "gridColumn23";
            // 
            // gridColumn_Cliente_Fantasia
            // 
            this.gridColumn_Cliente_Fantasia.Caption = "Pagador (Fantasia)";
            this.gridColumn_Cliente_Fantasia.FieldName = "GridCol_Cliente_Fantasia";
            this.gridColumn_Cliente_Fantasia.Name = "gridColumn_Cliente_Fantasia";
            this.gridColumn_Cliente_Fantasia.Width = 200;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Width = 250;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "GridCol_Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Width = 120;
            // 
            // gridColumn_Data_Carteira
            // 
            this.gridColumn_Data_Carteira.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Carteira.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Carteira.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Carteira.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Carteira.Caption = "Data Carteira";
            this.gridColumn_Data_Carteira.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Carteira.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Carteira.FieldName = "GridCol_Data_Carteira";
            this.gridColumn_Data_Carteira.Name = "gridColumn_Data_Carteira";
            this.gridColumn_Data_Carteira.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Carteira.Width = 90;
            // 
            // gridColumn_Data_Pagto
            // 
            this.gridColumn_Data_Pagto.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Pagto.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pagto.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Pagto.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Pagto.Caption = "Data Recebto";
            this.gridColumn_Data_Pagto.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_Pagto.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Pagto.FieldName = "GridCol_Data_Pagto";
            this.gridColumn_Data_Pagto.Name = "gridColumn_Data_Pagto";
            this.gridColumn_Data_Pagto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Pagto.Width = 90;
            // 
            // gridColumn_Conta_Pagto
            // 
            this.gridColumn_Conta_Pagto.Caption = "Conta Recebto";
            this.gridColumn_Conta_Pagto.FieldName = "GridCol_Conta_Pagto";
            this.gridColumn_Conta_Pagto.Name = "gridColumn_Conta_Pagto";
            this.gridColumn_Conta_Pagto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta_Pagto.Width = 100;
            // 
            // gridColumn_Banco_Pagto
            // 
            this.gridColumn_Banco_Pagto.Caption = "Banco Recebto";
            this.gridColumn_Banco_Pagto.FieldName = "GridCol_Banco_Pagto";
            this.gridColumn_Banco_Pagto.Name = "gridColumn_Banco_Pagto";
            this.gridColumn_Banco_Pagto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Banco_Pagto.Width = 100;
            // 
            // gridColumn_Obs_Quitacao
            // 
            this.gridColumn_Obs_Quitacao.Caption = "Obs Quitação";
            this.gridColumn_Obs_Quitacao.FieldName = "GridCol_Obs_Quitacao";
            this.gridColumn_Obs_Quitacao.Name = "gridColumn_Obs_Quitacao";
            this.gridColumn_Obs_Quitacao.Width = 250;
            // 
            // gridColumn_Pedido_Venda
            // 
            this.gridColumn_Pedido_Venda.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Venda.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Venda.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pedido_Venda.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pedido_Venda.Caption = "Pedido Venda";
            this.gridColumn_Pedido_Venda.FieldName = "GridCol_Pedido_Venda";
            this.gridColumn_Pedido_Venda.Name = "gridColumn_Pedido_Venda";
            this.gridColumn_Pedido_Venda.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pedido_Venda.Width = 100;
            // 
            // gridColumn_PV_Ref_Cliente
            // 
            this.gridColumn_PV_Ref_Cliente.Caption = "PV Ref Cliente";
            this.gridColumn_PV_Ref_Cliente.FieldName = "GridCol_PV_Ref_Cliente";
            this.gridColumn_PV_Ref_Cliente.Name = "gridColumn_PV_Ref_Cliente";
            this.gridColumn_PV_Ref_Cliente.Width = 150;
            // 
            // gridColumn_Vendedor
            // 
            this.gridColumn_Vendedor.Caption = "Vendedor";
            this.gridColumn_Vendedor.FieldName = "GridCol_Vendedor";
            this.gridColumn_Vendedor.Name = "gridColumn_Vendedor";
            this.gridColumn_Vendedor.Width = 150;
            // 
            // gridColumn_Cliente_Codigo
            // 
            this.gridColumn_Cliente_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cliente_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cliente_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_Codigo.Caption = "Cód Pagador";
            this.gridColumn_Cliente_Codigo.FieldName = "GridCol_Cliente_Codigo";
            this.gridColumn_Cliente_Codigo.Name = "gridColumn_Cliente_Codigo";
            this.gridColumn_Cliente_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cliente_Codigo.Width = 80;
            // 
            // gridColumn_Cliente_Telefone
            // 
            this.gridColumn_Cliente_Telefone.Caption = "Telefone Pagador";
            this.gridColumn_Cliente_Telefone.FieldName = "GridCol_Cliente_Telefone";
            this.gridColumn_Cliente_Telefone.Name = "gridColumn_Cliente_Telefone";
            this.gridColumn_Cliente_Telefone.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cliente_Telefone.Width = 120;
            // 
            // gridColumn_Cliente_CNPJ_CPF
            // 
            this.gridColumn_Cliente_CNPJ_CPF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cliente_CNPJ_CPF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_CNPJ_CPF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cliente_CNPJ_CPF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_CNPJ_CPF.Caption = "CNPJ / CPF";
            this.gridColumn_Cliente_CNPJ_CPF.FieldName = "GridCol_Cliente_CNPJ_CPF";
            this.gridColumn_Cliente_CNPJ_CPF.Name = "gridColumn_Cliente_CNPJ_CPF";
            this.gridColumn_Cliente_CNPJ_CPF.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cliente_CNPJ_CPF.Width = 140;
            // 
            // gridColumn_Cliente_CEP
            // 
            this.gridColumn_Cliente_CEP.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cliente_CEP.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_CEP.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cliente_CEP.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cliente_CEP.Caption = "CEP Pagador";
            this.gridColumn_Cliente_CEP.FieldName = "GridCol_Cliente_CEP";
            this.gridColumn_Cliente_CEP.Name = "gridColumn_Cliente_CEP";
            this.gridColumn_Cliente_CEP.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cliente_CEP.Width = 90;
            // 
            // gridColumn_Saldo_Credito
            // 
            this.gridColumn_Saldo_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Credito.Caption = "Saldo de Crédito";
            this.gridColumn_Saldo_Credito.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Saldo_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Credito.FieldName = "GridCol_Saldo_Credito";
            this.gridColumn_Saldo_Credito.Name = "gridColumn_Saldo_Credito";
            this.gridColumn_Saldo_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Credito.Width = 110;
            // 
            // gridColumn_Data_CNAB
            // 
            this.gridColumn_Data_CNAB.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_CNAB.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_CNAB.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_CNAB.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_CNAB.Caption = "Data CNAB";
            this.gridColumn_Data_CNAB.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data_CNAB.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_CNAB.FieldName = "GridCol_Data_CNAB";
            this.gridColumn_Data_CNAB.Name = "gridColumn_Data_CNAB";
            this.gridColumn_Data_CNAB.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_CNAB.Width = 90;
            // 
            // gridColumn_Nosso_Numero
            // 
            this.gridColumn_Nosso_Numero.Caption = "Nosso Número";
            this.gridColumn_Nosso_Numero.FieldName = "GridCol_Nosso_Numero";
            this.gridColumn_Nosso_Numero.Name = "gridColumn_Nosso_Numero";
            this.gridColumn_Nosso_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Nosso_Numero.Width = 130;
            // 
            // gridColumn_Cartao_Autorizacao
            // 
            this.gridColumn_Cartao_Autorizacao.Caption = "Cartão Nº Autorização";
            this.gridColumn_Cartao_Autorizacao.FieldName = "GridCol_Cartao_Autorizacao";
            this.gridColumn_Cartao_Autorizacao.Name = "gridColumn_Cartao_Autorizacao";
            this.gridColumn_Cartao_Autorizacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cartao_Autorizacao.Width = 130;
            // 
            // gridColumn_Cartao_Bandeira_CNPJ
            // 
            this.gridColumn_Cartao_Bandeira_CNPJ.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Cartao_Bandeira_CNPJ.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cartao_Bandeira_CNPJ.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cartao_Bandeira_CNPJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cartao_Bandeira_CNPJ.Caption = "CNPJ da Bandeira";
            this.gridColumn_Cartao_Bandeira_CNPJ.FieldName = "GridCol_Cartao_Bandeira_CNPJ";
            this.gridColumn_Cartao_Bandeira_CNPJ.Name = "gridColumn_Cartao_Bandeira_CNPJ";
            this.gridColumn_Cartao_Bandeira_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cartao_Bandeira_CNPJ.Width = 140;
            // 
            // gridColumn_Boleto_Conta
            // 
            this.gridColumn_Boleto_Conta.Caption = "Boleto CC";
            this.gridColumn_Boleto_Conta.FieldName = "GridCol_Boleto_Conta";
            this.gridColumn_Boleto_Conta.Name = "gridColumn_Boleto_Conta";
            this.gridColumn_Boleto_Conta.Width = 220;
            // 
            // gridColumn_Desconto_Processo
            // 
            this.gridColumn_Desconto_Processo.Caption = "Processo Desconto";
            this.gridColumn_Desconto_Processo.FieldName = "GridCol_Desconto_Processo";
            this.gridColumn_Desconto_Processo.Name = "gridColumn_Desconto_Processo";
            this.gridColumn_Desconto_Processo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Desconto_Processo.Width = 80;
            // 
            // gridColumn_Desconto_Situacao
            // 
            this.gridColumn_Desconto_Situacao.Caption = "Situação Desconto";
            this.gridColumn_Desconto_Situacao.FieldName = "GridCol_Desconto_Situacao";
            this.gridColumn_Desconto_Situacao.Name = "gridColumn_Desconto_Situacao";
            this.gridColumn_Desconto_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Desconto_Situacao.Width = 110;
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            this.repositoryItemProgressBar1.ShowTitle = true;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("next7days", "image://svgimages/scheduling/next7days.svg");
            this.svgImageCollection.Add("check", "image://svgimages/diagramicons/check.svg");
            this.svgImageCollection.Add("del", "image://svgimages/diagramicons/del.svg");
            this.svgImageCollection.Add("productquickcomparisons", "image://svgimages/outlook inspired/productquickcomparisons.svg");
            this.svgImageCollection.Add("barcode", "image://svgimages/content/barcode.svg");
            this.svgImageCollection.Add("currency", "image://svgimages/dashboards/currency.svg");
            this.svgImageCollection.Add("duplicar", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.duplicar"))));
            this.svgImageCollection.Add("repetir", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.repetir"))));
            this.svgImageCollection.Add("alteracao_massa", "image://svgimages/richedit/trackingchanges_allmarkup.svg");
            this.svgImageCollection.Add("addfile", "image://svgimages/outlook inspired/addfile.svg");
            this.svgImageCollection.Add("bo_rules", "image://svgimages/business objects/bo_rules.svg");
            this.svgImageCollection.Add("business_cash", "image://svgimages/icon builder/business_cash.svg");
            this.svgImageCollection.Add("bo_invoice", "image://svgimages/business objects/bo_invoice.svg");
            // 
            // uscManutencao_Titulos_Sintetico_Receber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Titulos_Sintetico_Receber";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code

        private PanelControl panelControl_Opcoes_Grid;
        private uscPeriodo_Permitido_Financeiro uscPeriodo_Permitido;
        /// <summary>
        /// The options bar above the grid. Inicializar_Componentes binds it to gridView_Sintetico,
        /// and the constructor guards its Editar button.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        /// <summary>
        /// The GridCol_Auditado column. Its editor is replaced by the image combo built in
        /// Inicializar_Componentes.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        /// <summary>
        /// The GridCol_Eventos column. It shows the follow-up icon through the second image combo.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// The GridCol_Pkey column, not visible by default. Its values are the marked keys for most
        /// ribbon actions and the text compared when focus is restored.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// Valor Emissão. Its footer sum covers only selected rows (SummaryMode.Selection), as do
        /// the Valor Líquido and Valor Quitado footers.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        /// <summary>
        /// The GridCol_ID column, not visible by default. Its values feed inline saves, boleto
        /// printing, CNAB sending and discounting.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        /// <summary>
        /// Holds the SVG icons looked up by key in Inicializar_Componentes and Criar_Ribbon, such
        /// as "del", "check", "next7days" and "barcode".
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// The report component. Criar_Ribbon adds its buttons and subscribes to its two print
        /// events, and Gerenciar_Ribbon passes it the marked keys.
        /// </summary>
        private CALTARIXCustomRPT caltarixCustomRPT;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Fantasia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Carteira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Pagto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Pagto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco_Pagto;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Obs_Quitacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pedido_Venda;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PV_Ref_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vendedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_Telefone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_CNPJ_CPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente_CEP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Credito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_CNAB;
        /// <summary>
        /// The GridCol_acpo_color column, not visible by default. RowCellStyle reads its value for
        /// every cell to pick the row background.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nosso_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cartao_Autorizacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cartao_Bandeira_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Boleto_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto_Processo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Desconto_Situacao;

        #endregion UserControl criado em código
    }
}
