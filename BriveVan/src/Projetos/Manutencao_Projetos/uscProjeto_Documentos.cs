/*
 * Shows a project's related documents, one tab per document type, each tab holding a child
 * control. The constructor docks each child into its host panel from the designer. It then enables
 * or disables the tabs by the logged-in user's access, and a tab-change handler stops the user
 * from staying on a disabled tab. Setting Projeto passes the project to all ten children, and
 * Carregar asks each child to load. The project reaches the children only through the setter, so
 * set it before calling Carregar.
 */
using BriveVan.Objetos;
using System.Windows.Forms;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    public partial class uscProjeto_Documentos : UserControl
    {
        //====================================================================================
        private clsProjeto myProjeto;
        //====================================================================================

        public clsProjeto Projeto
        {
            // Write-only property. It stores the project and hands the same instance to every
            // child, so assigning again switches all tabs to the new project at once. It loads
            // nothing itself; Carregar does that.
            set
            {
                this.myProjeto = value;
                myUscProjeto_Documentos_Resumo.Projeto = this.myProjeto;
                myUscProjeto_Documentos_PC.Projeto = this.myProjeto;
                myUscProjeto_Documentos_REQ.Projeto = this.myProjeto;
                myUscProjeto_Documentos_OP.Projeto = this.myProjeto;
                myUscProjeto_Documentos_ORC_Anal.Projeto = this.myProjeto;
                myUscProjeto_Documentos_ORC_Sint.Projeto = this.myProjeto;
                myUscProjeto_Documentos_PV.Projeto = this.myProjeto;
                myUscProjeto_Documentos_Visitas.Projeto = this.myProjeto;
                myUscProjeto_Documentos_Plano_Acao.Projeto = this.myProjeto;
                myUscProjeto_Documentos_TOPA.Projeto = this.myProjeto;
            }
        }
        //....................................................................................
        uscProjeto_Documentos_Resumo myUscProjeto_Documentos_Resumo = new uscProjeto_Documentos_Resumo();
        /// <summary>
        /// Field initializers run before the constructor body, so every child already exists when
        /// Inicializar_Componentes adds it to its host panel. The analytic budget tab uses
        /// uscProjeto_Documentos_ORC, while the synthetic one has its own type.
        /// </summary>
        uscProjeto_Documentos_PC myUscProjeto_Documentos_PC = new uscProjeto_Documentos_PC();
        uscProjeto_Documentos_REQ myUscProjeto_Documentos_REQ = new uscProjeto_Documentos_REQ();
        uscProjeto_Documentos_OP myUscProjeto_Documentos_OP = new uscProjeto_Documentos_OP();
        uscProjeto_Documentos_ORC myUscProjeto_Documentos_ORC_Anal = new uscProjeto_Documentos_ORC();
        uscProjeto_Documentos_ORC_Sint myUscProjeto_Documentos_ORC_Sint = new uscProjeto_Documentos_ORC_Sint();
        uscProjeto_Documentos_PV myUscProjeto_Documentos_PV = new uscProjeto_Documentos_PV();
        uscProjeto_Documentos_Visitas myUscProjeto_Documentos_Visitas = new uscProjeto_Documentos_Visitas();
        /// <summary>
        /// The Plano de Ação tab hosts uscProjeto_Oportunidade_Plano_Acao, whose Carregar takes an
        /// argument, unlike the other children.
        /// </summary>
        uscProjeto_Oportunidade_Plano_Acao myUscProjeto_Documentos_Plano_Acao = new uscProjeto_Oportunidade_Plano_Acao();
        uscProjeto_Documentos_TOPA myUscProjeto_Documentos_TOPA = new uscProjeto_Documentos_TOPA();
        //====================================================================================
        public uscProjeto_Documentos()
        {
            // InitializeComponent must run first because it creates the host panels and layout
            // groups that Inicializar_Componentes fills and enables.
            InitializeComponent();

            Inicializar_Componentes();

            // The handler runs after the switch has happened. On a disabled page it sets
            // SelectedTabPage back to e.PrevPage, which raises this event again for that page and
            // then finds it enabled. The Resumo tab starts selected and has no access check, so
            // there is always an enabled page to return to.
            tabbedControlGroup1.SelectedPageChanged += (s, e) =>
            {
                var tabControl = (DevExpress.XtraLayout.TabbedControlGroup)s;
                DevExpress.XtraLayout.LayoutGroup tabPage = tabControl.SelectedTabPage;

                if (!tabPage.Enabled)
                {
                    tabControl.SelectedTabPage = e.PrevPage;
                    Util.Mensagem.Exibir_Aviso(Idiomas.Mensagens_Telas.uscProjeto_Documentos__Msg001);
                }
            };
        }
        //====================================================================================
        private void Inicializar_Componentes()
        {
            // Fill docking makes each child take the whole host panel, which the layout item sizes
            // to the tab area.
            myUscProjeto_Documentos_Resumo.Dock                 = DockStyle.Fill;
            myUscProjeto_Documentos_PC.Dock                     = DockStyle.Fill;
            myUscProjeto_Documentos_REQ.Dock                    = DockStyle.Fill;
            myUscProjeto_Documentos_OP.Dock                     = DockStyle.Fill;
            myUscProjeto_Documentos_ORC_Anal.Dock               = DockStyle.Fill;
            myUscProjeto_Documentos_ORC_Sint.Dock               = DockStyle.Fill;
            myUscProjeto_Documentos_PV.Dock                     = DockStyle.Fill;
            myUscProjeto_Documentos_Visitas.Dock                = DockStyle.Fill;
            myUscProjeto_Documentos_Plano_Acao.Dock             = DockStyle.Fill;
            myUscProjeto_Documentos_TOPA.Dock                   = DockStyle.Fill;
            //........................................................
            xtraUserControl_Resumo              .Controls.Add(myUscProjeto_Documentos_Resumo);
            xtraUserControl_PC                  .Controls.Add(myUscProjeto_Documentos_PC);
            xtraUserControl_REQ                 .Controls.Add(myUscProjeto_Documentos_REQ);
            xtraUserControl_OP                  .Controls.Add(myUscProjeto_Documentos_OP);
            xtraUserControl_ORC_Anal            .Controls.Add(myUscProjeto_Documentos_ORC_Anal);
            xtraUserControl_ORC_Sint            .Controls.Add(myUscProjeto_Documentos_ORC_Sint);
            xtraUserControl_PV                  .Controls.Add(myUscProjeto_Documentos_PV);
            xtraUserControl_Visitas             .Controls.Add(myUscProjeto_Documentos_Visitas);
            xtraUserControl_Plano               .Controls.Add(myUscProjeto_Documentos_Plano_Acao);
            xtraUserControl_TOPA                .Controls.Add(myUscProjeto_Documentos_TOPA);
            //........................................................
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // Each tab's Enabled flag is the result of checking one directive ID for the logged-in
            // user, and all checks share one connection. Both budget tabs test the same directive,
            // so they are always enabled or disabled together. Resumo has no check and stays
            // enabled.
            layoutControlGroup_ORC_AN   .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_ORC" });
            layoutControlGroup_ORC_SINT .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_ORC" });
            layoutControlGroup_OP       .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_OP" });
            layoutControlGroup_PC       .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_PC" });
            layoutControlGroup_PV       .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_PV" });
            layoutControlGroup_PA       .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_PLANO" });
            layoutControlGroup_RQ       .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_REQ" });
            layoutControlGroup_TOPA     .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_FINPAG" });
            layoutControlGroup_VISITA   .Enabled = clsUsuario.Possui_Acesso(Conexao, Util.Logon.Usuario_Logado, new clsDiretiva((clsSessao)null) { ID = "DRTV_PROJ_DOCREL_VISITA" });
            // The connection is closed only after all nine access checks have used it.
            Conexao             .Fechar();
        }
        //====================================================================================
        public void Carregar()
        {
            // The children load one after another in tab order, on the calling thread. A tab that
            // is disabled by access is still loaded.
            myUscProjeto_Documentos_Resumo       .Carregar();
            myUscProjeto_Documentos_PC           .Carregar();
            myUscProjeto_Documentos_REQ          .Carregar();
            myUscProjeto_Documentos_OP           .Carregar();
            myUscProjeto_Documentos_ORC_Anal     .Carregar();
            myUscProjeto_Documentos_ORC_Sint     .Carregar();
            myUscProjeto_Documentos_PV           .Carregar();
            myUscProjeto_Documentos_Visitas      .Carregar();
            // This child's Carregar takes an argument, and null is passed here.
            myUscProjeto_Documentos_Plano_Acao   .Carregar(null);
            myUscProjeto_Documentos_TOPA         .Carregar();
        }
    }
}
