/*
 * Implements the grid screen for payable titles: it shows the rows of a synthetic payable list,
 * lets a few cells be edited in place and builds the ribbon actions that open the title, cheque,
 * borderô, renegotiation and bulk-change dialogs. The host form must set CALTARIX_Painel_Filtros,
 * call Criar_Ribbon and call Carregar. It must also subscribe to CALTARIX_Atualizar_Grid and
 * answer it by fetching data and passing it to Atualizar_Grid. Every action that changes data ends
 * by raising that event, usually with the Pkey to refocus, rather than reloading the grid itself.
 * Ribbon button states are recomputed by Gerenciar_Ribbon whenever focus, selection, filter or
 * data change, using permission flags read once during initialisation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Extensions;

using BriveVan.Componentes.Extensoes;
using BriveVan.Financeiro.Bordero;
using BriveVan.Financeiro.Cheques;
using BriveVan.Financeiro.Manutencao_Titulos.Comum;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar;
using BriveVan.Financeiro.Periodo_Permitido;
using BriveVan.Negocios;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Bordero;
using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Titulos_Sintetico_Pagar : UserControl
    {
        /// <summary>
        /// Form passed as owner to the shared dialogs (bulk change, delete, renegotiate, repeat,
        /// parcelled title, launch and settle).
        /// </summary>
        private Form myOwner;

        /// <summary>
        /// Fixed identifier handed to CALTARIX_Carregar_Layouts so the saved grid layouts of the
        /// logged user are stored and found under this screen's key.
        /// </summary>
        private const String myGrid_Layout_ID = "5D23351D-47EB-4089-A5B9-47BFEB59A95A";

        /// <summary>
        /// Ribbon that owns the buttons created in Criar_Ribbon; it stays null until then, and
        /// Gerenciar_Ribbon does nothing while it is null.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;

        /// <summary>
        /// Guards Inicializar_Componentes so the grid, repository items and permission flags are
        /// set up once, however many times Carregar runs.
        /// </summary>
        private Boolean myCarregado = false;

        /// <summary>
        /// Last data object bound by Atualizar_Grid; its Itens list is the grid's DataSource.
        /// </summary>
        private Negocios.Financeiro.Titulo_Pagar.Manutencao_Titulo_Pagar_Sintetico mySintetico;

        /// <summary>
        /// Controle de acesso dos botões no Sub-Menu
        /// </summary>
        private Boolean bDRTV_FIN_PAGAR_ALTERAR = false;
        /// <summary>
        /// Like the flag above, these stay false until Inicializar_Componentes reads them, so
        /// buttons that need them are disabled before the first Carregar.
        /// </summary>
        private Boolean bDRTV_FIN_PAGAR_EXCLUIR = false;
        private Boolean bDRTV_FIN_PAGAR_NOVO = false;

        /// <summary>
        /// Makes the first Carregar skip the reload request; every later Carregar raises
        /// CALTARIX_Atualizar_Grid.
        /// </summary>
        private Boolean myPrimeira_Abertura = true;

        /// <summary>
        /// Field names handed to the options panel as editable; they are the same five columns that
        /// ValidatingEditor writes to the database.
        /// </summary>
        private String[] myCamposEditaveis = new String[] { "GridCol_Emissao", "GridCol_Vencimento", "GridCol_Documento", "GridCol_Descricao", "GridCol_Valor_Emissao" };

        /// <summary>
        /// Filter panel given to the options panel in Inicializar_Componentes, so it has to be
        /// assigned before the first Carregar.
        /// </summary>
        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        /// <summary>
        /// Raised to ask the host to fetch data again; ID_Item_Selecionado in the args carries the
        /// Pkey to refocus, or is empty to keep the current focus.
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView GridView_Sintetico => gridView_Sintetico;
        public event EventHandler<Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Setting true shows a transparent progress panel over the grid and false hides it;
        /// reading asks the grid whether that panel is showing.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(Componentes.Extensoes.ExtControl.eTransparencia.Transparente_0);
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// The owner is stored before InitializeComponent so every handler wired below can already
        /// pass it to dialogs.
        /// </summary>
        public uscManutencao_Titulos_Sintetico_Pagar(Form owner)
        {
            myOwner = owner;

            InitializeComponent();

            // Runs before the options panel acts on a click; for the Editar button it checks the
            // DRTV_FIN_PAGAR_ALTERAR permission live and cancels the click when the check fails,
            // so in-place editing cannot be switched on without it.
            caltarixOpcoesGridView_Principal.CALTARIX_Antes_Clique_Botao += (s, e) =>
            {
                if (e.Botao_Clicado == Componentes.CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Editar)
                {
                    _Util.Seguranca.clsRestricoes validar = new _Util.Seguranca.clsRestricoes();
                    validar.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_FIN_PAGAR_ALTERAR");
                    if (!validar.Validar(string.Empty, string.Empty, GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
                    {
                        e.Cancelar = true;
                    }
                }
            };


        #region Grid

            // A double click first tries to toggle the conferido state; when Inverter_Conferido
            // returns true the click counts as handled and no form opens.
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                if (Inverter_Conferido()) return;

                // Opening the read-only details form is posted with BeginInvoke so it runs after
                // the grid finishes handling the double click; the null args are fine because the
                // handler reads only the focused row.
                gridView_Sintetico.GridControl.BeginInvoke(new Action(() =>
                {
                    ObjBotao_Detalhes_e_Alterar_ItemClick(s, null, false);
                }));
            };

            // Focus, selection and filter changes all alter which rows are focused or marked, so
            // the ribbon button states are recomputed after each.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };

            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };

            // Footer summary text takes the alignment of the column header, so currency totals
            // under right-aligned headers also sit on the right.
            gridView_Sintetico.CustomDrawFooterCell += (s, e) =>
            {
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };

            // GridCol_acpo_color holds a Win32 color value; values above zero tint the whole row,
            // e.g. 255 gives a red background, while 0 or a negative value keeps the default look.
            gridView_Sintetico.RowCellStyle += (s, e) =>
            {
                Int32 iCor_Row = Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_acpo_color"));
                if (iCor_Row > 0) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(iCor_Row);

                // A cheque cell showing "SIM" is drawn bold, green when GridCol_Cheque_A_Depositar
                // is true and red otherwise; other values keep the default style.
                if (e.Column.FieldName == "GridCol_Cheque")
                {
                    if (Convert.ToString(e.CellValue) == "SIM")
                    {
                        Boolean bConstar_Remessa = Convert.ToBoolean(gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_Cheque_A_Depositar"));

                        e.Appearance.ForeColor = bConstar_Remessa ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                        e.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
                    }
                }

                // The audit column is greyed while the view is in editable mode.
                if (e.Column.FieldName == "GridCol_Auditado")
                {
                    if (this.gridView_Sintetico.OptionsBehavior.Editable)
                    {
                        e.Appearance.BackColor = System.Drawing.Color.LightGray;
                    }
                }
            };

            // Persists an in-place edit as soon as the editor validates, so each cell change is
            // its own database call on a new connection and nothing is saved in batch later.
            gridView_Sintetico.ValidatingEditor+= (s, e) =>
            {
                    // Handles below zero are not data rows, so there is no title to update.
                    if (gridView_Sintetico.FocusedRowHandle < 0) return;

                    Int32 myID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
                    String myPkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();

                    ConexaoSqlClient myConexao = null;
                    try
                    {
                        myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                        System.Exception e_Exception = null;
                        // Dispatch on the focused column; a column outside these five makes no
                        // call, leaves e_Exception null and the edit is accepted without touching
                        // the database.
                        if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Valor_Emissao")
                        {
                            Decimal myValor = Convert.ToDecimal(e.Value);

                            e_Exception = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Valor_Emissao(myConexao, Util.Sessao.Sessao_Atual, myID, myValor);

                            // After a successful change of the emission value the net value cell
                            // is set to the same amount, e.g. typing 150,00 also shows 150,00 as
                            // Valor Líquido, without reloading the row.
                            if (e_Exception == null) gridView_Sintetico.SetFocusedRowCellValue("GridCol_Valor_Liquido", myValor);
                        }
                        else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Emissao")
                        {
                            DateTime myData = Convert.ToDateTime(e.Value);

                            e_Exception = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Data_Emissao(myConexao, Util.Sessao.Sessao_Atual, myID, myData);
                        }
                        else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Vencimento")
                        {
                            DateTime myData = Convert.ToDateTime(e.Value);

                            e_Exception = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Data_Vencimento(myConexao, Util.Sessao.Sessao_Atual, myID, myData);
                        }
                        else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Documento")
                        {
                            // Document and description are trimmed before saving, so surrounding
                            // spaces never reach the database.
                            e_Exception = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Documento(myConexao, Util.Sessao.Sessao_Atual, myID, e.Value.ToString().Trim());
                        }
                        else if (gridView_Sintetico.FocusedColumn.FieldName == "GridCol_Descricao")
                        {
                            e_Exception = Negocios.Financeiro.Titulo_Pagar.Titulo_Pagar.Alterar_Descricao(myConexao, Util.Sessao.Sessao_Atual, myID, e.Value.ToString().Trim());
                        }

                        // A returned exception marks the editor invalid, so the grid keeps the
                        // editor open with the old value not committed, and the error is shown.
                        if (e_Exception != null)
                        {
                            e.Valid = false;
                            Util.Erros.Processar_Erro(e_Exception);
                        }
                    }
                    catch (Exception x_Exception)
                    {
                        Util.Erros.Processar_Erro(x_Exception);
                    }
                    finally
                    {
                        // The connection is closed only when it ended up open; a failed
                        // constructor leaves it null and this check skips it.
                        if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();
                    }
                };
            #endregion
        }

        /// <summary>
        /// Delegates to the shared helper for the payable nature; its boolean result decides
        /// whether the double click stops here.
        /// </summary>
        private Boolean Inverter_Conferido()
        {
            return Util_Financeiro.Inverter_Conferido_Grid(gridView_Sintetico, Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + ".Inverter_Conferido");
        }

        /// <summary>
        /// Positions in the ImageList built in Inicializar_Componentes; the images are added in
        /// this same order, so the enum values and the Add calls must stay aligned.
        /// </summary>
        private enum eImageIndex
        {
            Vazio = 0,
            Auditado_Sim = 1,
            Auditado_Nao = 2,
            Follow_Up = 3
        }

        /// <summary>
        /// One-time setup, run from the first Carregar. CALTARIX_Painel_Filtros must already be
        /// set, because it is handed to the options panel here.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The options panel is pointed at this grid view before its buttons and layouts are
            // configured, since they act on the controlled view.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
            // Refresh requests from the options panel are forwarded through this control's own
            // event with this control as sender, so the host handles one event source.
            caltarixOpcoesGridView_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
                {
                    if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, e);
                };

            caltarixOpcoesGridView_Principal.CALTARIX_Definir_Campos_Editaveis(myCamposEditaveis);

            // View attributes applied through CALTARIX_Ajustar_UI: editable cells, check-box
            // selection, search panel and column filtering on; auto filter row, row indicator,
            // horizontal lines, zebra rows, footer and group panel switched off.
            Componentes.Extensoes.ExtGridView.GridView_Atributos myAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            myAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Quebrar_Linha_Row = false;
            myAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            myAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            myAtributos.Exibir_Checkbox_Selecao = true;
            myAtributos.Exibir_Foco_Na_Selecao = true;
            myAtributos.Exibir_Painel_Busca = true;
            myAtributos.Permitir_Filtrar_Coluna = true;

            gridView_Sintetico.CALTARIX_Ajustar_UI(myAtributos);

            // The shared helper adds group subtotals to this view.
            Util_Financeiro.Criar_Subtotal_Grupo(gridView_Sintetico);

            // Index 0 is a blank 16x16 icon; each later image is produced from that blank icon and
            // an SVG from svgImageCollection, so the blank must be added first.
            System.Windows.Forms.ImageList myImages = new System.Windows.Forms.ImageList();
            myImages.Images.Add(CALTARIX.Resources.Icones_16.Vazio);
            myImages.Images.Add(myImages.Images[(Int32)eImageIndex.Vazio].CALTARIX_FromSVG(svgImageCollection["del"], 16, 16));
            myImages.Images.Add(myImages.Images[(Int32)eImageIndex.Vazio].CALTARIX_FromSVG(svgImageCollection["check"], 16, 16));
            myImages.Images.Add(myImages.Images[(Int32)eImageIndex.Vazio].CALTARIX_FromSVG(svgImageCollection["next7days"], 16, 16));

            // Image combo for the audit column: cell value 0 or 1 is shown as an icon instead of a
            // number.
            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox myRepositoryComboAuditado = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            myRepositoryComboAuditado.SmallImages = myImages;
            myRepositoryComboAuditado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Auditado", 0, (Int32)eImageIndex.Auditado_Sim));
            myRepositoryComboAuditado.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Auditado", 1, (Int32)eImageIndex.Auditado_Nao));
            myRepositoryComboAuditado.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

            gridView_Sintetico.Columns["GridCol_Auditado"].ColumnEdit = myRepositoryComboAuditado;
            gridControl_Sintetico.RepositoryItems.Add(myRepositoryComboAuditado);

            // Image combo for the events column: value 0 shows the blank icon and 1 shows the
            // follow-up icon.
            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox myRepositoryComboEventos = gridControl_Sintetico.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            myRepositoryComboEventos.SmallImages = myImages;
            myRepositoryComboEventos.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Possui Evento", 0, (Int32)eImageIndex.Vazio));
            myRepositoryComboEventos.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Possui Evento", 1, (Int32)eImageIndex.Follow_Up));
            myRepositoryComboEventos.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;

            gridView_Sintetico.Columns["GridCol_Eventos"].ColumnEdit = myRepositoryComboEventos;
            gridControl_Sintetico.RepositoryItems.Add(myRepositoryComboEventos);

            // Pegar Informações do Sub-Menu
            ConexaoSqlClient myConexao = null;
            // Permissions for new, change and delete are read once here on one connection; if the
            // read throws, the error is shown and the flags keep their earlier values, false on
            // the first run.
            try
            {
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                bDRTV_FIN_PAGAR_ALTERAR = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_FIN_PAGAR_ALTERAR");
                bDRTV_FIN_PAGAR_EXCLUIR = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_FIN_PAGAR_EXCLUIR");
                bDRTV_FIN_PAGAR_NOVO = Util.Seguranca.Possui_Acesso(myConexao, "DRTV_FIN_PAGAR_NOVO");
            }
            catch (Exception x_Exception)
            {
                Componentes.CALTARIXErro.caltarixErro myErro = new Componentes.CALTARIXErro.caltarixErro();
                myErro.CALTARIX_Processar_Erro(x_Exception, this);
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();
            }

            // Buttons are refreshed now that the permission flags are known.
            Gerenciar_Ribbon();
        }
        /// <summary>
        /// The first call only initialises and requests no reload. Every later call raises
        /// CALTARIX_Atualizar_Grid.
        /// </summary>
        public void Carregar()
        {
            
            // Setup runs on the first call only; the flag is set after it, so an exception inside
            // Inicializar_Componentes leaves it false and the next Carregar tries again.
            if (!myCarregado) Inicializar_Componentes();
            myCarregado = true;

            if (myPrimeira_Abertura)
            {
                myPrimeira_Abertura = false;
                return;
            }

            if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Binds a fresh data object and tries to keep the user on the same title. When
        /// sID_Item_Selecionado is empty or whitespace, the Pkey of the currently focused row is
        /// used; if reading it throws, no row is refocused.
        /// </summary>
        public void Atualizar_Grid(Negocios.Financeiro.Titulo_Pagar.Manutencao_Titulo_Pagar_Sintetico objSintetico, String sID_Item_Selecionado)
        {
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
            {
                try
                {
                    sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();
                }
                catch
                {
                    sID_Item_Selecionado = string.Empty;
                }
            }

            mySintetico = objSintetico;
            // Replacing DataSource resets the grid rows, which is why the target Pkey is captured
            // before this line.
            gridControl_Sintetico.DataSource = mySintetico.Itens;

            if (!sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // Linear scan over the data rows; the first row whose GridCol_Pkey equals the
                // target gets focus, and when none matches the focus stays wherever the grid
                // placed it after binding.
                for (Int32 i = 0; i < gridView_Sintetico.DataRowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "GridCol_Pkey").ToString() == sID_Item_Selecionado)
                    {
                        gridView_Sintetico.FocusedRowHandle = i;

                        break;
                    }
                }
            }

            Gerenciar_Ribbon();
        }
        /// <summary>
        /// Pegar Informações do Sub-Menu (Controle de usuarios)
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Until Criar_Ribbon stores the ribbon there are no buttons to manage.
            if (myRibbonControl == null) return;

            try
            {
                myRibbonControl.Enabled = true;

                // Keys of the marked rows; the buttons below depend on how many there are. E.g.
                // with 2 marked rows and only NOVO and ALTERAR granted: Novo, Renegociar,
                // Alteração em Massa, Movimentar, Baixa Avançada and Novo Borderô are enabled,
                // while Detalhes, Alterar, Duplicar, Repetir and Excluir are disabled.
                List<String> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);

                // Buttons are looked up by name, so these names must match the ones created in
                // Criar_Ribbon or by the shared movement helper.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo", false).Enabled = (bDRTV_FIN_PAGAR_NOVO);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = (mySelecionados.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar", false).Enabled = ((mySelecionados.Count == 1) && (bDRTV_FIN_PAGAR_ALTERAR));
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = ((mySelecionados.Count >= 1) && (bDRTV_FIN_PAGAR_EXCLUIR));
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar", false).Enabled = (mySelecionados.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Repetir", false).Enabled = (mySelecionados.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Renegociar", false).Enabled = (mySelecionados.Count >= 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alteracao_Massa", false).Enabled = (mySelecionados.Count >= 1);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar", false).Enabled = ((mySelecionados.Count >= 1) && (bDRTV_FIN_PAGAR_ALTERAR));
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Baixa_Avancada", false).Enabled = ((mySelecionados.Count >= 1) && (bDRTV_FIN_PAGAR_ALTERAR));
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Bordero_Novo", false).Enabled = ((mySelecionados.Count >= 1) && (bDRTV_FIN_PAGAR_ALTERAR));
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Bordero_Baixa", false).Enabled = (bDRTV_FIN_PAGAR_ALTERAR);

                // Follow-up depends on the focused row, not on the marked keys.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Evento_Follow_Up", false).Enabled = (gridView_Sintetico.FocusedRowHandle >= 0);

                // Pegar Informações do Sub-Menu
                foreach (DevExpress.XtraBars.BarItemLink item in (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButton_Movimentar", false).DropDownControl as DevExpress.XtraBars.PopupMenu).ItemLinks)
                {
                    DevExpress.XtraBars.BarButtonItem myBarButtonItem = item.Item as DevExpress.XtraBars.BarButtonItem;
                    if (myBarButtonItem != null)
                    {
                        if (myBarButtonItem.Name.StartsWith("barButtonItem_Movimentar_Mofi_"))
                        {
                            myBarButtonItem.Enabled = ((mySelecionados.Count >= 1) && (bDRTV_FIN_PAGAR_ALTERAR));
                        }
                        else if (myBarButtonItem.Name.StartsWith("barButton_Movimentar_Menu"))
                        {
                            myBarButtonItem.Enabled = ((mySelecionados.Count >= 1) && (bDRTV_FIN_PAGAR_ALTERAR));
                        }
                    }
                }

            }
            catch
            {
                // Any failure here, such as a button name that is not found or a Movimentar button
                // without a popup menu, disables the whole ribbon.
                myRibbonControl.Enabled = false;
            }
        }
        /// <summary>
        /// Builds the Principal, Avançado, Movimentação, Outros and Fechar groups on the given page
        /// and keeps its ribbon for Gerenciar_Ribbon. It must run once per page; running it again
        /// would create the buttons a second time.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            myRibbonGroup_Principal.Tag = "##";
            myRibbonGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            // Details and Alterar share one handler; the flag decides whether the title form opens
            // editable.
            myRibbonGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => { ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, false); };
            myRibbonGroup_Principal.CALTARIX_Criar_Botao_Alterar().ItemClick += (s, e) => { ObjBotao_Detalhes_e_Alterar_ItemClick(s, e, true); };
            myRibbonGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonGroup_Avancado = objRibbonPage.CALTARIX_Criar_Grupo("Avançado", "ribbonPageGroup_Avancado");
            myRibbonGroup_Avancado.Tag = "##";

            DevExpress.XtraBars.BarButtonItem myBotao_Titulo_Parcelado = myRibbonGroup_Avancado.CALTARIX_Criar_Botao("Título Parcelado", "barButtonItem_Titulo_Parcelado", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            myBotao_Titulo_Parcelado.ItemClick += (s, e) => { Novo_Titulo_Parcelado(); };

            // Novo Avançado is a drop-down that groups the parcelled-title and launch-and-settle
            // buttons created in this group.
            DevExpress.XtraBars.BarSubItem myBotaoNovo_Avancado = myRibbonGroup_Avancado.CALTARIX_Criar_BarSubItem("Novo Avançado", "barSubItem_Novo_Avancado", svgImageCollection["addfile"]);
            myBotaoNovo_Avancado.AddItem(myBotao_Titulo_Parcelado);

            DevExpress.XtraBars.BarButtonItem myBotao_Lancar_Titulo_Baixar = myRibbonGroup_Avancado.CALTARIX_Criar_Botao("Lançar Título e Baixar", "barButtonItem_Lancar_Titulo_Baixar", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            myBotao_Lancar_Titulo_Baixar.ItemClick += (s, e) => { Lancar_Titulo_Baixar(); };
            myBotaoNovo_Avancado.AddItem(myBotao_Lancar_Titulo_Baixar);

            myRibbonGroup_Avancado.CALTARIX_Criar_Botao("Duplicar", "barButtonItem_Duplicar", svgImageCollection["duplicar"]).ItemClick += (s, e) => { Duplicar_Titulo(); };
            myRibbonGroup_Avancado.CALTARIX_Criar_Botao("Repetir", "barButtonItem_Repetir", svgImageCollection["repetir"]).ItemClick += (s, e) => { Repetir_Titulo(); };
            myRibbonGroup_Avancado.CALTARIX_Criar_Botao("Renegociar", "barButtonItem_Renegociar", svgImageCollection["bo_rules"]).ItemClick += (s, e) => { Renegociar_Titulos(); };
            // Bulk change acts on the marked keys and requests a reload without a row to refocus
            // only when the shared routine reports a change.
            myRibbonGroup_Avancado.CALTARIX_Criar_Botao("Alteração em Massa", "barButtonItem_Alteracao_Massa", svgImageCollection["alteracao_massa"], null, true, true).ItemClick += (s, e) =>
                {
                    List<String> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);
                    if (BriveVan.Financeiro.Manutencao_Titulos.Comum.Alteracao_Massa_Titulos.Alterar(myOwner, mySelecionados, Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + ".Alteracao_Massa"))
                    {
                        if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                    }
                };

            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonGroup_Movimento = objRibbonPage.CALTARIX_Criar_Grupo("Movimentação", "ribbonPageGroup_Movimento");
            myRibbonGroup_Movimento.Tag = "##";

            // The shared helper creates the movement buttons and receives this control's refresh
            // event as a delegate value, so only handlers subscribed before this call are part of
            // what it gets; the connection is closed right after.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            Util_Financeiro.Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(myConexao, myOwner, myRibbonGroup_Movimento, svgImageCollection, true, gridView_Sintetico, CALTARIX_Atualizar_Grid);
            myConexao.Fechar();

            DevExpress.XtraBars.BarButtonItem myBotao_Bordero_Novo = myRibbonGroup_Movimento.CALTARIX_Criar_Botao("Novo Borderô de Pagamento", "barButtonItem_Bordero_Novo", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            myBotao_Bordero_Novo.ItemClick += ObjBordero_Novo_ItemClick;
            DevExpress.XtraBars.BarButtonItem myBotao_Bordero_Baixa = myRibbonGroup_Movimento.CALTARIX_Criar_Botao("Baixar Borderô de Pagamento", "barButtonItem_Bordero_Baixa", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            myBotao_Bordero_Baixa.ItemClick += ObjBordero_Baixa_ItemClick;

            // The two borderô buttons are shown through one Borderô drop-down.
            DevExpress.XtraBars.BarSubItem myBotao_Bordero = myRibbonGroup_Movimento.CALTARIX_Criar_BarSubItem("Borderô", "barSubItem_Bordero", svgImageCollection["refund"]);
            myBotao_Bordero.AddItem(myBotao_Bordero_Novo);
            myBotao_Bordero.AddItem(myBotao_Bordero_Baixa);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonGroup_Outros = objRibbonPage.CALTARIX_Criar_Grupo("Outros", "ribbonPageGroup_Outros");
            myRibbonGroup_Outros.Tag = "##";
            myRibbonGroup_Outros.CALTARIX_Criar_Botao_Evento_FollowUp().ItemClick += (s, e) => { Abrir_Eventos_Do_Titulo(); };

            DevExpress.XtraBars.BarButtonItem myBotao_Manutencao_Cheques = myRibbonGroup_Outros.CALTARIX_Criar_Botao("Manutenção de Cheques", "barButtonItem_Manutencao_Cheques", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            // Opens the cheque maintenance screen with empty arguments, not tied to any title.
            myBotao_Manutencao_Cheques.ItemClick += (s, e) => { frmManutencao_Cheques.Abrir("", false, ""); };

            DevExpress.XtraBars.BarButtonItem myBotao_Cheques_Do_Titulo = myRibbonGroup_Outros.CALTARIX_Criar_Botao("Cheques do Título", "barButtonItem_Cheques_Titulo", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            myBotao_Cheques_Do_Titulo.ItemClick += (s, e) => { Abrir_Cheques_Do_Titulo(); };

            DevExpress.XtraBars.BarButtonItem myBotao_Novo_Cheque_Para_os_Titulos = myRibbonGroup_Outros.CALTARIX_Criar_Botao("Novo Cheque para os Títulos Marcados", "barButtonItem_Novo_Cheque_Titulos", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            myBotao_Novo_Cheque_Para_os_Titulos.ItemClick += (s, e) => { Novo_Cheque_Para_Titulos(); };

            DevExpress.XtraBars.BarButtonItem myBotao_Atrelar_Cheques_aos_Titulos = myRibbonGroup_Outros.CALTARIX_Criar_Botao("Atrelar Cheques aos Títulos Marcados", "barButtonItem_Atrelar_Cheques", CALTARIX.Resources.Icones_16.Vazio, CALTARIX.Resources.Icones_32.Vazio, null, false, false);
            myBotao_Atrelar_Cheques_aos_Titulos.ItemClick += (s, e) => { Atrelar_Cheques_Aos_Titulos(); };

            // The four cheque buttons are grouped under one Cheques drop-down.
            myRibbonGroup_Outros.CALTARIX_Criar_BarSubItem("Cheques", "barSubItem_Cheques", svgImageCollection["business_cash"], myBotao_Manutencao_Cheques, myBotao_Cheques_Do_Titulo, myBotao_Novo_Cheque_Para_os_Titulos, myBotao_Atrelar_Cheques_aos_Titulos);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            myRibbonGroup_Fechar.Tag = "##";
            // Closing goes through the parent form, so this control has to be hosted on a form
            // when the button is clicked.
            myRibbonGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Opens the follow-up browser for the focused title; the title object carries only ID,
        /// Pkey and Documento, with a null document shown as an empty string.
        /// </summary>
        private void Abrir_Eventos_Do_Titulo()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);
            CRM.FollowUp.frmEvento_FollowUp_Browser e = new CRM.FollowUp.frmEvento_FollowUp_Browser(new Objetos.clsTitulo_Pagar(null)
            {
                ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID")),
                Pkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString(),
                Documento = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento")?.ToString() ?? String.Empty
            });
            // The busy indicator covers only building the browser and is turned off before the
            // modal dialog opens.
            Util.Trabalho.Descansar();
            e.ShowDialog();
        }

        /// <summary>
        /// Unlike the marked-row actions, this works on the focused row and tells the user to pick
        /// one when none is focused.
        /// </summary>
        private void Abrir_Cheques_Do_Titulo()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Informacao("Escolha um título na lista.");
                return;
            }

            String myLancamento_Pkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey")?.ToString() ?? String.Empty;
            String myDocumento = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento")?.ToString().Trim() ?? String.Empty;
            String myFornecedor = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Fornecedor_Rzs")?.ToString().Trim() ?? String.Empty;

            // The caption is "Documento (Beneficiário)", e.g. document "NF-10" and beneficiary
            // "Fornecedor A" give "NF-10 (Fornecedor A)".
            frmManutencao_Cheques.Abrir(myLancamento_Pkey, false, myDocumento + " (" + myFornecedor + ")");
        }

        /// <summary>
        /// Prepares one new cheque for all marked titles and opens the cheque form; nothing happens
        /// beyond a message when no title is marked.
        /// </summary>
        private void Novo_Cheque_Para_Titulos()
        {
            List<string> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);

            if (mySelecionados.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("Marque ao menos um título na lista.");
                return;
            }

            Manutencao_Cheque myCheque = new Manutencao_Cheque(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient myConexao = null;
            Exception e_Excecao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is attached only while the cheque is prepared and detached in
                // finally, so the form works on an object with no open connection.
                myCheque.Conexao = myConexao;

                // Errors returned by the preparation and errors thrown are both kept in e_Excecao,
                // so one check below decides whether the form opens.
                e_Excecao = myCheque.Preparar_Novo_Para_Titulos(false, mySelecionados);
            }
            catch (Exception x_Erro)
            {
                e_Excecao = x_Erro;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();

                myCheque.Conexao = null;
            }

            if (e_Excecao != null)
            {
                Util.Erros.Processar_Erro(e_Excecao);
                return;
            }

            frmCheque myFormCheque = new frmCheque(myCheque);
            myFormCheque.ShowDialog();
        }

        /// <summary>
        /// Links existing cheques to the marked titles; an empty selection is passed to
        /// Definir_Titulos as is, and any error it returns stops here.
        /// </summary>
        private void Atrelar_Cheques_Aos_Titulos()
        {
            List<string> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);

            Atrelar_Cheques myAtrelar = new Atrelar_Cheques(Util.Sessao.Sessao_Atual);
            Exception myErros = myAtrelar.Definir_Titulos(false, mySelecionados);
            if (myErros != null)
            {
                Util.Erros.Processar_Erro(myErros);
                return;
            }

            String myTitulo = String.Empty;
            // A caption is built only when exactly one title is marked and it is also the focused
            // row; otherwise the form gets an empty title.
            if (mySelecionados.Count == 1 && gridView_Sintetico.FocusedRowHandle >= 0)
            {
                String myPkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey")?.ToString();
                if (myPkey == mySelecionados[0])
                {
                    String myDocumento = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Documento")?.ToString().Trim();
                    String myFornecedor = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Fornecedor_Rzs")?.ToString().Trim();
                    myTitulo = myDocumento + " (" + myFornecedor + ")";
                }
            }

            frmAtrelar_Cheques myFormAtrelar = new frmAtrelar_Cheques(myAtrelar, myTitulo);
            myFormAtrelar.ShowDialog();
        }

        /// <summary>
        /// Settling a borderô does not depend on the grid selection; the grid reloads only if the
        /// form reports that a settlement happened.
        /// </summary>
        private void ObjBordero_Baixa_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmBordero_Baixa myFormBaixa = new frmBordero_Baixa();
            myFormBaixa.ShowDialog();
            if (myFormBaixa.Houve_Baixa)
            {
                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }

        /// <summary>
        /// Loads the marked titles into a new borderô and opens the borderô form; with no marked
        /// title the user is warned and nothing is loaded.
        /// </summary>
        private void ObjBordero_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<string> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);

            if (mySelecionados.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Não existe nenhum título marcado para geração de borderô.");
                return;
            }

            Negocios.Financeiro.Bordero.Bordero myBordero = null;

            ConexaoSqlClient myConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myBordero = new Negocios.Financeiro.Bordero.Bordero(Util.Sessao.Sessao_Atual, myConexao);

                // A load error returns early; the finally block below still stops the busy
                // indicator, closes the connection and detaches it from the borderô.
                Exception myErro = myBordero.Carregar_Titulos(mySelecionados);
                if (myErro != null)
                {
                    Util.Erros.Processar_Erro(myErro);
                    return;
                }
            }
            catch (Exception x_Erro)
            {
                Util.Erros.Processar_Erro(x_Erro);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (myConexao != null && myConexao.Estado_Conexao == System.Data.ConnectionState.Open) myConexao.Fechar();

                if (myBordero != null) myBordero.Conexao = null;
            }

            // The form runs after the connection is closed, with the loaded borderô; on OK the
            // generated number is shown and the grid reloads.
            frmBordero_Novo myFormNovoBordero = new frmBordero_Novo(myBordero);
            if (myFormNovoBordero.ShowDialog() == DialogResult.OK)
            {
                Util.Mensagem.Exibir_Informacao("Borderô de Pagamento número " + myFormNovoBordero.Bordero_Numero + " gerado com sucesso.");
                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }

        /// <summary>
        /// Confirmation and deletion happen in the shared helper; the grid reloads only when it
        /// reports success.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            List<String> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);

            if (Util_Financeiro.Excluir_Titulos(myOwner, mySelecionados, Negocios.Financeiro.eNatureza_Titulo.Pagar, GetType().FullName))
            {
                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, new Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
            }
        }

        /// <summary>
        /// Opens the title form for the focused row, read-only or editable as bAlterar says; a
        /// focused group row or no focus does nothing.
        /// </summary>
        private void ObjBotao_Detalhes_e_Alterar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e, Boolean bAlterar)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);


            Int32 myID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("GridCol_ID"));
            String myPkey = gridView_Sintetico.GetFocusedRowCellValue("GridCol_Pkey").ToString();

            Titulo_Pagar.frmTitulo_Pagar myForm = new Titulo_Pagar.frmTitulo_Pagar(bAlterar);
            myForm.Carregar(new Objetos.clsTitulo_Pagar(null) { ID = myID, Pkey = myPkey });

            Util.Trabalho.Descansar();

            // The grid reloads and refocuses the same Pkey when the form returns OK or reports
            // Movimentou, so movements made in a form that was then cancelled are still shown.
            if (myForm.ShowDialog() == DialogResult.OK || myForm.Movimentou)
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs myEvent = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                myEvent.ID_Item_Selecionado = myPkey;

                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, myEvent);
            }
        }

        /// <summary>
        /// Duplicating needs exactly one marked title; the form is disposed when loading the copy
        /// fails, and after OK the new title's Pkey becomes the row to refocus.
        /// </summary>
        private void Duplicar_Titulo()
        {
            List<string> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);
            if (mySelecionados.Count != 1) return;

            Titulo_Pagar.frmTitulo_Pagar myForm = new Titulo_Pagar.frmTitulo_Pagar(true);
            if (!myForm.Carregar_Duplicado(new Objetos.clsTitulo_Pagar(null) { Pkey = mySelecionados[0] }))
            {
                myForm.Dispose();
                return;
            }

            if (myForm.ShowDialog() == DialogResult.OK)
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs myEvent = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                myEvent.ID_Item_Selecionado = myForm.Titulo_Pagar_Pkey;

                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, myEvent);
            }
        }

        /// <summary>
        /// After a renegotiation the reload is requested with an empty Pkey, so Atualizar_Grid
        /// falls back to the row focused at that time.
        /// </summary>
        private void Renegociar_Titulos()
        {
            List<string> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);
            if (mySelecionados.Count == 0) return;

            if (BriveVan.Financeiro.Manutencao_Titulos.Comum.frmRenegociar_Titulos.Abrir(myOwner, mySelecionados, Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs myEvent = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                myEvent.ID_Item_Selecionado = String.Empty;

                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, myEvent);

            }
        }

        /// <summary>
        /// Repeating needs exactly one marked title, and the reload refocuses that original title.
        /// </summary>
        private void Repetir_Titulo()
        {
            List<string> mySelecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("GridCol_Pkey", false);
            if (mySelecionados.Count != 1) return;

            if (BriveVan.Financeiro.Manutencao_Titulos.Comum.frmRepetir_Titulo.Abrir(myOwner, mySelecionados[0], Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
            {

                Componentes.Util.CALTARIX_Atualizar_GridEventArgs myEvent = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                myEvent.ID_Item_Selecionado = mySelecionados[0];

                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, myEvent);
            }
        }

        /// <summary>
        /// The parcelled-title dialog does not use the selection, and a successful creation reloads
        /// without a specific row to refocus.
        /// </summary>
        private void Novo_Titulo_Parcelado()
        {
            if (BriveVan.Financeiro.Manutencao_Titulos.Comum.frmTitulo_Parcelado.Abrir(myOwner, Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs myEvent = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                myEvent.ID_Item_Selecionado = String.Empty;

                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, myEvent);
            }
        }

        /// <summary>
        /// The dialog returns the Pkey of the title it launched and settled through the out
        /// parameter, and that title is refocused after the reload.
        /// </summary>
        private void Lancar_Titulo_Baixar()
        {
            String myPkey;

            if (BriveVan.Financeiro.Manutencao_Titulos.Comum.frmLancar_Titulo_Baixar.Abrir(myOwner, Negocios.Financeiro.eNatureza_Titulo.Pagar, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", out myPkey))
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs myEvent = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                myEvent.ID_Item_Selecionado = myPkey;

                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, myEvent);
            }
        }

        /// <summary>
        /// Opens an editable title form in new-record mode; the busy indicator covers only the form
        /// construction, and on OK the grid reloads focused on the new title's Pkey.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);

            Titulo_Pagar.frmTitulo_Pagar myForm = new Titulo_Pagar.frmTitulo_Pagar(true);

            Util.Trabalho.Descansar();

            myForm.Novo();
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                Componentes.Util.CALTARIX_Atualizar_GridEventArgs myEvent = new Componentes.Util.CALTARIX_Atualizar_GridEventArgs();
                myEvent.ID_Item_Selecionado = myForm.Titulo_Pagar_Pkey;

                if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, myEvent);
            }
        }

    }
}
