using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Painel_Controle
{
    /// <summary>
    /// Cadastro de grupo. Permite editar nome e observações e, após salvo, gerenciar
    /// os usuários do grupo através do filtro de grupo de usuários. A inclusão/exclusão de
    /// usuários é gravada imediatamente sem precisar tocar no botão Salvar do form.
    /// </summary>
    public class frmGrupo : XtraForm
    {
        #region Variáveis

        /// <summary>
        /// A null value means the form is creating a new group. It is replaced by the saved object
        /// after the first successful insert.
        /// </summary>
        private clsGrupo myGrupo;

        #endregion

        #region Eventos

        #region Grupo

        public clsGrupo Grupo
        {
            get
            {
                return myGrupo;
            }
            set
            {
                myGrupo = value;
            }
        }

        #endregion

        #endregion

        #region Construtores

        public frmGrupo()
        {
            // --------------------------------------------------
            // Inicializa o componente.
            // --------------------------------------------------
            InitializeComponent();

            Inicializar_Componentes();

            Shown += (s, e) =>
            {
                // --------------------------------------------------
                // Só mostra a seção de usuários quando o grupo já existe (evita chamar
                // o filtro com ID inválido em um grupo recém-aberto).
                // --------------------------------------------------
                layoutControlGroup_Usuarios.Visibility = LayoutVisibility.Never;
                layoutControlItem_Painel_Interno.Visibility = LayoutVisibility.Never;
                
                // The users tab and the internal-group panel are hidden first. Only a group with a
                // non-blank ID is loaded from the database. A null Grupo, or one whose ID is empty
                // or whitespace, is treated as a new group.
                if (myGrupo != null && !string.IsNullOrWhiteSpace(myGrupo.ID))
                {
                    Carregar();
                }
                else
                {
                    Text = "Novo Grupo";
                    // The name field is registered for validation only on the new-group path.
                    // Salvar likewise validates only when myGrupo is null.
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
                    caltarixValidacao.CALTARIX_Executar_Validacao(false);
                }
            };

            caltarixFiltro_Usuarios_Grid.CALTARIX_Adicionou += CaltarixFiltro_Usuarios_Grid_CALTARIX_Adicionou;
            caltarixFiltro_Usuarios_Grid.CALTARIX_Removeu += CaltarixFiltro_Usuarios_Grid_CALTARIX_Removeu;
        }

        #endregion

        #region Métodos

        #region Eventos

        /// <summary>
        /// This handler persists an addition right away on its own connection, independent of the
        /// form's Salvar. e.Sucesso is set to true only after Adicionar_Usuario returns without
        /// throwing. On an exception the error is processed and e.Sucesso is left as it was.
        /// </summary>
        private void CaltarixFiltro_Usuarios_Grid_CALTARIX_Adicionou(object sender, CALTARIXFiltro_UsuarioGrupo_Grid.CALTARIXAddUserGroup_EventArgs e)
        {
            //----------------------------------------------------------
            // Cai imediatamente no objeto para não depender do botão Salvar do form.
            //----------------------------------------------------------
            if (e.Usuario == null) return;
            
            // --------------------------------------------------
            // O grupo interno do sistema não permite incluir ou remover usuários.
            // --------------------------------------------------
            if (myFixo_Interno)
            {
                Util.Mensagem.Exibir_Aviso("O grupo \"Todos\" é um registro interno do sistema: ele representa todos os usuários existentes " +
                                      "e sua relação de membros é refeita automaticamente a cada inicialização. " +
                                      "Por isso não é possível incluir ou remover usuários nele.");
                return;
            }

            ConexaoSqlClient trans_Local = null;
            
            try
            {
                trans_Local = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGrupo objGrupo = new clsGrupo(Util.Sessao.Sessao_Atual, trans_Local);
                // The group object carries only the ID and is not loaded. It relies on myGrupo
                // already holding a saved ID. That holds because the users tab is shown only after
                // Carregar succeeds.
                objGrupo.ID = myGrupo.ID;
                objGrupo.Adicionar_Usuario(e.Usuario);

                e.Sucesso = true;

                // If the changed member is the logged-in user, the MDI menu is rebuilt so it
                // reflects the new membership without logging in again.
                _Recarregar_Menu_Se_Usuario_Logado(e.Usuario);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it ended up open. A failure in the constructor
                // leaves trans_Local null and skips the close.
                if (trans_Local != null && trans_Local.Estado_Conexao == ConnectionState.Open) trans_Local.Fechar();
            }
        }

        /// <summary>
        /// This handler is the removal counterpart of the add handler, with the same rules. It
        /// writes immediately and sets e.Sucesso only after Excluir_Usuario returns without
        /// throwing.
        /// </summary>
        private void CaltarixFiltro_Usuarios_Grid_CALTARIX_Removeu(object sender, CALTARIXFiltro_UsuarioGrupo_Grid.CALTARIXAddUserGroup_EventArgs e)
        {
            //----------------------------------------------------------
            // Cai imediatamente no objeto para não depender do botão Salvar do form.
            //----------------------------------------------------------
            if (e.Usuario == null) return;
            
            // --------------------------------------------------
            // O grupo interno do sistema não permite incluir ou remover usuários.
            // --------------------------------------------------
            if (myFixo_Interno)
            {
                Util.Mensagem.Exibir_Aviso("O grupo \"Todos\" é um registro interno do sistema: ele representa todos os usuários existentes " +
                                      "e sua relação de membros é refeita automaticamente a cada inicialização. " +
                                      "Por isso não é possível incluir ou remover usuários nele.");
                return;
            }

            ConexaoSqlClient trans_Local = null;
            
            try
            {
                trans_Local = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGrupo objGrupo = new clsGrupo(Util.Sessao.Sessao_Atual, trans_Local);
                objGrupo.ID = myGrupo.ID;
                objGrupo.Excluir_Usuario(e.Usuario);

                e.Sucesso = true;

                _Recarregar_Menu_Se_Usuario_Logado(e.Usuario);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (trans_Local != null && trans_Local.Estado_Conexao == ConnectionState.Open) trans_Local.Fechar();
            }
        }

        private void _Recarregar_Menu_Se_Usuario_Logado(clsUsuario objUsuario)
        {
            // IDs are compared after Trim and ToUpper, so " ab1" and "AB1" count as the same user.
            if (objUsuario.ID.Trim().ToUpper() == Util.Logon.Usuario_Logado.ID.Trim().ToUpper()) Util.FormularioMDI.Carregar_Menu();
        }
        
        #endregion

        #region Diversos
        
        /// <summary>
        /// Wires the confirm button to Salvar and sets the form icon.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // --------------------------------------------------
            // Botão de confirmação síncrono: valida e salva.
            // --------------------------------------------------
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            // The icon comes from the bitmap's handle through Icon.FromHandle.
            Icon = Icon.FromHandle(CALTARIX.Resources.Icones_32.Usuario_Grupo.GetHicon());
        }

        private void Carregar()
        {
            ConexaoSqlClient trans_Local = null;
            
            try
            {
                trans_Local = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGrupo objDados = new clsGrupo(Util.Sessao.Sessao_Atual, trans_Local);
                objDados.ID = myGrupo.ID;

                // If Carregar returns false, the fields stay as they were and the users tab stays
                // hidden.
                if (objDados.Carregar())
                {
                    Text = objDados.Nome;

                    textEdit_Nome.Text = objDados.Nome;
                    memoEdit_Observacoes.Text = objDados.Observacoes;
                    checkEdit_Inativo.Checked = objDados.Inativo;

                    // Alimenta o filtro de usuários do grupo com os usuários carregados do objeto.
                    foreach (clsUsuario objUsuario in objDados.Usuarios)
                    {
                        // Each member is loaded individually before being handed to the grid,
                        // which costs one load per user in the group.
                        objUsuario.Carregar();

                        caltarixFiltro_Usuarios_Grid.Adicionar(objUsuario);
                    }

                    // The users tab appears only after the group loaded. Membership edits
                    // therefore always have a valid group ID.
                    layoutControlGroup_Usuarios.Visibility = LayoutVisibility.Always;

                    //----------------------------------------------------------
                    // O grupo interno do sistema fica somente leitura e os usuários
                    // dele são exibidos apenas para consulta.
                    //----------------------------------------------------------
                    if (objDados.Fixo_Interno) Bloquear_Edicao();
                }
            }
            catch (Exception ex)
            {
                Componentes.CALTARIXErro.caltarixErro objErro = new Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (trans_Local != null && trans_Local.Estado_Conexao == ConnectionState.Open) trans_Local.Fechar();
            }
        }

        //----------------------------------------------------------
        // Bloqueia NOME, OBSERVAÇÕES e INATIVO, exibe o aviso de grupo interno e oculta o botão CONFIRMAR
        //----------------------------------------------------------
        private void Bloquear_Edicao()
        {
            // The flag is set before anything else so the membership handlers refuse changes from
            // this point on.
            myFixo_Interno = true;

            textEdit_Nome.Properties.ReadOnly = true;
            memoEdit_Observacoes.Properties.ReadOnly = true;
            checkEdit_Inativo.Properties.ReadOnly = true;

            layoutControlItem_Painel_Interno.Visibility = LayoutVisibility.Always;

            // The confirmation button may not be found. It is hidden only when it exists.
            var btnConfirmar = this.CALTARIX_Pegar_Botao_Confirmacao();
            if (btnConfirmar != null) btnConfirmar.Visible = false;
        }

        private void Salvar()
        {
            // A null myGrupo means an insert. Only in that case are the fields validated before
            // saving.
            bool blnIncluiu = false;
            
            //----------------------------------------------------------
            // Se for inserir um novo, valida os campos
            //----------------------------------------------------------
            if (myGrupo == null)
            {
                blnIncluiu = true;
                
                if (caltarixValidacao.CALTARIX_Executar_Validacao() == false) return;
            }

            ConexaoSqlClient trans_Local = null;
            
            try
            {                
                trans_Local = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsGrupo objDados = new clsGrupo(Util.Sessao.Sessao_Atual, trans_Local);
                
                if (blnIncluiu == false)
                {
                    objDados.ID = myGrupo.ID;
                    // On an edit, the stored group is loaded first. Any properties the screen does
                    // not show keep their current values when Salvar writes the object back.
                    objDados.Carregar();
                }

                //----------------------------------------------------------
                // Monta o objeto com os dados da tela. Os usuários do grupo são geridos pelo
                // filtro do grupo de usuários e gravados imediatamente, sem
                // depender do botão Salvar.
                //----------------------------------------------------------
                objDados.Nome = textEdit_Nome.Text;
                objDados.Observacoes = memoEdit_Observacoes.Text;
                objDados.Inativo = checkEdit_Inativo.Checked;
                objDados.Salvar();

                //----------------------------------------------------------
                // Na inclusão recarrega a tela com o grupo salvo e mantém o form aberto;
                // na alteração fecha o form.
                //----------------------------------------------------------
                if (blnIncluiu)
                {
                    // After an insert the saved object becomes the form's group, and Carregar runs
                    // again. That shows the users tab, so members can now be managed. A later
                    // Salvar then takes the edit path and closes the form.
                    myGrupo = objDados;
                    
                    Carregar();
                    
                    Util.Mensagem.Exibir_Informacao("Grupo criado com sucesso.");
                    return;
                }
            
                // Only an edit closes the form, and it returns OK to the caller.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (trans_Local != null && trans_Local.Estado_Conexao == ConnectionState.Open) trans_Local.Fechar();
            }
        }

        #endregion
        
        #endregion

        #region Desenho

        #region Variáveis de Instância

        // --------------------------------------------------
        // Variáveis do desenho.
        // --------------------------------------------------
        private IContainer components = null;
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private TabbedControlGroup tabbedControlGroup_Principal;
        private LayoutControlGroup layoutControlGroup_Geral;
        private LayoutControlGroup layoutControlGroup_Usuarios;
        private TextEdit textEdit_Nome;
        private MemoEdit memoEdit_Observacoes;
        private CheckEdit checkEdit_Inativo;
        private LayoutControlItem layoutControlItem_Nome;
        private LayoutControlItem layoutControlItem_Inativo;
        private LayoutControlItem layoutControlItem_Observacoes;
        private LayoutControlItem layoutControlItem_Painel_Interno;
        private EmptySpaceItem emptySpaceItem_Geral;
        private LayoutControlItem layoutControlItem_Painel_Usuarios;
        private LayoutControlItem layoutControlItem_Usuarios;
        private CALTARIXPainelInfo caltarixPainelInfo_Interno;
        private CALTARIXPainelInfo caltarixPainelInfo_Usuarios;
        private CALTARIXFiltro_UsuarioGrupo_Grid caltarixFiltro_Usuarios_Grid;
        private CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// This flag is true only after a loaded group was found to be an internal group. It gates
        /// the membership handlers.
        /// </summary>
        private bool myFixo_Interno = false;
        
        #endregion

        #region Métodos
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            caltarixPainelInfo_Interno = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            caltarixPainelInfo_Usuarios = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            caltarixFiltro_Usuarios_Grid = new BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid();
            checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup_Principal = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup_Geral = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Painel_Interno = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Geral = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup_Usuarios = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Painel_Usuarios = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Usuarios = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Inativo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Geral).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Painel_Interno).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nome).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Inativo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Geral).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Usuarios).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Painel_Usuarios).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Usuarios).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(caltarixPainelInfo_Interno);
            layoutControl_Principal.Controls.Add(caltarixPainelInfo_Usuarios);
            layoutControl_Principal.Controls.Add(caltarixFiltro_Usuarios_Grid);
            layoutControl_Principal.Controls.Add(checkEdit_Inativo);
            layoutControl_Principal.Controls.Add(memoEdit_Observacoes);
            layoutControl_Principal.Controls.Add(textEdit_Nome);
            layoutControl_Principal.Dock = DockStyle.Fill;
            layoutControl_Principal.Location = new Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(240, 345, 650, 400);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new Size(579, 560);
            layoutControl_Principal.TabIndex = 1;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixPainelInfo_Interno
            // 
            // 
            // 
            // 
            caltarixPainelInfo_Interno.BackColor = SystemColors.Info;
            caltarixPainelInfo_Interno.CALTARIX_Mensagem = "Este é um grupo interno do sistema e não pode ser alterado.";
            caltarixPainelInfo_Interno.Location = new Point(14, 37);
            caltarixPainelInfo_Interno.Margin = new System.Windows.Forms.Padding(2);
            caltarixPainelInfo_Interno.Name = "caltarixPainelInfo_Interno";
            caltarixPainelInfo_Interno.Size = new Size(551, 42);
            caltarixPainelInfo_Interno.TabIndex = 10;
            // 
            // caltarixPainelInfo_Usuarios
            // 
            // 
            // 
            // 
            caltarixPainelInfo_Usuarios.BackColor = SystemColors.Info;
            caltarixPainelInfo_Usuarios.CALTARIX_Mensagem = "Usuários que pertencem a este grupo. A inclusão e a remoção são gravadas imediatamente, sem depender do botão Salvar.";
            caltarixPainelInfo_Usuarios.Location = new Point(14, 37);
            caltarixPainelInfo_Usuarios.Margin = new System.Windows.Forms.Padding(2);
            caltarixPainelInfo_Usuarios.Name = "caltarixPainelInfo_Usuarios";
            caltarixPainelInfo_Usuarios.Size = new Size(551, 42);
            caltarixPainelInfo_Usuarios.TabIndex = 11;
            // 
            // caltarixFiltro_Usuarios_Grid
            // 
            caltarixFiltro_Usuarios_Grid.CALTARIX_Exibir_Titulo_Grid = false;
            caltarixFiltro_Usuarios_Grid.CALTARIX_Permitir_MultiSelecao = true;
            caltarixFiltro_Usuarios_Grid.CALTARIX_TipoBusca = BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Grupos;
            caltarixFiltro_Usuarios_Grid.CALTARIX_Titulo_Grid = "";
            caltarixFiltro_Usuarios_Grid.Location = new Point(14, 83);
            caltarixFiltro_Usuarios_Grid.Name = "caltarixFiltro_Usuarios_Grid";
            caltarixFiltro_Usuarios_Grid.Size = new Size(551, 463);
            caltarixFiltro_Usuarios_Grid.TabIndex = 12;
            // 
            // checkEdit_Inativo
            // 
            checkEdit_Inativo.Anchor = System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            checkEdit_Inativo.Location = new Point(14, 107);
            checkEdit_Inativo.Name = "checkEdit_Inativo";
            checkEdit_Inativo.Properties.Appearance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            checkEdit_Inativo.Properties.Appearance.ForeColor = Color.FromArgb(192, 0, 0);
            checkEdit_Inativo.Properties.Appearance.Options.UseFont = true;
            checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            checkEdit_Inativo.Properties.Caption = "Grupo Inativo";
            checkEdit_Inativo.Size = new Size(551, 20);
            checkEdit_Inativo.StyleController = layoutControl_Principal;
            checkEdit_Inativo.TabIndex = 2;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Anchor = System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            memoEdit_Observacoes.Location = new Point(104, 131);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Properties.MaxLength = 4000;
            memoEdit_Observacoes.Size = new Size(461, 116);
            memoEdit_Observacoes.StyleController = layoutControl_Principal;
            memoEdit_Observacoes.TabIndex = 3;
            // 
            // textEdit_Nome
            // 
            textEdit_Nome.Anchor = System.Windows.Forms.AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textEdit_Nome.Location = new Point(104, 83);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Properties.MaxLength = 60;
            textEdit_Nome.Size = new Size(461, 20);
            textEdit_Nome.StyleController = layoutControl_Principal;
            textEdit_Nome.TabIndex = 1;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { tabbedControlGroup_Principal });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new Size(579, 560);
            Root.TextVisible = false;
            // 
            // tabbedControlGroup_Principal
            // 
            tabbedControlGroup_Principal.Location = new Point(0, 0);
            tabbedControlGroup_Principal.Name = "tabbedControlGroup_Principal";
            tabbedControlGroup_Principal.SelectedTabPage = layoutControlGroup_Geral;
            tabbedControlGroup_Principal.Size = new Size(579, 560);
            tabbedControlGroup_Principal.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup_Geral, layoutControlGroup_Usuarios });
            // 
            // layoutControlGroup_Geral
            // 
            layoutControlGroup_Geral.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Painel_Interno, layoutControlItem_Nome, layoutControlItem_Inativo, layoutControlItem_Observacoes, emptySpaceItem_Geral });
            layoutControlGroup_Geral.Location = new Point(0, 0);
            layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
            layoutControlGroup_Geral.Size = new Size(555, 513);
            layoutControlGroup_Geral.Text = "Geral";
            // 
            // layoutControlItem_Painel_Interno
            // 
            layoutControlItem_Painel_Interno.Control = caltarixPainelInfo_Interno;
            layoutControlItem_Painel_Interno.Location = new Point(0, 0);
            layoutControlItem_Painel_Interno.MaxSize = new Size(0, 46);
            layoutControlItem_Painel_Interno.MinSize = new Size(104, 46);
            layoutControlItem_Painel_Interno.Name = "layoutControlItem_Painel_Interno";
            layoutControlItem_Painel_Interno.Size = new Size(555, 46);
            layoutControlItem_Painel_Interno.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Painel_Interno.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            layoutControlItem_Nome.Control = textEdit_Nome;
            layoutControlItem_Nome.Location = new Point(0, 46);
            layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            layoutControlItem_Nome.Size = new Size(555, 24);
            layoutControlItem_Nome.Text = "Nome do Grupo:";
            layoutControlItem_Nome.TextLocation = DevExpress.Utils.Locations.Left;
            layoutControlItem_Nome.TextSize = new Size(78, 13);
            // 
            // layoutControlItem_Inativo
            // 
            layoutControlItem_Inativo.Control = checkEdit_Inativo;
            layoutControlItem_Inativo.Location = new Point(0, 70);
            layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            layoutControlItem_Inativo.Size = new Size(555, 24);
            layoutControlItem_Inativo.TextVisible = false;
            // 
            // layoutControlItem_Observacoes
            // 
            layoutControlItem_Observacoes.Control = memoEdit_Observacoes;
            layoutControlItem_Observacoes.Location = new Point(0, 94);
            layoutControlItem_Observacoes.MaxSize = new Size(0, 120);
            layoutControlItem_Observacoes.MinSize = new Size(93, 120);
            layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            layoutControlItem_Observacoes.Size = new Size(555, 120);
            layoutControlItem_Observacoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Observacoes.Text = "Observações:";
            layoutControlItem_Observacoes.TextSize = new Size(78, 13);
            // 
            // emptySpaceItem_Geral
            // 
            emptySpaceItem_Geral.Location = new Point(0, 214);
            emptySpaceItem_Geral.Name = "emptySpaceItem_Geral";
            emptySpaceItem_Geral.Size = new Size(555, 299);
            // 
            // layoutControlGroup_Usuarios
            // 
            layoutControlGroup_Usuarios.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Painel_Usuarios, layoutControlItem_Usuarios });
            layoutControlGroup_Usuarios.Location = new Point(0, 0);
            layoutControlGroup_Usuarios.Name = "layoutControlGroup_Usuarios";
            layoutControlGroup_Usuarios.Size = new Size(555, 513);
            layoutControlGroup_Usuarios.Text = "Usuários";
            // 
            // layoutControlItem_Painel_Usuarios
            // 
            layoutControlItem_Painel_Usuarios.Control = caltarixPainelInfo_Usuarios;
            layoutControlItem_Painel_Usuarios.Location = new Point(0, 0);
            layoutControlItem_Painel_Usuarios.MaxSize = new Size(0, 46);
            layoutControlItem_Painel_Usuarios.MinSize = new Size(104, 46);
            layoutControlItem_Painel_Usuarios.Name = "layoutControlItem_Painel_Usuarios";
            layoutControlItem_Painel_Usuarios.Size = new Size(555, 46);
            layoutControlItem_Painel_Usuarios.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Painel_Usuarios.TextVisible = false;
            // 
            // layoutControlItem_Usuarios
            // 
            layoutControlItem_Usuarios.Control = caltarixFiltro_Usuarios_Grid;
            layoutControlItem_Usuarios.Location = new Point(0, 46);
            layoutControlItem_Usuarios.Name = "layoutControlItem_Usuarios";
            layoutControlItem_Usuarios.Size = new Size(555, 467);
            layoutControlItem_Usuarios.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmGrupo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(579, 560);
            ControlBox = false;
            Controls.Add(layoutControl_Principal);
            Name = "frmGrupo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Grupo";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Inativo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Principal).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Geral).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Painel_Interno).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nome).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Inativo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Observacoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Geral).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Usuarios).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Painel_Usuarios).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Usuarios).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #endregion

        #endregion
    }
}
