using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using BriveVan.Global;
using DevExpress.XtraBars.Navigation;
using ValroZa.Licencas;
using BriveVan.Componentes.SQL_Editor;
using BriveVan.Objetos.Sistema;
using ValroZa.Updater;

namespace ValroZa
{
    public partial class frmPrincipal : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        // ------------------------------------------------------------
        // - 1. DECLARAÇÃO DE CAMPOS
        // ------------------------------------------------------------
        #region 1. DECLARAÇÃO DE CAMPOS
        // Um campo por USC que pode ser instanciado sob demanda (lazy loading).
        // Eles começam como null e só são criados quando o usuário clica no menu.
        private Atalhos.uscAtalhos myAtalhos;
        /// <summary>
        /// These fields stay null until the first open and then live for the form's lifetime; each
        /// one is created once and reused.
        /// </summary>
        private Email.uscEmail myEmail;
        private FTP.uscFTP myFTP;
        private Ocorrencias.uscNavegador myOcorrencias;
        private uscLicencas myLicencas;
        private Windows.uscExplorer myWindowsExplorer;
        private uscSQL_Editor mySQL_Editor;
        private uscUpdater myUpdater;
        private uscUpdater_Pacotes myUpdater_Pacotes;
        private Administracao.uscAdministracao myAdministracao;

        // Texto base do botão de bloqueio. Guardado aqui para conseguirmos anexar
        // a contagem regressiva (ex: "Bloquear Sessão (59)") sem perder o texto original.
        private string cntSessao = "Bloquear Sessão";

        // Home e Login são instanciados eagerly (sempre juntos) porque são exibidos
        // em momentos estratégicos: Login no início, Home logo em seguida.
        private ValroZa.Home.uscHome myHome = new ValroZa.Home.uscHome();
        /// <summary>
        /// Home and Login are created with the form because the constructor subscribes to their
        /// events (CALTARIX_Logon, CALTARIX_Abrir_Atalho) before either is shown; a lazy field here
        /// would be null when subscribing.
        /// </summary>
        private ValroZa.Login.uscLogin myLogin = new ValroZa.Login.uscLogin();
        #endregion 1. DECLARAÇÃO DE CAMPOS

        // ------------------------------------------------------------
        // - 2. CONSTRUTOR — ponto de entrada da janela
        // ------------------------------------------------------------
        #region 2. CONSTRUTOR
        public frmPrincipal()
        {
            // InitializeComponent must run first because every handler below references designer
            // fields, which are null before it runs.
            InitializeComponent();

            // ApplicationExit é disparado quando a aplicação está prestes a encerrar.
            // Aqui garantimos um último esforço para encerrar a sessão no banco —
            // registrando que o usuário saiu e liberando o registro de sessão ativa.
            Application.ApplicationExit += (s, e) =>
            {
                // This runs once at application exit and is the only place in this form that ends
                // the session.
                try
                {
                    // Abre uma conexão avulsa só para encerrar a sessão.
                    CALTARIX.ConexaoSqlClient xConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();
                    GlobalUtil.Sessao.Encerrar_Sessao(xConexao);
                    // The connection is opened only for this handler and is closed here, so
                    // nothing stays open after exit. Any failure, including an unreachable
                    // database, is swallowed so that closing the application is never blocked.
                    xConexao.Fechar_e_Rollback();
                }
                catch { } // Se o banco já não responde, não temos o que fazer — apenas ignoramos
            };

            // Evento do clsBloqueio_Sessao que informa quantos segundos ainda restam.
            Sessao.clsBloqueio_Sessao.CALTARIX_Contagem += (s, iRestante) =>
            {
                // Atualiza o texto do botão com a contagem (ex: "Bloquear Sessão (45)")
                barButtonItem_Bloquear.Caption = string.Format("{0} ({1:N0})", cntSessao, iRestante);
            };

            // Clicar em "Bloquear Sessão" no título bloqueia a sessão.
            barButtonItem_Bloquear.ItemClick += (s, e) =>
            {
                // The countdown shown on the button is driven by the CALTARIX_Contagem handler
                // above, not by this click.
                Sessao.clsBloqueio_Sessao.Bloquear();
            };

            // Evento do USC de login que dispara após uma autenticação bem-sucedida,
            // entregando todos os direitos do usuário no EventArgs.
            // Aqui aplicamos esses direitos na interface: habilitar/desabilitar e mostrar/ocultar itens.
            myLogin.CALTARIX_Logon += (s, e) =>
            {
                // Guarda os direitos na classe estática Util.Logon, que funciona como
                // "memória global" da aplicação para verificar permissões sem precisar
                // passar o objeto de sessão adiante.
                Util.Logon.Acesso_Atalhos = e.Acesso_Atalhos;
                Util.Logon.Acesso_Dicionario = e.Acesso_Dicionario;
                Util.Logon.Acesso_FTP = e.Acesso_FTP;
                Util.Logon.Acesso_TSQL = e.Acesso_TSQL;
                Util.Logon.Acesso_Teste_Email = e.Acesso_Teste_Email;
                Util.Logon.Acesso_Explorer = e.Acesso_Explorer;
                Util.Logon.Acesso_Ocorrencias = e.Acesso_Ocorrencias;
                Util.Logon.Acesso_Updater = e.Acesso_Updater;
                Util.Logon.Acesso_Updater_Pacotes = e.Acesso_Updater_Pacotes;
                Util.Logon.Acesso_Maquinas_Seguras = e.Acesso_Maquinas_Seguras;
                Util.Logon.Maquina_Segura = e.Maquina_Segura;

                // Fora da máquina segura, quem tem acesso às máquinas seguras pode ter
                // um pedido próprio pendente; nos demais casos não há pedido.
                Util.Logon.Pedido_Emergencia_ID = (e.Maquina_Segura || !e.Acesso_Maquinas_Seguras) ? null : ValroZa.Sessao.clsMaquina_Segura.Pedido_Proprio_Pendente();

                // A administração aparece na máquina segura ou quando existe um pedido pendente.
                bool bExibir_Administracao = e.Maquina_Segura || Util.Logon.Pedido_Emergencia_ID.HasValue;

                // Ativa/desativa cada elemento conforme os direitos do usuário
                accordionControlElement_Atalhos.Enabled = Util.Logon.Acesso_Atalhos;
                accordionControlElement_Dicionario.Enabled = Util.Logon.Acesso_Dicionario;
                accordionControlElement_Email.Enabled = Util.Logon.Acesso_Teste_Email;
                accordionControlElement_Storage.Enabled = Util.Logon.Acesso_FTP;
                accordionControlElement_TSQL.Enabled = Util.Logon.Acesso_TSQL;
                accordionControlElement_Explorer.Enabled = Util.Logon.Acesso_Explorer;
                accordionControlElement_Task.Enabled = Util.Logon.Acesso_Ocorrencias;
                accordionControlElement_Updater.Enabled = Util.Logon.Acesso_Updater;
                accordionControlElement_Updater_Pacotes.Enabled = Util.Logon.Acesso_Updater_Pacotes;
                // Unlike the other items, this right comes from uscAdministracao.Possui_Acesso and
                // not from the logon arguments, and its visibility is decided separately by
                // bExibir_Administracao, so enabled and visible can disagree.
                accordionControlElement_Administracao.Enabled = ValroZa.Administracao.uscAdministracao.Possui_Acesso();

                // Terminal é sempre habilitado — não faz parte dos direitos do servidor.
                accordionControlElement_Terminal.Enabled = true;

                // Alguns módulos só são exibidos na máquina segura.
                accordionControlElement_Atalhos.Visible = false;
                accordionControlElement_Dicionario.Visible = false;
                accordionControlElement_Storage.Visible = e.Maquina_Segura;
                accordionControlElement_Licencas.Visible = e.Maquina_Segura;
                accordionControlElement_Task.Visible = e.Maquina_Segura;
                accordionControlElement_Updater_Pacotes.Visible = e.Maquina_Segura;
                // accordionControlElement1 is the "Cliente" group holding Licencas and Task, so
                // hiding it hides both children regardless of their own Visible values.
                accordionControlElement1.Visible = e.Maquina_Segura;

                accordionControlElement_Administracao.Visible = bExibir_Administracao;
                // The element and its group are toggled together so that an empty Administração
                // group heading is never left showing.
                accordionControlElement_Group_Administracao.Visible = bExibir_Administracao;

                // Ajusta os atalhos da Home aos direitos recebidos
                myHome.Ajustar_Acesso();

                // Exibe o nome da sessão e o nome do funcionario como identificação.
                barStaticItem_Usuario.Caption = $"[{GlobalUtil.Sessao.Sessao_Atual.ID}] {GlobalUtil.Logon.Usuario_Logado.Funcionario.Nome}" + (e.Maquina_Segura ? " - máquina segura" : string.Empty);
                // The caption is filled before the item becomes visible, so the placeholder
                // "Usuário" text is never shown after login.
                barStaticItem_Usuario.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;

                // Torna visível o menu de navegação lateral (estava oculto antes do login)
                accordionControl_Menu.Visible = true;

                // Torna visível o botão de bloqueio de sessão no título
                barButtonItem_Bloquear.Visibility = BarItemVisibility.Always;

                // Passa o Form atual para o controle de sessão.
                Sessao.clsBloqueio_Sessao.Iniciar(this, e.Maquina_Segura);

                // Após autenticar, carrega a tela principal automaticamente
                // para que o usuário já veja algo útil sem precisar clicar em nada.
                Carregar_Painel("Home", myHome);
            };

            // Cada clique no menu segue o mesmo padrão:
            //   1. CALTARIX_Trabalho_Iniciar — indica que há trabalho em andamento
            //   2. Cria o USC de forma lazy (se ainda for null)
            //   3. Carregar_Painel — exibe o USC na área principal e chama CALTARIX_Trabalho_Descansar
            myHome.CALTARIX_Abrir_Atalho += (s, atalho) =>
            {
                // Shortcut values without a case are ignored; they open nothing and leave the busy
                // state untouched.
                switch (atalho)
                {
                    case Home.uscHome.eAtalho.Updater:
                        Abrir_Updater();
                        break;
                    case Home.uscHome.eAtalho.Ocorrencias:
                        Abrir_Ocorrencias();
                        break;
                    case Home.uscHome.eAtalho.TSQL:
                        Abrir_TSQL();
                        break;
                    case Home.uscHome.eAtalho.Storage:
                        Abrir_Storage();
                        break;
                }
            };

            accordionControlElement_Home.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                // The panel title always comes from the menu element's Text, so renaming an
                // element renames its panel title too.
                Carregar_Painel(accordionControlElement_Home.Text, myHome);
            };

            accordionControlElement_Atalhos.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                // The ?? keeps the first instance, so later clicks only re-show it.
                myAtalhos = myAtalhos ?? new Atalhos.uscAtalhos();
                Carregar_Painel(accordionControlElement_Atalhos.Text, myAtalhos);
            };

            accordionControlElement_Email.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                myEmail = myEmail ?? new Email.uscEmail();
                Carregar_Painel(accordionControlElement_Email.Text, myEmail);
            };

            accordionControlElement_Storage.Click += (s, e) =>
            {
                Abrir_Storage();
            };

            // O Terminal não é embutido no painel, por isso não usa Carregar_Painel.
            accordionControlElement_Terminal.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();

                // Run_JalvoTra devolve a Exception ocorrida ou null
                Exception ex = UtilTools.Run_JalvoTra();
                // The Terminal does not pass through Carregar_Painel, so the busy state is ended
                // here, before any error is shown, so that the error message does not appear over
                // a busy cursor.
                this.CALTARIX_Trabalho_Descansar();

                // Se o terminal falhou ao abrir, exibe o erro de forma padronizada
                if (ex != null) GlobalUtil.Erros.Processar_Erro(ex);
            };

            accordionControlElement_Task.Click += (s, e) =>
            {
                Abrir_Ocorrencias();
            };

            accordionControlElement_Licencas.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                myLicencas = myLicencas ?? new uscLicencas();
                Carregar_Painel(accordionControlElement_Licencas.Text, myLicencas);
            };

            accordionControlElement_Explorer.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                myWindowsExplorer = myWindowsExplorer ?? new Windows.uscExplorer();
                Carregar_Painel(accordionControlElement_Explorer.Text, myWindowsExplorer);
            };

            accordionControlElement_TSQL.Click += (s, e) =>
            {
                Abrir_TSQL();
            };

            accordionControlElement_Updater.Click += (s, e) =>
            {
                Abrir_Updater();
            };

            accordionControlElement_Updater_Pacotes.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                myUpdater_Pacotes = myUpdater_Pacotes ?? new uscUpdater_Pacotes();
                Carregar_Painel(accordionControlElement_Updater_Pacotes.Text, myUpdater_Pacotes);
            };

            accordionControlElement_Administracao.Click += (s, e) =>
            {
                this.CALTARIX_Trabalho_Iniciar();
                myAdministracao = myAdministracao ?? new Administracao.uscAdministracao();
                Carregar_Painel(accordionControlElement_Administracao.Text, myAdministracao);
            };

            // This runs after all subscriptions are in place; it hides the menu and shows Login,
            // so nothing is reachable before CALTARIX_Logon fires.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Configura os elementos iniciais da interface: ícone, aparência dos botões
        /// e a tela de login (que é a primeira exibida ao abrir o programa).
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Ícone exibido na barra de título e no canto da aba do Windows
            IconOptions.SvgImage = CALTARIX.Resources.Icones_SVG.SYS_Default;

            // Aplica o ícone do terminal na entrada do menu
            accordionControlElement_Terminal.ImageOptions.SvgImage = CALTARIX.Resources.Icones_SVG.Terminal_2;
            accordionControlElement_Terminal.ImageOptions.SvgImageSize = new Size(16, 16);

            // Bloquear Sessão começa oculto — só aparece após o login
            // (o CALTARIX_Logon o exibe depois).
            barButtonItem_Bloquear.Visibility = BarItemVisibility.Never;

            // Menu de navegação começa oculto — só aparece após o login,
            // para o usuário não ver funcionalidades antes de se autenticar.
            accordionControl_Menu.Visible = false;

            // Nome do usuário começa oculto, pois ainda não há ninguém logado.
            barStaticItem_Usuario.Visibility = BarItemVisibility.Never;

            // Título da janela
            Text = "CALTARIX Sistemas";

            // Inclui versão e nome do sistema no campo de build (ex: "CALTARIX Diag - 1.2.3.4")
            barStaticItem_Build.Caption = string.Format("{0} - {1}", GlobalUtil.Titulo_Sistema, GlobalUtil.Compilacao);

            // A tela de login é sempre a primeira exibida, antes de qualquer outra funcionalidade.
            Carregar_Painel("Login", myLogin);
        }
        #endregion 2. CONSTRUTOR

        // ------------------------------------------------------------
        // - 3. MÉTODOS DE ABERTURA DE MÓDULOS
        // ------------------------------------------------------------
        #region 3. MÉTODOS DE ABERTURA DE MÓDULOS
        /// <summary>Abre a tela do FTP/Cloud Storage, criando o USC na primeira vez.</summary>
        private void Abrir_Storage()
        {
            this.CALTARIX_Trabalho_Iniciar();
            myFTP = myFTP ?? new FTP.uscFTP();
            // The Home shortcut and the menu both reach this method, so the title is the same
            // whichever way Storage is opened.
            Carregar_Painel(accordionControlElement_Storage.Text, myFTP);
        }

        /// <summary>Abre a Central de Ocorrências, criando o USC na primeira vez.</summary>
        private void Abrir_Ocorrencias()
        {
            this.CALTARIX_Trabalho_Iniciar();
            myOcorrencias = myOcorrencias ?? new Ocorrencias.uscNavegador();
            Carregar_Painel(accordionControlElement_Task.Text, myOcorrencias);
        }

        /// <summary>
        /// Abre o Editor T-SQL. Diferente dos outros módulos, precisa se inscrever
        /// no evento CALTARIX_Atualizar_Bases do USC para saber quando o usuário
        /// pede para abrir o atualizador de banco de dados.
        /// </summary>
        private void Abrir_TSQL()
        {
            this.CALTARIX_Trabalho_Iniciar();
            // The event is subscribed only when the editor is first created; subscribing on every
            // open would stack handlers, and one click would then open one Updater dialog per
            // earlier visit.
            if (mySQL_Editor == null)
            {
                mySQL_Editor = new uscSQL_Editor();

                // O editor SQL tem um botão interno que chama o Updater com as bases
                // preenchidas pela tela atual. Aqui fazemos a conexão entre os dois módulos.
                mySQL_Editor.CALTARIX_Atualizar_Bases += MySQL_Editor_CALTARIX_Atualizar_Bases;
            }
            Carregar_Painel(accordionControlElement_TSQL.Text, mySQL_Editor);
        }

        /// <summary>Abre o RalviVo, criando o USC na primeira vez.</summary>
        private void Abrir_Updater()
        {
            this.CALTARIX_Trabalho_Iniciar();
            myUpdater = myUpdater ?? new uscUpdater();
            Carregar_Painel(accordionControlElement_Updater.Text, myUpdater);
        }

        /// <summary>
        /// Chamado quando o usuário clica em "Atualizar Bases" dentro do Editor T-SQL.
        /// Recebe a lista de bancos que a tela atual estava consultando e os passa
        /// para o formulário de atualização.
        /// </summary>
        private void MySQL_Editor_CALTARIX_Atualizar_Bases(object sender, SQLRestore_Atualizar_EventArgs e)
        {
            // Verifica se o usuário tem permissão de atualizar bases antes de abrir o formulário
            if (!Util.Logon.Acesso_Updater)
            {
                // The editor can be open without Updater rights, so the right is checked here, at
                // the point the Updater would open, rather than only on the menu.
                Util.Mensagem.Exibir_Aviso("Atualizar bases pede acesso ao RalviVo.\n\nPeça a diretiva DRTV_CPDADMIN_TOOLS_ACESSO_UPDATER a um administrador.", this);
                return;
            }

            this.CALTARIX_Trabalho_Iniciar();

            // The busy state ends in the finally, before ShowDialog, so the cursor is normal while
            // the modal dialog is open. If the constructor throws, the busy state still ends and
            // the exception propagates, so no dialog is shown.
            frmUpdater_Fila xFrm;
            try
            {
                xFrm = new frmUpdater_Fila(e.Bases, true);
            }
            finally
            {
                // Finally garante que o cursor volte ao normal mesmo se a criação lançar exceção
                this.CALTARIX_Trabalho_Descansar();
            }

            // Usa using para garantir que o formulário seja descartado da memória
            // assim que o usuário fechar o ShowDialog abaixo.
            using (xFrm)
            {
                xFrm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Troca o USC exibido na área principal do formulário.
        /// Atualiza o título do painel e substitui o controle visível.
        /// </summary>
        /// <param name="sNome">Nome que aparece como título do painel.</param>
        /// <param name="control">Controle (USC) a ser exibido.</param>
        private void Carregar_Painel(string sNome, Control control)
        {
            // Atualiza o título do painel para indicar qual módulo está ativo
            groupControl_Principal.Text = sNome;

            // Preenche o espaço disponível (fill),
            // para o componente crescer junto com a janela ao ser maximizada.
            control.Dock = DockStyle.Fill;

            // Limpa o painel de conteúdo (remove o USC anterior)
            fluentDesignFormContainer_Principal.Controls.Clear();

            // Adiciona o novo USC e o exibe para o usuário
            fluentDesignFormContainer_Principal.Controls.Add(control);

            // Restaura o cursor ao estado normal
            this.CALTARIX_Trabalho_Descansar();
        }
        #endregion 3. MÉTODOS DE ABERTURA DE MÓDULOS
    }
}
