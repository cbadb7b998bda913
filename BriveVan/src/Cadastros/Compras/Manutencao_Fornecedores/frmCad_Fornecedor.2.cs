/*
 * Drives the supplier maintenance screen, where eight section user controls edit one shared
 * clsFornecedor record. The header section sits in the top panel, and the other sections are
 * swapped into the main group when their menu element is clicked. A CRUD component owns the
 * toolbar and raises events for search, new, edit, duplicate, load, save, delete and unload; the
 * handlers here load, clear, lock or unlock every section and replace myFornecedor when a record
 * is searched, created or loaded. Each modifying button's permission is checked before it acts.
 * Saving validates all sections, then writes them and the record in one transaction, logs a
 * created or changed event and may run a configured stored procedure. Carregar and Novo, called
 * before the form is shown, open a given supplier or start a new one once it appears.
 */
using CALTARIX.Extensions;
using CALTARIX.Resources;
using CALTARIX;
using BriveVan.CRM.CRM.Contatos;
using BriveVan.CRM.FollowUp;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using DevExpress.XtraBars;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using System;
using System.Reflection;
using System.Windows.Forms;
using Util;

using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Componentes.CALTARIXEndereco_Completo;
using BriveVan.Componentes.CALTARIXBuscar_CNPJ_Receita_WS;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public partial class frmCad_Fornecedor : FluentDesignForm
    {
        #region [ LOCAL ]{ VARIÁVEIS }

        /// <summary>
        /// Screen label passed to permission and save validation, and stored as the observation
        /// text of the logged events.
        /// </summary>
        private const String myNome_Cadastro = "Cadastro de Fornecedor";

        /// <summary>
        /// The record every section edits. Search, new and load replace this reference and hand the
        /// new instance to the sections, so each replacement must be followed by giving it to every
        /// section again.
        /// </summary>
        private Objetos.clsFornecedor myFornecedor = new Objetos.clsFornecedor(Sessao.Sessao_Atual);

        /// <summary>
        /// Header section. It is always docked in the top panel and focused when the form is shown,
        /// and it raises the search, supplier-type and CNPJ lookup events that the constructor
        /// relays.
        /// </summary>
        private uscCad_Fornecedor_Fixo myCad_Fornecedor_Fixo = new uscCad_Fornecedor_Fixo();

        /// <summary>
        /// Each section instance is created once with the form and reused. Switching menu sections
        /// only reparents it, so unsaved values survive moving between sections.
        /// </summary>
        private uscCad_Fornecedor_Geral myCad_Fornecedor_Geral = new uscCad_Fornecedor_Geral();

        private uscCad_Fornecedor_Financeiro myCad_Fornecedor_Financeiro = new uscCad_Fornecedor_Financeiro();

        private uscCad_Fornecedor_Outros_Dados myCad_Fornecedor_Outros_Dados = new uscCad_Fornecedor_Outros_Dados();

        private uscCad_Fornecedor_Observacoes myCad_Fornecedor_Observacoes_Gerais = new uscCad_Fornecedor_Observacoes();

        private uscCad_Fornecedor_Profissional myCad_Fornecedor_Profissional = new uscCad_Fornecedor_Profissional();

        private uscCad_Fornecedor_Resumo myCad_Fornecedor_Resumo = new uscCad_Fornecedor_Resumo();

        private uscCad_Fornecedor_Dicionario myCad_Fornecedor_Dicionario = new uscCad_Fornecedor_Dicionario();
        #endregion

        #region [ LOCAL ]{ CONSTRUTORES }

        /// <summary>
        /// InitializeComponent must run first because it creates the CRUD component, the buttons
        /// and the menu elements that the handlers below subscribe to. Inicializar_Componentes runs
        /// last, after all handlers are attached, so showing the first section happens on a fully
        /// wired form.
        /// </summary>
        public frmCad_Fornecedor()
        {

            this.InitializeComponent();

            // Shown handlers run in subscription order, so this focus runs before any button click
            // queued later by Carregar or Novo.
            this.Shown += (s, e) =>
            {
                myCad_Fornecedor_Fixo.Focus();
            };

            //[ Eventos do usuarioControl: myCad_Fornecedor_Fixo ] ********************************
            myCad_Fornecedor_Fixo.CALTARIX_Procurar += (s, e) =>
            {
                // Header search requests are forwarded, with their arguments, to the CRUD
                // component.
                caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Procurar(e);
            };

            // Supplier type and commercial state are kept in step between the header and the
            // general section: each side's change event writes the value into the other.
            myCad_Fornecedor_Fixo.CALTARIX_Alterou_Tipo_Fornecedor += this.MyCad_Fornecedor_Fixo_CALTARIX_Alterou_Tipo_Fornecedor;

            myCad_Fornecedor_Fixo.CALTARIX_Consultou_CNPJ += this.MyCad_Fornecedor_Fixo_CALTARIX_Consultou_CNPJ;


            myCad_Fornecedor_Geral.CALTARIX_Estado_Mudou += this.MyCad_Fornecedor_Geral_CALTARIX_Estado_Mudou;
            //[ Eventos do usuarioControl: myCad_Fornecedor_Fixo ] ********************************

            //[ Eventos do usuarioControl: caltarixCadastroCRUD_Fornecedor ] ****************************
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Descarregar += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Descarregar;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Novo += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Novo;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Editar += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Editar;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Salvar += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Salvar;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Carregar_Tela += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Carregar;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Excluir += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Excluir;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Procurar += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Procurar;

            // Raised before a button acts. The handler may set Cancelar to refuse the action when
            // the user lacks the right.
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Estado_Mudou_Antes += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Antes;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Duplicar += this.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Duplicar;
            //[ Eventos do usuarioControl: caltarixCadastroCRUD_Fornecedor ] ****************************



            //[ Eventos das seções dos campos dinamicos das telas ]*********************************
            accordionControlElement_Secao_Geral.Click += this.ObjItem_Click;

            // All seven section elements share ObjItem_Click, which finds the section to show
            // through the element's Tag set in Inicializar_Componentes.
            accordionControlElement_Secao_Outros_Dados.Click += this.ObjItem_Click;

            accordionControlElement_Secao_Profissional.Click += this.ObjItem_Click;

            accordionControlElement_Secao_Financeiro.Click += this.ObjItem_Click;


            accordionControlElement_Secao_Resumo.Click += this.ObjItem_Click;

            accordionControlElement_Secao_Observacoes_Gerais.Click += this.ObjItem_Click;

            accordionControlElement_Secao_Dicionario.Click += this.ObjItem_Click;
            //[ Eventos das seções dos campos dinamicos das telas ]*********************************

            barButtonItem_Contatos.ItemClick += (s, e) =>
            {
                //Contatos
                if (myFornecedor != null && !String.IsNullOrEmpty(myFornecedor.ID))
                {
                    // The busy indicator stays on while the contacts form is built and loaded, and
                    // is cleared before ShowDialog so it is off while the modal dialog is open.
                    Trabalho.Iniciar(true);
                    // The using block disposes the dialog once ShowDialog returns.
                    using (frmManutencao_Fornecedores_Contatos objForm = new frmManutencao_Fornecedores_Contatos())
                    {
                        // The dialog receives the same record instance, with its current ID.
                        objForm.Fornecedor = myFornecedor;
                        objForm.StartPosition = FormStartPosition.CenterScreen;

                        // Loads the dialog's data while the busy indicator is still on.
                        objForm.Carregar();

                        Trabalho.Descansar();
                        objForm.ShowDialog();
                    }
                }
                else
                {
                    // Reached when no saved record is open, for example right after Duplicar
                    // clears the ID. Only the load-screen handler turns the button back on.
                    barButtonItem_Contatos.Enabled = false;
                }
            };

            // Same guard as the contacts button: the events browser opens only for a record with
            // an ID.
            barButtonItem_Eventos.ItemClick += (s, e) =>
            {
                //Eventos CRM e FollowUp
                if (myFornecedor != null && !String.IsNullOrEmpty(myFornecedor.ID))
                {
                    Trabalho.Iniciar(true);

                    // The browser gets the record in its constructor, so there is no separate load
                    // call before the indicator is cleared.
                    using (frmEvento_FollowUp_Browser objForm = new frmEvento_FollowUp_Browser(myFornecedor))
                    {
                        Trabalho.Descansar();
                        objForm.ShowDialog();
                    }
                }
                else
                {
                    // Like the contacts button, this one disables itself when no saved ID exists
                    // and is re-enabled only on load.
                    barButtonItem_Eventos.Enabled = false;
                }
            };


            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Turns the loaded supplier into a copy. ID and code are cleared on the shared record and
        /// in the header, while every other field value stays in the sections, which are unlocked
        /// for editing. The sections still point at the same record instance, so nothing is
        /// reassigned.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Duplicar(object sender, EventArgs e)
        {            
            // With the ID empty, the contacts and events buttons disable themselves if clicked
            // until a record is loaded again.
            myFornecedor.ID = String.Empty;

            myFornecedor.Codigo = String.Empty;

            myCad_Fornecedor_Fixo.Codigo = String.Empty;
           

            //Toda vez que for ADICIONAR eles são desbloqueados apenas para leitura. Jogo a decisão de bloquear ou não ao grupo de do usuário que criou o cadastro. Faço após salvar, e faço no processo inLine.
            Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, false);

            //Poe o brasil por padrão no endereço
            myCad_Fornecedor_Geral.Ajustar_Estado_Pais();
        }

        /// <summary>
        /// Permission gate run before the CRUD component carries out a button. Each modifying
        /// button maps to one right code and type, and a failed validation sets Cancelar.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Antes(object sender, CALTARIXCad_Estado_Antes_EventArgs e)
        {
            //Validando o acesso.
            clsRestricoes objRestricoes = new clsRestricoes();
            // Buttons with no case here, such as search, add no rule, so Count stays
            // 0 and no permission check is made.
            switch (e.Botao_Pressionado)
            {
                //Pode Modificar
                case CALTARIXCadastroCRUD.eBotao.Novo:
                    objRestricoes.Adicionar(global::BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADFOR_NOVO");

                    break;
          

                // Novo_P and Duplicar require the same creation right as Novo.
                case CALTARIXCadastroCRUD.eBotao.Novo_P:
                case CALTARIXCadastroCRUD.eBotao.Duplicar:
                    objRestricoes.Adicionar(global::BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADFOR_NOVO");

                    break;

                case CALTARIXCadastroCRUD.eBotao.Editar:
                    objRestricoes.Adicionar(global::BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADFOR_EDITAR");

                    break;

                case CALTARIXCadastroCRUD.eBotao.Excluir:
                    objRestricoes.Adicionar(global::BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_CADFOR_EXCLUIR");

                    break;
            }

            // Validar receives the record's code and ID, a source text made of the form's full
            // type name and this method's name (ending in
            // ".frmCad_Fornecedor.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Antes()"),
            // and the screen label.
            if (objRestricoes.Count > 0)
            {
                //Valida as permissoes
                if (!objRestricoes.Validar(myFornecedor.Codigo, myFornecedor.ID, base.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro))
                {
                    // Only a failed check writes Cancelar; a passing check leaves it as it came.
                    e.Cancelar = true;
                }
            }

            objRestricoes = null;
        }



        /// <summary>
        /// Fills the general section's commercial address from the CNPJ lookup result relayed by
        /// the header, with municipio going to Cidade. Address fields not listed here are not
        /// touched.
        /// </summary>
        private void MyCad_Fornecedor_Fixo_CALTARIX_Consultou_CNPJ(object sender, CALTARIX_Consultou_CNPJ_EventArg e)
        {
            myCad_Fornecedor_Geral.Endereco_Comercial.Logradouro = e.Retorno.logradouro;
            myCad_Fornecedor_Geral.Endereco_Comercial.Numero = e.Retorno.numero;
            myCad_Fornecedor_Geral.Endereco_Comercial.Bairro = e.Retorno.bairro;
            myCad_Fornecedor_Geral.Endereco_Comercial.CEP = e.Retorno.cep;
            myCad_Fornecedor_Geral.Endereco_Comercial.Complemento = e.Retorno.complemento;
            myCad_Fornecedor_Geral.Endereco_Comercial.Cidade = e.Retorno.municipio;
            myCad_Fornecedor_Geral.Endereco_Comercial.UF = e.Retorno.uf;
        }

        /// <summary>
        /// A state change in the general section's address is copied to the header's commercial UF.
        /// </summary>
        private void MyCad_Fornecedor_Geral_CALTARIX_Estado_Mudou(object sender, BriveVan.Componentes.CALTARIXEndereco_Completo.CALTARIX_Estado_Mudou_EventArgs e)
        {
            myCad_Fornecedor_Fixo.UF_Comercial = e.Estado_Novo;
        }

        /// <summary>
        /// The header's new supplier type is mirrored into the general section.
        /// </summary>
        private void MyCad_Fornecedor_Fixo_CALTARIX_Alterou_Tipo_Fornecedor(object sender, CALTARIX_Alterou_Tipo_Fornecedor_EventArg e)
        {
            myCad_Fornecedor_Geral.Tipo_Fornecedor = e.Tipo_Fornecedor_Novo;
        }



        /// <summary>
        /// Loads a supplier according to where the search came from. On success, the loaded object
        /// replaces myFornecedor and Carregado_Com_Sucesso is set true. On failure, myFornecedor
        /// keeps the previous record and the flag is not written.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Procurar(object sender, CALTARIXCad_Busca_EventArgs e)
        {
            // Stays null until the search panel returns a choice or a shortcut creates one.
            clsFornecedor objFornecedor = null;

            switch (e.Origem_Solicitacao)
            {
                case CALTARIXCad_Busca_EventArgs.eModo_Busca.Painel:
                    {
                        // The panel returns the chosen supplier through the out parameter. When it
                        // returns false, nothing is loaded and the busy indicator is never
                        // started.
                        if (Formularios.Exibir_Buscar_Fornecedor(out objFornecedor))
                        {
                            Trabalho.Iniciar(true);

                            // Each load opens its own connection and closes it once loading ends.
                            // The loaded record keeps that closed connection, and later loads and
                            // the save assign fresh ones.
                            ConexaoSqlClient oCnn = new ConexaoSqlClient(Logon.String_Conexao);
                            objFornecedor.Conexao = oCnn;

                            //Carrego
                            if (objFornecedor.Carregar())
                            {
                                myFornecedor = objFornecedor;
                                e.Carregado_Com_Sucesso = true;
                            }

                            oCnn.Fechar();
                            oCnn = null;

                            Trabalho.Descansar();
                        }

                        break;
                    }

                // F2 loads the supplier whose code arrived with the request in Codigo_1.
                case CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_F2_Fornecedor_1:
                    {
                        Trabalho.Iniciar(true);

                        ConexaoSqlClient oCnn = new ConexaoSqlClient(Logon.String_Conexao);
                        // A fresh object is used, so a failed load leaves myFornecedor untouched.
                        objFornecedor = new Objetos.clsFornecedor(Sessao.Sessao_Atual, oCnn);
                        objFornecedor.Codigo = e.Codigo_1;

                        //Carrego
                        if (objFornecedor.Carregar_Por_Codigo())
                        {
                            myFornecedor = objFornecedor;
                            e.Carregado_Com_Sucesso = true;
                        }

                        oCnn.Fechar();
                        oCnn = null;

                        Trabalho.Descansar();

                        break;
                    }

                // F3, F4, F5 and Alt+F2 move from the open record's code to the next, previous,
                // last or first supplier respectively.
                case CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_F3_Fornecedor_1:
                case CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_F4_Fornecedor_1:
                case CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_F5_Fornecedor_1:

                case CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_AltF2_Fornecedor_1:
                    {
                        Trabalho.Iniciar(true);


                        ConexaoSqlClient oCnn = new ConexaoSqlClient(Logon.String_Conexao);
                        objFornecedor = new Objetos.clsFornecedor(Sessao.Sessao_Atual, oCnn);




                        // Reads from the record still open on screen; myFornecedor is replaced
                        // only if the directional load below succeeds.
                        objFornecedor.Codigo = myFornecedor.Codigo;

                        // With no record open the code is blank, so the directional load starts
                        // from "000000" instead of an empty code.
                        if (objFornecedor.Codigo.IsNullOrWhiteSpace()) objFornecedor.Codigo = "000000";

                        // Proximo is only the initial value. The outer case admits just these four
                        // modes, and the inner switch sets the direction for each of them.
                        clsFornecedor.eFOR_Carregar_Codigo_Direcional direcional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Proximo;

                        switch (e.Origem_Solicitacao)
                        {
                            case (CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_F3_Fornecedor_1):
                                direcional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Proximo;
                                break;
                            case (CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_F4_Fornecedor_1):
                                direcional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Anterior;
                                break;

                            case (CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_F5_Fornecedor_1):
                                direcional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Ultimo;
                                break;

                            case (CALTARIXCad_Busca_EventArgs.eModo_Busca.Atalho_AltF2_Fornecedor_1):
                                direcional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Primeiro;
                                break;
                        }


                        //Carrego
                        if (objFornecedor.Carregar_Por_Codigo(direcional))
                        {
                            myFornecedor = objFornecedor;
                            e.Carregado_Com_Sucesso = true;
                        }

                        oCnn.Fechar();
                        oCnn = null;

                        Trabalho.Descansar();

                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the screen from myFornecedor after search or Carregar has replaced it. The top
        /// buttons are enabled because a saved record exists, and each section in turn is given the
        /// record, reloads its data and is locked read-only.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Carregar(object sender, EventArgs e)
        {
            barButtonItem_Contatos.Enabled = true;
            barButtonItem_Eventos.Enabled = true;

            // One connection reaches every section load through myFornecedor.Conexao and is closed
            // after the last section.
            ConexaoSqlClient objCnn = new ConexaoSqlClient(Logon.String_Conexao);
            myFornecedor.Conexao = objCnn;




            //SEMPRE DEVE SER CARREGADO CASO ALGUEM TENHA ALTERADO
            myCad_Fornecedor_Fixo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Fixo.Carregar();
            // Loaded sections stay locked until Editar or Duplicar unlocks them.
            Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);
            ///--------------------------------------------------------



            //SEMPRE DEVE SER CARREGADO CASO ALGUEM TENHA ALTERADO
            myCad_Fornecedor_Geral.Fornecedor = myFornecedor;
            myCad_Fornecedor_Geral.Carregar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);
            ///--------------------------------------------------------




            //SEMPRE CARREGA
            myCad_Fornecedor_Outros_Dados.Fornecedor = myFornecedor;
            myCad_Fornecedor_Outros_Dados.Carregar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);
            ///--------------------------------------------------------


            //SEMPRE CARREGA
            myCad_Fornecedor_Observacoes_Gerais.Fornecedor = myFornecedor;
            myCad_Fornecedor_Observacoes_Gerais.Carregar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);
            ///--------------------------------------------------------



            //SEMPRE CARREGA
            myCad_Fornecedor_Financeiro.Fornecedor = myFornecedor;
            myCad_Fornecedor_Financeiro.Carregar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);
            ///--------------------------------------------------------

            //Profissional
            myCad_Fornecedor_Profissional.Fornecedor = myFornecedor;
            myCad_Fornecedor_Profissional.Carregar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);
            ///--------------------------------------------------------




            //Dicionario
            myCad_Fornecedor_Dicionario.Fornecedor = myFornecedor;
            myCad_Fornecedor_Dicionario.Carregar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);
            ///--------------------------------------------------------



            //Resumo
            myCad_Fornecedor_Resumo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Resumo.Carregar();
            // Summary is loaded last, after every other section has received the same record.
            Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);
            ///--------------------------------------------------------


            objCnn.Fechar();
        }

        /// <summary>
        /// Validates every section, then saves all of them and the record in one transaction.
        /// e.Sucesso is set false when validation fails or any step inside the try throws.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Salvar(object sender, CALTARIX_Salvar_EventArgs e)
        {
            //Validando.
            clsRestricoes restricoes = new clsRestricoes();

            // All eight sections add their problems to one restriction list, so the single Validar
            // call below decides for the whole screen.
            myCad_Fornecedor_Fixo.Validar(restricoes);

            myCad_Fornecedor_Geral.Validar(restricoes);

            myCad_Fornecedor_Outros_Dados.Validar(restricoes);

            myCad_Fornecedor_Profissional.Validar(restricoes);

            myCad_Fornecedor_Observacoes_Gerais.Validar(restricoes);

            myCad_Fornecedor_Financeiro.Validar(restricoes);

            myCad_Fornecedor_Dicionario.Validar(restricoes);

            myCad_Fornecedor_Resumo.Validar(restricoes);



            // Nothing is written when this check fails; the connection is not even opened.
            if (!restricoes.Validar(myFornecedor.Codigo, myFornecedor.ID, base.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro))
            {
                e.Sucesso = false;
            }
            else
            {
                //SALVANDO...
                Trabalho.Iniciar(true);

                // Opened only after validation passes, and closed in finally on every path.
                ConexaoSqlClient oCnn = new ConexaoSqlClient(Logon.String_Conexao);

                try
                {
                    // Everything from the section saves through the event logging runs inside this
                    // transaction, so an exception before the commit rolls all of it back.
                    oCnn.Transacao_Begin();

                    // Set before the section saves, so the record carries the transactional
                    // connection while they run.
                    myFornecedor.Conexao = oCnn;

                    //Controlador
                    myCad_Fornecedor_Fixo.Salvar();
                    //Seção Geral
                    myCad_Fornecedor_Geral.Salvar();
                    //Seção Outros
                    myCad_Fornecedor_Outros_Dados.Salvar();
                    //Seção Obs gerais
                    myCad_Fornecedor_Observacoes_Gerais.Salvar();
                    //Financeiro 
                    myCad_Fornecedor_Financeiro.Salvar();
                    //Profissional
                    myCad_Fornecedor_Profissional.Salvar();
                    //Dicionario
                    myCad_Fornecedor_Dicionario.Salvar();

                    //Evento
                    if (caltarixCadastroCRUD_Fornecedor.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                    {
                        //Salvo... 
                        myFornecedor.Salvar();


                        //Notificacao depois que salva tudo!
                        clsCALTARIX_Evento_Params_Full objParam1 = new clsCALTARIX_Evento_Params_Full();
                        // The source text is the form's full type name plus this method's name, as
                        // in the permission check.
                        objParam1.Fonte = base.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                        objParam1.Info_Observacoes = myNome_Cadastro;
                        // Documento is the ID without its first two characters. An ID shorter than
                        // two characters throws here, and the catch below turns that into a
                        // rollback and a failed save.
                        objParam1.Documento = myFornecedor.ID.Substring(2);

                        objParam1.Info_Chave = myFornecedor.ID;

                        // Logged on the transactional connection, so the event commits or rolls
                        // back together with the record.
                        clsCALTARIX_Evento.Registrar_Evento(Sessao.Sessao_Atual, oCnn, Objetos.Eventos.eEventos.Fornecedor_Criado, objParam1);
                    }
                    else
                    {
                        // The Salvar overload below returns two data sets through these out
                        // parameters, and both are passed with the Fornecedor_Alterado event.
                        System.Data.DataSet objDS_Anterior;
                        System.Data.DataSet objDS_Atual;

                        //Salvo... 
                        myFornecedor.Salvar(out objDS_Anterior, out objDS_Atual);

                        //Notificacao depois que salva tudo!
                        clsCALTARIX_Evento_Params_Full objParam1 = new clsCALTARIX_Evento_Params_Full();
                        objParam1.Fonte = base.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                        objParam1.Info_Observacoes = myNome_Cadastro;
                        objParam1.Documento = myFornecedor.ID.Substring(2);
                        objParam1.Info_Chave = myFornecedor.ID;

                        clsCALTARIX_Evento.Registrar_Evento(Sessao.Sessao_Atual, oCnn, Objetos.Eventos.eEventos.Fornecedor_Alterado, objParam1, null,  objDS_Anterior, objDS_Atual);
                    }


                    // The commit comes before the post-save procedure, so that procedure's outcome
                    // cannot undo the saved record.
                    oCnn.Transacao_Commit(false);


                    // The parameter ERP_CAD_FORN_SALVAR_SP_FLUXO_APOS names an optional stored
                    // procedure. It runs only if the parameter loads and its upper-cased value
                    // equals the one procedure name accepted here.
                    clsParametro objParametro = new clsParametro(Sessao.Sessao_Atual, oCnn);
                    objParametro.ID = "ERP_CAD_FORN_SALVAR_SP_FLUXO_APOS";
                    if (objParametro.Carregar())
                    {
                        if (objParametro.Valor.ToUpper() == "SP_FLUXO_CADASTRO_FORNECEDOR_SALVAR_APOS_V01")
                        {
                            Stored_Procedure objSp = new Stored_Procedure(objParametro.Valor);
                            // The procedure receives the session ID, the supplier ID and an insert
                            // flag that is true only when the CRUD state is Novo.
                            objSp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Sessao.Sessao_Atual.ID);
                            objSp.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, myFornecedor.ID);

                            if (caltarixCadastroCRUD_Fornecedor.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                                objSp.Adicionar_Parametro("@insert", System.Data.SqlDbType.Bit, true);
                            else
                                objSp.Adicionar_Parametro("@insert", System.Data.SqlDbType.Bit, false);

                            // Procedure errors are reported here and never reach the outer catch,
                            // so the save still counts as successful and the sections are still
                            // locked.
                            try
                            {
                                oCnn.Executar_Stored_Procedure(objSp);
                            }
                            catch (Exception ex)
                            {
                                Erros.Processar_Erro(ex, null);
                            }
                        }
                    }



                    // Sections are locked again only after every step above succeeded. If anything
                    // throws first, they stay editable.
                    Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);

                    Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);

                    Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);

                    Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);

                    Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);

                    Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);

                    Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);

                    Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);


                }
                catch (Exception ex)
                {
                    // Rolls back only while the transaction is still open. An error after the
                    // commit, for example while loading the parameter, reports failure without
                    // undoing the saved data.
                    e.Sucesso = false;

                    //Rollback ....
                    if (oCnn.Em_Transacao) oCnn.Transacao_Rollback();

                    Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // Runs on both the success and failure paths, releasing the connection and
                    // clearing the busy indicator.
                    oCnn.Fechar();

                    Trabalho.Descansar();
                }
            }
        }

        /// <summary>
        /// Unlocks every section for editing the loaded record. Neither the record nor the section
        /// values are reloaded.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Editar(object sender, EventArgs e)
        {
            //Toda vez que for ADICIONAR eles são desbloqueados apenas para leitura. Jogo a decisão de bloquear ou não ao grupo de do usuário que criou o cadastro. Faço após salvar, e faço no processo inLine.
            Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, false);

            Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, false);

            // Re-applies the general section's state and country handling after unlocking, as
            // Duplicar does.
            myCad_Fornecedor_Geral.Ajustar_Estado_Pais();
        }

        /// <summary>
        /// Starts a blank supplier. A new record replaces myFornecedor, each section is given it,
        /// cleared and unlocked, and the contacts and events buttons are disabled because no saved
        /// ID exists yet.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Novo(object sender, EventArgs e)
        {
            //Novo Estado
            barButtonItem_Contatos.Enabled = false;
            barButtonItem_Eventos.Enabled = false;

            // Created without a connection; the save assigns one.
            myFornecedor = new Objetos.clsFornecedor(Sessao.Sessao_Atual);

            //Sempre Limpa/Destravada
            myCad_Fornecedor_Fixo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Fixo.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, false);

            //Sempre Limpa/Destravada
            myCad_Fornecedor_Geral.Fornecedor = myFornecedor;
            myCad_Fornecedor_Geral.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, false);

            //Sempre Limpa/Destravada
            myCad_Fornecedor_Outros_Dados.Fornecedor = myFornecedor;
            myCad_Fornecedor_Outros_Dados.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, false);


            //Sempre Limpa/Destravada
            myCad_Fornecedor_Observacoes_Gerais.Fornecedor = myFornecedor;
            myCad_Fornecedor_Observacoes_Gerais.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, false);



            //Sempre Limpa/Destravada
            myCad_Fornecedor_Financeiro.Fornecedor = myFornecedor;
            myCad_Fornecedor_Financeiro.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, false);


            //Dicoinario
            myCad_Fornecedor_Dicionario.Fornecedor = myFornecedor;
            myCad_Fornecedor_Dicionario.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, false);


            //Profissional
            myCad_Fornecedor_Profissional.Fornecedor = myFornecedor;
            myCad_Fornecedor_Profissional.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, false);

            //Resumo
            myCad_Fornecedor_Resumo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Resumo.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, false);
        }

        /// <summary>
        /// Clears and locks every section. myFornecedor is not replaced, so it still holds the last
        /// record until a search, new or load replaces it.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Descarregar(object sender, EventArgs e)
        {
            //Sempre Limpa/Travada
            myCad_Fornecedor_Fixo.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);

            //Sempre Limpa/Travada
            myCad_Fornecedor_Geral.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);

            //Sempre Limpa/Travada
            myCad_Fornecedor_Outros_Dados.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);


            //Sempre Limpa/Travada
            myCad_Fornecedor_Observacoes_Gerais.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);



            //Sempre Limpa/Travada
            myCad_Fornecedor_Financeiro.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);


            //Dicoinario
            myCad_Fornecedor_Dicionario.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);


            //Profissional
            myCad_Fornecedor_Profissional.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);

            //Resumo
            myCad_Fornecedor_Resumo.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);
        }

        /// <summary>
        /// Performs the same clear-and-lock as Descarregar. This handler does no database work; it
        /// only resets the screen.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Excluir(object sender, EventArgs e)
        {
            //Sempre Limpa/travada
            myCad_Fornecedor_Fixo.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);

            //Sempre Limpa/travada
            myCad_Fornecedor_Geral.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);

            //Sempre Limpa/travada
            myCad_Fornecedor_Outros_Dados.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);


            //Sempre Limpa/travada
            myCad_Fornecedor_Observacoes_Gerais.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);



            //Sempre Limpa/travada
            myCad_Fornecedor_Financeiro.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);


            //Dicoinario
            myCad_Fornecedor_Dicionario.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);


            //Profissional
            myCad_Fornecedor_Profissional.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);

            //Resumo
            myCad_Fornecedor_Resumo.Limpar();
            Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);
        }

        #endregion

        #region [ LOCAL ] { MÉTODOS }
        /// <summary>
        /// Connects the sections to the CRUD component and builds the layout. Every section gets
        /// the CRUD component, the component builds its buttons on the ribbon, the header goes into
        /// the top panel, and each menu element's Tag points at its section. It ends by selecting
        /// and showing Dados Gerais.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Logo...
            this.Icon = System.Drawing.Icon.FromHandle(Icones_48.Atmos_1.GetHicon());

            //Apontando os contexto dos coomponentes.
            myCad_Fornecedor_Fixo.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            // Every section holds the same CRUD component, starting with the header on the line
            // above.
            myCad_Fornecedor_Geral.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Outros_Dados.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Observacoes_Gerais.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Financeiro.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Dicionario.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Profissional.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Resumo.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;


            //Botões do container....
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Inicializar(this.ribbonControl_Produto);


            //Inicializando o formulario...............................
            //TOP
            xtraUserControl_Top.Controls.Clear();
            // The header is the only control in the top panel; Clear runs first to remove anything
            // already there.
            xtraUserControl_Top.Controls.Add(myCad_Fornecedor_Fixo);
            //TOP


            //Objetos do menu
            accordionControl_Menu.AllowItemSelection = true;
            // ObjItem_Click casts Tag to Control, so every element wired to it needs its section
            // here. A missing Tag would fail when the section is docked.
            accordionControlElement_Secao_Geral.Tag = myCad_Fornecedor_Geral;
            accordionControlElement_Secao_Outros_Dados.Tag = myCad_Fornecedor_Outros_Dados;
            accordionControlElement_Secao_Observacoes_Gerais.Tag = myCad_Fornecedor_Observacoes_Gerais;
            accordionControlElement_Secao_Financeiro.Tag = myCad_Fornecedor_Financeiro;

            accordionControlElement_Secao_Dicionario.Tag = myCad_Fornecedor_Dicionario;
            accordionControlElement_Secao_Profissional.Tag = myCad_Fornecedor_Profissional;

            accordionControlElement_Secao_Resumo.Tag = myCad_Fornecedor_Resumo;



            accordionControl_Menu.SelectElement(accordionControlElement_Secao_Geral);
            // Called directly with null event args, which ObjItem_Click never reads, to show the
            // general section at start.
            ObjItem_Click(accordionControlElement_Secao_Geral, null);
        }

        #endregion

        #region [ EVENTOS  ]{ MÉTODOS }
        private void ObjItem_Click(object sender, EventArgs e)
        {
            // The title joins the parent group's text and the element's text; for the general
            // element this gives "Seções - Dados Gerais".
            String sSecao = (sender as AccordionControlElement).OwnerElement.Text + " - " + (sender as AccordionControlElement).Text;

            this._Carregar_Secao(sSecao, sender, (sender as AccordionControlElement).Tag as Control);
        }

        /// <summary>
        /// Replaces the main group's content with one section. Clear only detaches the previous
        /// section, which stays alive in its field with its values, and the new one is docked to
        /// fill the group.
        /// </summary>
        private void _Carregar_Secao(String sTitulo, Object sender, Control objControle)
        {
            //Carega na tela o que for clicado...
            groupControl_Main.Text = sTitulo;
            groupControl_Main.Controls.Clear();

            objControle.Dock = DockStyle.Fill;

            groupControl_Main.Controls.Add(objControle);
        }

        /// <summary>
        /// Opens the supplier with ID sID before the form is displayed. If it loads, the CRUD
        /// component's load-screen event fills the sections, and any requested button action is
        /// queued to run once the form is shown. If loading fails, no sections are filled and
        /// AcaoOnShow is ignored.
        /// </summary>
        public void Carregar(String sID, CALTARIXCadastroCRUD.eBotao AcaoOnShow = CALTARIXCadastroCRUD.eBotao.Nenhum)
        {
            ConexaoSqlClient oCnn = new ConexaoSqlClient(Logon.String_Conexao);
            // The new record replaces myFornecedor even when loading fails, so after a failure the
            // form holds an unloaded record carrying this ID.
            myFornecedor = new clsFornecedor(Sessao.Sessao_Atual, oCnn);
            myFornecedor.ID = sID;
            if (myFornecedor.Carregar())
            {
                caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();

                if (AcaoOnShow != CALTARIXCadastroCRUD.eBotao.Nenhum)
                {
                    // Added after the constructor's Shown handler, so the header gets focus before
                    // the button is clicked.
                    this.Shown += (s, e) =>
                    {
                        caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Clique_Botao(AcaoOnShow);
                    };
                }
            }

            // Closed after the screen has loaded; later loads and saves open their own
            // connections.
            oCnn.Fechar();
        }

        /// <summary>
        /// Queues a click on Novo for the form's first display, so it opens with a blank supplier.
        /// Shown fires only once, so this must be called before the form is shown for the click to
        /// happen.
        /// </summary>
        public void Novo()
        {
            this.Shown += (s, e) =>
            {
                caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Clique_Botao(CALTARIXCadastroCRUD.eBotao.Novo);
            };
        }
        #endregion
    }
}
