/*
 * Shows users and groups together in one read-only grid, loaded from a stored procedure, and
 * builds the ribbon actions that work on the focused or selected rows. The host must call
 * Criar_Ribbon to store the ribbon control, because Gerenciar_Ribbon does nothing while it is
 * null. The host calls Carregar to run the one-time grid setup and to load data. Each row's "Tp"
 * value decides the path: rows marked "U" open user forms, rows marked "G" open group forms.
 * Opening details or creating an item reloads the grid and tries to focus the affected row again
 * by its ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.Manutencao_Usuarios
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Usuarios_Grupos_Sintetico : UserControl
    {
        private const string myGrid_Layout_ID = "";
        /// <summary>
        /// Becomes true after the first Carregar, so the grid options, the icon column editor and
        /// the chooser buttons are set up only once; later calls just reload data.
        /// </summary>
        private bool myCarregado = false;
        public uscManutencao_Usuarios_Grupos_Sintetico()
        {
            InitializeComponent();
            // Double-clicking a row runs the same handler as the Details button; passing null is
            // enough because that handler reads only the focused row.
            this.gridView_Consulta.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s,null);

            // Focus, selection and filter changes can each change how many keys are selected, so
            // each one re-evaluates which ribbon buttons are enabled.
            this.gridView_Consulta.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Consulta.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            this.gridView_Consulta.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
        }

        /// <summary>
        /// Runs once, from the first Carregar. It links the options bar to the grid, styles the
        /// view, and fits an image combo editor on the "Icone_Tipo" column before any data is
        /// bound.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The options bar must be pointed at the grid view before its button flags mean
            // anything to it.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Consulta;

            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            this.gridView_Consulta.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
            

            //Icone
            Image oImageVazio = CALTARIX.Resources.Icones_16.Vazio;
            // Image order matters: index 0 is the user icon and index 1 is the group icon,
            // matching the image indexes given to the combo items below.
            ImageList oImages = new ImageList();
            oImages.Images.Add(ExtImage.CALTARIX_FromSVG(oImageVazio, svgImageCollection["actions_user"], 16, 16));
            oImages.Images.Add(ExtImage.CALTARIX_FromSVG(oImageVazio, svgImageCollection["bo_department"], 16, 16));

            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox oImageCombo = gridControl_Consulta.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            oImageCombo.SmallImages = oImages;
            // Each item is (description, value, image index), so an Icone_Tipo cell holding 0
            // shows the user icon captioned "Usuario", and a cell holding 1 shows the group icon
            // captioned "Grupo".
            oImageCombo.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Usuario", 0, 0));
            oImageCombo.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Grupo", 1, 1));
            oImageCombo.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            // The column is looked up by its field name, so the result set must keep a column
            // named "Icone_Tipo".
            this.gridView_Consulta.Columns["Icone_Tipo"].ColumnEdit = oImageCombo;
            gridControl_Consulta.RepositoryItems.Add(oImageCombo);

            // Sets the button state before any row exists, so the single-row buttons start
            // disabled.
            Gerenciar_Ribbon();
        }
        /// <summary>
        /// Public entry point: the first call sets up the components, and every call reloads the
        /// data while keeping the previously focused row.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }
        /// <summary>
        /// With no ID given, the overload below falls back to the row that was focused before the
        /// reload.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(String.Empty);  
        }
        /// <summary>
        /// Reloads the grid and restores focus by ID. For example, passing "ab12" focuses the first
        /// row whose ID upper-cases to "AB12"; if no row matches, the grid keeps the focus it chose
        /// after rebinding.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Starts the grid's busy state; it is ended by CALTARIX_Trabalho_Descansar near the
            // end of this method.
            this.gridControl_Consulta.CALTARIX_Trabalho_Iniciar();

            ConexaoSqlClient oConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure oCmd = new Stored_Procedure("sp_uscManutencao_Usuarios_Grupos_Sintetico_Atualizar_Grid");
            // The procedure's results are read from Retorno_DataSet below; only the first table is
            // used.
            oConexao.Carregar_Stored_Procedure(oCmd);


            //Recuperar ID selecionado anteriormente.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                // The old focused ID has to be captured before DataSource is replaced, since
                // rebinding moves the focus. If the ID cell cannot be read, the catch clears the
                // ID and no row is refocused.
                if (this.gridView_Consulta.FocusedRowHandle >= 0)
                {
                    try
                    { sID_Item_Selecionado = this.gridView_Consulta.GetFocusedRowCellValue("ID").ToString(); }
                    catch { sID_Item_Selecionado = String.Empty; }
                }
            }


            // The designer columns (ID, Tp, Icone_Tipo, FlagInativo and the others) bind by field
            // name, so the first result table must supply those names.
            this.gridControl_Consulta.DataSource = oCmd.Retorno_DataSet.Tables[0];


            //Retorna na mesma linha selecionada
            if (!String.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Scans row handles 0 to RowCount-1 and stops at the first match, comparing IDs
                // without regard to case.
                for (int i = 0; i < this.gridView_Consulta.RowCount; i++)
                {
                    if (this.gridView_Consulta.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Consulta.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            oConexao.Fechar();

            // The reload may have moved or cleared the selection, so the button state is refreshed
            // before focus returns to the grid.
            Gerenciar_Ribbon();
            this.gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            this.gridControl_Consulta.Focus();
        }
        /// <summary>
        /// Enables Details, Acesso and Token only when exactly one ID key is selected; 0 or 2 or
        /// more keys disable all three. The Novo buttons and Importar Direitos are not changed
        /// here. Any exception is swallowed, leaving the buttons as they were.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (this.myRibbonControl == null) return;
            try
            {
                List<string> oLinhasSelecionadas = this.gridView_Consulta.CALTARIX_Pegar_Chaves("ID");

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = oLinhasSelecionadas.Count == 1;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Acesso").Enabled = oLinhasSelecionadas.Count == 1;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Token").Enabled = oLinhasSelecionadas.Count == 1;
            }
            catch { }
        }
        /// <summary>
        /// Builds the Principal, Acesso and Fechar groups on the page the host supplies. It keeps
        /// the page's ribbon in myRibbonControl so that Gerenciar_Ribbon can find buttons by name.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup rpginfPrincipalGroup_001 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            rpginfPrincipalGroup_001.Tag = "##";


            BarButtonItem BI_Novo = rpginfPrincipalGroup_001.CALTARIX_Criar_Botao_Novo();
            BI_Novo.Caption = "Novo Usuário";
            BI_Novo.ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_Usuario_ItemClick);


            BarButtonItem BI_Novo_Grupo= rpginfPrincipalGroup_001.CALTARIX_Criar_Botao("Novo Grupo", "barButtonItem_Novo_Grupo", svgImageCollection["bo_department"]);
            BI_Novo_Grupo.ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_Grupo_ItemClick);


            // The Details button shares its handler with the grid double-click.
            BarButtonItem BI_Incluir_Grupo = rpginfPrincipalGroup_001.CALTARIX_Criar_Botao_Detalhes();
            BI_Incluir_Grupo.ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);




            RibbonPageGroup rpginfAcessosGroup_001 = objRibbonPage.CALTARIX_Criar_Grupo("Acesso", "ribbonPageGroup_Principal");
            rpginfAcessosGroup_001.Tag = "##";

            // Captioned for rights administration and wired to ObjBotao_Adm_Acessos_ItemClick; its
            // name "barButtonItem_Acesso" is the key Gerenciar_Ribbon uses to enable it.
            BarButtonItem BI_Token = rpginfAcessosGroup_001.CALTARIX_Criar_Botao("Administrar Acessos", "barButtonItem_Acesso", svgImageCollection["security_key"]);
            BI_Token.ItemClick += new ItemClickEventHandler(this.ObjBotao_Adm_Acessos_ItemClick);

            // Captioned for token generation and wired to ObjBotao_Token_ItemClick;
            // Gerenciar_Ribbon looks it up as "barButtonItem_Token".
            BarButtonItem BI_Adm_Acessos = rpginfAcessosGroup_001.CALTARIX_Criar_Botao("Gerar Token de Acesso", "barButtonItem_Token", svgImageCollection["bo_user"]);
            BI_Adm_Acessos.ItemClick += new ItemClickEventHandler(this.ObjBotao_Token_ItemClick);

            // Not handled by Gerenciar_Ribbon, so it stays enabled; its handler checks the
            // selection itself.
            BarButtonItem BI_Importar_Direitos = rpginfAcessosGroup_001.CALTARIX_Criar_Botao("Importar Direitos", "barButtonItem_Importar_Direitos", svgImageCollection["bo_user"]);
            BI_Importar_Direitos.ItemClick += new ItemClickEventHandler(this.ObjBotao_Importar_Direitos_ItemClick);


            RibbonPageGroup rpginfFecharGroup_001 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            rpginfFecharGroup_001.Tag = "##";

            BarButtonItem BI_Fechar = rpginfFecharGroup_001.CALTARIX_Criar_Botao_Fechar();
            // Closes the whole parent form that hosts this control.
            BI_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
            Gerenciar_Ribbon();

        }
        /// <summary>
        /// Runs a chain of checks, each of which can cancel: a focused row, a "U" row, a non-blank
        /// PIN, a chosen file and an OK in frmToken. Only after all of them is the token inserted,
        /// generated, written to the file and its connection closed.
        /// </summary>
        private void ObjBotao_Token_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }

            // Only "U" rows may get a token; group rows stop here with a warning.
            if (this.gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() != "U")
            {
                Util.Mensagem.Exibir_Aviso("Apenas usuários podem gerar token de acesso.");
                return;
            }

            clsUsuario oUsuario = new clsUsuario();
            oUsuario.ID = this.gridView_Consulta.GetFocusedRowCellValue("ID").ToString();

            string sPIN = Util.Logon.Pegar_PIN("Informe um PIN com 6 dígitos");
            if (String.IsNullOrWhiteSpace(sPIN))
            {
                return;
            }

            // The default file name is the user's Nome_Login plus the .cpdtoken extension.
            this.xtraSaveFileDialog_Salvar.FileName = oUsuario.Nome_Login + ".cpdtoken";
            this.xtraSaveFileDialog_Salvar.Filter = "CALTARIX Token (*.cpdtoken)|*.cpdtoken";
            if (this.xtraSaveFileDialog_Salvar.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            frmToken oTelaToken = new frmToken();
            oTelaToken.Usuario = oUsuario;
            if (oTelaToken.ShowDialog() != DialogResult.OK)
            {
                return;
            }


            // The token is created with the current session and connection string, and the access
            // flags and expiry come from the choices made in frmToken.
            clsCALTARIX_Token oToken = new clsCALTARIX_Token(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            oToken.Logon_Background = oTelaToken.Acesso_Background;
            oToken.Logon_Interativo = oTelaToken.Acesso_Interativo;
            oToken.Data_Validade = oTelaToken.Vencimento;
            oToken.Usuario = oUsuario;
            oToken.Inserir();

            // The SQL server, database, user and password of the current logon go into
            // Gerar_Token, and the returned DataSet is serialized to the chosen path together with
            // the PIN.
            System.Data.DataSet oToken_Dados = oToken.Gerar_Token(Logon.SQL_Servidor, Logon.SQL_Banco_Dados, Logon.SQL_Usuario, Logon.SQL_Senha);
            clsCALTARIX_Token_Arquivo.Serializar_Token(this.xtraSaveFileDialog_Salvar.FileName, oToken_Dados, sPIN);
            oToken.Conexao.Fechar();
            oToken = null;

            Mensagem.Exibir_Informacao("Token gerado com sucesso.");
        }
        /// <summary>
        /// Builds either a clsUsuario or a clsGrupo from the focused row's "Tp" and opens
        /// frmUsuario_Direitos for it. A "Tp" value other than "U" or "G" gets the same warning as
        /// having no focused row.
        /// </summary>
        private void ObjBotao_Adm_Acessos_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsUsuario oUsuario = null;
            clsGrupo oGrupo = null;
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }

            if (this.gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "U")
            {
                oUsuario = new clsUsuario();
                oUsuario.ID = this.gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
            }
            else if (this.gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "G")
            {
                oGrupo = new clsGrupo(null);
                oGrupo.ID = this.gridView_Consulta.GetFocusedRowCellValue("ID").ToString();   
            }

            if (oUsuario == null && oGrupo==null)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }


            frmUsuario_Direitos oTelaUsuarioDireito = new frmUsuario_Direitos();
            if (oUsuario != null)
            {
                oTelaUsuarioDireito.Usuario = oUsuario;
                oTelaUsuarioDireito.Carregar();

                if (oTelaUsuarioDireito.ShowDialog() == DialogResult.OK)
                {
                    // After an OK, the MDI menu is reloaded only when the edited user is the one
                    // logged in.
                    if(oUsuario.ID == Util.Logon.Usuario_Logado.ID)Util.FormularioMDI.Carregar_Menu();
                    
                }
            }
            else if(oGrupo != null)
            {
                oTelaUsuarioDireito.Grupo = oGrupo;
                oTelaUsuarioDireito.Carregar();

                if (oTelaUsuarioDireito.ShowDialog() == DialogResult.OK)
                {
                    // For groups, the menu is reloaded after every OK, with no membership check.
                    Util.FormularioMDI.Carregar_Menu();
                }
            }
        }

        /// <summary>
        /// Opens frmUsuario or frmGrupo for the focused row, based on "Tp". The busy indicator
        /// covers only building the form. An OK reloads the grid and keeps focus on the same row.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            clsUsuario oUsuario = null;
            clsGrupo oGrupo = null;
            if (this.gridView_Consulta.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }

            if (this.gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "U")
            {
                oUsuario = new clsUsuario();
                oUsuario.ID = this.gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
            }
            else if (this.gridView_Consulta.GetFocusedRowCellValue("Tp").ToString() == "G")
            {
                oGrupo = new clsGrupo(null);
                oGrupo.ID = this.gridView_Consulta.GetFocusedRowCellValue("ID").ToString();
            }

            if(oUsuario==null && oGrupo == null)
            {
                Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00025);
                return;
            }

            Trabalho.Iniciar(true);
            Form frmTela=null;
            if(oUsuario != null )
            {
                frmTela = new frmUsuario() { Usuario = oUsuario };
            }            
            else
            {
                frmTela = new frmGrupo() { Grupo = oGrupo};
            }

            Trabalho.Descansar();
            if (frmTela.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }


        /// <summary>
        /// Whether a user was created is judged by frmTela.Usuario being non-null, not by the
        /// dialog result; the new ID is then passed on so that the reload focuses the new row.
        /// </summary>
        private void ObjBotao_Novo_Usuario_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmUsuario frmTela = new frmUsuario();
            frmTela.ShowDialog();
            if (frmTela.Usuario == null) return;

            Atualizar_Grid(frmTela.Usuario.ID);
        }

        /// <summary>
        /// Same pattern as for a new user: a non-null Grupo means a group was created, and its ID
        /// is focused after the reload.
        /// </summary>
        private void ObjBotao_Novo_Grupo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmGrupo frmTela = new frmGrupo();
            frmTela.ShowDialog();
            if (frmTela.Grupo == null) return;

            Atualizar_Grid(frmTela.Grupo.ID);
        }

        /// <summary>
        /// Needs at least one selected row, and every selected row must be a "U" row. It then
        /// passes their IDs to frmUsuario_Importar_Direitos. With three users selected, the message
        /// after OK reads "Direitos copiados para 3 usuário(s)."; the grid is not reloaded.
        /// </summary>
        private void ObjBotao_Importar_Direitos_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<string> oLinhasSelecionadas = this.gridView_Consulta.CALTARIX_Pegar_Chaves("ID");
            if (this.gridView_Consulta.SelectedRowsCount == 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione ao menos um usuário.");
                return;
            }
            foreach (int i in this.gridView_Consulta.GetSelectedRows())
            {
                // The null-conditional means a row with a null "Tp" also counts as not a user and
                // stops the import.
                if(this.gridView_Consulta.GetRowCellValue(i, "Tp")?.ToString() != "U")
                {
                    Util.Mensagem.Exibir_Aviso("Selecione apenas usuários. Não é permitido misturar com grupos.");
                    return;
                }
            }

            var oUsuariosDestino = new List<string>();
            foreach (int i in this.gridView_Consulta.GetSelectedRows())
            {
                oUsuariosDestino.Add(this.gridView_Consulta.GetRowCellValue(i, "ID").ToString());
            }


            frmUsuario_Importar_Direitos frm = new frmUsuario_Importar_Direitos();
            frm.UsuariosDestino = oUsuariosDestino;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Util.Mensagem.Exibir_Informacao($"Direitos copiados para {oUsuariosDestino.Count} usuário(s).");
            }
        }
    }
}
