/*
 * Shows one production order in a tabbed dialog. The constructor creates one user control per tab,
 * most of them given the edit flag, and Inicializar_Componentes docks each into its designer
 * panel. A caller then runs either Novo, which starts an empty order and hides the tabs that need
 * a stored one, or Carregar, which loads an order and fills some tabs at once. Other tabs load on
 * first selection through the tab-change handler. Salvar validates, writes the tab controls into
 * the shared order object, persists it, sets DialogResult and closes. Novo or Carregar must run
 * before tab switching or saving, since both read myOrdem_Producao.
 */
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP;
using BriveVan.Objetos;
using System;
using System.Windows.Forms;

namespace BriveVan.Producao.Manutencao_OP.Ordem_Producao
{
    public partial class frmOrdem_Producao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Business object shared by every tab control. It is null until Novo or Carregar assigns
        /// it, and the tab handler, print handler and save path all dereference it.
        /// </summary>
        BriveVan.Negocios.Producao.OP.Ordem_Producao myOrdem_Producao;

        uscOrdem_Producao_Geral myUscOrdem_Producao_Geral;
        uscOrdem_Producao_Componentes myUscOrdem_Producao_Componentes;
        uscOrdem_Producao_Descritivo myUscOrdem_Producao_Descritivo;
        uscOrdem_Producao_Programacoes myUscOrdem_Producao_Programacoes;
        uscOP_Apontamentos myUscOP_Apontamentos;
        uscOrdem_Producao_Ficha_Tecnica myUscOrdem_Producao_Ficha_Tecnica;
        BriveVan._Painel_Controle.Eventos.uscEventos_Log myUscEventos_Log;
        uscOrdem_Producao_Qualidade myUscOrdem_Producao_Qualidade;

        /// <summary>
        /// Passed to most tab controls; Ficha_Tecnica and Eventos_Log are built without it.
        /// Ajustar_Edicao uses it to disable saving.
        /// </summary>
        bool myEditavel = false;

        public frmOrdem_Producao(bool Editavel)
        {

            myEditavel = Editavel;

            // The tab controls are created before InitializeComponent, and Inicializar_Componentes
            // runs after it. That order matters because that method adds these controls to panels
            // that only exist once the designer code has run.
            myUscOrdem_Producao_Geral = new uscOrdem_Producao_Geral(myEditavel);
            myUscOrdem_Producao_Componentes = new uscOrdem_Producao_Componentes(myEditavel);
            myUscOrdem_Producao_Descritivo = new uscOrdem_Producao_Descritivo(myEditavel);
            myUscOrdem_Producao_Programacoes = new uscOrdem_Producao_Programacoes(myEditavel);
            myUscOP_Apontamentos = new uscOP_Apontamentos(myEditavel);
            myUscOrdem_Producao_Ficha_Tecnica = new uscOrdem_Producao_Ficha_Tecnica();
            myUscEventos_Log = new BriveVan._Painel_Controle.Eventos.uscEventos_Log();
            myUscOrdem_Producao_Qualidade = new uscOrdem_Producao_Qualidade(myEditavel);

            InitializeComponent();
            Inicializar_Componentes();

            // Deferred loading: a tab's data is fetched only when the user selects it. Each load
            // is wrapped in CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar on the tab's
            // own control.
            this.tabbedControlGroup.SelectedPageChanged += (s, e) =>
            {
                if (this.tabbedControlGroup.SelectedTabPage == this.layoutControlGroup_Ficha_Tecnica)
                {
                    // The CALTARIX_Carregado flag makes this tab load only once per form instance;
                    // later visits keep what was loaded.
                    if (myUscOrdem_Producao_Ficha_Tecnica.CALTARIX_Carregado == false)
                    {
                        this.myUscOrdem_Producao_Ficha_Tecnica.CALTARIX_Trabalho_Iniciar();
                        myUscOrdem_Producao_Ficha_Tecnica.Carregar(myOrdem_Producao);
                        this.myUscOrdem_Producao_Ficha_Tecnica.CALTARIX_Trabalho_Descansar();
                    }
                }
                else if (this.tabbedControlGroup.SelectedTabPage == this.layoutControlGroup_Log)
                {
                    // The log tab has no CALTARIX_Carregado check, so it reloads on every visit.
                    // It receives the header record rather than the whole business object.
                    myUscEventos_Log.CALTARIX_Trabalho_Iniciar();
                    myUscEventos_Log.Carregar(myOrdem_Producao.Cabecalho.Ordem_Producao, null);
                    myUscEventos_Log.CALTARIX_Trabalho_Descansar();
                }
                else if (this.tabbedControlGroup.SelectedTabPage == this.layoutControlGroup_Apontamentos)
                {
                    // Like the first tab above, this loads once. The appointments control receives
                    // only the header record.
                    if (myUscOP_Apontamentos.CALTARIX_Carregado == false)
                    {
                        this.myUscOP_Apontamentos.CALTARIX_Trabalho_Iniciar();
                        myUscOP_Apontamentos.Carregar(myOrdem_Producao.Cabecalho.Ordem_Producao);
                        this.myUscOP_Apontamentos.CALTARIX_Trabalho_Descansar();
                    }
                }
                else if (this.tabbedControlGroup.SelectedTabPage == this.layoutControlGroup_MP)
                {
                    // The components tab is also loaded once, on its first selection, from the
                    // full business object.
                    if (myUscOrdem_Producao_Componentes.CALTARIX_Carregado == false)
                    {
                        this.myUscOrdem_Producao_Componentes.CALTARIX_Trabalho_Iniciar();
                        myUscOrdem_Producao_Componentes.Carregar(myOrdem_Producao);
                        this.myUscOrdem_Producao_Componentes.CALTARIX_Trabalho_Descansar();
                    }

                }
            };

            this.simpleButton_Salvar.Click += (s, e) => Salvar();
            this.simpleButton_Fechar.Click += (s, e) =>
            {
                // Closing by this button always reports Cancel to the caller.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            };

        }

        /// <summary>
        /// Sets the form icon, the button captions and icons, then docks each tab control to fill
        /// its panel.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(this.svgImageCollection["inserttreeview"]);
            this.simpleButton_Fechar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00012;
            this.simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Fechar);
            this.simpleButton_Salvar.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00009;
            this.simpleButton_Salvar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Salvar);

            this.dropDownButton_Imprimir.Text = CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00077;
            dropDownButton_Imprimir.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Impressao_Visualizar);

            // The attachments tab starts hidden because its control is built only in Carregar,
            // where a database connection is available.
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            myUscOrdem_Producao_Geral.Dock = DockStyle.Fill;
            this.panelControl_Geral.Controls.Add(myUscOrdem_Producao_Geral);

            myUscOrdem_Producao_Componentes.Dock = DockStyle.Fill;
            this.panelControl_Componentes.Controls.Add(myUscOrdem_Producao_Componentes);

            myUscOrdem_Producao_Descritivo.Dock = DockStyle.Fill;
            this.panelControl_Descritivo.Controls.Add(myUscOrdem_Producao_Descritivo);

            myUscOrdem_Producao_Programacoes.Dock = DockStyle.Fill;
            this.panelControl_Programacao.Controls.Add(myUscOrdem_Producao_Programacoes);

            this.myUscOrdem_Producao_Qualidade.Dock = DockStyle.Fill;
            this.panelControl_Qualidade.Controls.Add(myUscOrdem_Producao_Qualidade);
            
            myUscOP_Apontamentos.Dock = DockStyle.Fill;
            this.panelControl_Apontamentos.Controls.Add(myUscOP_Apontamentos);

            myUscOrdem_Producao_Ficha_Tecnica.Dock = DockStyle.Fill;
            this.panelControl_Ficha_Tecnica.Controls.Add(myUscOrdem_Producao_Ficha_Tecnica);

            myUscEventos_Log.Dock = DockStyle.Fill;
            this.panelControl_Log.Controls.Add(myUscEventos_Log);

        }

        /// <summary>
        /// Starts an unsaved order. Only Geral and Descritivo are initialised, matching the two
        /// tabs Salvar validates and saves before the order itself. The creation details and every
        /// tab tied to stored data are hidden, leaving Geral, Descritivo and Log visible.
        /// </summary>
        public void Novo()
        {
            myOrdem_Producao = new BriveVan.Negocios.Producao.OP.Ordem_Producao();

            myUscOrdem_Producao_Geral.Novo(myOrdem_Producao);
            myUscOrdem_Producao_Descritivo.Novo(myOrdem_Producao);

            this.caltarixSessao_Detalhe_Criacao.Visible = false;
            this.labelControl_Criacao.Visible = false;

            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_MP.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_Producao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_Qualidade.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_Apontamentos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.layoutControlGroup_Ficha_Tecnica.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        }

        /// <summary>
        /// Builds the business object from objOP and loads it. If that returns an exception, the
        /// error is shown and the method stops before any tab is filled or Ajustar_Edicao runs.
        /// </summary>
        public void Carregar(clsOrdem_Producao objOP)
        {

            myOrdem_Producao = new BriveVan.Negocios.Producao.OP.Ordem_Producao(objOP);

            Exception myErro = myOrdem_Producao.Carregar();
            if (myErro != null)
            {
                caltarixErro.CALTARIX_Processar_Erro(myErro, this);
                return;
            }

            // Feeds the creation date and creator into the session-detail component next to the
            // buttons.
            caltarixSessao_Detalhe_Criacao.CALTARIX_Data = myOrdem_Producao.Cabecalho.Ordem_Producao.Data_Criacao;
            caltarixSessao_Detalhe_Criacao.CALTARIX_Sessao = new clsSessao(myOrdem_Producao.Cabecalho.Ordem_Producao.Usuario_Criador);

            // These four tabs are filled eagerly. Components, appointments, technical sheet and
            // log wait for the tab handler.
            myUscOrdem_Producao_Geral.Carregar(myOrdem_Producao);
            myUscOrdem_Producao_Programacoes.Carregar(myOrdem_Producao);
            myUscOrdem_Producao_Qualidade.Carregar(myOrdem_Producao);
            myUscOrdem_Producao_Descritivo.Carregar(myOrdem_Producao);

            // A connection is opened only to load the attachments control, which is created here
            // and then shown. It is closed right after.
            CALTARIX.ConexaoSqlClient myCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            uscOrdem_Producao_Anexos myUscOrdem_Producao_Anexos = new uscOrdem_Producao_Anexos();
            myUscOrdem_Producao_Anexos.Dock = DockStyle.Fill;
            myUscOrdem_Producao_Anexos.Carregar(myCon, myOrdem_Producao);
            this.panelControl_Anexos.Controls.Add(myUscOrdem_Producao_Anexos);
            this.layoutControlGroup_Anexos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            myCon.Fechar();


            //Document Menu
            myErro = caltarixCustomRPT.Carregar_PopupMenu(dropDownButton_Imprimir, "BriveVan.Producao.Manutencao_OP.uscManutencao_OP_Sintetico", "");
            // The print menu is wired only if the report popup loaded without error. Otherwise the
            // button keeps its designer visibility.
            if (myErro == null)
            {
                caltarixCustomRPT.CALTARIX_Imprimir_Modo_SingleKey += (s, ee) =>
                {
                    // Restricts the report to this order. For example, a Pkey of 42 yields
                    // {Production_Order.pror_pkey} = '42'. The order is read when printing, not
                    // when the handler is attached.
                    ee.SelectionFormula = "{Production_Order.pror_pkey} = '" + myOrdem_Producao.Cabecalho.Ordem_Producao.Pkey + "'";
                    ee.Cancelar = false;

                    // For the "AZ" customisation, the event arguments are adjusted further by
                    // reference before printing.
                    if (Util.Logon.Empresa.ID_Customizacao == "AZ")
                    {
                        BriveVan._Especifico.AZ.Manutencao_OP.UtilAZ.Ajustar_Impressao_OP_AZ(ref ee, myOrdem_Producao.Cabecalho.Ordem_Producao.Pkey);
                    }
                };
                this.dropDownButton_Imprimir.Visible = true;
            }

            // Runs last so that only a fully loaded form has its save button state set.
            Ajustar_Edicao();

        }

        #region Editar
        /// <summary>
        /// Collects restrictions from Geral and Descritivo. If any exist, clsRestricoes.Validar
        /// decides whether to go on, and a false result returns with the form still open. Past that
        /// point the form always closes: Cancel on failure, OK on success.
        /// </summary>
        private void Salvar()
        {


            //Valida os campos obrigatorios
            BriveVan._Util.Seguranca.clsRestricoes myList_erros = new _Util.Seguranca.clsRestricoes();
            this.myUscOrdem_Producao_Geral.Validar(myList_erros);
            this.myUscOrdem_Producao_Descritivo.Validar(myList_erros);
            if (myList_erros.Count > 0)
                if (!myList_erros.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", ""))
                    return;

            Exception myErro = _Salvar();
            if (myErro != null)
            {
                // _Salvar can return early without calling Descansar, so the busy state is ended
                // here on any error.
                Util.Trabalho.Descansar();
                // Informative exceptions are shown as a warning; any other exception goes to the
                // general error handler.
                if (myErro is CALTARIX.Exceptions.MensagemInformativa_Exception) Util.Mensagem.Exibir_Aviso(myErro.Message);
                else Util.Erros.Processar_Erro(myErro, null);

                this.DialogResult = DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }

            this.Close();
        }

        /// <summary>
        /// Geral and Descritivo first write their edits into the shared object, then
        /// Ordem_Producao.Salvar(true) persists it. An error from either control returns at once,
        /// skipping both the order save and Descansar.
        /// </summary>
        private Exception _Salvar()
        {
            BriveVan.Util.Trabalho.Iniciar(true);
            Exception myErro;


            myErro = myUscOrdem_Producao_Geral.Salvar();
            if (myErro != null) return myErro;

            myErro = myUscOrdem_Producao_Descritivo.Salvar();
            if (myErro != null) return myErro;

            myErro = myOrdem_Producao.Salvar(true);

            BriveVan.Util.Trabalho.Descansar();
            if (myErro == null)
            {
                return null;

            }

            return myErro;

        }

        #endregion

        #region Utilidades

        /// <summary>
        /// This only ever disables the save button; nothing here re-enables it.
        /// </summary>
        private void Ajustar_Edicao()
        {
            if (!myEditavel)
                this.simpleButton_Salvar.Enabled = false;

        }

        #endregion


    }
}
