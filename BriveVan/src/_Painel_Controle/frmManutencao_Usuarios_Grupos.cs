/*
 * Shows users and groups in one grid and offers two ribbon actions on the selected row: editing
 * access rights and generating an access-token file. The constructor builds the designer controls,
 * then sets up images and the close button, loads the grid, and only then attaches the
 * double-click and button handlers. Both button handlers work on the first entry that
 * Pegar_Selecionados returns. The rights action reloads the main window's menu when the change may
 * affect the current session. The token action collects a PIN, a file path and token options
 * before it writes anything.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle
{
    public partial class frmManutencao_Usuarios_Grupos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Construtores

        public frmManutencao_Usuarios_Grupos()
        {
            InitializeComponent();
            Inicializar_Componentes();
            // Only a row carrying a user opens a dialog. For that row, frmUsuario is shown modally
            // with the selected user object.
            myUscManutencao_Usuarios_Grupos_Grid.CALTARIX_Duplo_Clique += MyUscManutencao_Usuarios_Grupos_Grid_CALTARIX_Duplo_Clique;
            barButtonItem_Direitos.ItemClick += BarButtonItem_Direitos_ItemClick;
            barButtonItem_Gerar_Token.ItemClick += BarButtonItem_Gerar_Token_ItemClick;
        }

        #endregion
        #region Eventos

        private void MyUscManutencao_Usuarios_Grupos_Grid_CALTARIX_Duplo_Clique(object sender, clsUsrGrpSelecionado_EventArgs e)
        {
            if (e.Usuario != null)
            {
                frmUsuario myfrmUsuario = new frmUsuario();
                myfrmUsuario.Usuario = e.Usuario;
                myfrmUsuario.ShowDialog();
            }
            else if (e.Grupo != null)
            {
            }
        }

        private void BarButtonItem_Gerar_Token_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With several rows selected, only the first entry is used. An empty selection shows
            // the shared warning message.
            if (myUscManutencao_Usuarios_Grupos_Grid.Pegar_Selecionados().Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
            }
            else
            {
                clsUsrGrpSelecionado_EventArgs mySelecionado = myUscManutencao_Usuarios_Grupos_Grid.Pegar_Selecionados()[0];

                // A selected entry with neither a user nor a group is treated the same as no
                // selection.
                if (mySelecionado.Usuario == null && mySelecionado.Grupo == null)
                {
                    Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                }
                else
                {
                    // Groups are rejected here, because a token is built for a single user.
                    if (mySelecionado.Usuario == null)
                    {
                        Util.Mensagem.Exibir_Aviso("Apenas credenciais de usuário podem gerar token de acesso.");

                    }
                    else
                    {
                        BriveVan.Objetos.clsUsuario myUsuario = mySelecionado.Usuario;
                        var sPin = Util.Logon.Pegar_PIN("Informe um PIN com 6 dígitos");

                        // A blank or whitespace-only PIN ends the action silently. The PIN is
                        // checked only for presence here, not for its length.
                        if (!string.IsNullOrWhiteSpace(sPin))
                        {
                            // The suggested name is the login plus ".cpdtoken". For example, login
                            // "ana" gives "ana.cpdtoken". The path the user finally picks is what
                            // gets written later.
                            xtraSaveFileDialog_Salvar.FileName = myUsuario.Nome_Login + ".cpdtoken";
                            xtraSaveFileDialog_Salvar.Filter = "CALTARIX Token (*.cpdtoken)|*.cpdtoken";

                            if (xtraSaveFileDialog_Salvar.ShowDialog() == DialogResult.OK)
                            {
                                frmToken mymfrmToken = new frmToken();
                                mymfrmToken.Usuario = myUsuario;

                                // Cancelling the PIN prompt, the save dialog or the token dialog
                                // stops the action before Inserir, so nothing is stored or
                                // written.
                                if (mymfrmToken.ShowDialog() == DialogResult.OK)
                                {
                                    var myToken = new BriveVan.Objetos.clsCALTARIX_Token(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                                    myToken.Logon_Background = mymfrmToken.Acesso_Background;
                                    myToken.Logon_Interativo = mymfrmToken.Acesso_Interativo;
                                    myToken.Data_Validade = mymfrmToken.Vencimento;
                                    myToken.Usuario = myUsuario;

                                    // The token record is saved with Inserir before Gerar_Token
                                    // builds the data set from the current server, database and
                                    // SQL login. That data set is then serialized to the chosen
                                    // file together with the PIN.
                                    myToken.Inserir();

                                    System.Data.DataSet myData = myToken.Gerar_Token(Util.Logon.SQL_Servidor, Util.Logon.SQL_Banco_Dados, Util.Logon.SQL_Usuario, Util.Logon.SQL_Senha);

                                    BriveVan.Objetos.clsCALTARIX_Token_Arquivo.Serializar_Token(xtraSaveFileDialog_Salvar.FileName, myData, sPin);

                                    // The token's connection is closed only after the file is
                                    // written and before the success message.
                                    myToken.Conexao.Fechar();
                                    myToken = null;

                                    Util.Mensagem.Exibir_Informacao("Token gerado com sucesso.");
                                }
                            }
                        }
                    }
                }
            }
        }

        private void BarButtonItem_Direitos_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (myUscManutencao_Usuarios_Grupos_Grid.Pegar_Selecionados().Count == 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
            }
            else
            {
                clsUsrGrpSelecionado_EventArgs mySelecionado = myUscManutencao_Usuarios_Grupos_Grid.Pegar_Selecionados()[0];

                if (mySelecionado.Usuario == null && mySelecionado.Grupo == null)
                {
                    Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                }
                else
                {
                    frmUsuario_Direitos myFrm = new frmUsuario_Direitos();

                    // The same rights dialog serves both cases; whichever of Usuario or Grupo is
                    // set must be assigned before Carregar.
                    if (mySelecionado.Usuario != null)
                    {
                        myFrm.Usuario = mySelecionado.Usuario;
                        myFrm.Carregar();

                        if (myFrm.ShowDialog() == DialogResult.OK)
                        {
                            // For a user, the menu is rebuilt only when the edited user is the
                            // logged-in one, since only that user's rights shape the current menu.
                            if (mySelecionado.Usuario.ID == Util.Logon.Usuario_Logado.ID) Util.FormularioMDI.Carregar_Menu();
                        }
                    }
                    else if (mySelecionado.Grupo != null)
                    {
                        myFrm.Grupo = mySelecionado.Grupo;
                        myFrm.Carregar();

                        if (myFrm.ShowDialog() == DialogResult.OK)
                        {
                            // For a group, any confirmed change rebuilds the menu, with no check
                            // of the logged-in user's membership.
                            Util.FormularioMDI.Carregar_Menu();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the close button created in Inicializar_Componentes.
        /// </summary>
        private void frmManutencao_Usuarios_Grupos_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Funções
        
        private void Inicializar_Componentes()
        {
            // Images
            ribbonControl_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbonControl_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Each index points into the collections assigned just above. The same index is used
            // for the 16 and 32 pixel sets, so both collections must keep matching positions.
            barButtonItem_Direitos.ImageIndex = 105;
            barButtonItem_Direitos.LargeImageIndex = 105;

            barButtonItem_Gerar_Token.ImageIndex = 144;
            barButtonItem_Gerar_Token.LargeImageIndex = 144;

            // The close button is placed on the first ribbon page, which is ribbonPage_Principal.
            var myButton = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbonControl_Principal.Pages[0]);
            myButton.ItemClick += frmManutencao_Usuarios_Grupos_ItemClick;

            this.Text = String.Format("{0} - {1}", BriveVan.Global.GlobalUtil.Titulo_Sistema, BriveVan.Idiomas.Mensagens_Telas.frmManutencao_Usuarios_Grupos___Text);
            ribbonControl_Principal.ApplicationIcon = CALTARIX.Resources.Icones_32.Usuario_Grupo;

            // The grid loads users and groups before it is placed in the panel. Clearing the panel
            // first ensures it holds only this grid.
            myUscManutencao_Usuarios_Grupos_Grid.Atualizar_Grid(true, uscManutencao_Usuarios_Grupos_Grid.eTipoBusca.Ambos);
            xtraUserControl_Grid.Controls.Clear();
            xtraUserControl_Grid.Controls.Add(myUscManutencao_Usuarios_Grupos_Grid);
        }

        #endregion
    }
}
