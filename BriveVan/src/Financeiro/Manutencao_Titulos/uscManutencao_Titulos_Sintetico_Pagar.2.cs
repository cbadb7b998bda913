/*
 * Shows accounts-payable titles in a grid, saves edits to five cells straight to the database, and
 * builds the ribbon whose buttons open dialogs for the selected titles (new, details, edit,
 * delete, duplicate, repeat, mass change, borderô, follow-up events, cheques). The host creates it
 * with an owner form, calls Criar_Ribbon to attach a ribbon page, and calls Carregar, which
 * configures the grid and reads permissions once. The control never reloads data by itself: after
 * any change it raises CALTARIX_Atualizar_Grid, often with the Pkey to refocus, and new data
 * arrives through Atualizar_Grid. Gerenciar_Ribbon is the shared step that recalculates which
 * buttons are enabled from the checked rows and the three permission flags; it runs after each
 * load, focus, selection or filter change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
//
using BriveVan.Componentes;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Negocios.Financeiro.Titulo_Pagar;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors.Repository;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Geral;
using BriveVan.Financeiro.Cheques;
using CALTARIX.Extensions;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils.Svg;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Titulos_Sintetico_Pagar : UserControl
    {
        /// <summary>
        /// Owner form passed on to the mass-change, delete, repeat and movement dialogs so they
        /// open over the right window.
        /// </summary>
        private Form myOwner;
        /// <summary>
        /// Set to true by the first Carregar call, so Inicializar_Componentes (grid setup, image
        /// editors, permission lookup) runs only once per control.
        /// </summary>
        private bool myCarregado = false;
        /// <summary>
        /// Makes the first Carregar call skip the refresh event; every later call raises
        /// CALTARIX_Atualizar_Grid to ask the host for fresh data.
        /// </summary>
        private bool myPrimeira_Abertura = true;
        /// <summary>
        /// Parsed as a Guid in Inicializar_Componentes and used with the logged-in user as the key
        /// under which grid layouts are loaded.
        /// </summary>
        private const string myGrid_Layout_ID = "5D23351D-47EB-4089-A5B9-47BFEB59A95A";
        /// <summary>
        /// Null until Criar_Ribbon stores the page's ribbon; while null, Gerenciar_Ribbon returns
        /// at once, so calls made before the ribbon exists are harmless.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Last data set handed to Atualizar_Grid; its Itens collection is the grid's data source.
        /// </summary>
        private Manutencao_Titulo_Pagar_Sintetico mySintetico;
        /// <summary>
        /// Field names the options control is told are editable; they are the same five fields that
        /// ValidatingEditor saves to the database.
        /// </summary>
        private string[] myCamposEditaveis = new string[] { "GridCol_Emissao", "GridCol_Vencimento", "GridCol_Documento", "GridCol_Descricao", "GridCol_Valor_Emissao" };
        //
        private bool bDRTV_FIN_PAGAR_ALTERAR = false;
        /// <summary>
        /// These flags start false and are filled only in Inicializar_Componentes; if the access
        /// lookup throws they stay false, and every button gated on them stays disabled.
        /// </summary>
        private bool bDRTV_FIN_PAGAR_EXCLUIR = false;
        private bool bDRTV_FIN_PAGAR_NOVO = false;
        //
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        /// <summary>
        /// Read-only access to the designer's grid view for the host.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView GridView_Sintetico { get => gridView_Sintetico; }
        // Eventos Publicos
        public event EventHandler<BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        // Propriedades Publicas
        public bool CALTARIX_Trabalhando
        {
            // Reports whether the grid control's progress panel is currently running.
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                // true starts the grid's progress panel and false stops it, so the host can show
                // work in progress while it reloads.
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        // --------- Enum ---------
        private enum eImageIndex
        {
            /// <summary>
            /// Positions in the ImageList built in Inicializar_Componentes, which adds its four
            /// images in this same order: blank, "del", "check", "next7days".
            /// </summary>
            Vazio = 0,
            Auditado_Sim = 1,
            Auditado_Nao = 2,
            Follow_Up = 3,
        }


        /// <summary>
        /// Only wires event handlers here; grid configuration and permission lookup wait for the
        /// first Carregar, and the ribbon for Criar_Ribbon.
        /// </summary>
        public uscManutencao_Titulos_Sintetico_Pagar(Form owner)
        {
            myOwner = owner;
            //
            InitializeComponent();
            //
            // Eventos
            caltarixOpcoesGridView_Principal.CALTARIX_Antes_Clique_Botao += (s, e) =>
            {
                // Only the Edit button of the options control is checked; the other buttons pass
                // through unchanged.
                if (e.Botao_Clicado == CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Editar)
                {
                    _Util.Seguranca.clsRestricoes objValida = new _Util.Seguranca.clsRestricoes();
                    // Uses the same permission key that later fills bDRTV_FIN_PAGAR_ALTERAR.
                    objValida.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FIN_PAGAR_ALTERAR");
                    //
                    if (!objValida.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", "", null))
                    {
                        // Cancelling stops the options control from switching the grid into edit
                        // mode when the user lacks the permission.
                        e.Cancelar = true;
                    }
                    // Releasing the reference is all that is needed here; the validator is not
                    // reused.
                    objValida = null;
                }
            };
            //
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                // BeginInvoke queues the dialog so it opens after the double-click event has
                // finished, instead of showing a modal window inside the grid's mouse handling; it
                // opens in details mode (bAlterar false) with no click args.
                gridView_Sintetico.GridControl.BeginInvoke(new Action(() =>
                {
                    ObjBotao_Detalhes_e_Alterar_ItemClick(s, null, false);
                }));
            };
            //
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                // Button states depend on focus, checked rows and the active filter, so all three
                // events recalculate them.
                Gerenciar_Ribbon();
            };
            //
            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            //
            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
            //
            gridView_Sintetico.CustomDrawFooterCell += (s, e) =>
            {
                // Footer cells take the header's alignment; e.g. the money columns have
                // right-aligned headers, so their sums sit on the right, while the designer's
                // FooterPanel default is left-aligned.
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
            //
            gridView_Sintetico.RowCellStyle += (s, e) =>
            {
                // Row color comes from the hidden field GridCol_acpo_color as a Win32 color value;
                // a null converts to 0, and 0 or less keeps the default background.
                int iBackColor = Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_acpo_color"));
                if (iBackColor > 0)
                    e.Appearance.BackColor = ColorTranslator.FromWin32(iBackColor);
                //
                if (e.Column.FieldName == "GridCol_Cheque" && Convert.ToString(e.CellValue) == "SIM")
                {
                    // For the Cheque column showing "SIM", the text turns bold and green when
                    // GridCol_Cheque_A_Depositar is true and red otherwise; that field has no grid
                    // column and is read from the row data.
                    bool bDepositado = Convert.ToBoolean(gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_Cheque_A_Depositar"));
                    e.Appearance.ForeColor = bDepositado ? Color.Green : Color.Red;
                    e.Appearance.FontStyleDelta = FontStyle.Bold;
                }
            };
            //
            gridView_Sintetico.ValidatingEditor += (s, e) =>
            {
                // A negative handle means no data row is focused (e.g. a group or new-item row),
                // so nothing is saved.
                if (gridView_Sintetico.FocusedRowHandle < 0)
                    return;
                //
                Int32 iID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
                // ID identifies the title for the save calls below.
                string sPkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();
                // Conexao
                CALTARIX.ConexaoSqlClient objConexao = null;
                try
                {
                    // A fresh connection is opened for each edit and closed in the finally block.
                    objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    // Validar o que alterou
                    Exception objErro = null;
                    // Each editable field maps to one save call on Titulo_Pagar; any other column
                    // falls through with objErro null and the edit is accepted without being
                    // saved.
                    if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Valor_Emissao")
                    {
                        decimal dValor = Convert.ToDecimal(e.Value);
                        objErro = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Valor_Emissao(objConexao, Util.Sessao.Sessao_Atual, iID, dValor);
                        // Only after a successful save is the grid's Valor_Liquido overwritten
                        // with the new amount; e.g. entering 150.00 as Valor Emissão also shows
                        // 150.00 as Valor Líquido in this row.
                        if (objErro == null)
                            gridView_Sintetico.SetFocusedRowCellValue("GridCol_Valor_Liquido", dValor);
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Emissao")
                    {
                        DateTime dtData = Convert.ToDateTime(e.Value);
                        objErro = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Data_Emissao(objConexao, Util.Sessao.Sessao_Atual, iID, dtData);
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Vencimento")
                    {
                        DateTime dtData = Convert.ToDateTime(e.Value);
                        objErro = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Data_Vencimento(objConexao, Util.Sessao.Sessao_Atual, iID, dtData);
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Documento")
                    {
                        // Document and description are trimmed before saving; a null e.Value makes
                        // ToString throw, which the catch below reports.
                        objErro = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Documento(objConexao, Util.Sessao.Sessao_Atual, iID, e.Value.ToString().Trim());
                    }
                    else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Descricao")
                    {
                        objErro = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Descricao(objConexao, Util.Sessao.Sessao_Atual, iID, e.Value.ToString().Trim());
                    }
                    //
                    if (objErro != null)
                    {
                        // Setting Valid to false rejects the typed value, so the cell keeps its
                        // old content when the save call returns an error.
                        e.Valid = false;
                        Util.Erros.Processar_Erro(objErro);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions, such as a failed Convert on a bad value, are reported here;
                    // e.Valid is left as it was.
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    // Closes only an open connection, so a connection that failed to open is not
                    // closed a second time.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                        objConexao.Fechar();
                }
            };
        }
        // Métodos Privados
        private void Inicializar_Componentes()
        {
            // Configurar Controle do Grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // Botoes GridView
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            // Marking and unmarking buttons are hidden because rows are chosen through the grid's
            // checkbox selection set up below.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Painel Filtros
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.CALTARIX_Painel_Filtros);
            // Layout
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Forwards the options control's refresh request as this control's own event, with
            // this control as sender and the same args.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, e);
            };
            // Limits which columns the options control treats as editable when it turns editing
            // on.
            caltarixOpcoesGridView_Principal.CALTARIX_Definir_Campos_Editaveis(myCamposEditaveis);
            //
            var objAtributos = new ExtGridView.GridView_Atributos()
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
                Permitir_Filtrar_Coluna = true
            };
            // Applies the shared grid look: editable, checkbox selection, search panel, column
            // filters, no auto-filter row or group panel.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);
            // Order of Add calls sets the image indexes used by the combo items below and named in
            // eImageIndex.
            ImageList objImagens = new ImageList();
            // Index 0 is the blank icon, and it is also the image on which CALTARIX_FromSVG is
            // called to render each SVG at 16×16.
            objImagens.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            objImagens.Images.Add(objImagens.Images[0].CALTARIX_FromSVG(((SvgImageCollection)svgImageCollection)["del"], 16, 16));
            objImagens.Images.Add(objImagens.Images[0].CALTARIX_FromSVG(((SvgImageCollection)svgImageCollection)["check"], 16, 16));
            objImagens.Images.Add(objImagens.Images[0].CALTARIX_FromSVG(((SvgImageCollection)svgImageCollection)["next7days"], 16, 16));
            // Image combo for the Auditado column: stored value 0 shows image 1 and value 1 shows
            // image 2, each with its description as text.
            RepositoryItemImageComboBox objRepositoryAuditado = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objRepositoryAuditado.SmallImages = objImagens;
            objRepositoryAuditado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = "Não Auditado", Value = 0, ImageIndex = 1 });
            objRepositoryAuditado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = "Auditado", Value = 1, ImageIndex = 2 });
            objRepositoryAuditado.GlyphAlignment = HorzAlignment.Center;
            // Looked up by field name, so the designer column GridCol_Auditado must keep that
            // FieldName.
            gridView_Sintetico.Columns["GridCol_Auditado"].ColumnEdit = objRepositoryAuditado;
            gridControl_Sintetico.RepositoryItems.Add(objRepositoryAuditado);
            // Image combo for the Eventos column: value 0 shows the blank image, value 1 the
            // follow-up image.
            RepositoryItemImageComboBox objRepositoryEventos = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            objRepositoryEventos.SmallImages = objImagens;
            objRepositoryEventos.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = "Não Possui Evento", Value = 0, ImageIndex = (int)eImageIndex.Vazio });
            objRepositoryEventos.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem() { Description = "Possui Evento", Value = 1, ImageIndex = (int)eImageIndex.Follow_Up });
            objRepositoryEventos.GlyphAlignment = HorzAlignment.Center;
            gridView_Sintetico.Columns["GridCol_Eventos"].ColumnEdit = objRepositoryEventos;
            gridControl_Sintetico.RepositoryItems.Add(objRepositoryEventos);
            // Verificar o acesso
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Permissions are read once per control, since this method runs only on the first
                // Carregar; a change in rights needs a new control.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                bDRTV_FIN_PAGAR_ALTERAR = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_PAGAR_ALTERAR");
                bDRTV_FIN_PAGAR_EXCLUIR = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_PAGAR_EXCLUIR");
                bDRTV_FIN_PAGAR_NOVO = Util.Seguranca.Possui_Acesso(objConexao, "DRTV_FIN_PAGAR_NOVO");
            }
            catch (Exception ex)
            {
                // Shows the error on this control; the flags not yet read stay false.
                var objErro = new CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
            //
            Gerenciar_Ribbon();
        }
        // Métodos Públicos
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            // The first call only initializes; later calls raise the refresh event with empty
            // args, so no row is asked to be refocused.
            myCarregado = true;
            //
            if (myPrimeira_Abertura)
                myPrimeira_Abertura = false;
            else
                CALTARIX_Atualizar_Grid?.Invoke(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
        }
        /// <summary>
        /// Binds new data and tries to keep a row focused: an empty sID_Item_Selecionado is
        /// replaced by the Pkey of the row focused before the swap. E.g. with row "A" focused and
        /// an empty ID, "A" is read here and refocused after binding if it is still present.
        /// </summary>
        public void Atualizar_Grid(Manutencao_Titulo_Pagar_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        // A null Pkey makes ToString throw; the catch leaves the ID empty so no
                        // refocus is tried.
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }
            //
            mySintetico = objSintetico;
            // Assigning the new source resets focus, which is why the key was captured before this
            // line.
            gridControl_Sintetico.DataSource = mySintetico.Itens;
            //
            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Walks visible row positions 0 to RowCount-1 and converts each to a handle, so
                // sorting and filtering are respected; the first matching Pkey is focused, and
                // with no match focus stays where the grid put it.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    int iHandle = gridView_Sintetico.GetVisibleRowHandle(i);
                    if (Convert.ToString(gridView_Sintetico.GetRowCellValue(iHandle, "GridCol_Pkey")) == sID_Item_Selecionado)
                    {
                        gridView_Sintetico.FocusedRowHandle = iHandle;
                        break;
                    }
                }
            }
            //
            Gerenciar_Ribbon();
        }
        /// <summary>
        /// Recalculates every button from the checked-row keys and the permission flags; called
        /// after loads, focus, selection and filter changes, and at the end of Criar_Ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;
            try
            {
                // Re-enabled on each pass because a failed earlier pass disables the whole ribbon.
                myRibbonControl.Enabled = true;
                // Pkeys of the checked rows; their count drives the rules below.
                var sel = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
                //
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo").Enabled = bDRTV_FIN_PAGAR_NOVO;
                // Detalhes, Alterar, Duplicar and Repetir need exactly one checked row, while
                // delete, mass change and the movement buttons accept one or more. E.g. with three
                // rows checked and all permissions, Excluir, Alteração em Massa and Movimentar are
                // enabled, and Detalhes, Alterar, Duplicar and Repetir are not.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (sel.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar").Enabled = (sel.Count == 1 && bDRTV_FIN_PAGAR_ALTERAR);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (sel.Count >= 1 && bDRTV_FIN_PAGAR_EXCLUIR);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar").Enabled = sel.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Repetir").Enabled = sel.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alteracao_Massa").Enabled = (sel.Count >= 1);
                // Botões de Movimentação
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar").Enabled = (sel.Count >= 1 && bDRTV_FIN_PAGAR_ALTERAR);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Baixa_Avancada").Enabled = (sel.Count >= 1 && bDRTV_FIN_PAGAR_ALTERAR);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Bordero_Novo").Enabled = (sel.Count >= 1 && bDRTV_FIN_PAGAR_ALTERAR);
                // Borderô payoff depends only on permission, since its dialog is opened without
                // any checked keys.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Bordero_Baixa").Enabled = bDRTV_FIN_PAGAR_ALTERAR;
                // Follow-up acts on the focused row, not the checked ones.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Evento_Follow_Up").Enabled = gridView_Sintetico.FocusedRowHandle >= 0;
                // The items in the Movimentar dropdown, created by Util_Financeiro, are matched by
                // name prefix and follow the same rule as the Movimentar button; if the dropdown
                // or any named button cannot be used, the exception lands in the catch.
                PopupMenu popMovimentar = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar").DropDownControl as PopupMenu;
                foreach (BarItemLink link in popMovimentar.ItemLinks)
                {
                    if (link.Item is BarButtonItem)
                    {
                        var obj = (BarButtonItem)link.Item;
                        if (obj.Name.StartsWith("barButtonItem_Movimentar_Mofi_"))
                            obj.Enabled = (sel.Count >= 1 && bDRTV_FIN_PAGAR_ALTERAR);
                        else if (obj.Name.StartsWith("barButton_Movimentar_Menu"))
                            obj.Enabled = (sel.Count >= 1 && bDRTV_FIN_PAGAR_ALTERAR);
                    }
                }
            }
            catch
            {
                // Any failure disables the whole ribbon instead of leaving buttons in a mixed
                // state.
                myRibbonControl.Enabled = false;
            }
        }
        /// <summary>
        /// Builds the Principal, Movimentação, Avançado and Fechar groups on the page and stores
        /// its ribbon; button names given here must match the names Gerenciar_Ribbon looks up.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;
            //
            var objPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objPrincipal.Tag = "##";
            //
            var btnNovo = objPrincipal.CALTARIX_Criar_Botao_Novo();
            btnNovo.ItemClick += ObjBotao_Novo_ItemClick;
            //
            var btnDetalhes = objPrincipal.CALTARIX_Criar_Botao_Detalhes();
            // Details and Alter share one handler; the flag opens the title form read-only or in
            // edit mode.
            btnDetalhes.ItemClick += (s, e) => ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, false);
            //
            var btnAlterar = objPrincipal.CALTARIX_Criar_Botao_Alterar();
            btnAlterar.ItemClick += (s, e) => ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, true);
            //
            var btnExcluir = objPrincipal.CALTARIX_Criar_Botao_Excluir();
            btnExcluir.ItemClick += ObjBotao_Excluir_ItemClick;
            //
            var btnDuplicar = objPrincipal.CALTARIX_Criar_Botao("Duplicar", "barButtonItem_Duplicar", ((SvgImageCollection)svgImageCollection)["duplicar"]);
            btnDuplicar.ItemClick += (s, e) => Duplicar_Titulo();
            //
            var btnRepetir = objPrincipal.CALTARIX_Criar_Botao("Repetir", "barButtonItem_Repetir", ((SvgImageCollection)svgImageCollection)["repetir"]);
            btnRepetir.ItemClick += (s, e) => Repetir_Titulo();
            //
            var btnAlteracao_Massa = objPrincipal.CALTARIX_Criar_Botao("Alteração em Massa", "barButtonItem_Alteracao_Massa", ((SvgImageCollection)svgImageCollection)["alteracao_massa"]);
            btnAlteracao_Massa.ItemClick += (s, e) =>
            {
                // Works on the checked rows; the grid refreshes only when the mass change reports
                // that it saved.
                List<string> chaves = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
                if (Manutencao_Titulos.Comum.Alteracao_Massa_Titulos.Alterar(myOwner, chaves, Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + ".Alteracao_Massa"))
                {
                    CALTARIX_Atualizar_Grid?.Invoke(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                }
            };
            // Movimentação
            var movimento = objRibbonPage.CALTARIX_Criar_Grupo("Movimentação", "ribbonPageGroup_Movimento");
            movimento.Tag = "##";
            // Movimentar
            var conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The event is passed as its delegate value at this moment, so handlers the host adds
            // to CALTARIX_Atualizar_Grid after Criar_Ribbon are not in what these buttons receive.
            Util_Financeiro.Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(conexao, myOwner, movimento, svgImageCollection, true, gridView_Sintetico, CALTARIX_Atualizar_Grid);
            conexao.Fechar();
            // Borderô
            var btnBorderoNovo = movimento.CALTARIX_Criar_Botao("Novo Borderô de Pagamento", "barButtonItem_Bordero_Novo", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            btnBorderoNovo.ItemClick += ObjBordero_Novo_ItemClick;
            //
            var btnBorderoBaixa = movimento.CALTARIX_Criar_Botao("Baixar Borderô de Pagamento", "barButtonItem_Bordero_Baixa", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            btnBorderoBaixa.ItemClick += ObjBordero_Baixa_ItemClick;
            //
            var btnBordero = movimento.CALTARIX_Criar_BarSubItem("Borderô", "barSubItem_Bordero", ((SvgImageCollection)svgImageCollection)["refund"]);
            btnBordero.AddItem(btnBorderoNovo);
            btnBordero.AddItem(btnBorderoBaixa);
            //
            // Avançado
            var avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            avancado.Tag = "##";
            //
            var btnEventoFollowUp = avancado.CALTARIX_Criar_Botao_Evento_FollowUp();
            btnEventoFollowUp.ItemClick += (s, e) =>
            {
                Abrir_Eventos_Do_Titulo();
            };
            // Cheques
            var btnCheque_Janela = avancado.CALTARIX_Criar_Botao("Manutenção de Cheques", "barButtonItem_Manutencao_Cheques", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            btnCheque_Janela.ItemClick += (s, e) =>
            {
                frmManutencao_Cheques.Abrir("", false, "");
            };
            //
            var btnCheque_Titulo = avancado.CALTARIX_Criar_Botao("Cheques do Título", "barButtonItem_Cheques_Titulo", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            btnCheque_Titulo.ItemClick += (s, e) =>
            {
                Abrir_Cheques_Do_Titulo();
            };
            //
            var btnCheque_Titulos_Marcado = avancado.CALTARIX_Criar_Botao("Novo Cheque para os Títulos Marcados", "barButtonItem_Novo_Cheque_Titulos", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            btnCheque_Titulos_Marcado.ItemClick += (s, e) =>
            {
                Novo_Cheque_Para_Titulos();
            };
            //
            var btnCheque_Atrelar_Titulos_Marcado = avancado.CALTARIX_Criar_Botao("Atrelar Cheques aos Títulos Marcados", "barButtonItem_Atrelar_Cheques", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false);
            btnCheque_Atrelar_Titulos_Marcado.ItemClick += (s, e) =>
            {
                Atrelar_Cheques_Aos_Titulos();
            };
            //
            var btnCheques = avancado.Ribbon.Items.CreateMenu("Cheques");
            btnCheques.Name = "barSubItem_Cheques";
            btnCheques.AddItem(btnCheque_Janela);
            btnCheques.AddItem(btnCheque_Titulo);
            btnCheques.AddItem(btnCheque_Titulos_Marcado);
            btnCheques.AddItem(btnCheque_Atrelar_Titulos_Marcado);
            //
            var outrasFuncoes = avancado.CALTARIX_Criar_BarSubItem("Outras Funções", "barSubItem_Outras_Funcoes", CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_menu_2);
            outrasFuncoes.AddItem(btnCheques);
            //
            var fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            fechar.Tag = "##";
            //
            var btnFechar = fechar.CALTARIX_Criar_Botao_Fechar();
            btnFechar.ItemClick += (e, s) =>
            {
                // Closes the form that hosts this control.
                this.ParentForm.Close();
            };
            //
            Gerenciar_Ribbon();
        }
        /// <summary>
        /// Opens the follow-up browser for the focused row, passing a title object with only ID,
        /// Pkey and Documento filled; the busy indicator covers only building the form, not the
        /// modal dialog.
        /// </summary>
        private void Abrir_Eventos_Do_Titulo()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;
            //
            Util.Trabalho.Iniciar(true);
            BriveVan.Objetos.clsTitulo_Pagar objTitulo = new BriveVan.Objetos.clsTitulo_Pagar();
            objTitulo.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
            objTitulo.Pkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();
            objTitulo.Documento = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento")?.ToString() ?? string.Empty;
            //
            var objFrm = new CRM.FollowUp.frmEvento_FollowUp_Browser(objTitulo);
            Util.Trabalho.Descansar();
            objFrm.ShowDialog();
        }
        private void Abrir_Cheques_Do_Titulo()
        {
            // Unlike the follow-up action, a missing focused row is reported to the user.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Informacao("Escolha um título na lista.");
                return;
            }
            string sPkeyTitulo = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey")?.ToString() ?? string.Empty;
            string sDocumento = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento")?.ToString().Trim() ?? string.Empty;
            string sRazao_Social = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Fornecedor_Rzs")?.ToString().Trim() ?? string.Empty;
            // Caption combines document and supplier name, e.g. Documento "NF-10" and name
            // "Beneficiario" give "NF-10 (Beneficiario)".
            frmManutencao_Cheques.Abrir(sPkeyTitulo, false, sDocumento + " (" + sRazao_Social + ")");
        }
        /// <summary>
        /// Prepares one new cheque for all checked titles on a temporary connection and opens the
        /// cheque form only if preparation succeeded; the grid is not refreshed afterwards.
        /// </summary>
        private void Novo_Cheque_Para_Titulos()
        {
            List<string> titulosMarcados = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
            if (titulosMarcados.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("Marque ao menos um título na lista.");
                return;
            }
            //
            Manutencao_Cheque objCheque = new Manutencao_Cheque(Util.Sessao.Sessao_Atual);
            //
            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception excErro = null;
            frmCheque objFrm;
            //
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objCheque.Conexao = objConexao;
                excErro = objCheque.Preparar_Novo_Para_Titulos(false, titulosMarcados);
            }
            catch (Exception ex)
            {
                excErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // The connection is detached from the cheque before the form gets it, so the form
                // never holds a closed connection.
                objCheque.Conexao = null;
            }
            //
            if (excErro != null)
            {
                Util.Erros.Processar_Erro(excErro);
                return;
            }
            //
            objFrm = new frmCheque(objCheque);
            objFrm.ShowDialog();
        }
        private void Atrelar_Cheques_Aos_Titulos()
        {
            // There is no zero-count check here; the list goes to Definir_Titulos as it is, and
            // any error it returns stops before the dialog.
            List<string> titulosMarcados = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
            //
            Atrelar_Cheques objCheque = new Atrelar_Cheques(Util.Sessao.Sessao_Atual);
            Exception excErro = objCheque.Definir_Titulos(false, titulosMarcados);
            if (excErro != null)
            {
                Util.Erros.Processar_Erro(excErro);
                return;
            }
            //
            string sDocumentoEncode = string.Empty;
            // A caption is built only when exactly one title is checked and it is also the focused
            // row; otherwise the dialog gets an empty string.
            if (titulosMarcados.Count == 1 && gridView_Sintetico.FocusedRowHandle >= 0 && gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey")?.ToString() == titulosMarcados[0])
            {
                string sDocumento = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento")?.ToString().Trim();
                string sRazao_Social = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Fornecedor_Rzs")?.ToString().Trim();
                sDocumentoEncode = sDocumento + " (" + sRazao_Social + ")";
            }
            //
            frmAtrelar_Cheques objFrm = new frmAtrelar_Cheques(objCheque, sDocumentoEncode);
            objFrm.ShowDialog();
        }
        private void ObjBordero_Baixa_ItemClick(object sender, ItemClickEventArgs e)
        {
            Bordero.frmBordero_Baixa objFrm = new Bordero.frmBordero_Baixa();
            objFrm.ShowDialog();
            // Refreshes only when the dialog reports that a payoff happened.
            if (objFrm.Houve_Baixa)
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }
        private void ObjBordero_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
            // Warns and stops when no title is checked.
            if (chaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Não existe nenhum título marcado para geração de borderô.");
                return;
            }
            //
            Negocios.Financeiro.Bordero.Bordero objBordero = null;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // Loads the checked titles into a new borderô on a temporary connection; the
                // connection is detached in the finally block before the form receives the object.
                objBordero = new Negocios.Financeiro.Bordero.Bordero(Util.Sessao.Sessao_Atual, objConexao);
                Exception excErro = objBordero.Carregar_Titulos(chaves);
                if (excErro != null)
                {
                    Util.Erros.Processar_Erro(excErro);
                    // Returning inside try still runs the finally block, so the busy indicator
                    // stops and the connection closes.
                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                if (objBordero != null)
                    objBordero.Conexao = null;
            }
            //
            Bordero.frmBordero_Novo objFrm = new Bordero.frmBordero_Novo(objBordero);
            // On OK, shows the new borderô number and refreshes without asking for a row to
            // refocus.
            if (objFrm.ShowDialog() == DialogResult.OK)
            {
                Util.Mensagem.Exibir_Informacao($"Borderô de Pagamento número {objFrm.Bordero_Numero} gerado com sucesso.");
                CALTARIX_Atualizar_Grid?.Invoke(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> chaves = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
            // Refreshes only when the delete helper reports success.
            if (Util_Financeiro.Excluir_Titulos(myOwner, chaves, Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName))
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }
        /// <summary>
        /// Acts on the focused row, not the checked ones. The grid refreshes, refocusing the same
        /// Pkey, when the form returns OK or when its Movimentou flag shows a movement was made
        /// even though the form was cancelled.
        /// </summary>
        private void ObjBotao_Detalhes_e_Alterar_ItemClick(object sender, ItemClickEventArgs e, bool bAlterar)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;
            //
            Util.Trabalho.Iniciar(true);
            int iID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
            string sPkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();
            Titulo_Pagar.frmTitulo_Pagar objDetalhes = new Titulo_Pagar.frmTitulo_Pagar(bAlterar);
            objDetalhes.Carregar(new clsTitulo_Pagar() { ID = iID, Pkey = sPkey });
            Util.Trabalho.Descansar();
            //
            if (objDetalhes.ShowDialog() == DialogResult.OK || objDetalhes.Movimentou)
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs args = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                args.ID_Item_Selecionado = sPkey.ToString();
                CALTARIX_Atualizar_Grid?.Invoke(this, args);
            }
        }
        private void Duplicar_Titulo()
        {
            List<string> sel = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
            if (sel.Count != 1)
                return;
            //
            var frm = new BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar.frmTitulo_Pagar(true);
            // If loading the copy fails, the form is disposed without being shown; on OK the
            // refresh refocuses the new title's Pkey.
            if (!frm.Carregar_Duplicado(new clsTitulo_Pagar() { Pkey = sel[0] }))
            {
                frm.Dispose();
            }
            else if (frm.ShowDialog() == DialogResult.OK)
            {
                var args = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                args.ID_Item_Selecionado = frm.Titulo_Pagar_Pkey;
                CALTARIX_Atualizar_Grid?.Invoke(this, args);
            }
        }
        private void Repetir_Titulo()
        {
            List<string> sel = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "GridCol_Pkey");
            if (sel.Count != 1)
                return;
            //
            bool bSalvouOK = Financeiro.Manutencao_Titulos.Comum.frmRepetir_Titulo.Abrir(myOwner, sel[0], Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()");
            if (bSalvouOK)
            {
                var args = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                args.ID_Item_Selecionado = sel[0];
                CALTARIX_Atualizar_Grid?.Invoke(this, args);
            }
        }
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            Titulo_Pagar.frmTitulo_Pagar objNovo = new Titulo_Pagar.frmTitulo_Pagar(true);
            Util.Trabalho.Descansar();
            // The busy indicator covers only building the form; on OK the refresh refocuses the
            // newly created title's Pkey.
            objNovo.Novo();
            if (objNovo.ShowDialog() == DialogResult.OK)
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs args = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                args.ID_Item_Selecionado = objNovo.Titulo_Pagar_Pkey;
                CALTARIX_Atualizar_Grid?.Invoke(this, args);
            }
        }
    }
}
