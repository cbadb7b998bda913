/*
 * Lets the user choose one client or the default for new clients, then shows five credit screens
 * in a navigation menu for that choice. Mode changes and the client filter's load and unload
 * events all go to Aplicar_Cliente, which clears the filter when switching to default mode, shows
 * either the prompt label or the menu, and passes the current client ID to every screen before
 * reloading the open one. Menu selection runs in two steps: Selecionar builds the ribbon and
 * passes the client, then Selecionar_Apos_Renderizar loads data once the screen is drawn. The
 * myLimpando_Cliente flag mutes reentrant calls while the filter is being cleared, and
 * Carregar_Cliente opens the form on a given client ID.
 */
using System;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Controle_Credito {
    public partial class frmControle_Credito_Cliente : DevExpress.XtraBars.Ribbon.RibbonForm {
        // Indice no radio Modo
        private const int cntModo_Cliente = 0;
        /// <summary>
        /// Both constants must match the order of the radio items built in InitializeComponent,
        /// where value 0 is the specific client and value 1 the default for new clients.
        /// </summary>
        private const int cntModo_Padrao = 1;
        // Evita sobreposicao em laco entre limpar o filtro e mudar o modo
        private bool myLimpando_Cliente;

        // Telas das abas do menu, criadas uma unica vez na abertura
        private uscControle_Credito_Limite myLimite = new uscControle_Credito_Limite();
        /// <summary>
        /// The same instances are registered in the menu and receive Definir_Cliente, so the screen
        /// on display and the one updated are one object.
        /// </summary>
        private uscControle_Credito_Tipos_Pagamento myTipos_Pagamento = new uscControle_Credito_Tipos_Pagamento();
        private uscControle_Credito_Tipos_Movimento myTipos_Movimento = new uscControle_Credito_Tipos_Movimento();
        private uscControle_Credito_Outros myOutros = new uscControle_Credito_Outros();
        private uscControle_Credito_Log myLog = new uscControle_Credito_Log();

        #region ###################################### CONSTRUTORES ######################################

        public frmControle_Credito_Cliente() {
            InitializeComponent();
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar;
            // These handlers read the current mode and filter state, not the event arguments, so
            // any of them gives the same result as a direct Aplicar_Cliente call.
            radioGroup_Modo.SelectedIndexChanged += (s, e) => Aplicar_Cliente();
            caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => Aplicar_Cliente();
            caltarixFiltro_Cliente.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) => Aplicar_Cliente();
            // Runs after the handlers are attached, so the initial mode set inside it already
            // reaches Aplicar_Cliente.
            Inicializar_Componentes();
        }

        #endregion

        #region ###################################### MÉTODOS ###########################################

        private void Inicializar_Componentes() {
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_48.Atmos_1);
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Crédito");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Limite de Crédito", myLimite);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Venda");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Formas de Pagamento", myTipos_Pagamento);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Tipos de Movimento", myTipos_Movimento);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Cliente");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Outros", myOutros);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Log", myLog);
            // The menu ends up with three groups and five items, built between BeginUpdate and
            // EndUpdate.
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // Sem titulo no menu e sem barra de status
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
            // Modo inicial e aplicado de uma vez
            radioGroup_Modo.SelectedIndex = cntModo_Cliente;
            // With client mode and no client loaded yet, this shows the prompt label and a ribbon
            // holding only the Close button.
            Aplicar_Cliente();
        }

        private bool Modo_Padrao => radioGroup_Modo.SelectedIndex == cntModo_Padrao;

        /// <summary>
        /// True only in client mode with no client loaded; default mode is never pending, so its
        /// screens are shown with an empty ID.
        /// </summary>
        public bool Cliente_Pendente => !Modo_Padrao && caltarixFiltro_Cliente.CALTARIX_Cliente == null;

        /// <summary>
        /// Empty in default mode or with no client, so every screen receives an empty string when
        /// working on the default for new clients.
        /// </summary>
        private string Cliente_ID {
            get {
                if (!Modo_Padrao && caltarixFiltro_Cliente.CALTARIX_Cliente != null) {
                    return caltarixFiltro_Cliente.CALTARIX_Cliente.ID;
                }
                return string.Empty;
            }
        }

        private string Cliente_Descricao {
            get {
                // Codigo + Nome Fantasia
                if (Modo_Padrao || caltarixFiltro_Cliente.CALTARIX_Cliente == null) {
                    return string.Empty;
                }
                // For example, Codigo "  042 " and Fantasia "Loja " give "042 - Loja".
                return caltarixFiltro_Cliente.CALTARIX_Cliente.Codigo.Trim() + " - " + caltarixFiltro_Cliente.CALTARIX_Cliente.Fantasia.Trim();
            }
        }

        /// <summary>
        /// Seleciona um cliente pelo ID e abre o modo Cliente.
        /// </summary>
        public void Carregar_Cliente(string sCust_Pkey) {
            // A blank or null ID leaves the mode and the filter untouched.
            if (string.IsNullOrWhiteSpace(sCust_Pkey)) {
                return;
            }
            CALTARIX.ConexaoSqlClient nConexao = null;
            try {
                // A connection is opened for this lookup only and closed in the finally block,
                // including when loading fails.
                nConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCliente nCliente = new clsCliente(Util.Sessao.Sessao_Atual, nConexao);
                nCliente.ID = sCust_Pkey;
                // If the client is not found the form keeps its current mode and client.
                if (!nCliente.Carregar()) {
                    return;
                }
                // Garante o modo Cliente antes de atribuir
                radioGroup_Modo.SelectedIndex = cntModo_Cliente;
                caltarixFiltro_Cliente.CALTARIX_Cliente = nCliente;
            } finally {
                if (nConexao != null && nConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
                    nConexao.Fechar();
                }
            }
            // Disparo explicito caso o filtro nao tenha emitido o evento de carregado
            Aplicar_Cliente();
        }

        /// <summary>
        /// Brings the filter, the prompt label, the menu and all five screens in line with the
        /// current mode and client; safe to call many times in a row.
        /// </summary>
        private void Aplicar_Cliente() {
            // Ignora os eventos disparados pela limpeza em cascata
            if (myLimpando_Cliente) {
                return;
            }
            // Ao virar padrao, o cliente vigente nao se aplica: limpa o filtro
            if (Modo_Padrao && caltarixFiltro_Cliente.CALTARIX_Cliente != null) {
                // Set before clearing because CALTARIX_Limpar raises CALTARIX_Descarregou, which
                // calls back into this method. The finally resets the flag even if clearing
                // throws, so later events are not ignored for good.
                myLimpando_Cliente = true;
                try {
                    caltarixFiltro_Cliente.CALTARIX_Limpar();
                } finally {
                    myLimpando_Cliente = false;
                }
            }
            // In default mode the filter is disabled, so no client can be picked until the mode
            // returns to client.
            caltarixFiltro_Cliente.Enabled = !Modo_Padrao;
            // Sem cliente o menu nao aparece e a tela pede a selecao
            bool nPendente = Cliente_Pendente;
            labelControl_Selecione.Visible = nPendente;
            caltarixMenu_Navegacao.Visible = !nPendente;
            if (nPendente) {
                // Returns before Definir_Cliente, so while pending the screens keep whatever
                // client they had.
                Criar_Ribbon_Sem_Aba();
                return;
            }
            // Troca o cliente em todas as telas
            myLimite.Definir_Cliente(Cliente_ID, Cliente_Descricao);
            // Only the Limite screen also receives the description; the other four get just the
            // ID.
            myTipos_Pagamento.Definir_Cliente(Cliente_ID);
            myTipos_Movimento.Definir_Cliente(Cliente_ID);
            myOutros.Definir_Cliente(Cliente_ID);
            myLog.Definir_Cliente(Cliente_ID);
            // Mantem a aba corrente ao trocar o cliente; sem aba aberta, abre a primeira
            System.Windows.Forms.Control nControle = caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado;
            if (nControle == null) {
                // Selecting the Limite item hands the ribbon and loading to the menu handlers
                // below; the return skips the direct reload used when a tab is already open.
                caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myLimite);
                return;
            }
            // Only the open tab is reloaded here; the others load through
            // Selecionar_Apos_Renderizar when they are picked.
            if (nControle is uscControle_Credito_Limite) {
                ((uscControle_Credito_Limite)nControle).Carregar();
            } else if (nControle is uscControle_Credito_Tipos_Pagamento) {
                ((uscControle_Credito_Tipos_Pagamento)nControle).Carregar();
            } else if (nControle is uscControle_Credito_Tipos_Movimento) {
                ((uscControle_Credito_Tipos_Movimento)nControle).Carregar();
            } else if (nControle is uscControle_Credito_Outros) {
                ((uscControle_Credito_Outros)nControle).Carregar();
            } else if (nControle is uscControle_Credito_Log) {
                ((uscControle_Credito_Log)nControle).Carregar();
            }
        }

        /// <summary>
        /// Used while no client is chosen, so the user can still close the form.
        /// </summary>
        private void Criar_Ribbon_Sem_Aba() {
            // Grupo unico so com o Fechar, criado uma vez
            if (ribbonPage_Principal.Groups.Count > 0) {
                // Any existing group, including one built by a screen's Criar_Ribbon, prevents a
                // second Close group.
                return;
            }
            var nGrupo = this.ribbonPage_Principal.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            nGrupo.Tag = "##";
            nGrupo.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => this.Close();
        }

        // Monta o ribbon da tela selecionada e passa o cliente vigente
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Each screen builds its buttons on the shared ribbon page and gets the current client
            // before the later load step runs.
            if (e.Controle is uscControle_Credito_Limite nLimite) {
                nLimite.Criar_Ribbon(this.ribbonPage_Principal);
                nLimite.Definir_Cliente(Cliente_ID, Cliente_Descricao);
            } else if (e.Controle is uscControle_Credito_Tipos_Pagamento nPagamento) {
                nPagamento.Criar_Ribbon(this.ribbonPage_Principal);
                nPagamento.Definir_Cliente(Cliente_ID);
            } else if (e.Controle is uscControle_Credito_Tipos_Movimento nMovimento) {
                nMovimento.Criar_Ribbon(this.ribbonPage_Principal);
                nMovimento.Definir_Cliente(Cliente_ID);
            } else if (e.Controle is uscControle_Credito_Outros nOutros) {
                nOutros.Criar_Ribbon(this.ribbonPage_Principal);
                nOutros.Definir_Cliente(Cliente_ID);
            } else if (e.Controle is uscControle_Credito_Log nLog) {
                nLog.Criar_Ribbon(this.ribbonPage_Principal);
                nLog.Definir_Cliente(Cliente_ID);
            }
        }

        // Carrega a tela apenas depois da renderizacao
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Loading waits for rendering, so by now Definir_Cliente from the Selecionar handler
            // has already set the client.
            if (e.Controle is uscControle_Credito_Limite nLimite) {
                nLimite.Carregar();
            } else if (e.Controle is uscControle_Credito_Tipos_Pagamento nPagamento) {
                nPagamento.Carregar();
            } else if (e.Controle is uscControle_Credito_Tipos_Movimento nMovimento) {
                nMovimento.Carregar();
            } else if (e.Controle is uscControle_Credito_Outros nOutros) {
                nOutros.Carregar();
            } else if (e.Controle is uscControle_Credito_Log nLog) {
                nLog.Carregar();
            }
        }

        #endregion
    }
}
