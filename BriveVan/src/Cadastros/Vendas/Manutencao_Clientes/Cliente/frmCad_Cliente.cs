/*
 * Edits one customer record through a header control and eight section user controls, plus an
 * event log view. The accordion menu swaps one of these at a time into the central group panel. A
 * CRUD component owns the record lifecycle and raises events for search, loading, new, edit,
 * duplicate, save, delete and unload. The handlers here hand the shared myCliente object to every
 * section, then fill, clear, lock or unlock the sections. Saving first gathers every section's
 * validation into one restriction list, then writes all sections and the customer inside a single
 * database transaction. The public Carregar, Novo and Novo_Do_Fornecedor methods prepare the form
 * from outside, putting off button clicks until the Shown event.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan._Painel_Controle.Eventos;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    public partial class frmCad_Cliente : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        #region Nomes;
        /// <summary>
        /// Form name passed to the restriction checks and stored as the observation text of the
        /// created and altered events.
        /// </summary>
        private const string myNome_Cadastro = "Cadastro de Cliente";
        #endregion;

        #region Dados;
        /// <summary>
        /// Current customer shared with every section. Procurar, Novo, Excluir and Carregar replace
        /// it with a new object, and sections only see the new one after Carregar_Tela or Novo
        /// hands it to them again.
        /// </summary>
        private Objetos.clsCliente myCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// True when the audit line was refreshed for a loaded customer but the log view was not
        /// reloaded, because the log was not the section on screen.
        /// </summary>
        private bool myLog_Pendente = false;
        /// <summary>
        /// Log view shown by the Log menu entry; it is reloaded lazily through
        /// Carregar_Log_Se_Pendente.
        /// </summary>
        private _Painel_Controle.Eventos.uscEventos_Log myLog = new _Painel_Controle.Eventos.uscEventos_Log();
        #endregion;

        #region Componentes;
        /// <summary>
        /// The header control is placed once in the top panel. The section controls are created
        /// once and reused, so switching menu entries keeps whatever each section holds.
        /// </summary>
        private uscCad_Cliente_Fixo myCad_Cliente_Fixo = new uscCad_Cliente_Fixo();
        private uscCad_Cliente_Geral myCad_Cliente_Geral = new uscCad_Cliente_Geral();
        private uscCad_Cliente_Enderecos myCad_Cliente_Enderecos = new uscCad_Cliente_Enderecos();
        private uscCad_Cliente_Observacoes myCad_Cliente_Observacoes_Gerais = new uscCad_Cliente_Observacoes();
        private uscCad_Cliente_Observacoes_Producao myCad_Cliente_Observacoes_Producao = new uscCad_Cliente_Observacoes_Producao();
        private uscCad_Cliente_Vendas_Faturamento myCad_Cliente_Vendas_Faturamento = new uscCad_Cliente_Vendas_Faturamento();
        private uscCad_Cliente_Qualidade myCad_Cliente_Qualidade = new uscCad_Cliente_Qualidade();
        private uscCad_Cliente_Dicionario myCad_Cliente_Dicionario = new uscCad_Cliente_Dicionario();
        private uscCad_Cliente_Anexos myCad_Cliente_Anexos = new uscCad_Cliente_Anexos();
        #endregion;

        #region Defeitos;
        /// <summary>
        /// When true, searches and record navigation are refused in Procurar, and the Info button
        /// passes the flag on to the customer information window.
        /// </summary>
        public bool Somente_Este_Cliente
        {
            get { return mySomente_Este_Cliente; }
            set
            {
                mySomente_Este_Cliente = value;
                
                // The suffix is appended only once, so setting true twice does not repeat it;
                // setting false leaves the title as it is.
                if (value && !Text.EndsWith(cntTitulo_Somente_Este_Cliente))
                    Text = Text + cntTitulo_Somente_Este_Cliente;
            }
        }
        private bool mySomente_Este_Cliente = false;
        private const string cntTitulo_Somente_Este_Cliente = " (aberto pelo documento, somente este cliente)";
        #endregion;

        #region Construtor;
        /// <summary>
        /// Wires the section, CRUD and menu events and sets up the title bar buttons. It then calls
        /// Inicializar_Componentes, which attaches the CRUD component to the ribbon and shows the
        /// General section.
        /// </summary>
        public frmCad_Cliente()
        {
            InitializeComponent();

            // Focus moves to the header after the form is displayed; Shown handlers added later by
            // Carregar, Novo or Novo_Do_Fornecedor run after this one.
            this.Shown += (s, e) =>
            {
                this.myCad_Cliente_Fixo.Focus();
            };

            // The header search is handed to the CRUD component, which raises CALTARIX_Procurar
            // back into this form.
            this.myCad_Cliente_Fixo.CALTARIX_Procurar += (s, e) =>
            {
                this.caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Procurar(e);
            };

            // Type changes in the header are forwarded to the General and Addresses sections, and
            // a state change in the General section's commercial address updates the header.
            this.myCad_Cliente_Fixo.CALTARIX_Alterou_Tipo_Cliente += MyCad_Cliente_Fixo_CALTARIX_Alterou_Tipo_Cliente;
            this.myCad_Cliente_Fixo.CALTARIX_Consultou_CNPJ += MyCad_Cliente_Fixo_CALTARIX_Consultou_CNPJ;
            this.myCad_Cliente_Geral.CALTARIX_Estado_Mudou += MyCad_Cliente_Geral_CALTARIX_Estado_Mudou;

            // Each CRUD event is routed to a handler below; Estado_Mudou_Antes can cancel a button
            // press before its action runs.
            caltarixCadastroCRUD_Cliente.CALTARIX_Descarregar += CaltarixCadastroCRUD_Cliente_CALTARIX_Descarregar;
            caltarixCadastroCRUD_Cliente.CALTARIX_Novo += CaltarixCadastroCRUD_Cliente_CALTARIX_Novo;
            caltarixCadastroCRUD_Cliente.CALTARIX_Editar += CaltarixCadastroCRUD_Cliente_CALTARIX_Editar;
            caltarixCadastroCRUD_Cliente.CALTARIX_Salvar += CaltarixCadastroCRUD_Cliente_CALTARIX_Salvar;
            caltarixCadastroCRUD_Cliente.CALTARIX_Carregar_Tela += CaltarixCadastroCRUD_Cliente_CALTARIX_Carregar;
            caltarixCadastroCRUD_Cliente.CALTARIX_Excluir += CaltarixCadastroCRUD_Cliente_CALTARIX_Excluir;
            caltarixCadastroCRUD_Cliente.CALTARIX_Procurar += CaltarixCadastroCRUD_Cliente_CALTARIX_Procurar;
            caltarixCadastroCRUD_Cliente.CALTARIX_Estado_Mudou_Antes += CaltarixCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Antes;
            caltarixCadastroCRUD_Cliente.CALTARIX_Duplicar += CaltarixCadastroCRUD_Cliente_CALTARIX_Duplicar;

            // All menu entries share ObjItem_Click, which shows the control stored in the clicked
            // entry's Tag.
            this.accordionControlElement_Secao_Geral.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Log.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Enderecos.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Venda_Faturamento.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Qualidade.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Observacoes_Gerais.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Observacoes_Producao.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Dicionario.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Anexos.Click += ObjItem_Click;


            // Lets the Addresses section ask for the commercial address held by the General
            // section.
            this.myCad_Cliente_Enderecos.CALTARIX_Copiar_Endereco_Comercial += MyCad_Cliente_Enderecos_CALTARIX_Copiar_Endereco_Comercial;


            // Each title bar button checks for a loaded customer with a non-empty ID at click
            // time; without one it disables itself instead of opening anything.
            barButtonItem_Info_Cli.ItemClick += (s, e) =>
            {
                if ((myCliente != null)
                    && (!string.IsNullOrEmpty(myCliente.ID)))
                    Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(myCliente, true, mySomente_Este_Cliente);
                else
                    barButtonItem_Info_Cli.Enabled = false;
            };

            // The credit and supplier buttons start disabled and are enabled only when
            // Carregar_Tela shows a record.
            this.barButtonItem_Credito.Enabled = false;
            this.barButtonItem_Credito.ItemClick += (s, e) =>
            {
                if ((myCliente != null) && (!string.IsNullOrEmpty(myCliente.ID)))
                    Util.Navegacao_Rapida.Abrir_Controle_Credito(myCliente.ID, true);
                else
                    this.barButtonItem_Credito.Enabled = false;
            };

            this.barButtonItem_Abrir_Fornecedor.Enabled = false;
            this.barButtonItem_Abrir_Fornecedor.ItemClick += (s, e) =>
            {
                if ((myCliente != null) && (!string.IsNullOrEmpty(myCliente.ID)))
                    Util.Navegacao_Rapida.Abrir_Fornecedor_Do_Cliente(myCliente);
                else
                    this.barButtonItem_Abrir_Fornecedor.Enabled = false;
            };

            // The contacts window is created and loaded while the busy indicator is on. Descansar
            // runs before ShowDialog, so the indicator is off while the modal window is open, and
            // the using block disposes the window once it closes.
            this.barButtonItem_Contatos.ItemClick += (s, e) =>
            {
                if ((myCliente != null)
                    && (!string.IsNullOrEmpty(myCliente.ID)))
                {
                    Util.Trabalho.Iniciar();

                    using (frmManutencao_Cliente_Contatos frmManutencao_Cliente_Contatos = new frmManutencao_Cliente_Contatos())
                    {
                        frmManutencao_Cliente_Contatos.Cliente = myCliente;

                        frmManutencao_Cliente_Contatos.StartPosition = FormStartPosition.CenterScreen;

                        frmManutencao_Cliente_Contatos.Carregar();

                        Util.Trabalho.Descansar();

                        frmManutencao_Cliente_Contatos.ShowDialog();
                    }
                }
                else
                    barButtonItem_Contatos.Enabled = false;
            };

            // Same pattern as contacts: the busy indicator is on while the follow-up browser is
            // built for this customer and off before it opens as a modal window.
            barButtonItem_Eventos.ItemClick += (s, e) =>
            {
                if ((myCliente != null)
                    && (!string.IsNullOrEmpty(myCliente.ID)))
                {
                    Util.Trabalho.Iniciar();

                    using (BriveVan.CRM.FollowUp.frmEvento_FollowUp_Browser frmEvento_FollowUp_Browser =
                        new BriveVan.CRM.FollowUp.frmEvento_FollowUp_Browser(myCliente))
                    {
                        Util.Trabalho.Descansar();

                        frmEvento_FollowUp_Browser.ShowDialog();
                    }
                }
                else
                    barButtonItem_Eventos.Enabled = false;
            };

            // Must run after InitializeComponent, since it uses the CRUD component, ribbon and
            // accordion elements created there.
            Inicializar_Componentes();
        }


        #endregion;

        /// <summary>
        /// Turns the loaded record into an unsaved copy. The same myCliente object is kept but its
        /// ID and code are blanked, and every section except attachments is unlocked with its
        /// current values.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Duplicar(object sender, EventArgs e)
        {
            // The audit label shows the not-yet-saved message and the log is emptied, since the
            // copy has no history.
            Limpar_Auditoria("Cadastro novo, ainda não gravado.");

            this.myCliente.ID = String.Empty;
            this.myCliente.Codigo = String.Empty;
            myCad_Cliente_Fixo.Codigo = String.Empty;

            Util.Diversos.Bloquear_Controles(myCad_Cliente_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Enderecos, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Vendas_Faturamento, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Qualidade, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Gerais, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Observacoes_Producao, false);
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Dicionario, false);

            // Attachments are not carried into the copy; the list is cleared and the section stays
            // locked.
            myCad_Cliente_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Cliente_Anexos, true);

            // Reapplies the state and country rules of both address sections after unlocking.
            this.myCad_Cliente_Geral.Ajustar_Estado_Pais();
            this.myCad_Cliente_Enderecos.Ajustar_Estado_Pais();
        }

        /// <summary>
        /// Runs before the CRUD component changes state for a pressed button; setting e.Cancelar
        /// stops the action.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Antes(object sender,
            Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Estado_Antes_EventArgs e)
        {
            _Util.Seguranca.clsRestricoes objRestricao = new _Util.Seguranca.clsRestricoes();

            // New and Duplicate share the creation permission key, while edit and delete use their
            // own keys. Any other button adds nothing.
            switch (e.Botao_Pressionado)
            {
                case Componentes.CALTARIXCadastroCRUD
                    .CALTARIXCadastroCRUD.eBotao.Novo:
                    objRestricao.Adicionar(_Util.Seguranca
                        .clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADCLI_NOVO");
                    break;

                case Componentes.CALTARIXCadastroCRUD
                    .CALTARIXCadastroCRUD.eBotao.Duplicar:
                    objRestricao.Adicionar(_Util.Seguranca
                        .clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADCLI_NOVO");
                    break;

                case Componentes.CALTARIXCadastroCRUD
                    .CALTARIXCadastroCRUD.eBotao.Editar:
                    objRestricao.Adicionar(_Util.Seguranca
                        .clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADCLI_EDITAR");
                    break;

                case Componentes.CALTARIXCadastroCRUD
                    .CALTARIXCadastroCRUD.eBotao.Excluir:
                    objRestricao.Adicionar(_Util.Seguranca
                        .clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_CADCLI_EXCLUIR");
                    break;
            }

            // When no restriction was added, as for a search button, no permission check runs.
            if (objRestricao.Count > 0)
            {
                // The source label is the type name plus the method name. An example is
                // "BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente.CaltarixCadastroCRUD_Cliente_CALTARIX_Estado_Mudou_Antes()".
                if (!objRestricao.Validar(myCliente.Codigo, myCliente.ID,
                        GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                        myNome_Cadastro, null))
                    e.Cancelar = true;
            }

            objRestricao = null;

            // The delete confirmation comes after the permission check; answering No cancels the
            // delete even when the permission passed.
            if (e.Botao_Pressionado == Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Excluir)
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No)
                {
                    e.Cancelar = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Answers the Addresses section's copy request by filling e with every field of the
        /// General section's commercial address, coordinates included.
        /// </summary>
        private void MyCad_Cliente_Enderecos_CALTARIX_Copiar_Endereco_Comercial(object sender, CALTARIX_Copiar_Endereco_EventArgs e)
        {
            e.Logradouro = myCad_Cliente_Geral.Endereco_Comercial.Logradouro;
            e.Numero = myCad_Cliente_Geral.Endereco_Comercial.Numero;
            e.Bairro = myCad_Cliente_Geral.Endereco_Comercial.Bairro;
            e.CEP = myCad_Cliente_Geral.Endereco_Comercial.CEP;
            e.Complemento = myCad_Cliente_Geral.Endereco_Comercial.Complemento;
            e.Cidade = myCad_Cliente_Geral.Endereco_Comercial.Cidade;
            e.UF = myCad_Cliente_Geral.Endereco_Comercial.UF;
            e.Pais = myCad_Cliente_Geral.Endereco_Comercial.Pais;
            e.Ponto_de_Referencia = myCad_Cliente_Geral.Endereco_Comercial.Ponto_de_Referencia;
            e.Latitude = myCad_Cliente_Geral.Endereco_Comercial.Latitude;
            e.Longitude = myCad_Cliente_Geral.Endereco_Comercial.Longitude;
        }

        /// <summary>
        /// Copies the CNPJ lookup result into the General section's commercial address, with
        /// municipio mapped to Cidade. Country, reference point and coordinates keep their current
        /// values.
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

        /// <summary>
        /// Keeps the header's commercial UF in step with the state chosen in the General section.
        /// </summary>
        private void MyCad_Cliente_Geral_CALTARIX_Estado_Mudou(object sender,
            BriveVan.Componentes.CALTARIXEndereco_Completo.CALTARIX_Estado_Mudou_EventArgs e)
        {
            this.myCad_Cliente_Fixo.UF_Comercial = e.Estado_Novo;
        }

        private void MyCad_Cliente_Fixo_CALTARIX_Alterou_Tipo_Cliente(object sender, CALTARIX_Alterou_Tipo_Cliente_EventArg e)
        {
            myCad_Cliente_Geral.Tipo_Cliente = e.Tipo_Cliente_Novo;
            myCad_Cliente_Enderecos.Tipo_Cliente = e.Tipo_Cliente_Novo;
        }

        /// <summary>
        /// Loads a customer according to e.Origem_Solicitacao. Only a successful load replaces
        /// myCliente and sets e.Carregado_Com_Sucesso to true; otherwise the current customer
        /// stays.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Procurar(object sender,
            Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs e)
        {
            // In restricted mode every search is refused, and the header code is set back to the
            // current customer's code, replacing whatever the user typed.
            if (mySomente_Este_Cliente)
            {
                Util.Mensagem.Exibir_Aviso("Este cadastro foi aberto pelo documento e mostra somente este cliente. Para procurar outros clientes, é preciso ter acesso à Manutenção de Clientes.",
                    this);

                if (myCliente != null) myCad_Cliente_Fixo.Codigo = myCliente.Codigo;

                return;
            }

            Objetos.clsCliente objCliente;

            if (e.Origem_Solicitacao ==
                Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3)
            {
                // If the search dialog returns false, nothing is loaded and the busy indicator is
                // never started.
                if (Util.Formularios.Exibir_Buscar_Cliente(out objCliente))
                {
                    Util.Trabalho.Iniciar();

                    // Each branch opens its own connection and calls Fechar on it right after
                    // loading. The loaded object keeps that connection until Carregar_Tela or
                    // Salvar assigns a new one.
                    CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                    objCliente.Conexao = c;

                    if (objCliente.Carregar())
                    {
                        myCliente = objCliente;
                        e.Carregado_Com_Sucesso = true;
                    }

                    c.Fechar(); c = null;

                    Util.Trabalho.Descansar();
                }
            }
            else if (e.Origem_Solicitacao ==
                     Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_ENTER)
            {
                // ENTER loads by the code typed in the header, taken from e.Codigo_1.
                Util.Trabalho.Iniciar();

                CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                objCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual, c);
                objCliente.Codigo = e.Codigo_1;

                if (objCliente.Carregar_Por_Codigo())
                {
                    myCliente = objCliente;
                    e.Carregado_Com_Sucesso = true;
                }

                c.Fechar(); c = null;

                Util.Trabalho.Descansar();
            }
            else
                if ((e.Origem_Solicitacao == Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro) ||
                (e.Origem_Solicitacao == Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo) ||
                (e.Origem_Solicitacao == Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior) ||
                (e.Origem_Solicitacao == Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Proximo)
                )
            {
                // First, last, previous and next load relative to the current customer's code,
                // with the direction passed as eCli_Carregar_Codigo_Direcional.
                Util.Trabalho.Iniciar();

                CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                objCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual, c);

                objCliente.Codigo = this.myCliente.Codigo;

                Objetos.clsCliente.eCli_Carregar_Codigo_Direcional objTag_Oque;

                // Primeiro, Anterior and Ultimo map to their namesakes. The only other mode that
                // reaches this branch is Proximo, which the final else covers.
                if (e.Origem_Solicitacao == Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro)
                    objTag_Oque = Objetos.clsCliente.eCli_Carregar_Codigo_Direcional.Primeiro;

                else if (e.Origem_Solicitacao == Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior)
                    objTag_Oque = Objetos.clsCliente.eCli_Carregar_Codigo_Direcional.Anterior;

                else if (e.Origem_Solicitacao == Componentes.CALTARIXCadastroCRUD.CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo)
                    objTag_Oque = Objetos.clsCliente.eCli_Carregar_Codigo_Direcional.Ultimo;

                else objTag_Oque = Objetos.clsCliente.eCli_Carregar_Codigo_Direcional.Proximo;

                if (objCliente.Carregar_Por_Codigo(objTag_Oque))
                {
                    myCliente = objCliente;
                    e.Carregado_Com_Sucesso = true;
                }

                c.Fechar(); c = null;

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Fills the screen from myCliente. It enables the title bar buttons, then assigns, loads
        /// and locks each section in turn on one connection, which also serves the audit line
        /// before it is closed.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Carregar(object sender, EventArgs e)
        {
            barButtonItem_Info_Cli.Enabled = true;
            barButtonItem_Credito.Enabled = true;
            barButtonItem_Contatos.Enabled = true;
            barButtonItem_Eventos.Enabled = true;
            barButtonItem_Abrir_Fornecedor.Enabled = true;

            CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The connection is set on myCliente before any section loads.
            myCliente.Conexao = c;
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

            // The audit text and log are refreshed after all sections are loaded, on the same
            // connection, before it closes.
            Exibir_Auditoria(c);

            c.Fechar();
        }

        /// <summary>
        /// Validates every section, then saves inside one transaction. e.Sucesso is set to false
        /// after a failed check or any exception.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Salvar(object sender,
            Componentes.CALTARIXCadastroCRUD.CALTARIX_Salvar_EventArgs e)
        {
            // Each section adds its own problems to this shared list, so a single Validar call
            // reports them all together.
            _Util.Seguranca.clsRestricoes objRestricao = new _Util.Seguranca.clsRestricoes();

            myCad_Cliente_Fixo.Validar(objRestricao);
            myCad_Cliente_Geral.Validar(objRestricao);
            myCad_Cliente_Enderecos.Validar(objRestricao);
            myCad_Cliente_Vendas_Faturamento.Validar(objRestricao);
            myCad_Cliente_Qualidade.Validar(objRestricao);
            myCad_Cliente_Observacoes_Gerais.Validar(objRestricao);
            myCad_Cliente_Observacoes_Producao.Validar(objRestricao);
            myCad_Cliente_Dicionario.Validar(objRestricao);
            myCad_Cliente_Anexos.Validar(objRestricao);

            // If Validar returns false, nothing is written and neither the busy indicator nor a
            // connection is started.
            if (!objRestricao.Validar(myCliente.Codigo, myCliente.ID,
                    GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()",
                    myNome_Cadastro, null))
            {
                e.Sucesso = false;
                return;
            }

            Util.Trabalho.Iniciar();

            CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // Everything from here up to the commit runs in one transaction, so an exception
                // in any section or in the customer save rolls all of it back.
                c.Transacao_Begin();

                myCliente.Conexao = c;

                // Section Salvar calls run before myCliente.Salvar, inside the same transaction.
                myCad_Cliente_Fixo.Salvar();

                myCad_Cliente_Geral.Salvar();
                myCad_Cliente_Enderecos.Salvar();
                myCad_Cliente_Vendas_Faturamento.Salvar();
                myCad_Cliente_Qualidade.Salvar();
                myCad_Cliente_Observacoes_Gerais.Salvar();
                myCad_Cliente_Observacoes_Producao.Salvar();
                myCad_Cliente_Dicionario.Salvar();
                myCad_Cliente_Anexos.Salvar();

                // The branch is chosen by the CRUD state, not by whether myCliente.ID is empty.
                if (caltarixCadastroCRUD_Cliente.CALTARIX_Estado_Atual ==
                    Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                {
                    //Se estivermos criando, ou seja, inserindo um registro novo, salvará o registro do cliente primeiro
                    //para, no caso de erro, o mesmo possa ser removido automaticamente

                    myCliente.Salvar();

                    Objetos.clsCALTARIX_Evento_Params_Full objEventoParams = new Objetos.clsCALTARIX_Evento_Params_Full();
                    objEventoParams.Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                    objEventoParams.Info_Observacoes = myNome_Cadastro;
                    // Documento is the ID without its first two characters, so an ID of "AB123"
                    // gives "123". An ID shorter than two characters throws, and the catch then
                    // rolls back.
                    objEventoParams.Documento = myCliente.ID.Substring(2);
                    objEventoParams.Info_Chave = myCliente.ID;

                    // The creation event is recorded on the same connection, so it is committed or
                    // rolled back together with the new customer.
                    Objetos.clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, c,
                        Objetos.Eventos.eEventos.Cliente_Criado, objEventoParams);
                }
                else
                {
                    //Se estivermos alterando, emitir o evento com os dados anterior e o novo

                    DataSet objDS_Antigo;
                    DataSet objDS_Novo;

                    // For an update, Salvar also returns the data before and after the change, and
                    // both sets are attached to the altered event.
                    myCliente.Salvar(out objDS_Antigo, out objDS_Novo);

                    Objetos.clsCALTARIX_Evento_Params_Full objEventoParams = new Objetos.clsCALTARIX_Evento_Params_Full();
                    objEventoParams.Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                    objEventoParams.Info_Observacoes = myNome_Cadastro;
                    objEventoParams.Documento = myCliente.ID.Substring(2);
                    objEventoParams.Info_Chave = myCliente.ID;

                    Objetos.clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, c,
                        Objetos.Eventos.eEventos.Cliente_Alterado, objEventoParams, (List<Objetos.clsRestricoes_Item>)null, objDS_Antigo, objDS_Novo);
                }

                // Additional addresses are saved after the customer record, still inside the
                // transaction.
                myCad_Cliente_Enderecos.Salvar_Enderecos_Adicionais();

                c.Transacao_Commit(); //Liberação das tabelas

                // Locking happens only after a successful commit; after an exception the sections
                // keep their current lock state.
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
                e.Sucesso = false;

                // Rollback runs only when a transaction is open, so a failure in or before
                // Transacao_Begin does not call it.
                if (c.Em_Transacao) c.Transacao_Rollback(); //Liberação das tabelas

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed and the busy indicator turned off after success and
                // failure alike.
                c.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Unlocks every section, attachments included, and reapplies the state and country rules
        /// of both address sections.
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
        /// Starts a blank record: it disables the title bar buttons, creates a new myCliente and
        /// hands it to each section, which is then cleared and unlocked.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Novo(object sender, EventArgs e)
        {
            Limpar_Auditoria("Cadastro novo, ainda não gravado.");

            barButtonItem_Info_Cli.Enabled = false;
            barButtonItem_Credito.Enabled = false;
            barButtonItem_Contatos.Enabled = false;
            barButtonItem_Eventos.Enabled = false;
            barButtonItem_Abrir_Fornecedor.Enabled = false;

            // A new object is created so no ID or code from the last loaded customer remains on
            // the record being built.
            myCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual);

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
        /// Empties and locks every section and clears the audit text and log; myCliente itself is
        /// left as it was.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Descarregar(object sender, EventArgs e)
        {
            Limpar_Auditoria(String.Empty);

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
        /// Deletion is delegated to the business rules class, which reports failure through the
        /// returned Exception, with null meaning success. Permission and confirmation were already
        /// handled in Estado_Mudou_Antes.
        /// </summary>
        private void CaltarixCadastroCRUD_Cliente_CALTARIX_Excluir(object sender, EventArgs e)
        {
            Exception objErro;

            Negocios.Comum.Cliente.Cliente objCli_Regras = new Negocios.Comum.Cliente.Cliente(
                Util.Sessao.Sessao_Atual.ID, Util.Logon.String_Conexao);

            objErro = objCli_Regras.Excluir(GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", this.myCliente);

            if (objErro == null)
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

                // After a delete, the current customer becomes an empty object, so the title bar
                // buttons and record navigation no longer see the deleted ID or code.
                myCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual);
            }
            else
                Util.Erros.Processar_Erro(objErro);
        }

        #region Outros;
        /// <summary>
        /// Gives each section the CRUD component, attaches that component to the ribbon, places the
        /// header, links the menu entries to their controls and opens the General section.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The window icon is built from the handle of a bitmap resource.
            Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Atmos_1.GetHicon());

            // Article ID used by the help button created on the next line.
            caltarixWiki.CALTARIX_Artigo_ID = "F452418F";

            caltarixWiki.CALTARIX_Criar_Botao(this);

            // Every section receives the CRUD component before CALTARIX_Inicializar attaches it to
            // the ribbon.
            myCad_Cliente_Fixo.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;

            myCad_Cliente_Geral.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Enderecos.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Vendas_Faturamento.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Qualidade.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Observacoes_Gerais.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Observacoes_Producao.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Dicionario.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;
            myCad_Cliente_Anexos.caltarixCadastroCRUD_Cliente = caltarixCadastroCRUD_Cliente;

            caltarixCadastroCRUD_Cliente.CALTARIX_Inicializar(this.ribbonControl_Cliente);

            // After this the header is the only control in the top panel.
            xtraUserControl_Top.Controls.Clear();
            xtraUserControl_Top.Controls.Add(myCad_Cliente_Fixo);

            // A selected menu entry stays highlighted.
            accordionControl_Menu.AllowItemSelection = true;


            // Each Tag holds the control ObjItem_Click will show; an entry without a Tag would
            // pass null to _Carregar_Secao.
            accordionControlElement_Secao_Geral.Tag = myCad_Cliente_Geral;
            accordionControlElement_Secao_Log.Tag = myLog;
            accordionControlElement_Secao_Enderecos.Tag = myCad_Cliente_Enderecos;
            accordionControlElement_Secao_Venda_Faturamento.Tag = myCad_Cliente_Vendas_Faturamento;
            accordionControlElement_Secao_Qualidade.Tag = myCad_Cliente_Qualidade;
            accordionControlElement_Secao_Observacoes_Gerais.Tag = myCad_Cliente_Observacoes_Gerais;
            accordionControlElement_Secao_Observacoes_Producao.Tag = myCad_Cliente_Observacoes_Producao;
            accordionControlElement_Secao_Dicionario.Tag = myCad_Cliente_Dicionario;
            accordionControlElement_Secao_Anexos.Tag = myCad_Cliente_Anexos;

            // ObjItem_Click is called directly so the General section shows at start; it never
            // reads its EventArgs, so null is accepted.
            accordionControl_Menu.SelectElement(accordionControlElement_Secao_Geral);
            ObjItem_Click(accordionControlElement_Secao_Geral, null);
        }

        /// <summary>
        /// Shows the audit line for the loaded customer and marks the log for reload.
        /// </summary>
        private void Exibir_Auditoria(CALTARIX.ConexaoSqlClient objConexao)
        {
            try
            {
                // Any exception while loading or formatting the audit text leaves the label empty
                // rather than stopping the screen load.
                labelControl_Auditoria.Text = Objetos.clsAuditoria_Cadastro.Carregar(
                    objConexao, Objetos.clsAuditoria_Cadastro.eCadastro.Cliente, myCliente.ID).Texto();
            }
            catch
            {
                labelControl_Auditoria.Text = string.Empty;
            }

            // The log reloads now only if it is the section on screen; otherwise it waits until
            // the Log menu entry is opened.
            myLog_Pendente = true;
            Carregar_Log_Se_Pendente();
        }

        /// <summary>
        /// Used when no saved customer is on screen. It shows the given text, cancels any pending
        /// reload and empties the log by loading it with an empty ID.
        /// </summary>
        private void Limpar_Auditoria(string sTexto)
        {
            labelControl_Auditoria.Text = sTexto;

            myLog_Pendente = false;
            myLog.Carregar_Cliente(string.Empty);
        }

        /// <summary>
        /// Loads the log for myCliente.ID only when a reload is pending and the log control is the
        /// one placed in the group panel. The flag is cleared before loading, so each pending
        /// reload runs once.
        /// </summary>
        private void Carregar_Log_Se_Pendente()
        {
            if (!myLog_Pendente) return;

            if (!groupControl_Main.Controls.Contains(myLog)) return;

            myLog_Pendente = false;
            myLog.Carregar_Cliente(myCliente.ID);
        }

        /// <summary>
        /// Builds the panel title from the parent menu group and the clicked entry. For example, a
        /// parent text of Cliente and the Log entry give "Cliente - Log".
        /// </summary>
        private void ObjItem_Click(object sender, EventArgs e)
        {
            // sender must be an accordion element that has an owner element; an element with no
            // owner would throw NullReferenceException here.
            string sTitulo = ((sender as DevExpress.XtraBars.Navigation.AccordionControlElement).OwnerElement as DevExpress.XtraBars.Navigation.AccordionControlElement).Text
                + " - " + (sender as DevExpress.XtraBars.Navigation.AccordionControlElement).Text;

            _Carregar_Secao(sTitulo, sender, (sender as DevExpress.XtraBars.Navigation.AccordionControlElement).Tag as Control);

            // Called after the swap, so opening the Log entry loads any pending log.
            Carregar_Log_Se_Pendente();
        }

        /// <summary>
        /// Replaces the panel content with objControle docked to fill the panel; sender is not
        /// used.
        /// </summary>
        private void _Carregar_Secao(string sTitulo, object sender, Control objControle)
        {
            groupControl_Main.Text = sTitulo;

            // Controls.Clear removes the previous section without disposing it, so the instance
            // held in its field keeps its data for later.
            groupControl_Main.Controls.Clear();
            objControle.Dock = DockStyle.Fill;
            groupControl_Main.Controls.Add(objControle);
        }
        #endregion;

        #region Públicos;
        /// <summary>
        /// Loads the customer with ID sID and, if found, fills the screen through the CRUD
        /// component. An AcaoOnShow other than Nenhum is clicked after the form is first shown.
        /// </summary>
        public void Carregar(
            string sID,
            Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao AcaoOnShow = Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum)
        {
            CALTARIX.ConexaoSqlClient c = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);


            // This connection serves only the lookup and is closed at the end; Carregar_Tela opens
            // its own.
            myCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual, c);

            myCliente.ID = sID;

            // When the ID is not found nothing is shown and no action is queued, but myCliente is
            // still the new object holding that ID.
            if (myCliente.Carregar())
            {
                caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();

                if (AcaoOnShow != Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum)
                {
                    // Each call adds another Shown handler, so calling Carregar twice before the
                    // form is shown queues two clicks.
                    this.Shown += (s, e) =>
                    {
                        caltarixCadastroCRUD_Cliente
                            .CALTARIX_Executar_Clique_Botao(AcaoOnShow);
                    };
                }
            }

            c.Fechar();
        }

        /// <summary>
        /// Queues a click on Novo for when the form is first shown, after the header focus handler.
        /// </summary>
        public void Novo()
        {
            this.Shown += (s, e) =>
            {
                this.caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Clique_Botao(Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Novo);
            };
        }

        /// <summary>
        /// Queues a click on Novo, then fills the header, the General section and the NF-e email
        /// from the supplier.
        /// </summary>
        public void Novo_Do_Fornecedor(Objetos.clsFornecedor fornecedor)
        {
            this.Shown += (s, e) =>
            {
                this.caltarixCadastroCRUD_Cliente.CALTARIX_Executar_Clique_Botao(Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Novo);

                // If the Novo click was refused, for example by the creation permission check,
                // nothing is filled.
                if (this.caltarixCadastroCRUD_Cliente.CALTARIX_Estado_Atual !=
                      Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                    return;

                this.myCad_Cliente_Fixo.Preencher_Do_Fornecedor(fornecedor);
                this.myCad_Cliente_Geral.Preencher_Do_Fornecedor(fornecedor);
                this.myCad_Cliente_Vendas_Faturamento.Preencher_Email_NFe(fornecedor.Email_NFe);
            };
        }
        #endregion;
    }
}
