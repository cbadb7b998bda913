/*
 * Edits one user record, either creating a new one or changing an existing one. The constructor
 * builds the controls, loads the branch list, wires the handlers and hooks the Save button to
 * Salvar. When the form is shown, the extra tabs start hidden: an existing user is read by
 * Carregar, which reveals them, while a new user gets required-field validation and a login
 * suggested from the chosen employee. Salvar writes the main fields. After a first save it
 * switches the form into edit mode by assigning myUsuario and calling Carregar. Group membership
 * and purchase-request supervision are written by their grid handlers as soon as a row is added or
 * removed, using myUsuario.ID.
 */
using System;
using System.Windows.Forms;
using CALTARIX;
using System.Data;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle {
    public partial class frmUsuario : XtraForm {
        /// <summary>
        /// Null means the form is in new-user mode. Salvar and the employee EditValueChanged
        /// handler branch on this field alone. The grid and PIN handlers read its ID, and their
        /// tabs only become visible after Carregar has loaded a user.
        /// </summary>
        BriveVan.Objetos.clsUsuario myUsuario;
        /// <summary>
        /// Must be set before the form is shown, because the Shown handler reads it to choose
        /// between loading an existing user and starting a new one.
        /// </summary>
        public BriveVan.Objetos.clsUsuario Usuario {
            get {
                return myUsuario;
            }
            set {
                myUsuario = value;
            }
        }
        private DevExpress.XtraEditors.TextEdit textEdit_Login;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Senha_Confirmacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Senha;
        private BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Gerencia_N1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Alternar_Filial;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exportar_Dados;
        private DevExpress.XtraEditors.MemoEdit memoEdit_ID_Logon;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Gerar_PIN;
        private DevExpress.XtraEditors.MemoEdit memoEdit_PIN_LOG;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Senha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Confirmacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Grupos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Info;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Requisicao;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid caltarixFiltro_UsuarioGrupo_Grid;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo_Grupos;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid caltarixFiltro_Grupos_Grid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Painel_Grupos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grupos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// InitializeComponent must run first so that Inicializar_Componentes and the handler
        /// wiring below find their controls created.
        /// </summary>
        public frmUsuario() {
            InitializeComponent();
            Inicializar_Componentes();

            // Runs on every Shown. All tabs except Geral, and the inactive checkbox, are hidden
            // first; only a successful Carregar turns them back on, so a failed load leaves just
            // the Geral tab.
            this.Shown += delegate (object s, EventArgs e) {
                layoutControlGroup_Grupos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Info.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroup_Requisicao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItem_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // The choice here rests on a non-blank ID. Salvar, by contrast, treats any
                // non-null myUsuario as an edit.
                if (myUsuario != null && !string.IsNullOrWhiteSpace(myUsuario.ID)) {
                    Carregar();
                } else {
                    this.Text = "Novo Usuário";
                    // Employee, both passwords, login and name are registered as required fields,
                    // and the rules are then evaluated once without showing a warning message.
                    caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit, string.Empty);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Senha, string.Empty);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Senha_Confirmacao, string.Empty);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Login, string.Empty);
                    caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, string.Empty);
                    caltarixValidacao.CALTARIX_Executar_Validacao(bExibir_Mensagem_Aviso: false);
                }

                // Carregar marks the employee lookup with Tag "#" after filling it with the full
                // list. An untagged lookup, meaning a new user or a failed load, gets the
                // restricted list named Nao_Usuarios_e_Ativos instead.
                if (caltarixFiltro_Funcionario_searchLookUpEdit.Tag == null) {
                    ConexaoSqlClient c = new ConexaoSqlClient(Logon.String_Conexao);

                    caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Especial(c, BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp.Nao_Usuarios_e_Ativos);

                    c.Fechar();
                }
            };

            simpleButton_Gerar_PIN.Click += SimpleButton_Gerar_PIN_Click;

            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_Adicionou += CaltarixFiltro_UsuarioGrupo_Grid_CALTARIX_Adicionou;
            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_Removeu += CaltarixFiltro_UsuarioGrupo_Grid_CALTARIX_Removeu;

            caltarixFiltro_Grupos_Grid.CALTARIX_Adicionou += CaltarixFiltro_Grupos_Grid_CALTARIX_Adicionou;
            caltarixFiltro_Grupos_Grid.CALTARIX_Removeu += CaltarixFiltro_Grupos_Grid_CALTARIX_Removeu;

            // Only acts in new-user mode. Once myUsuario is set, changing the lookup no longer
            // overwrites the login and name loaded from the database.
            caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += delegate (object s, EventArgs e) {
                if (myUsuario == null) {
                    if (caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario == null) {
                        textEdit_Login.Text = string.Empty;
                        textEdit_Nome.Text = string.Empty;
                    } else {
                        ConexaoSqlClient c = new ConexaoSqlClient(Logon.String_Conexao);

                        BriveVan.Objetos.clsFuncionario func = new BriveVan.Objetos.clsFuncionario(Sessao.Sessao_Atual, c);
                        func.ID = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario.ID;
                        func.Carregar();

                        c.Fechar();

                        // Suggested login is the first and last word of the name in lower case.
                        // For example, "Maria da Silva" splits into three parts and gives
                        // "maria.silva", while the single word "Joao" gives "joao".
                        var vPartesNome = func.Nome.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        string vNome;
                        if (vPartesNome.Length == 1) {
                            vNome = vPartesNome[0].ToLower();
                        } else {
                            var vFirst = vPartesNome[0].ToLower();
                            var vLast = vPartesNome[vPartesNome.Length - 1].ToLower();

                            vNome = vFirst + "." + vLast;
                        }

                        textEdit_Login.Text = vNome;
                        textEdit_Nome.Text = func.Nome;
                    }
                }
            };
        }

        /// <summary>
        /// Supervision removal is written at once on its own connection, through a clsUsuario that
        /// carries only the ID. e.Usuario is checked before e.Grupo; if both are null, e.Sucesso is
        /// left unset.
        /// </summary>
        void CaltarixFiltro_UsuarioGrupo_Grid_CALTARIX_Removeu(object sender, BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid.CALTARIXAddUserGroup_EventArgs e) {
            CALTARIX.ConexaoSqlClient vConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            BriveVan.Objetos.clsUsuario vUsuario = new BriveVan.Objetos.clsUsuario(Sessao.Sessao_Atual, vConexao);
            vUsuario.ID = myUsuario.ID;

            if (e.Usuario != null) {
                vUsuario.Requisicao_Compra_Excluir_Usuario_Supervisionado(e.Usuario);

                e.Sucesso = true;
            } else if (e.Grupo != null) {
                vUsuario.Requisicao_Compra_Excluir_Grupo_Supervisionado(e.Grupo);

                e.Sucesso = true;
            }

            vConexao.Fechar();
        }

        /// <summary>
        /// Mirror of the removal handler: it adds a supervised user or group immediately, with the
        /// same user-before-group order and the same connection handling.
        /// </summary>
        void CaltarixFiltro_UsuarioGrupo_Grid_CALTARIX_Adicionou(object sender, BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid.CALTARIXAddUserGroup_EventArgs e) {
            CALTARIX.ConexaoSqlClient vConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            BriveVan.Objetos.clsUsuario vUsuario = new BriveVan.Objetos.clsUsuario(Sessao.Sessao_Atual, vConexao);
            vUsuario.ID = myUsuario.ID;

            if (e.Usuario != null) {
                vUsuario.Requisicao_Compra_Adicionar_Usuario_Supervisionado(e.Usuario);

                e.Sucesso = true;
            } else if (e.Grupo != null) {
                vUsuario.Requisicao_Compra_Adicionar_Grupo_Supervisionado(e.Grupo);

                e.Sucesso = true;
            }

            vConexao.Fechar();
        }

        /// <summary>
        /// Group membership is written immediately rather than on Salvar. Groups flagged
        /// Fixo_Interno are refused with a warning, before any connection opens, and e.Sucesso is
        /// left unset.
        /// </summary>
        void CaltarixFiltro_Grupos_Grid_CALTARIX_Adicionou(object sender, BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid.CALTARIXAddUserGroup_EventArgs e) {
            if (e.Grupo == null) return;

            if (e.Grupo.Fixo_Interno) {
                Util.Mensagem.Exibir_Aviso("O grupo \"Todos\" é um registro interno do sistema: ele representa todos os usuários existentes e "
                    + "sua relação de membros é refeita automaticamente a cada inicialização. Por isso não é possível incluir ou remover usuários nele.");
                return;
            }

            CALTARIX.ConexaoSqlClient vConexao = null;
            try {
                // Operação imediata (não despende do Salvar): o vínculo é gravado assim que o grupo for informado/atualizado.
                vConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsUsuario vUsuario = new BriveVan.Objetos.clsUsuario(Util.Sessao.Sessao_Atual, vConexao);
                vUsuario.ID = myUsuario.ID;
                vUsuario.Adicionar_Grupo(e.Grupo);

                e.Sucesso = true;

                // Runs only after the write succeeded, so the menu reflects the membership now
                // stored.
                _Recarregar_Menu_Se_Usuario_Logado();
            } catch (Exception ex) {
                // Any failure is reported here and e.Sucesso stays unset. The finally block closes
                // the connection only if it is still open.
                Util.Erros.Processar_Erro(ex);
            } finally {
                if (vConexao != null && vConexao.Estado_Conexao == ConnectionState.Open) vConexao.Fechar();
            }
        }

        /// <summary>
        /// Same rules as the add handler, applied to removing the user from a group.
        /// </summary>
        void CaltarixFiltro_Grupos_Grid_CALTARIX_Removeu(object sender, BriveVan.Componentes.Filtros.CALTARIXFiltro_UsuarioGrupo_Grid.CALTARIXAddUserGroup_EventArgs e) {
            if (e.Grupo == null) return;

            if (e.Grupo.Fixo_Interno) {
                Util.Mensagem.Exibir_Aviso("O grupo \"Todos\" é um registro interno do sistema: ele representa todos os usuários existentes e "
                    + "sua relação de membros é refeita automaticamente a cada inicialização. Por isso não é possível incluir ou remover usuários nele.");
                return;
            }

            CALTARIX.ConexaoSqlClient vConexao = null;
            try {
                // Operação imediata (não despende do Salvar): o vínculo é removido assim que o grupo for excluído da grid.
                vConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsUsuario vUsuario = new BriveVan.Objetos.clsUsuario(Util.Sessao.Sessao_Atual, vConexao);
                vUsuario.ID = myUsuario.ID;
                vUsuario.Excluir_Grupo(e.Grupo);

                e.Sucesso = true;

                _Recarregar_Menu_Se_Usuario_Logado();
            } catch (Exception ex) {
                Util.Erros.Processar_Erro(ex);
            } finally {
                if (vConexao != null && vConexao.Estado_Conexao == ConnectionState.Open) vConexao.Fechar();
            }
        }

        /// <summary>
        /// IDs are compared after trimming and upper-casing, so " adm " matches "ADM". A match
        /// rebuilds the main window's menu because group membership governs which items it shows.
        /// </summary>
        private void _Recarregar_Menu_Se_Usuario_Logado() {
            // Se o usuário editado é o mesmo que está logado e seus grupos mudaram, a barra de menu precisa ser refeita para refletir as novas permissões de acesso.
            if (myUsuario.ID.Trim().ToUpper() == Util.Logon.Usuario_Logado.ID.Trim().ToUpper()) Util.FormularioMDI.Carregar_Menu();
        }

        /// <summary>
        /// The text returned by Gerar_PIN is shown in the read-only memo below the button. The
        /// clsUsuario here is built without the session argument and holds only the ID.
        /// </summary>
        void SimpleButton_Gerar_PIN_Click(object sender, EventArgs e) {
            ConexaoSqlClient vConexao = new ConexaoSqlClient(Logon.String_Conexao);

            BriveVan.Objetos.clsUsuario vUsuario = new BriveVan.Objetos.clsUsuario(vConexao);
            vUsuario.ID = myUsuario.ID;

            memoEdit_PIN_LOG.Text = vUsuario.Gerar_PIN();

            vConexao.Fechar();
        }

        private void Inicializar_Componentes() {

            // Registers Salvar as the action of the form's Save button through the XtraForm
            // extension.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar);

            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_32.Usuario_Grupo.GetHicon());

            // Fills the branch lookup from the database. The designer enables the "all" option; it
            // is switched off once the list is loaded, so a default branch has to be a real
            // branch.
            ConexaoSqlClient c = new ConexaoSqlClient(Logon.String_Conexao);

            uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(c);
            uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = false;

            c.Fechar();

            // The employee lookup likewise offers no "all" entry, because a user links to a single
            // employee.
            caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
        }

        /// <summary>
        /// Reloads the user from the database by myUsuario.ID on its own connection. If u.Carregar
        /// returns false, no control is changed and the extra tabs stay hidden.
        /// </summary>
        private void Carregar() {
            ConexaoSqlClient c = null;
            try {
                c = new ConexaoSqlClient(Logon.String_Conexao);

                BriveVan.Objetos.clsUsuario u = new BriveVan.Objetos.clsUsuario(c);
                u.ID = myUsuario.ID;

                if (u.Carregar()) {
                    this.Text = u.Nome;

                    textEdit_Nome.Text = u.Nome;
                    textEdit_Login.Text = u.Nome_Login;

                    // Fills the lookup with the full employee list rather than the restricted one
                    // used for new users. The "#" tag makes the Shown handler skip that restricted
                    // load, and the lookup is made read-only so the linked employee cannot be
                    // changed.
                    caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Todos(c);

                    caltarixFiltro_Funcionario_searchLookUpEdit.Tag = "#"; // Carregado da maneira certa
                    caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                    caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = u.Funcionario;

                    caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;

                    uscFiltro_Filial_searchLookUpEdit_Filial.Filial = u.Filial_Padrao;
                    checkEdit_Alternar_Filial.Checked = u.Pode_Alternar_Filiais;
                    checkEdit_Gerencia_N1.Checked = u.Possui_Nivel_Gerencia;
                    checkEdit_Inativo.Checked = u.Inativo;
                    myInativo_Carregado = u.Inativo; // Guarda a situação original para exigir a autorização apenas quando a situação for alterada pelo operador
                    checkEdit_Exportar_Dados.Checked = u.Pode_Exportar_Dados_Grid;

                    memoEdit_ID_Logon.Text = u.Pegar_ID_Logon_Automatico();

                    // Each linked group or user is loaded again before being added to its grid,
                    // which costs one database read per row.
                    foreach (BriveVan.Objetos.clsGrupo gr in u.Grupos) {
                        gr.Carregar();

                        caltarixFiltro_Grupos_Grid.Adicionar(gr);
                    }
                    foreach (BriveVan.Objetos.clsUsuario us in u.Requisicao_Compra_Usuarios_Supervisionados) {
                        us.Carregar();

                        caltarixFiltro_UsuarioGrupo_Grid.Adicionar(us);
                    }
                    foreach (BriveVan.Objetos.clsGrupo gr in u.Requisicao_Compra_Grupos_Supervisionados) {
                        gr.Carregar();

                        caltarixFiltro_UsuarioGrupo_Grid.Adicionar(gr);
                    }

                    // Reveals the tabs that need a saved user ID, and hides the password rows,
                    // which are only entered when a user is created.
                    layoutControlGroup_Grupos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroup_Info.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroup_Requisicao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItem_Inativo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                    layoutControlItem_Senha.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem_Confirmacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            } catch (Exception ex) {
                // Load errors are reported with this form as the owner, and the finally block
                // still closes the connection.
                BriveVan.Componentes.CALTARIXErro.caltarixErro vErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
                vErro.CALTARIX_Processar_Erro(ex, this);
            } finally {
                if (c != null && c.Estado_Conexao == System.Data.ConnectionState.Open) c.Fechar();
            }
        }

        /// <summary>
        /// Reached through the Save button. It validates, checks the permission for a status
        /// change, writes the user, and then either switches a new user into edit mode or closes
        /// the form.
        /// </summary>
        private void Salvar() {
            bool xNovo = false;

            if (myUsuario == null) {
                xNovo = true;
                // Required-field validation applies only to creation; for an existing user this
                // step is skipped.
                if (!caltarixValidacao.CALTARIX_Executar_Validacao()) return;
            }

            // Validação apenas na criação (myUsuario == null): ao criar, as senhas informadas precisam conferir.
            if (xNovo) {
                // Both passwords are trimmed before being compared, so "abc " and "abc" count as a
                // match.
                if (textEdit_Senha.Text.Trim() != textEdit_Senha_Confirmacao.Text.Trim()) {
                    Util.Mensagem.Exibir_Erro("As senhas informadas não conferem. Verifique e tente novamente.");
                    return;
                }
            }

            bool xAlterando_Inativo = (!xNovo && (checkEdit_Inativo.Checked != myInativo_Carregado)); // Ao criar um novo registro, a situação nunca está sendo modificada; ela é definida no próprio salvamento.

            if (xAlterando_Inativo) {
                BriveVan._Util.Seguranca.clsRestricoes vRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
                // Changing the active or inactive status needs the edit permission
                // "DRTV_CADUSU_SITUACAO". The context string passed to Validar is the form's full
                // type name plus ".Salvar()". A refusal returns before any connection is opened.
                vRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADUSU_SITUACAO");

                if (!vRestricoes.Validar(string.Empty, myUsuario.ID, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()")) return;
            }


            ConexaoSqlClient vConexao = null;
            try {
                vConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // A new user starts from its linked employee only. An existing user is first
                // reloaded from the database, so values this form does not show keep their stored
                // contents before the fields below overwrite the rest.
                BriveVan.Objetos.clsUsuario vUsuario = new BriveVan.Objetos.clsUsuario(vConexao);
                if (xNovo) vUsuario.Funcionario = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
                else {
                    vUsuario.ID = myUsuario.ID;
                    vUsuario.Carregar();
                }

                if (xAlterando_Inativo) {
                    // Reactivating a user is refused while its linked employee is inactive. The
                    // return happens inside the try block, so the finally block still closes the
                    // connection.
                    if (!checkEdit_Inativo.Checked && vUsuario.Funcionario != null && vUsuario.Funcionario.Inativo) {
                        Util.Mensagem.Exibir_Aviso("O colaborador vinculado a este usuário está INATIVO.\n\nReative o colaborador antes de reativar o usuário.");
                        return;
                    }

                    // Assigned only when the checkbox differs from the loaded value. Otherwise the
                    // status read from the database, or the object's default for a new user, is
                    // the one saved.
                    vUsuario.Inativo = checkEdit_Inativo.Checked;
                }
                vUsuario.Nome = textEdit_Nome.Text;
                vUsuario.Nome_Login = textEdit_Login.Text;
                vUsuario.Filial_Padrao = uscFiltro_Filial_searchLookUpEdit_Filial.Filial;
                vUsuario.Pode_Alternar_Filiais = checkEdit_Alternar_Filial.Checked;
                vUsuario.Possui_Nivel_Gerencia = checkEdit_Gerencia_N1.Checked;
                vUsuario.Pode_Exportar_Dados_Grid = checkEdit_Exportar_Dados.Checked;
                // The password box is copied on every save, including edits. After a creation it
                // still holds the initial password; for a user opened for editing it holds
                // whatever is typed in the hidden box, normally nothing.
                vUsuario.Senha = textEdit_Senha.Text.Trim();

                vUsuario.Salvar();

                if (xNovo) {
                    // Após criar pela primeira vez, mantém a tela aberta (não fecha) e a alterna para o fluxo de edição,
                    // para que seja possível já informar os vínculos de Grupos e Requisições de Compra.

                    // Remove os controles de validação que só fazem sentido na criação (funcionário e senhas)
                    caltarixValidacao.CALTARIX_Remover_Controle(caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit);
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Senha);
                    caltarixValidacao.CALTARIX_Remover_Controle(textEdit_Senha_Confirmacao);
                    caltarixValidacao.CALTARIX_Executar_Validacao(bExibir_Mensagem_Aviso: false);

                    // Carregar reads the ID from this object. From here on myUsuario is non-null,
                    // so the next Salvar takes the edit path and the employee handler stops
                    // rewriting the login.
                    myUsuario = vUsuario;
                    Carregar();

                    Util.Mensagem.Exibir_Informacao("Usuário criado com sucesso.");
                } else {
                    // In edit mode a successful save closes the form with OK.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
            } catch (Exception ex) {
                // On failure the form stays open with its input intact, so the operator can
                // correct it and save again.
                Util.Erros.Processar_Erro(ex);
            } finally {
                if (vConexao != null && vConexao.Estado_Conexao == ConnectionState.Open) vConexao.Fechar();
            }
        }
    }
}
