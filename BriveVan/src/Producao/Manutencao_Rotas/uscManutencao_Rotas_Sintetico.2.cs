/*
 * A user control that lists manufacturing routes in a read-only grid and runs route actions from
 * ribbon buttons. A stored procedure fills the grid, filtered by the revision radio group and an
 * optional partial product code. The host calls Carregar to configure the grid and filters once,
 * and calls Criar_Ribbon to build the buttons and keep the ribbon that Gerenciar_Ribbon later
 * searches by button name. Focus and selection changes in the grid re-evaluate which buttons are
 * enabled. The revision, duplicate and delete actions each open their own connection, give it to a
 * clsRota_Fabricacao for the focused rotaf_id, and then reload the grid or open the detail form,
 * usually refocusing the affected route through Atualizar_Grid.
 */
using CALTARIX;
using CALTARIX.Bancario.CBR;
using CALTARIX.Classes_de_Apoio;
using CALTARIX.Resources;
using CALTARIX.Winforms.Classes.Arquivos;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Util;
using Mensagem = Util.Mensagem;
using Erros = Util.Erros;
using Util_WinForms = CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_Rotas
{
    /// <summary>
    /// Keeps the control out of the Visual Studio toolbox, so it is created only in code by the
    /// screen that hosts it.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Rotas_Sintetico : UserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse on the first Carregar, so it must stay a well-formed GUID string
        /// or initialization throws.
        /// </summary>
        private const string myGrid_Layout_ID = "78FE3FB6-68DF-4017-BEE1-C5CB2FEC190A";
        /// <summary>
        /// Null until Criar_Ribbon runs. Gerenciar_Ribbon reads it on every focus or selection
        /// change.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar so the one-time setup in Inicializar_Componentes is never repeated on
        /// the same instance.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Owns imageList_Revisao, which InitializeComponent creates with this container, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        /// <summary>
        /// Each numbered column is bound to a result-set field through FieldName in
        /// InitializeComponent. The numbers follow neither the field order nor the display order.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Revisao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit_Icone;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Filtros;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Revisao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private System.Windows.Forms.ImageList imageList_Revisao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;

        #region [INIT]

        /// <summary>
        /// The constructor only builds the controls and wires events. Grid setup waits for
        /// Carregar, so a refresh raised before then queries a grid that is not yet configured.
        /// </summary>
        public uscManutencao_Rotas_Sintetico()
        {
            InitializeComponent();

            // After a refresh from the filter panel, the options panel is resized because the grid
            // contents and the panel state may have changed.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                // The parameterless overload reloads without refocusing, so focus goes wherever
                // the new data source puts it.
                Atualizar_Grid();
                evranoOpcoesGridView_Principal.CALTARIX_Atualizar_Tamanho();
            };

            // Clearing the filters only resets the two editors. No query runs until the next
            // refresh.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

            // A double-click reuses the Detalhes handler with null event args. That handler
            // ignores the args and checks the focused row itself.
            gridView_Consulta.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);

            // Both events are needed because the keys Gerenciar_Ribbon counts can come from the
            // focused row or from the selection.
            gridView_Consulta.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Consulta.SelectionChanged += (s, e) => Gerenciar_Ribbon();
        }

        private void Limpar_Filtros()
        {
            // Casting the enum gives 0, the first radio item, labelled Vigentes.
            radioGroup_Revisao.SelectedIndex = (int)eFiltro_Revisoes.Vigentes;
            textEdit_Codigo.Text = string.Empty;
        }

        /// <summary>
        /// Runs once, from Carregar. The options panel has to be linked to the grid view and the
        /// filter panel before the saved layouts load, so the layouts apply to that view.
        /// </summary>
        private void Inicializar_Componentes()
        {
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;

            // Shown buttons: columns, expand, collapse, export and print. Hidden: uncheck, edit,
            // mark and process.
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            evranoOpcoesGridView_Principal.CALTARIX_Habilitar_Botao_Marcar = true;

            // Links the filter container to the options panel, which also receives its refresh and
            // clear events in the constructor.
            evranoOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(uscMenu_Navegacao_Filtro_Container_Principal);

            // Saved grid layouts are keyed by this fixed GUID together with the logged-on user.
            // Changing the GUID orphans every saved layout for this screen.
            evranoOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(System.Guid.Parse(myGrid_Layout_ID), Logon.Usuario_Logado);

            // Sizing waits on the window handle, because Carregar may run before the control is
            // shown.
            Agendar_Atualizar_Tamanho_Opcoes_Grid();

            // The grid is read-only, with an auto-filter row, always-visible search panel, zebra
            // rows and horizontal lines only. Selection is drawn on the focused row, with no
            // check-box column.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,

                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            // Applies the attribute set to the view through the grid extension.
            gridView_Consulta.CALTARIX_Ajustar_UI(objGridView_Atributos);



            // These four images are added in a fixed order, and the combo items below point to
            // them by index 0 to 3. The item values 0 to 3 must match the Situacao_Revisao codes
            // the procedure returns.
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Vermelho_1);
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Verde_1);
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Vermelho_2);
            imageList_Revisao.Images.Add(CALTARIX.Resources.Icones_16.Sinal_Verde_2);

            // The image list is attached after its four images are added, so every item index
            // below already resolves to an image.
            repositoryItemImageComboBox_Revisao.SmallImages = imageList_Revisao;
            // Arguments are description, value and image index. For example, a Situacao_Revisao of
            // 3 shows "0-Vigente" with the Sinal_Verde_2 image.
            repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("N-Obsoleta", 0, 0));
            repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("N-Vigente", 1, 1));
            repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("0-Obsoleta", 2, 2));
            repositoryItemImageComboBox_Revisao.Items.Add(new ImageComboBoxItem("0-Vigente", 3, 3));

            // The filters are reset after the components are set up, so the first query runs with
            // the Vigentes index and an empty code.
            Limpar_Filtros();
        }

        /// <summary>
        /// The grid options panel can only be resized once the control has a window handle. With a
        /// handle, the resize is queued through BeginInvoke so it runs after the current layout
        /// pass. Without one, it waits for HandleCreated.
        /// </summary>
        private void Agendar_Atualizar_Tamanho_Opcoes_Grid()
        {
            // BeginInvoke needs a window handle, so this branch is chosen by whether one exists
            // yet.
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => evranoOpcoesGridView_Principal.CALTARIX_Atualizar_Tamanho()));
            }
            else
            {
                HandleCreated += Atualizar_Tamanho_Opcoes_Grid_HandleCreated;
            }
        }

        /// <summary>
        /// Runs at most once, because it unsubscribes itself before queuing the resize.
        /// </summary>
        private void Atualizar_Tamanho_Opcoes_Grid_HandleCreated(object sender, EventArgs e)
        {
            // The handler removes itself first so a recreated handle does not queue another
            // resize.
            HandleCreated -= Atualizar_Tamanho_Opcoes_Grid_HandleCreated;
            BeginInvoke(new Action(() => evranoOpcoesGridView_Principal.CALTARIX_Atualizar_Tamanho()));
        }

        /// <summary>
        /// Initialization runs only on the first call. Later calls are no-ops, so the layouts,
        /// image list and combo items are never added twice.
        /// </summary>
        public void Carregar()
        {
            // Checked before the flag is set, so only the first call initializes.
            if (myCarregado == false)
                Inicializar_Componentes();

            // If Inicializar_Componentes throws, this line is never reached, the flag stays false,
            // and the next Carregar runs the setup again.
            myCarregado = true;
        }

        #endregion

        #region [CRUD]

        private void Atualizar_Grid() => Atualizar_Grid(string.Empty);

        /// <summary>
        /// sRotaf_ID_Selecionada is the rotaf_id to focus after the reload. An empty string keeps
        /// whatever focus the new data produces.
        /// </summary>
        private void Atualizar_Grid(string sRotaf_ID_Selecionada)
        {
            // Starts the grid's busy state, which CALTARIX_Trabalho_Descansar ends as the last
            // step of the method.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            // Each refresh opens a new connection from the logon connection string and closes it
            // once the rows are bound.
            ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objStored_Procedures = new Stored_Procedure("sp_uscManutencao_Rotas_Sintetico_Atualizar_Grid");
            // The radio group's selected index goes to the procedure as the revision filter value,
            // so reordering the radio items changes which rows come back.
            objStored_Procedures.Adicionar_Parametro("@Situacao_Revisao", SqlDbType.Int, radioGroup_Revisao.SelectedIndex);
            // A blank code box sends NULL rather than an empty string. A typed code is trimmed
            // first, so surrounding spaces never become part of the filter.
            if (string.IsNullOrWhiteSpace(textEdit_Codigo.Text)) objStored_Procedures.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, DBNull.Value);
            else objStored_Procedures.Adicionar_Parametro("@prod_bar__code", SqlDbType.VarChar, textEdit_Codigo.Text.Trim());
            // Runs the procedure and fills Retorno_DataSet, which the next line reads.
            objConexaoSqlClient.Carregar_Stored_Procedure(objStored_Procedures);
            // Only the first table of the result set is bound. The grid columns depend on its
            // field names, such as rotaf_id, Situacao_Revisao and rotaf_revisao_numero.
            gridControl_Consulta.DataSource = objStored_Procedures.Retorno_DataSet.Tables[0];
            // An empty or blank key skips the search. Callers pass the ID of a route they just
            // opened or created so the user lands on it after the reload.
            if (!string.IsNullOrWhiteSpace(sRotaf_ID_Selecionada))
            {
                // Walks row handles 0 to RowCount minus 1 in view order, so the search covers only
                // rows the view currently contains.
                for (int iContador = 0; iContador < gridView_Consulta.RowCount; iContador++)
                {
                    // The comparison ignores case, so a key passed in a different case still finds
                    // its row. Only the first match gets focus, and if no row matches, focus stays
                    // where the new data source put it.
                    if (gridView_Consulta.GetRowCellValue(iContador, "rotaf_id").ToString().ToUpper() == sRotaf_ID_Selecionada.ToUpper())
                    {
                        gridView_Consulta.FocusedRowHandle = iContador;
                        break;
                    }
                }
            }
            // The connection closes only after the grid is bound and refocused. The bound table is
            // held by the grid, so it stays usable after Fechar.
            objConexaoSqlClient.Fechar();
            objConexaoSqlClient = null;
            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        #endregion

        #region [BARRA_DE_FERRAMENTAS]

        /// <summary>
        /// Re-evaluated on every focus or selection change, and once from Criar_Ribbon, so each
        /// button's enabled state follows the current key count.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Any exception from the key lookup or the button search is swallowed, and the buttons
            // keep their previous enabled state.
            try
            {
                // The buttons are enabled from the keys of the selected or focused rows. Every
                // action except Novo needs exactly one key, so with zero or several rows selected
                // they stay disabled.
                List<string> lstChaves = gridView_Consulta.CALTARIX_Pegar_Chaves("rotaf_id");

                // Novo does not depend on the grid, so it is always enabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Novo").Enabled = true;
                // Example: one focused route gives a count of 1, which enables Detalhes. Selecting
                // two rows gives 2, which disables it.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Gerar_Revisao").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Att_Cod_Inteligente").Enabled = lstChaves.Count == 1;
            }
            catch { }
        }

        /// <summary>
        /// This keeps the ribbon that owns the page, because Gerenciar_Ribbon later looks up the
        /// buttons by name. The names passed to Criar_Botao must match the names used there.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The page's own ribbon is kept, because the buttons are later found by name on that
            // ribbon, not on the page.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            // Arguments are the group, caption, button name and the small and large icon indexes.
            // The name is the key Gerenciar_Ribbon searches for.
            BarButtonItem objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Novo", "barButtonItem_Novo",
                eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo);
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            BarButtonItem objBotao_Detalhes = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Detalhes", "barButtonItem_Detalhes",
                eIcones_ImageIndex_16_32.Pesquisar, eIcones_ImageIndex_16_32.Pesquisar);
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem objBotao_Excluir = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Excluir", "barButtonItem_Excluir",
                eIcones_ImageIndex_16_32.Excluir, eIcones_ImageIndex_16_32.Excluir);
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;



            // The group name in code uses an accented identifier, while its control name is the
            // unaccented ribbonPageGroup_Manutencao.
            RibbonPageGroup objRibbonPageGroup_Manutenção = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Manutenção", "ribbonPageGroup_Manutencao");
            objRibbonPageGroup_Manutenção.Tag = "##";

            BarButtonItem objBotao_Duplicar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Manutenção, "Duplicar", "barButtonItem_Duplicar",
                eIcones_ImageIndex_16_32.Duplicar, eIcones_ImageIndex_16_32.Duplicar);
            objBotao_Duplicar.ItemClick += ObjBotao_Duplicar_ItemClick;

            BarButtonItem objBotao_Gerar_Revisao = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Manutenção, "Gerar Revisão", "barButtonItem_Gerar_Revisao",
               eIcones_ImageIndex_16_32.Lancamento_Contabil, eIcones_ImageIndex_16_32.Lancamento_Contabil);
            objBotao_Gerar_Revisao.ItemClick += ObjBotao_Gerar_Revisao_ItemClick;

            BarButtonItem objBotao_Atributos_Codigo_Inteligente = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Manutenção, "Atributos Código Inteligente", "barButtonItem_Att_Cod_Inteligente",
                eIcones_ImageIndex_16_32.Nenhum, eIcones_ImageIndex_16_32.Nenhum, null, false, false);
            objBotao_Atributos_Codigo_Inteligente.ItemClick += ObjBotao_Atributos_Codigo_Inteligente_ItemClick;

            BarButtonItem objBotao_Importar_Legado = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Manutenção, "Importar Legado - ValnoTra 5", "barButtonItem_Importar_Legado",
                eIcones_ImageIndex_16_32.Nenhum, eIcones_ImageIndex_16_32.Nenhum, null, false, false);
            objBotao_Importar_Legado.ItemClick += ObjBotao_Importar_ItemClick;

            // The smart-code button is placed only inside this sub-menu. It was created with the
            // trailing false arguments, so it does not show as a standalone button in the group.
            Funcoes_RibbonControl.Criar_BarSubItem(objRibbonPageGroup_Manutenção, "Opções Avançadas", "barSubItem_Opt_Avancadas", eIcones_ImageIndex_16_32.Atualizar, eIcones_ImageIndex_16_32.Atualizar, new BarItem[]
            {
                objBotao_Atributos_Codigo_Inteligente
            });


            RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            // Fechar has no entry in Gerenciar_Ribbon, so it keeps whatever enabled state
            // Criar_Botao gives it.
            BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar",
                eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar);
            // Closes the form that hosts this control, not just the control. It throws if the
            // control is not inside a form.
            objBotao_Fechar.ItemClick += (e, s) => ParentForm.Close();

            // This sets the initial enabled state as soon as the buttons exist, before the user
            // selects anything.
            Gerenciar_Ribbon();
        }

        private void ObjBotao_Importar_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        #region Codigo Inteligente
        /// <summary>
        /// Opens the smart-code attribute dialog for every selected or marked route, passing all
        /// their rotaf_id keys at once.
        /// </summary>
        private void ObjBotao_Atributos_Codigo_Inteligente_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This empty list is replaced by the list from Pegar_Chaves before it is used.
            List<string> lstRotas_IDs = new List<string>();

            // This action accepts any number of routes, unlike the single-row buttons. Zero keys
            // shows a warning and stops.
            lstRotas_IDs = Funcoes_GridView.Pegar_Chaves(gridView_Consulta, "rotaf_id");

            if (lstRotas_IDs.Count == 0)
            {
                Mensagem.Exibir_Aviso("Selecione ou Marque uma ou mais rotas primeiro.");

                lstRotas_IDs = null;

                return;
            }

            // The dialog receives the whole key list through Chaves_Rotas. This handler does not
            // refresh the grid after the dialog closes.
            frmRota_Fabricacao_Atributo objfrmRota_Fabricacao_Atributo = new frmRota_Fabricacao_Atributo() { Chaves_Rotas = lstRotas_IDs };
            objfrmRota_Fabricacao_Atributo.ShowDialog();
            // The dialog is disposed explicitly because a form shown with ShowDialog is not
            // disposed when it closes.
            objfrmRota_Fabricacao_Atributo.Dispose();
            objfrmRota_Fabricacao_Atributo = null;
        }
        #endregion

        /// <summary>
        /// Creates a new revision of the focused route after confirmation, then offers to open it.
        /// </summary>
        private void ObjBotao_Gerar_Revisao_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row has focus, for example an empty grid or a group
            // row, so there is nothing to act on.
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma nova revisão partindo da rota atual?") == DialogResult.No) return;

            // The connection is shared with clsRota_Fabricacao, so Revisar runs on it inside the
            // transaction opened below.
            ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
            // The ID comes from the rotaf_id cell of the focused row, converted to a string.
            clsRota_Fabricacao objRota_Fabricacao = new clsRota_Fabricacao(Sessao.Sessao_Atual, objConexaoSqlClient) { ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString() };

            try
            {
                // The revision runs inside an explicit transaction on the same connection given to
                // clsRota_Fabricacao, so the whole revision either commits or is undone. The
                // connection is closed before the question dialog, so it is not held open while
                // the user answers.
                objConexaoSqlClient.Transacao_Begin();

                // Revisar returns a new object for the created revision. Its ID is what the user
                // may open afterwards.
                clsRota_Fabricacao objRota_Fabricacao_Nova_Revisao = objRota_Fabricacao.Revisar();

                objConexaoSqlClient.Transacao_Commit();
                objConexaoSqlClient.Fechar();
                objConexaoSqlClient = null;

                if (Mensagem.Exibir_Pergunta_Sim_Nao("Rota revisada com sucesso. Deseja abri-la?") == DialogResult.Yes)
                {
                    // Detalhar reloads the grid and focuses the new revision only when the detail
                    // form closes with OK.
                    Detalhar(objRota_Fabricacao_Nova_Revisao.ID);
                }
            }
            catch (Exception ex)
            {
                // Rollback happens only if the transaction is still open, since the failure may
                // come after the commit, for example while opening the new revision.
                if (objConexaoSqlClient?.Em_Transacao == true) objConexaoSqlClient.Transacao_Rollback();
                // The null-conditional calls cover the success path, where the connection was
                // already closed and set to null before the failure.
                objConexaoSqlClient?.Fechar();
                objConexaoSqlClient = null;

                Erros.Processar_Erro(ex, "Não foi possível duplicar esta rota devido ao erro abaixo");
            }
        }

        /// <summary>
        /// Copies the focused route, optionally with its linked products, then reloads the grid
        /// focused on the copy.
        /// </summary>
        private void ObjBotao_Duplicar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação da rota atual?", this) == DialogResult.No) return;
            // The second question is asked only after the first is confirmed. Answering No still
            // duplicates the route, just without its linked products.
            bool bDuplicarProdutos = Mensagem.Exibir_Pergunta_Sim_Nao("Os produtos vinculados à rota atual também devem ser copiados?", this) == DialogResult.Yes;

            // The connection is shared with clsRota_Fabricacao, and no transaction is opened on it
            // here.
            ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
            clsRota_Fabricacao objRota_Fabricacao = new clsRota_Fabricacao(Sessao.Sessao_Atual, objConexaoSqlClient) { ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString() };

            try
            {
                // The flag from the second question decides whether the linked products are copied
                // as well.
                clsRota_Fabricacao objRota_Fabricacao_Duplicada = objRota_Fabricacao.Duplicar(bDuplicarProdutos);

                objConexaoSqlClient.Fechar();
                objConexaoSqlClient = null;

                if (Mensagem.Exibir_Pergunta_Sim_Nao("Rota duplicada com sucesso. Deseja abri-la?", this) == DialogResult.Yes)
                {
                    // Opening the copy here skips Detalhar, so the reload below runs however the
                    // form closes.
                    frmRota_Fabricacao objfrmRota_Fabricacao = new frmRota_Fabricacao();
                    objfrmRota_Fabricacao.ID = objRota_Fabricacao_Duplicada.ID;
                    objfrmRota_Fabricacao.ShowDialog();
                }

                // The grid reloads and focuses the new copy whether or not the user chose to open
                // it.
                Atualizar_Grid(objRota_Fabricacao_Duplicada.ID);
            }
            catch (Exception ex)
            {
                // Rollback is conditional here too. This path opens no transaction itself, so
                // Em_Transacao reflects whatever Duplicar left behind.
                if (objConexaoSqlClient?.Em_Transacao == true) objConexaoSqlClient.Transacao_Rollback();
                objConexaoSqlClient?.Fechar();
                objConexaoSqlClient = null;

                Erros.Processar_Erro(ex, "Não foi possível duplicar esta rota devido ao erro abaixo");
            }
        }

        /// <summary>
        /// Deletes the focused route after the shared confirmation message, then reloads the grid.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            if (Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return;
            ConexaoSqlClient objConexaoSqlClient = new ConexaoSqlClient(Logon.String_Conexao);
            // The route object gets the same connection and the rotaf_id of the focused row.
            clsRota_Fabricacao objRota_Fabricacao = new clsRota_Fabricacao(Sessao.Sessao_Atual, objConexaoSqlClient) { ID = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString() };

            try
            {
                // The busy indicator is always cleared in finally, including when Excluir throws.
                Trabalho.Iniciar(true);
                objRota_Fabricacao.Excluir();
                // After a delete the grid reloads with no row to refocus, since the deleted ID no
                // longer exists.
                Atualizar_Grid(string.Empty);
            }
            catch (Exception ex)
            {
                // On failure the connection is closed before the error is shown.
                objConexaoSqlClient.Fechar();
                objConexaoSqlClient = null;

                Erros.Processar_Erro(ex, "Não foi possível excluir esta rota devido ao erro abaixo");
            }
            finally
            {
                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Also reached from a grid double-click with null args. A negative handle means no data
        /// row is focused, so nothing opens.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Consulta.FocusedRowHandle < 0) return;
            Detalhar(gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "rotaf_id").ToString());
        }

        /// <summary>
        /// Shared by Detalhes and the revision action. The form receives the route ID before it is
        /// shown.
        /// </summary>
        private void Detalhar(string sRotaf_id)
        {
            frmRota_Fabricacao objfrmRota_Fabricacao = new frmRota_Fabricacao();
            objfrmRota_Fabricacao.ID = sRotaf_id;
            // The grid reloads only when the detail form closes with OK, and it then refocuses the
            // same route.
            if (objfrmRota_Fabricacao.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(sRotaf_id);
        }

        /// <summary>
        /// Opens an empty route form. No ID is set and the dialog result is ignored.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmRota_Fabricacao objfrmRota_Fabricacao = new frmRota_Fabricacao();
            // The grid is not refreshed after creating a route. A new route appears only on the
            // next refresh.
            objfrmRota_Fabricacao.ShowDialog();
        }
        #endregion

        #region [DESIGNER]

        /// <summary>
        /// Disposing the container also disposes imageList_Revisao before the base control is
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Filtros = new DevExpress.XtraLayout.LayoutControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Revisao = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_Revisao = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit_Icone = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.imageList_Revisao = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).BeginInit();
            this.layoutControl_Filtros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Revisao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Revisao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Icone)).BeginInit();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Filtros);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(827, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(926, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(827, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(926, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // layoutControl_Filtros
            // 
            this.layoutControl_Filtros.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Filtros.Controls.Add(this.radioGroup_Revisao);
            this.layoutControl_Filtros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Filtros.Name = "layoutControl_Filtros";
            this.layoutControl_Filtros.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(539, 252, 650, 400);
            this.layoutControl_Filtros.Root = this.Root;
            this.layoutControl_Filtros.Size = new System.Drawing.Size(827, 92);
            this.layoutControl_Filtros.TabIndex = 0;
            this.layoutControl_Filtros.Text = "layoutControl1";
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(726, 2);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(198, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(298, 29);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Size = new System.Drawing.Size(123, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Filtros;
            this.textEdit_Codigo.TabIndex = 5;
            // 
            // radioGroup_Revisao
            // 
            this.radioGroup_Revisao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_Revisao.Location = new System.Drawing.Point(6, 27);
            this.radioGroup_Revisao.Name = "radioGroup_Revisao";
            this.radioGroup_Revisao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Vigentes"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Obsoletas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Todas")});
            this.radioGroup_Revisao.Size = new System.Drawing.Size(149, 59);
            this.radioGroup_Revisao.StyleController = this.layoutControl_Filtros;
            this.radioGroup_Revisao.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlGroup2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.Root.Size = new System.Drawing.Size(827, 92);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(427, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(398, 90);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(159, 90);
            this.layoutControlGroup1.Text = "Revisões";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroup_Revisao;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(153, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(153, 62);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(153, 63);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(159, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(268, 90);
            this.layoutControlGroup2.Text = "Rotas que contenham:";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Codigo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(258, 59);
            this.layoutControlItem2.Text = "Produto - Código Parcial:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(119, 13);
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(926, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 132);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit_Icone,
            this.repositoryItemImageComboBox_Revisao});
            this.gridControl_Consulta.Size = new System.Drawing.Size(926, 404);
            this.gridControl_Consulta.TabIndex = 6;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn8,
            this.gridColumn7,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn10,
            this.gridColumn11});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsFind.AlwaysVisible = true;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Situação Revisão";
            this.gridColumn9.ColumnEdit = this.repositoryItemImageComboBox_Revisao;
            this.gridColumn9.FieldName = "Situacao_Revisao";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            this.gridColumn9.Width = 87;
            // 
            // repositoryItemImageComboBox_Revisao
            // 
            this.repositoryItemImageComboBox_Revisao.AutoHeight = false;
            this.repositoryItemImageComboBox_Revisao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox_Revisao.Name = "repositoryItemImageComboBox_Revisao";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "rotaf_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Nome";
            this.gridColumn2.FieldName = "rotaf_nome";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 177;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Revisão Número";
            this.gridColumn3.FieldName = "rotaf_revisao_numero";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 70;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn8.Caption = "Revisão Anterior";
            this.gridColumn8.FieldName = "Anterior_rotaf_id";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 4;
            this.gridColumn8.Width = 70;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Revisão Próxima";
            this.gridColumn7.FieldName = "Proxima_rotaf_id";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 5;
            this.gridColumn7.Width = 70;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Última Alteração";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "rotaf_alteracao_data";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 6;
            this.gridColumn4.Width = 110;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Observações";
            this.gridColumn5.FieldName = "rotaf_observacoes";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 7;
            this.gridColumn5.Width = 182;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Custo Total";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Custo_Total";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Width = 90;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Grupo";
            this.gridColumn10.FieldName = "rotaf_grupo";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Width = 177;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Tipo de Rota";
            this.gridColumn11.FieldName = "rotaft_nome";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Width = 100;
            // 
            // repositoryItemPictureEdit_Icone
            // 
            this.repositoryItemPictureEdit_Icone.Name = "repositoryItemPictureEdit_Icone";
            // 
            // imageList_Revisao
            // 
            this.imageList_Revisao.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_Revisao.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_Revisao.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // uscManutencao_Rotas_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Rotas_Sintetico";
            this.Size = new System.Drawing.Size(926, 536);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtros)).EndInit();
            this.layoutControl_Filtros.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Revisao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Revisao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit_Icone)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// These values are the radio-group indexes used by Limpar_Filtros. Only Vigentes is read
        /// in the code shown here.
        /// </summary>
        private enum eFiltro_Revisoes
        {
            Vigentes = 0,
            Obsoletas = 2,
            Todos = 3
        }
    }
}
