/*
 * Shows users and groups side by side in one read-only grid filled from a stored procedure, and
 * wires ribbon buttons on a page supplied by the host to create, edit, grant rights, copy rights
 * and issue token files. The host calls Criar_Ribbon to build the buttons and Carregar to set the
 * grid up once and reload it. Gerenciar_Ribbon does nothing until the ribbon is stored, and it
 * runs at the end of both methods, so the button state is set whichever of them runs last. Row
 * actions read the hidden ID and Tp cells, where Tp "U" marks a user and "G" a group. Edits reload
 * the grid while keeping focus on a row by its ID.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Manutencao_Usuarios
{
    /// <summary>
    /// Lists users and groups together in one grid. It drives a ribbon supplied by the host form
    /// for creating, editing, granting rights and issuing token files.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Usuarios_Grupos_Sintetico : UserControl
    {
        private const string myGrid_Layout_ID = "";

        /// <summary>
        /// Null until Criar_Ribbon stores the host page's ribbon. Gerenciar_Ribbon uses it to find
        /// buttons by name.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// Set after the first Carregar so one-time setup is not repeated.
        /// </summary>
        private Boolean myCarregado = false;

        /// <summary>
        /// InitializeComponent has to run first because it creates gridView_Consulta, which the
        /// handlers below attach to.
        /// </summary>
        public uscManutencao_Usuarios_Grupos_Sintetico()
        {
            InitializeComponent();
            // A double-click opens the same details as the ribbon button. The event args are
            // passed as null, which that handler never reads.
            gridView_Consulta.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Focus, selection and filter changes all recompute which single-row buttons are
            // enabled, so the ribbon follows the current selected keys.
            gridView_Consulta.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Consulta.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Consulta.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        #region MÉTODOS

        private void Inicializar_Componentes()
        {
            // Binds the options panel to this view. Only its column, expand, collapse, export and
            // print buttons are shown; the mark, unmark, edit and process buttons are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            #region UI

            // Selection checkboxes let several rows be selected at once, which the rights import
            // handler needs. The single-row buttons, by contrast, need exactly one selected key.
            gridView_Consulta.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // The empty icon serves as the receiver of CALTARIX_FromSVG, which renders each named
            // SVG from svgImageCollection at 16 by 16 pixels.
            var emptyIcon = CALTARIX.Resources.Icones_16.Vazio;

            // The image order sets the indexes used below: 0 is the user icon, 1 is the group
            // icon.
            ImageList imagens = new ImageList();
            imagens.Images.Add(emptyIcon.CALTARIX_FromSVG(svgImageCollection["actions_user"], 16, 16));
            imagens.Images.Add(emptyIcon.CALTARIX_FromSVG(svgImageCollection["bo_department"], 16, 16));

            // Makes Icone_Tipo display as an image rather than text, using the image list built
            // above.
            RepositoryItemImageComboBox repositoryItemImageComboBox_Item = gridControl_Consulta.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            repositoryItemImageComboBox_Item.SmallImages = imagens;
            // Icone_Tipo values "Usuario" and "Grupo" map to images 0 and 1. Any other value shows
            // no icon.
            repositoryItemImageComboBox_Item.Items.Add(new ImageComboBoxItem("Usuario", 0, 0));
            repositoryItemImageComboBox_Item.Items.Add(new ImageComboBoxItem("Grupo", 1, 1));
            repositoryItemImageComboBox_Item.GlyphAlignment = HorzAlignment.Center;
            // Icone_Tipo is bound to gridColumn6, the first visible column set up in
            // InitializeComponent.
            gridView_Consulta.Columns["Icone_Tipo"].ColumnEdit = repositoryItemImageComboBox_Item;
            gridControl_Consulta.RepositoryItems.Add(repositoryItemImageComboBox_Item);

            #endregion UI

            // Runs before the first data load. It returns at once if Criar_Ribbon has not been
            // called yet.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Safe to call repeatedly. Setup runs only on the first call, while the grid is reloaded
        /// on every call.
        /// </summary>
        public void Carregar()
        {
            // Inicializar_Componentes adds an image list and repository items to the grid, so
            // running it again would add them a second time.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            Atualizar_Grid();

            this.myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // Used after editing an existing row, where the same row should stay focused after the
            // reload.
            Atualizar_Grid(String.Empty);
        }

        /// <summary>
        /// Captures the focused row's ID before the grid is rebound, because setting DataSource
        /// replaces the rows and loses the focus; an empty argument means "keep whatever row is
        /// focused now".
        /// </summary>
        private void Atualizar_Grid(String sID_Item_Selecionado)
        {
            // Paired with CALTARIX_Trabalho_Descansar near the end, so the two bracket the query
            // and the rebinding.
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();

            // A new connection is opened for each reload and closed after the data has been bound.
            // The procedure runs without parameters.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure myStored_Procedure = new Stored_Procedure("sp_uscManutencao_Usuarios_Grupos_Sintetico_Atualizar_Grid");
            myConexao.Carregar_Stored_Procedure(myStored_Procedure);

            // Only the first result set of the procedure is shown. Each row must carry ID, Tp ("U"
            // or "G"), Icone_Tipo and FlagInativo, which the handlers, image combo and format
            // rules read.
            DataTable myTabela_Modelo = myStored_Procedure.Retorno_DataSet.Tables[0];

            // A negative FocusedRowHandle means no data row is focused, so there is nothing to
            // remember. Example: called with an empty string while the row with ID "A1" is
            // focused, the variable becomes "A1", and that row is refocused after rebinding.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Consulta.FocusedRowHandle >= 0)
            {
                try
                {
                    // A null ID cell makes ToString throw. The catch turns that into an empty ID,
                    // so no focus is restored.
                    sID_Item_Selecionado = gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
                }
                catch
                {
                    sID_Item_Selecionado = string.Empty;
                }
            }

            // Rebinding replaces every row, which is why the ID had to be read first.
            gridControl_Consulta.DataSource = myTabela_Modelo;

            // Looks for the remembered ID case-insensitively and focuses the first match. If no
            // row matches, for example because the item was removed, the grid keeps the focus it
            // chose after rebinding.
            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (Int32 i = 0; i < gridView_Consulta.RowCount; i++)
                {
                    // Both sides are upper-cased, so a remembered "abc" matches a row whose ID is
                    // "ABC".
                    if (gridView_Consulta.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Consulta.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The DataTable stays bound after the connection closes, since it already holds the
            // rows.
            myConexao.Fechar();

            // The focus may have moved, so the button state is recomputed before the busy state
            // ends.
            Gerenciar_Ribbon();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            // Returns keyboard focus to the grid after every reload, so the operator can keep
            // navigating.
            gridControl_Consulta.Focus();
        }

        /// <summary>
        /// Detalhes, Acesso and Token act on a single row, so they are enabled only when exactly
        /// one ID key is selected. Before Criar_Ribbon has run there is no ribbon yet, and the
        /// method does nothing.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;

            // Any exception in the lookups or assignments is swallowed, so any button after the
            // failing step keeps its previous state.
            try
            {
                // Only the Count of these keys matters here. For example, with two rows selected
                // the count is 2 and Detalhes, Acesso and Token are all disabled; with exactly one
                // selected, all three are enabled.
                var selectedRows = gridView_Consulta.CALTARIX_Pegar_Chaves("ID", false);

                var barButtonItem_Detalhes = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false);
                barButtonItem_Detalhes.Enabled = (selectedRows.Count == 1);

                var barButtonItem_Acesso = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Acesso", false);
                barButtonItem_Acesso.Enabled = (selectedRows.Count == 1);

                var barButtonItem_Token = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Token", false);
                barButtonItem_Token.Enabled = selectedRows.Count == 1;
            }
            catch { }
        }

        #endregion MÉTODOS

        #region ÇONEXÃO COM ELEMENTOS EXTERNOS

        /// <summary>
        /// Can be called before or after Carregar. The button-state logic stays inactive until it
        /// has run.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Keeps the ribbon so Gerenciar_Ribbon can later find buttons by the names given
            // below. Those names must stay the same as the ones it looks up.
            myRibbonControl = objRibbonPage.Ribbon;

            // GRUPO PRINCIPAL
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Grupo_1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Grupo_1.Tag = "##";

            // The library's standard new button gets its caption replaced so that it stands for
            // creating a user.
            var barButtonItem_Usuario = ribbonPageGroup_Grupo_1.CALTARIX_Criar_Botao_Novo(null);
            barButtonItem_Usuario.Caption = "Novo Usuário";
            barButtonItem_Usuario.ItemClick += ObjBotao_Novo_Usuario_ItemClick;

            var barButtonItem_Grupo = ribbonPageGroup_Grupo_1.CALTARIX_Criar_Botao("Novo Grupo", "barButtonItem_Novo_Grupo", svgImageCollection["bo_department"], null);
            barButtonItem_Grupo.ItemClick += ObjBotao_Novo_Grupo_ItemClick;

            var barButtonItem_Detalhes = ribbonPageGroup_Grupo_1.CALTARIX_Criar_Botao_Detalhes(null);
            barButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            // GRUPO ACESSO
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Grupo_3 = objRibbonPage.CALTARIX_Criar_Grupo("Acesso", "ribbonPageGroup_Principal");
            ribbonPageGroup_Grupo_3.Tag = "##";

            var barButtonItem_Acesso = ribbonPageGroup_Grupo_3.CALTARIX_Criar_Botao("Administrar Acessos", "barButtonItem_Acesso", svgImageCollection["security_key"], null);
            barButtonItem_Acesso.ItemClick += ObjBotao_Adm_Acessos_ItemClick;

            var barButtonItem_Token = ribbonPageGroup_Grupo_3.CALTARIX_Criar_Botao("Gerar Token de Acesso", "barButtonItem_Token", svgImageCollection["bo_user"], null);
            barButtonItem_Token.ItemClick += ObjBotao_Token_ItemClick;

            // Importar Direitos is not managed by Gerenciar_Ribbon. It stays enabled and checks
            // the selection itself when clicked.
            var barButtonItem_Importar_Direitos = ribbonPageGroup_Grupo_3.CALTARIX_Criar_Botao("Importar Direitos", "barButtonItem_Importar_Direitos", svgImageCollection["bo_user"], null);
            barButtonItem_Importar_Direitos.ItemClick += ObjBotao_Importar_Direitos_ItemClick;

            // GRUPO FECHAR
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Grupo_2 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Grupo_2.Tag = "##";

            var barButtonItem_Fechar = ribbonPageGroup_Grupo_2.CALTARIX_Criar_Botao_Fechar(null);
            // Closes the form that hosts this control, so the control has to sit on a form when
            // this button is used.
            barButtonItem_Fechar.ItemClick += (e, s) => ParentForm.Close();

            // Sets the initial enabled state now that the buttons exist. Earlier calls returned
            // because there was no ribbon.
            Gerenciar_Ribbon();
        }

        private void ObjBotao_Token_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Acts on the focused row, whatever rows are selected. A negative handle means no data
            // row has focus.
            if (gridView_Consulta.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
                return;
            }

            // Tokens are issued only for user rows. Group rows are refused before the PIN is asked
            // for.
            if (gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() != "U")
            {
                Mensagem.Exibir_Aviso("Apenas usuários podem gerar token de acesso.");
                return;
            }

            clsUsuario myUsuario = new clsUsuario();
            // Only the ID is set on this user object before it is handed to the token form and the
            // token.
            myUsuario.ID = gridView_Consulta.GetFocusedRowCellValue("ID").ToString();

            String sPin = Logon.Pegar_PIN("Informe um PIN com 6 dígitos");
            // An empty or blank PIN cancels the whole operation without asking for a file.
            if (!String.IsNullOrWhiteSpace(sPin))
            {

                // The suggested file name is the user's login name plus the token extension, and
                // the filter limits the dialog to that extension.
                xtraSaveFileDialog_Salvar.FileName = myUsuario.Nome_Login + ".cpdtoken";
                xtraSaveFileDialog_Salvar.Filter = "CALTARIX Token (*.cpdtoken)|*.cpdtoken";

                if (xtraSaveFileDialog_Salvar.ShowDialog() == DialogResult.OK)
                {
                    frmToken myfrmToken = new frmToken();
                    myfrmToken.Usuario = myUsuario;

                    if (myfrmToken.ShowDialog() == DialogResult.OK)
                    {
                        clsCALTARIX_Token myToken = new clsCALTARIX_Token(Sessao.Sessao_Atual, Logon.String_Conexao);
                        // The logon modes and the expiry date come from the choices made in
                        // frmToken.
                        myToken.Logon_Background = myfrmToken.Acesso_Background;
                        myToken.Logon_Interativo = myfrmToken.Acesso_Interativo;
                        myToken.Data_Validade = myfrmToken.Vencimento;
                        myToken.Usuario = myUsuario;

                        // The token is inserted before the file is written. Cancelling the save
                        // dialog or the token form earlier leaves no token record behind.
                        myToken.Inserir();

                        // Gerar_Token receives the current logon's server, database, SQL user and
                        // password, along with the user set above.
                        var UM_Token = myToken.Gerar_Token(Logon.SQL_Servidor, Logon.SQL_Banco_Dados, Logon.SQL_Usuario, Logon.SQL_Senha);
                        // The file contents are protected with the PIN the operator typed, so the
                        // same PIN is needed to use the file.
                        clsCALTARIX_Token_Arquivo.Serializar_Token(xtraSaveFileDialog_Salvar.FileName, UM_Token, sPin);

                        // The token's own connection is closed only after the file has been
                        // written.
                        myToken.Conexao.Fechar();

                        this.CALTARIX_Exibir_Toast("Token gerado com sucesso.", 2);
                    }
                }
            }
        }

        private void ObjBotao_Adm_Acessos_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsUsuario myUsuario = null;
            clsGrupo myGrupo = null;

            // The focused row decides which user or group is edited, not the selected ones.
            if (gridView_Consulta.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
                return;
            }

            // Only "U" and "G" rows are handled. Any other Tp leaves both objects null and ends in
            // the warning below.
            if (gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "U")
            {
                myUsuario = new clsUsuario();
                myUsuario.ID = gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
            }
            else if (gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "G")
            {
                myGrupo = new clsGrupo(null);
                myGrupo.ID = gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
            }

            if (myUsuario == null && myGrupo == null)
            {
                Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
                return;
            }

            // One rights form serves both users and groups. The Usuario or Grupo property is set
            // before Carregar is called on the form.
            frmUsuario_Direitos myfrm = new frmUsuario_Direitos();
            if (myUsuario != null)
            {
                myfrm.Usuario = myUsuario;
                myfrm.Carregar();

                if (myfrm.ShowDialog() == DialogResult.OK)
                {
                    // The menu is rebuilt only when the edited user is the one logged in, since
                    // only that user's rights shape the current menu.
                    if (myUsuario.ID == Logon.Usuario_Logado.ID)
                    {
                        FormularioMDI.Carregar_Menu();
                    }
                }
            }
            else if (myGrupo != null)
            {
                myfrm.Grupo = myGrupo;
                myfrm.Carregar();

                if (myfrm.ShowDialog() == DialogResult.OK)
                {
                    // For a group, the menu is rebuilt after every confirmed edit, whether or not
                    // the logged user is affected.
                    FormularioMDI.Carregar_Menu();
                }
            }
        }

        /// <summary>
        /// Also reached by a double-click on the grid, in which case e is null.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsUsuario myUsuario = null;
            clsGrupo myGrupo = null;

            if (gridView_Consulta.FocusedRowHandle < 0)
            {
                Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
                return;
            }

            if (gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "U")
            {
                myUsuario = new clsUsuario();
                myUsuario.ID = gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
            }
            else if (gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "G")
            {
                myGrupo = new clsGrupo(null);
                myGrupo.ID = gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
            }

            if (myUsuario == null && myGrupo == null)
            {
                Mensagem.Exibir_Aviso(Compartilhado.RES_LBL_00025);
                return;
            }

            // Trabalho.Iniciar/Descansar brackets only the construction of the form, not the time
            // it is shown.
            Trabalho.Iniciar(true);

            Form myfrm;
            if (myUsuario != null)
            {
                // Users get frmUsuario and groups get frmGrupo, each given an object that holds
                // only the ID taken from the row.
                myfrm = new frmUsuario();
                ((frmUsuario)myfrm).Usuario = myUsuario;
            }
            else
            {
                myfrm = new frmGrupo();
                ((frmGrupo)myfrm).Grupo = myGrupo;
            }

            Trabalho.Descansar();

            // The grid reloads only on OK. The focused ID is kept by Atualizar_Grid's default.
            if (myfrm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid();
            }
        }

        private void ObjBotao_Novo_Usuario_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The form receives no user beforehand. Its Usuario property is read after it closes.
            frmUsuario myfrm = new frmUsuario();
            myfrm.ShowDialog();

            // The grid reloads whenever the form exposes a user, whatever the dialog result, and
            // then focuses that user's row.
            if (myfrm.Usuario != null)
            {
                Atualizar_Grid(myfrm.Usuario.ID);
            }

        }

        private void ObjBotao_Novo_Grupo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmGrupo myfrm = new frmGrupo();
            myfrm.ShowDialog();

            // Same rule as for users: a non-null Grupo means a group exists, and its row is
            // focused after reloading.
            if (myfrm.Grupo != null)
            {
                Atualizar_Grid(myfrm.Grupo.ID);
            }
        }

        private void ObjBotao_Importar_Direitos_ItemClick(object sender, ItemClickEventArgs e)
        {
            var selectedRows = gridView_Consulta.CALTARIX_Pegar_Chaves("ID", false);
            // At least one row must be checked. The focused row alone does not count.
            if (gridView_Consulta.SelectedRowsCount == 0)
            {
                Mensagem.Exibir_Aviso("Selecione ao menos um usuário.");
                return;
            }

            // Verificar se só tem usuários selecionados
            foreach (int rowHandle in gridView_Consulta.GetSelectedRows())
            {
                // A row with a null Tp counts as not a user, so it blocks the copy like a group
                // row would.
                var tp = gridView_Consulta.GetRowCellValue(rowHandle, "Tp")?.ToString();
                if (tp != "U")
                {
                    Mensagem.Exibir_Aviso("Selecione apenas usuários. Não é permitido misturar com grupos.");
                    return;
                }
            }

            // Every selected row is known to be a user at this point, so all of their IDs become
            // copy targets.
            List<String> usuariosDestino = new List<string>();
            // The selection is read a second time to collect IDs, in the order GetSelectedRows
            // returns the handles.
            foreach (int rowHandle in gridView_Consulta.GetSelectedRows())
            {
                usuariosDestino.Add(gridView_Consulta.GetRowCellValue(rowHandle, "ID").ToString());
            }

            frmUsuario_Importar_Direitos myfrm = new frmUsuario_Importar_Direitos();
            // Example: three user rows selected give three IDs here, and on OK the toast reports
            // that rights were copied to 3 users.
            myfrm.UsuariosDestino = usuariosDestino;

            // Only OK shows the toast. Any other result ends the handler without a message.
            if (myfrm.ShowDialog() == DialogResult.OK)
            {
                // The count reported is the number of target users passed in, not a count returned
                // by the form.
                this.CALTARIX_Exibir_Toast($"Direitos copiados para {usuariosDestino.Count} usuário(s).", 2);
            }
        }

        #endregion ÇONEXÃO COM ELEMENTOS EXTERNOS

        #region DESIGNER

        /// <summary>
        /// Holds the components created with it, the SVG collection and the save dialog, and it is
        /// disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary>
        /// Displays Situacao. The two format rules in InitializeComponent color it green when
        /// FlagInativo is False and red when it is True.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        /// <summary>
        /// Bound to ID. It has no VisibleIndex, so it stays hidden, yet the handlers and the focus
        /// restore still read ID through the view by field name.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// The keys "actions_user", "bo_department", "security_key" and "bo_user" are looked up by
        /// name in Inicializar_Componentes and Criar_Ribbon, so they must exist here.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Shared by every token generation. Its FileName and Filter are set again before each use.
        /// </summary>
        private DevExpress.XtraEditors.XtraSaveFileDialog xtraSaveFileDialog_Salvar;
        /// <summary>
        /// Bound to Tp and hidden in the same way as ID. The handlers read it to tell users from
        /// groups.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        /// <summary>
        /// Hidden column whose value drives the Situacao format rules. The data must supply
        /// FlagInativo as a boolean for the expressions to match.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_FlagInativo;

        /// <summary>
        /// Disposes the components container only when called with disposing true, then lets the
        /// base class release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the options panel is docked on top and the grid fills the rest.
        /// Visible columns follow their index order, while the hidden ID, ID_Composto, Tp and
        /// FlagInativo columns keep those values readable by field name. The find panel stays
        /// visible and filters rows 500 milliseconds after typing stops.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression2 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Usuarios_Grupos_Sintetico));
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_FlagInativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.xtraSaveFileDialog_Salvar = new DevExpress.XtraEditors.XtraSaveFileDialog(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 2;
            this.gridColumn_Situacao.Width = 70;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl_Consulta.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Consulta.TabIndex = 6;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn2,
            this.gridColumn_Situacao,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn9,
            this.gridColumn11,
            this.gridColumn10,
            this.gridColumn5,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn_FlagInativo});
            gridFormatRule1.Column = this.gridColumn_Situacao;
            gridFormatRule1.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule1.Name = "Format_Ativo";
            formatConditionRuleExpression1.Expression = "[FlagInativo] = False";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            gridFormatRule2.Column = this.gridColumn_Situacao;
            gridFormatRule2.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule2.Name = "Format_Inativo";
            formatConditionRuleExpression2.Expression = "[FlagInativo] = True";
            formatConditionRuleExpression2.PredefinedName = "Red Fill, Red Text";
            gridFormatRule2.Rule = formatConditionRuleExpression2;
            this.gridView_Consulta.FormatRules.Add(gridFormatRule1);
            this.gridView_Consulta.FormatRules.Add(gridFormatRule2);
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsBehavior.Editable = false;
            this.gridView_Consulta.OptionsFind.AlwaysVisible = true;
            this.gridView_Consulta.OptionsFind.Behavior = DevExpress.XtraEditors.FindPanelBehavior.Filter;
            this.gridView_Consulta.OptionsFind.FindDelay = 500;
            this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Consulta.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView_Consulta.OptionsView.ShowFooter = true;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.FieldName = "Icone_Tipo";
            this.gridColumn6.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.gridColumn6.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("gridColumn6.ImageOptions.SvgImage")));
            this.gridColumn6.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 45;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tipo";
            this.gridColumn2.FieldName = "Tipo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 70;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Usuário ou Grupo";
            this.gridColumn1.FieldName = "Alia";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 82;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Colaborador";
            this.gridColumn3.FieldName = "Descricao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 4;
            this.gridColumn3.Width = 317;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Filial Padrão";
            this.gridColumn9.FieldName = "Filial_Default";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 5;
            this.gridColumn9.Width = 130;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "Pode Alternar Filial";
            this.gridColumn11.FieldName = "Alternar_Filial";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 6;
            this.gridColumn11.Width = 85;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Pode Exportar Grid";
            this.gridColumn10.FieldName = "Exportacao_Grid";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 7;
            this.gridColumn10.Width = 85;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "ID";
            this.gridColumn5.FieldName = "ID";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "ID_Composto";
            this.gridColumn7.FieldName = "ID_Composto";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn7.OptionsColumn.ShowInExpressionEditor = false;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Tp";
            this.gridColumn8.FieldName = "Tp";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn_FlagInativo
            // 
            this.gridColumn_FlagInativo.Caption = "FlagInativo";
            this.gridColumn_FlagInativo.FieldName = "FlagInativo";
            this.gridColumn_FlagInativo.Name = "gridColumn_FlagInativo";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_department", "image://svgimages/business objects/bo_department.svg");
            this.svgImageCollection.Add("actions_user", "image://svgimages/icon builder/actions_user.svg");
            this.svgImageCollection.Add("bo_user", "image://svgimages/business objects/bo_user.svg");
            this.svgImageCollection.Add("security_key", "image://svgimages/icon builder/security_key.svg");
            // 
            // xtraSaveFileDialog_Salvar
            // 
            this.xtraSaveFileDialog_Salvar.FileName = "xtraSaveFileDialog1";
            // 
            // uscManutencao_Usuarios_Grupos_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Usuarios_Grupos_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion DESIGNER
    }
}
