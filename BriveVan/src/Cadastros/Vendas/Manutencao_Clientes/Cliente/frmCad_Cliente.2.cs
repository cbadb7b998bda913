/*
 * Hosts a client record editor: a fixed header panel in the top area and eight section panels, one
 * at a time, in the main group box, all driven by the CRUD component on the ribbon. The
 * constructor wires events and then calls Inicializar_Componentes, which links every panel to the
 * CRUD and maps each accordion element to its panel through Tag. The CRUD's events (search, load,
 * new, edit, duplicate, save, delete, unload, and a pre-change veto) decide when panels are
 * loaded, cleared, locked or unlocked. The shared myCliente object is replaced by search,
 * Carregar, Novo and delete, and handed to every panel on load or new. Save collects validation
 * from all panels into one restriction set, then writes inside a single database transaction and
 * records an audit event.
 */
using CALTARIX;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraBars;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using System;
using System.Reflection;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    public partial class frmCad_Cliente : FluentDesignForm
    {

        //'#################################################################################
        //'##################################### Constantes #####################################
        //'#################################################################################
        private const string myNome_Cadastro = "Cadastro de Cliente";


        //'#################################################################################
        //'##################################### Propriedades ###################################
        //'#################################################################################
        private clsCliente myCliente = new clsCliente(Util.Sessao.Sessao_Atual);


        //'#################################################################################
        //'##################################### Variáveis ######################################
        //'#################################################################################
        private uscCad_Cliente_Fixo myCad_Cliente_Fixo = new uscCad_Cliente_Fixo();
        /// <summary>
        /// Each section panel is created once with the form and reused for every record;
        /// Inicializar_Componentes stores it in the Tag of its accordion element, so switching
        /// sections moves the same instance in and out of groupControl_Main rather than building a
        /// new one.
        /// </summary>
        private uscCad_Cliente_Geral myCad_Cliente_Geral = new uscCad_Cliente_Geral();
        private uscCad_Cliente_Enderecos myCad_Cliente_Enderecos = new uscCad_Cliente_Enderecos();
        private uscCad_Cliente_Observacoes myCad_Cliente_Observacoes_Gerais = new uscCad_Cliente_Observacoes();
        private uscCad_Cliente_Observacoes_Producao myCad_Cliente_Observacoes_Producao = new uscCad_Cliente_Observacoes_Producao();
        private uscCad_Cliente_Vendas_Faturamento myCad_Cliente_Vendas_Faturamento = new uscCad_Cliente_Vendas_Faturamento();
        private uscCad_Cliente_Qualidade myCad_Cliente_Qualidade = new uscCad_Cliente_Qualidade();
        private uscCad_Cliente_Dicionario myCad_Cliente_Dicionario = new uscCad_Cliente_Dicionario();
        private uscCad_Cliente_Anexos myCad_Cliente_Anexos = new uscCad_Cliente_Anexos();

        //'#################################################################################
        //'#################################### Construtores ###################################
        //'#################################################################################
        public frmCad_Cliente()
        {
            // Must come first: the handlers below reference designer-created fields such as
            // caltarixCadastroCRUD_Cliente and the three bar buttons, which are null until
            // InitializeComponent has run.
            InitializeComponent();

            // Focus is deferred to Shown because a control that is not yet visible cannot take
            // focus.
            this.Shown += (s, e) =>
            {
                myCad_Cliente_Fixo.Focus();
            };

            myCad_Cliente_Fixo.CALTARIX_Procurar += (s, e) =>
            {
                // A search started from the fixed panel is forwarded to the CRUD, which raises
                // CALTARIX_Procurar on this form.
                this.caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Procurar(e);
            };

            // Results from the fixed panel are pushed to the other panels by the handlers further
            // down, so the header and the sections stay consistent without the panels knowing
            // about each other.
            myCad_Cliente_Fixo.CALTARIX_Alterou_Tipo_Cliente += MyCad_Cliente_Fixo_CALTARIX_Alterou_Tipo_Cliente;
            myCad_Cliente_Fixo.CALTARIX_Consultou_CNPJ += MyCad_Cliente_Fixo_CALTARIX_Consultou_CNPJ;

            // The reverse direction: a state chosen in the general panel is copied back into the
            // fixed header.
            myCad_Cliente_Geral.CALTARIX_Estado_Mudou += MyCad_Cliente_Geral_CALTARIX_Estado_Mudou;

            // Cadastro CRUD ------> INIT
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Descarregar += new System.EventHandler<System.EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Descarregar);
            // Each CRUD button action reaches the form as one of these events; the handlers load,
            // clear, lock or unlock the panels and save or delete myCliente.
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Novo += new System.EventHandler<System.EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Novo);
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Editar += new System.EventHandler<System.EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Editar);
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Salvar += new System.EventHandler<CALTARIX_Salvar_EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Salvar);
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Carregar_Tela += new System.EventHandler<System.EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Carregar);
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Excluir += new System.EventHandler<System.EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Excluir);
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Procurar += new System.EventHandler<CALTARIXCad_Busca_EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Procurar);
            // Raised before the CRUD changes state, so the handler can veto a button press by
            // setting Cancelar.
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Estado_Mudou_Antes += new System.EventHandler<CALTARIXCad_Estado_Antes_EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Antes);
            this.caltarixCadastroCRUD_Cliente.CALTARIX_Duplicar += new System.EventHandler<System.EventArgs>(this.CaltarixCadastroCRUD_Cliente_CALTARIX_Duplicar);
            // Cadastro CRUD ------> END

            //'Itens dos menus clique
            this.accordionControlElement_Secao_Geral.Click += ObjItem_Click;
            // All eight section elements share one handler; which panel appears is taken from the
            // element's Tag, set in Inicializar_Componentes.
            this.accordionControlElement_Secao_Enderecos.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Venda_Faturamento.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Qualidade.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Observacoes_Gerais.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Observacoes_Producao.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Dicionario.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Anexos.Click += ObjItem_Click;

            //'Outros eventos para ter controles
            this.myCad_Cliente_Enderecos.CALTARIX_Copiar_Endereco_Comercial += MyCad_Cliente_Enderecos_CALTARIX_Copiar_Endereco_Comercial;

            // The three title-bar buttons act only when myCliente holds a non-empty ID; otherwise
            // the click disables the button, and the load handler re-enables all three on the next
            // successful load.
            this.barButtonItem_Info_Cli.ItemClick += (s, e) =>
            {
                if (myCliente != null && !(string.IsNullOrEmpty(myCliente.ID)))
                {
                    Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(myCliente, true);
                }
                else
                    this.barButtonItem_Info_Cli.Enabled = false;
            };

            this.barButtonItem_Contatos.ItemClick += (s, e) =>
            {
                if (myCliente != null && !(string.IsNullOrEmpty(myCliente.ID)))
                {
                    // Iniciar and Descansar bracket the loading work; Descansar is called before
                    // ShowDialog so the bracket is closed before the modal dialog blocks this
                    // handler.
                    Util.Trabalho.Iniciar();

                    // The using block disposes the contacts dialog once ShowDialog returns; the
                    // client is assigned and Carregar is called before it is shown.
                    using (frmManutencao_Cliente_Contatos myObjForm = new frmManutencao_Cliente_Contatos())
                    {
                        myObjForm.Cliente = myCliente;
                        myObjForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        myObjForm.Carregar();
                        Util.Trabalho.Descansar();
                        myObjForm.ShowDialog();
                    }
                }
                else
                    this.barButtonItem_Contatos.Enabled = false;
            };

            this.barButtonItem_Eventos.ItemClick += (s, e) =>
            {
                if (myCliente != null && !(string.IsNullOrEmpty(myCliente.ID)))
                {
                    Util.Trabalho.Iniciar();

                    // Unlike the contacts dialog, the events browser receives the client through
                    // its constructor and needs no separate load call.
                    using (BriveVan.CRM.FollowUp.frmEvento_FollowUp_Browser myObjForm = new BriveVan.CRM.FollowUp.frmEvento_FollowUp_Browser(myCliente))
                    {
                        Util.Trabalho.Descansar();
                        myObjForm.ShowDialog();
                    }
                }
                else
                    this.barButtonItem_Eventos.Enabled = false;
            };

            this.Inicializar_Componentes();
        }

        #region "    Cadastro CRUD ------> INIT"
        /// <summary>
        /// Keeps every value already loaded in myCliente and the panels but clears ID and Codigo,
        /// so the next save writes a separate record through the Duplicar branch of the save
        /// handler. All panels are unlocked except attachments, which are cleared and stay locked,
        /// so a duplicate starts with no attachments.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Duplicar(object sender, EventArgs e)
        {
            myCliente.ID = string.Empty;
            myCliente.Codigo = string.Empty;
            this.myCad_Cliente_Fixo.Codigo = string.Empty;

            Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, false);
            this.myCad_Cliente_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Anexos, true);

            // Re-applies the state and country adjustment on both address-bearing panels after
            // unlocking, in the same order as the Editar handler.
            this.myCad_Cliente_Geral.Ajustar_Estado_Pais();
            this.myCad_Cliente_Enderecos.Ajustar_Estado_Pais();
        }

        /// <summary>
        /// Maps the pressed button to the permission it requires: Novo and Duplicar both need the
        /// creation entry, Editar the edit entry, Excluir the delete entry. Any other button adds
        /// nothing, so Count stays 0 and no permission check runs. A delete additionally asks the
        /// user to confirm, and answering No sets Cancelar so the CRUD stays in its current state.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Antes(object sender, CALTARIXCad_Estado_Antes_EventArgs e)
        {
            BriveVan._Util.Seguranca.clsRestricoes myObjInsumo_Restricao = new BriveVan._Util.Seguranca.clsRestricoes();

            if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Novo)
                myObjInsumo_Restricao.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADCLI_NOVO");
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Duplicar)
                myObjInsumo_Restricao.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADCLI_NOVO");
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Editar)
                myObjInsumo_Restricao.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADCLI_EDITAR");
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Excluir)
                myObjInsumo_Restricao.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_CADCLI_EXCLUIR");

            if (myObjInsumo_Restricao.Count > 0)
            {
                // Validar receives the current code and ID, a source string built from the type's
                // full name plus this method's name and "()", and the form caption constant; a
                // false result blocks the button press.
                if (!myObjInsumo_Restricao.Validar(myCliente.Codigo, myCliente.ID, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro))
                {
                    e.Cancelar = true;
                }
            }
            myObjInsumo_Restricao = null;

            if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Excluir)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancelar = true;
                }
            }
        }

        /// <summary>
        /// Answers the addresses panel's request for the commercial address by filling the event
        /// args from the general panel; the eleven fields, including latitude and longitude, are
        /// copied one by one and the addresses panel decides what to do with them.
        /// </summary>
        private void MyCad_Cliente_Enderecos_CALTARIX_Copiar_Endereco_Comercial(object sender, CALTARIX_Copiar_Endereco_EventArgs e)
        {
            e.Logradouro = this.myCad_Cliente_Geral.Endereco_Comercial.Logradouro;
            e.Numero = this.myCad_Cliente_Geral.Endereco_Comercial.Numero;
            e.Bairro = this.myCad_Cliente_Geral.Endereco_Comercial.Bairro;
            e.CEP = this.myCad_Cliente_Geral.Endereco_Comercial.CEP;
            e.Complemento = this.myCad_Cliente_Geral.Endereco_Comercial.Complemento;
            e.Cidade = this.myCad_Cliente_Geral.Endereco_Comercial.Cidade;
            e.UF = this.myCad_Cliente_Geral.Endereco_Comercial.UF;
            e.Pais = this.myCad_Cliente_Geral.Endereco_Comercial.Pais;
            e.Ponto_de_Referencia = this.myCad_Cliente_Geral.Endereco_Comercial.Ponto_de_Referencia;
            e.Latitude = this.myCad_Cliente_Geral.Endereco_Comercial.Latitude;
            e.Longitude = this.myCad_Cliente_Geral.Endereco_Comercial.Longitude;
        }

        /// <summary>
        /// Writes a CNPJ lookup result into the commercial address of the general panel. Only seven
        /// fields are set, with municipio going to Cidade; Pais, Ponto_de_Referencia, Latitude and
        /// Longitude keep whatever they held.
        /// </summary>
        private void MyCad_Cliente_Fixo_CALTARIX_Consultou_CNPJ(object sender, CALTARIX_Consultou_CNPJ_EventArg e)
        {
            this.myCad_Cliente_Geral.Endereco_Comercial.Logradouro = e.Retorno.logradouro;
            this.myCad_Cliente_Geral.Endereco_Comercial.Numero = e.Retorno.numero;
            this.myCad_Cliente_Geral.Endereco_Comercial.Bairro = e.Retorno.bairro;
            this.myCad_Cliente_Geral.Endereco_Comercial.CEP = e.Retorno.cep;
            this.myCad_Cliente_Geral.Endereco_Comercial.Complemento = e.Retorno.complemento;
            this.myCad_Cliente_Geral.Endereco_Comercial.Cidade = e.Retorno.municipio;
            this.myCad_Cliente_Geral.Endereco_Comercial.UF = e.Retorno.uf;
        }

        private void MyCad_Cliente_Geral_CALTARIX_Estado_Mudou(object sender, BriveVan.Componentes.CALTARIXEndereco_Completo.CALTARIX_Estado_Mudou_EventArgs e)
        {
            // Keeps the header's commercial state equal to the state just chosen in the general
            // panel.
            this.myCad_Cliente_Fixo.UF_Comercial = e.Estado_Novo;
        }

        /// <summary>
        /// A client-type change in the header is forwarded to the general and addresses panels
        /// only; the other sections are not told.
        /// </summary>
        private void MyCad_Cliente_Fixo_CALTARIX_Alterou_Tipo_Cliente(object sender, CALTARIX_Alterou_Tipo_Cliente_EventArg e)
        {
            this.myCad_Cliente_Geral.Tipo_Cliente = e.Tipo_Cliente_Novo;
            this.myCad_Cliente_Enderecos.Tipo_Cliente = e.Tipo_Cliente_Novo;
        }

        /// <summary>
        /// Handles three kinds of search origin. Each branch opens its own connection, loads into a
        /// separate clsCliente, and only on success replaces myCliente and sets
        /// Carregado_Com_Sucesso; on failure myCliente and the panels keep their previous state. An
        /// origin not listed here falls through with nothing done.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Procurar(object sender, CALTARIXCad_Busca_EventArgs e)
        {
            clsCliente myObjBuscar;

            if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Formulario)
            {
                // If the user cancels the search dialog, nothing is loaded and the busy bracket is
                // never started.
                if (Util.Formularios.Exibir_Buscar_Cliente(out myObjBuscar))
                {
                    Util.Trabalho.Iniciar();

                    ConexaoSqlClient myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    myObjBuscar.Conexao = myObjConexao;

                    // The connection is closed whether or not the load succeeds; the load and save
                    // handlers later give myCliente a fresh connection before using it.
                    if (myObjBuscar.Carregar())
                    {
                        this.myCliente = myObjBuscar;
                        e.Carregado_Com_Sucesso = true;
                    }
                    myObjConexao.Fechar();
                    myObjConexao = null;

                    Util.Trabalho.Descansar();
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.ENTER)
            {
                Util.Trabalho.Iniciar();

                ConexaoSqlClient myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myObjBuscar = new clsCliente(Util.Sessao.Sessao_Atual, myObjConexao);
                // An ENTER search looks the client up by the code typed into the CRUD, taken from
                // Codigo_1.
                myObjBuscar.Codigo = e.Codigo_1;
                if (myObjBuscar.Carregar_Por_Codigo())
                {
                    this.myCliente = myObjBuscar;
                    e.Carregado_Com_Sucesso = true;
                }

                myObjConexao.Fechar();
                myObjConexao = null;

                Util.Trabalho.Descansar();
            }
            else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_CPF || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_CNPJ || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_ISTR || (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_AESP))
            {
                Util.Trabalho.Iniciar();

                ConexaoSqlClient myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myObjBuscar = new clsCliente(Util.Sessao.Sessao_Atual, myObjConexao);
                // Document lookups start from the code of the client currently in myCliente, not
                // from the event args; eModo tells Carregar_Por_Codigo which document to match.
                myObjBuscar.Codigo = this.myCliente.Codigo;

                // CPF is only the initial value; the chain below always overwrites it for the four
                // origins that reach this branch, and Consulta_AESP maps to IM.
                var eModo = clsCliente.eCli_Carregar_Codigo_Direcional.CPF;
                if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_CPF)
                    eModo = clsCliente.eCli_Carregar_Codigo_Direcional.CPF;
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_CNPJ)
                    eModo = clsCliente.eCli_Carregar_Codigo_Direcional.CNPJ;
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_ISTR)
                    eModo = clsCliente.eCli_Carregar_Codigo_Direcional.ISTR;
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Consulta_AESP)
                    eModo = clsCliente.eCli_Carregar_Codigo_Direcional.IM;

                if (myObjBuscar.Carregar_Por_Codigo(eModo))
                {
                    this.myCliente = myObjBuscar;
                    e.Carregado_Com_Sucesso = true;
                }

                myObjConexao.Fechar();
                myObjConexao = null;

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Runs when the CRUD loads the screen: re-enables the title-bar buttons, gives myCliente a
        /// new connection, then for each panel assigns the client, loads it and locks it read-only.
        /// The header is loaded first, then the sections; the connection is closed only after every
        /// panel has loaded.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Carregar(object sender, EventArgs e)
        {
            this.barButtonItem_Info_Cli.Enabled = true;
            this.barButtonItem_Contatos.Enabled = true;
            this.barButtonItem_Eventos.Enabled = true;
            ConexaoSqlClient myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myCliente.Conexao = myObjConexao;

            myCad_Cliente_Fixo.Cliente = myCliente;
            myCad_Cliente_Fixo.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, true);

            myCad_Cliente_Geral.Cliente = myCliente;
            myCad_Cliente_Geral.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, true);

            myCad_Cliente_Enderecos.Cliente = myCliente;
            myCad_Cliente_Enderecos.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, true);

            myCad_Cliente_Observacoes_Gerais.Cliente = myCliente;
            myCad_Cliente_Observacoes_Gerais.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, true);

            myCad_Cliente_Observacoes_Producao.Cliente = myCliente;
            myCad_Cliente_Observacoes_Producao.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, true);


            myCad_Cliente_Vendas_Faturamento.Cliente = myCliente;
            myCad_Cliente_Vendas_Faturamento.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, true);

            myCad_Cliente_Qualidade.Cliente = myCliente;
            myCad_Cliente_Qualidade.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, true);


            myCad_Cliente_Dicionario.Cliente = myCliente;
            myCad_Cliente_Dicionario.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, true);

            myCad_Cliente_Anexos.Cliente = myCliente;
            myCad_Cliente_Anexos.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Anexos, true);

            myObjConexao.Fechar();
        }

        /// <summary>
        /// Public entry for opening a known client by ID before the form is shown. On a successful
        /// load it asks the CRUD to run its load-screen event, whose subscribed handler here is
        /// CaltarixCadastroCRUD_Cliente_CALTARIX_Carregar. A requested button action is queued on
        /// Shown so it is pressed on a visible form. If the ID is not found, nothing is loaded and
        /// no action is queued.
        /// </summary>
        public void Carregar(string sID, CALTARIXCadastroCRUD.eBotao AcaoOnShow = CALTARIXCadastroCRUD.eBotao.NENHUM)
        {
            ConexaoSqlClient myObjConexao;
            myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myCliente = new clsCliente(Util.Sessao.Sessao_Atual, myObjConexao);
            myCliente.ID = sID;
            if (myCliente.Carregar())
            {
                this.caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();

                // Each call with an action adds another Shown handler; since Shown fires only the
                // first time the form is displayed, the action must be requested before the form
                // is shown.
                if (AcaoOnShow != CALTARIXCadastroCRUD.eBotao.NENHUM)
                {
                    this.Shown += (s, e) =>
                    {
                        this.caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Clique_Botao(AcaoOnShow);
                    };
                }
            }
            myObjConexao.Fechar();
        }

        /// <summary>
        /// Only queues a Novo button press for when the form is first shown; calling it after the
        /// form is visible has no effect.
        /// </summary>
        public void Novo()
        {
            this.Shown += (s, e) =>
            {
                this.caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Clique_Botao(CALTARIXCadastroCRUD.eBotao.Novo);
            };
        }

        /// <summary>
        /// Runs in two phases. First every panel adds its problems to one restriction set, and a
        /// single Validar call decides; on failure Sucesso is set false and the method returns
        /// before any database work. Second, all writes happen inside one transaction: the panels
        /// save, the client record is saved, an audit event is registered, and additional addresses
        /// are saved before the commit.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Salvar(object sender, CALTARIX_Salvar_EventArgs e)
        {
            var myObjInsumo_Restricao = new BriveVan._Util.Seguranca.clsRestricoes();
            myCad_Cliente_Fixo.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Geral.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Enderecos.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Vendas_Faturamento.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Qualidade.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Observacoes_Gerais.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Observacoes_Producao.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Dicionario.Validar(myObjInsumo_Restricao);
            myCad_Cliente_Anexos.Validar(myObjInsumo_Restricao);

            if (!myObjInsumo_Restricao.Validar(myCliente.Codigo, myCliente.ID, GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro))
            {
                e.Sucesso = false;
                return;
            }

            Util.Trabalho.Iniciar();

            ConexaoSqlClient myObjConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                myObjConexao.Transacao_Begin();

                // Assigned before the panel saves so myCliente.Salvar below runs on the same
                // connection that holds the transaction and the audit event.
                myCliente.Conexao = myObjConexao;

                // All nine panel saves run before the client record itself is written.
                myCad_Cliente_Fixo.Salvar();
                myCad_Cliente_Geral.Salvar();
                myCad_Cliente_Enderecos.Salvar();
                myCad_Cliente_Vendas_Faturamento.Salvar();
                myCad_Cliente_Qualidade.Salvar();
                myCad_Cliente_Observacoes_Gerais.Salvar();
                myCad_Cliente_Observacoes_Producao.Salvar();
                myCad_Cliente_Dicionario.Salvar();
                myCad_Cliente_Anexos.Salvar();


                // Only the Duplicar state takes this branch, recording a Cliente_Criado event
                // without before/after data. Any other state, including a new record, takes the
                // else branch, which captures before and after DataSets from Salvar and logs them
                // with Cliente_Alterado.
                if (caltarixCadastroCRUD_Cliente.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Duplicar)
                {
                    myCliente.Salvar();

                    clsCALTARIX_Evento_Params_Full myParams;
                    myParams = new clsCALTARIX_Evento_Params_Full();
                    myParams.Fonte = GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                    myParams.Info_Observacoes = myNome_Cadastro;
                    // The document number is the ID minus its first two characters, e.g. an ID of
                    // "01000123" gives "000123"; an ID shorter than two characters throws here and
                    // is handled by the catch, which rolls back.
                    myParams.Documento = myCliente.ID.Substring(2);
                    myParams.Info_Chave = myCliente.ID;
                    clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, myObjConexao, eEventos.Cliente_Criado, myParams);

                }
                else
                {
                    System.Data.DataSet myObjDSAntes;
                    System.Data.DataSet myObjDSDepois;

                    myCliente.Salvar(out myObjDSAntes, out myObjDSDepois);

                    clsCALTARIX_Evento_Params_Full myParams;
                    myParams = new clsCALTARIX_Evento_Params_Full();
                    myParams.Fonte = GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                    myParams.Info_Observacoes = myNome_Cadastro;
                    myParams.Documento = myCliente.ID.Substring(2);
                    myParams.Info_Chave = myCliente.ID;
                    clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, myObjConexao, eEventos.Cliente_Alterado, myParams, null, myObjDSAntes, myObjDSDepois);
                }

                // Saved after the main record and the audit event but still inside the
                // transaction, so a failure here also rolls back the client save.
                myCad_Cliente_Enderecos.Salvar_Enderecos_Adicionais();

                myObjConexao.Transacao_Commit();


                // Panels are locked only after the commit succeeds; on an exception they stay
                // editable so the user can correct and retry.
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, true);
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, true);
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, true);
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, true);
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, true);
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, true);
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, true);
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, true);
            }
            catch (Exception ex)
            {
                // Any exception from the panel saves, the record save, the event registration or
                // the commit lands here; rollback runs only if a transaction is still open, and
                // the error is reported to the user.
                e.Sucesso = false;
                if (myObjConexao.Em_Transacao)
                    myObjConexao.Transacao_Rollback();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Always closes the connection and ends the busy bracket, whether the save
                // succeeded or failed.
                myObjConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Unlocks all nine panels, attachments included, and then re-applies the state and country
        /// adjustment on both address-bearing panels.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Editar(object sender, EventArgs e)
        {
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Anexos, false);

            this.myCad_Cliente_Geral.Ajustar_Estado_Pais();
            this.myCad_Cliente_Enderecos.Ajustar_Estado_Pais();
        }

        /// <summary>
        /// Starts a blank record: the title-bar buttons are disabled because there is no saved ID
        /// yet, and myCliente is replaced by a new object without a connection. Each panel receives
        /// that object before Limpar runs and is then unlocked for input.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Novo(object sender, EventArgs e)
        {
            this.barButtonItem_Info_Cli.Enabled = false;
            this.barButtonItem_Contatos.Enabled = false;
            this.barButtonItem_Eventos.Enabled = false;
            myCliente = new clsCliente(Util.Sessao.Sessao_Atual);

            myCad_Cliente_Fixo.Cliente = myCliente;
            myCad_Cliente_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, false);

            myCad_Cliente_Geral.Cliente = myCliente;
            myCad_Cliente_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, false);

            myCad_Cliente_Enderecos.Cliente = myCliente;
            myCad_Cliente_Enderecos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, false);

            myCad_Cliente_Vendas_Faturamento.Cliente = myCliente;
            myCad_Cliente_Vendas_Faturamento.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, false);

            myCad_Cliente_Qualidade.Cliente = myCliente;
            myCad_Cliente_Qualidade.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, false);

            myCad_Cliente_Observacoes_Gerais.Cliente = myCliente;
            myCad_Cliente_Observacoes_Gerais.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, false);

            myCad_Cliente_Observacoes_Producao.Cliente = myCliente;
            myCad_Cliente_Observacoes_Producao.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, false);

            myCad_Cliente_Dicionario.Cliente = myCliente;
            myCad_Cliente_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, false);

            myCad_Cliente_Anexos.Cliente = myCliente;
            myCad_Cliente_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Anexos, false);
        }

        /// <summary>
        /// Clears and locks all nine panels; myCliente itself is left as it was.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Descarregar(object sender, EventArgs e)
        {
            myCad_Cliente_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, true);

            myCad_Cliente_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, true);

            myCad_Cliente_Enderecos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, true);

            myCad_Cliente_Vendas_Faturamento.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, true);

            myCad_Cliente_Qualidade.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, true);

            myCad_Cliente_Observacoes_Gerais.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, true);

            myCad_Cliente_Observacoes_Producao.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, true);

            myCad_Cliente_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, true);

            myCad_Cliente_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Anexos, true);
        }

        /// <summary>
        /// The delete goes through a business-rule object built from the session ID and connection
        /// string; it returns an Exception instead of throwing, with null meaning success.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Excluir(object sender, EventArgs e)
        {
            var myObjInsumo_Cliente_Regra = new BriveVan.Negocios.Comum.Cliente.Cliente(Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);
            Exception ex = myObjInsumo_Cliente_Regra.Excluir(GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myCliente);
            // On success every panel is cleared and locked and myCliente is replaced by a new
            // object; on failure the panels keep the deleted-attempt data and the error is
            // reported.
            if (ex == null)
            {
                myCad_Cliente_Fixo.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, true);

                myCad_Cliente_Geral.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, true);

                myCad_Cliente_Enderecos.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, true);

                myCad_Cliente_Vendas_Faturamento.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, true);

                myCad_Cliente_Qualidade.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, true);

                myCad_Cliente_Observacoes_Gerais.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, true);

                myCad_Cliente_Observacoes_Producao.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, true);

                myCad_Cliente_Dicionario.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, true);

                myCad_Cliente_Anexos.Limpar();
                Util.Diversos.Bloquear_Controles(myCad_Cliente_Anexos, true);

                myCliente = new clsCliente(Util.Sessao.Sessao_Atual);
            }
            else
            {
                Util.Erros.Processar_Erro(ex);
            }
        }
        #endregion

        //'#################################################################################
        //'##################################### Procedimentos ##################################
        //'#################################################################################
        private void Inicializar_Componentes()
        {
            // Builds the window icon from a bitmap resource handle.
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Atmos_1.GetHicon());
            // Sets the wiki component's article key and creates its button on this form.
            caltarixWiki.CALTARIX_Artigo_ID = "F452418F";
            caltarixWiki.CALTARIX_Criar_Botao(this);
            // Every panel receives the same CRUD instance, so all of them refer to the one
            // component that drives this form.
            myCad_Cliente_Fixo.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Geral.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Enderecos.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Vendas_Faturamento.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Qualidade.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Observacoes_Gerais.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Observacoes_Producao.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Dicionario.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Anexos.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;


            // Binds the CRUD component to the ribbon.
            caltarixCadastroCRUD_Cliente.CALTARIX_Inicializar(ribbonControl_Cliente);
            
     
            // The fixed header panel lives in the top area and stays visible whatever section is
            // selected.
            this.xtraUserControl_Top.Controls.Clear();
            this.xtraUserControl_Top.Controls.Add(myCad_Cliente_Fixo);
        

            accordionControl_Menu.AllowItemSelection = true;

            //'Setando os itens para ter sua própria página
            accordionControlElement_Secao_Geral.Tag = myCad_Cliente_Geral;
            accordionControlElement_Secao_Enderecos.Tag = myCad_Cliente_Enderecos;
            accordionControlElement_Secao_Venda_Faturamento.Tag = myCad_Cliente_Vendas_Faturamento;
            accordionControlElement_Secao_Qualidade.Tag = myCad_Cliente_Qualidade;
            accordionControlElement_Secao_Observacoes_Gerais.Tag = myCad_Cliente_Observacoes_Gerais;
            accordionControlElement_Secao_Observacoes_Producao.Tag = myCad_Cliente_Observacoes_Producao;
            accordionControlElement_Secao_Dicionario.Tag = myCad_Cliente_Dicionario;
            accordionControlElement_Secao_Anexos.Tag = myCad_Cliente_Anexos;

            // Highlights the general section and then calls ObjItem_Click directly with a null
            // EventArgs, which it never reads, so the general panel is already in place when the
            // form opens.
            accordionControl_Menu.SelectElement(accordionControlElement_Secao_Geral);
            ObjItem_Click(accordionControlElement_Secao_Geral, null);
        }

        private void ObjItem_Click(object sender, EventArgs e)
        {
            // The title is the parent element's text, " - ", then the clicked element's text; all
            // eight section elements share accordionControlElement1 as parent. The cast assumes
            // sender is an accordion element that has an owner element.
            string sTitulo = ((sender as AccordionControlElement).OwnerElement as AccordionControlElement).Text  + " - " + (sender as AccordionControlElement).Text;
            _Carregar_Secao(sTitulo, sender, (sender as AccordionControlElement).Tag as System.Windows.Forms.Control);
        }

        /// <summary>
        /// Controls.Clear removes the previous section panel without disposing it, so it can be
        /// shown again later; the new panel is docked to fill the group box, whose caption becomes
        /// sTitulo.
        /// </summary>
        private void _Carregar_Secao(string sTitulo, object sender, System.Windows.Forms.Control objControle)
        {
            groupControl_Main.Text = sTitulo;
            groupControl_Main.Controls.Clear();

            objControle.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl_Main.Controls.Add(objControle);
        }
    }
}
