/*
 * Drives a supplier record screen through the CRUD component created by the designer. A fixed
 * header control sits in the top strip, and one of seven section controls or the log control at a
 * time fills the main group. Each accordion element carries its control in its Tag. The component
 * raises events for new, edit, search, load, save, delete, unload and duplicate, and the handlers
 * point every section at the shared myFornecedor instance, then call Limpar, Carregar, Validar or
 * Salvar on each section and set its Bloquear_Controles flag. Saving runs in one transaction that
 * also records an event, and after the commit it may run a stored procedure chosen by a parameter.
 * The log loads lazily, only when its section is actually on screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.CRM.FollowUp;
using BriveVan._Painel_Controle.Eventos;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using static BriveVan.Componentes.CALTARIXEndereco_Completo;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public partial class frmCad_Fornecedor : FluentDesignForm
    {
        /// <summary>
        /// Passed as the screen name to every restriction check, and stored as Info_Observacoes on
        /// the events recorded when saving.
        /// </summary>
        private const string myNome_Cadastro = "Cadastro de Fornecedor";

        /// <summary>
        /// Set to true by Exibir_Auditoria once a supplier is loaded. Carregar_Log_Se_Pendente
        /// clears it when the log is actually fetched, and Limpar_Auditoria clears it without
        /// fetching.
        /// </summary>
        private bool myLog_Pendente;

        /// <summary>
        /// The supplier shared by every section. Search, Novo and the public Carregar replace this
        /// reference rather than change it, so the sections keep the old instance until a handler
        /// assigns the new one to their Fornecedor property again. The three title buttons check
        /// its ID before acting.
        /// </summary>
        private clsFornecedor myFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual);
        /// <summary>
        /// The log section. It is filled by supplier ID and never holds a Fornecedor reference.
        /// </summary>
        private uscEventos_Log myLog = new uscEventos_Log();

        /// <summary>
        /// The header control. Inicializar_Componentes puts it in the top strip, and it stays there
        /// while the other sections take turns in groupControl_Main.
        /// </summary>
        private uscCad_Fornecedor_Fixo myCad_Fornecedor_Fixo = new uscCad_Fornecedor_Fixo();
        private uscCad_Fornecedor_Geral myCad_Fornecedor_Geral = new uscCad_Fornecedor_Geral();
        private uscCad_Fornecedor_Financeiro myCad_Fornecedor_Financeiro = new uscCad_Fornecedor_Financeiro();
        private uscCad_Fornecedor_Outros_Dados myCad_Fornecedor_Outros_Dados = new uscCad_Fornecedor_Outros_Dados();
        private uscCad_Fornecedor_Observacoes myCad_Fornecedor_Observacoes_Gerais = new uscCad_Fornecedor_Observacoes();
        private uscCad_Fornecedor_Profissional myCad_Fornecedor_Profissional = new uscCad_Fornecedor_Profissional();
        private uscCad_Fornecedor_Resumo myCad_Fornecedor_Resumo = new uscCad_Fornecedor_Resumo();
        private uscCad_Fornecedor_Dicionario myCad_Fornecedor_Dicionario = new uscCad_Fornecedor_Dicionario();

        /// <summary>
        /// InitializeComponent must run first, because the designer creates the CRUD component, the
        /// accordion elements and the buttons that the handlers below attach to.
        /// Inicializar_Componentes runs last, once every handler is in place.
        /// </summary>
        public frmCad_Fornecedor()
        {
            InitializeComponent();

            // Focus goes to the header when the form appears. Shown handlers added later by
            // Carregar, Novo or Novo_Do_Cliente run after this one.
            Shown += (s, e) => { myCad_Fornecedor_Fixo.Focus(); };

            //Sub-Controles.
            //*********************************************************************************************************************************

            myCad_Fornecedor_Fixo.CALTARIX_Procurar += (s, e) => { caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Procurar(e); };
            // A change of supplier type in the header is copied into the Geral section. State
            // changes in Geral flow back the other way, so the two controls stay in step.
            myCad_Fornecedor_Fixo.CALTARIX_Alterou_Tipo_Fornecedor += MyCad_Fornecedor_Fixo_CALTARIX_Alterou_Tipo_Fornecedor;
            // The result of a CNPJ lookup in the header fills the commercial address of the Geral
            // section.
            myCad_Fornecedor_Fixo.CALTARIX_Consultou_CNPJ += MyCad_Fornecedor_Fixo_CALTARIX_Consultou_CNPJ;

            // A new state chosen in Geral becomes the header's UF_Comercial.
            myCad_Fornecedor_Geral.CALTARIX_Estado_Mudou += MyCad_Fornecedor_Geral_CALTARIX_Estado_Mudou;

            //CRUD.
            //*********************************************************************************************************************************
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Descarregar += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Descarregar;

            // Novo and Editar only set up the sections. The permission check for these buttons
            // happens earlier, in the Estado_Mudou_Antes handler.
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Novo += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Novo;
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Editar += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Editar;

            // Salvar reports its outcome through e.Sucesso. Carregar_Tela loads every section from
            // myFornecedor. Excluir only clears the screen here.
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Salvar += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Salvar;
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Carregar_Tela += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Carregar;
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Excluir += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Excluir;

            // Search replaces myFornecedor and reports success through e.Carregado_Com_Sucesso.
            // Reloading the sections is left to the load handler.
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Procurar += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Procurar;

            // Runs before each button changes the component's state, and can veto the change
            // through e.Cancelar.
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Estado_Mudou_Antes += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Antes;

            // Duplicate keeps the data on screen but detaches it from the stored record.
            caltarixCadastroCRUD_Fornecedor.CALTARIX_Duplicar += CaltarixCadastroCRUD_Fornecedor_CALTARIX_Duplicar;

            //Home.
            //*********************************************************************************************************************************
            accordionControlElement_Secao_Geral.Click += ObjItem_Click;
            // Every element shares ObjItem_Click, which finds the control to show through the
            // element's Tag. An element added here without a Tag set in Inicializar_Componentes
            // would pass null to _Carregar_Secao.
            accordionControlElement_Secao_Log.Click += ObjItem_Click;
            accordionControlElement_Secao_Outros_Dados.Click += ObjItem_Click;
            accordionControlElement_Secao_Profissional.Click += ObjItem_Click;
            accordionControlElement_Secao_Financeiro.Click += ObjItem_Click;
            accordionControlElement_Secao_Resumo.Click += ObjItem_Click;
            accordionControlElement_Secao_Observacoes_Gerais.Click += ObjItem_Click;
            accordionControlElement_Secao_Dicionario.Click += ObjItem_Click;

            // Acts only when a supplier with an ID is loaded, and otherwise disables itself.
            // Util.Trabalho.Descansar is called before ShowDialog, so the Iniciar/Descansar pair
            // covers only the loading and not the time the dialog stays open.
            barButtonItem_Contatos.ItemClick += (s, e) =>
            {
                if (myFornecedor != null && !string.IsNullOrEmpty(myFornecedor.ID))
                {
                    Util.Trabalho.Iniciar(true);

                    // The using block disposes the contacts form once its modal dialog closes.
                    using (frmManutencao_Fornecedores_Contatos objForm = new frmManutencao_Fornecedores_Contatos())
                    {
                        objForm.Fornecedor = myFornecedor;
                        objForm.StartPosition = FormStartPosition.CenterScreen;

                        objForm.Carregar();

                        Util.Trabalho.Descansar();

                        objForm.ShowDialog();
                    }
                }
                else
                {
                    barButtonItem_Contatos.Enabled = false;
                }
            };

            // Starts disabled. Only the load handler enables it, unlike Contatos and Eventos,
            // which start enabled and disable themselves on their first click with no supplier.
            barButtonItem_Abrir_Cliente.Enabled = false;
            barButtonItem_Abrir_Cliente.ItemClick += (s, e) =>
            {
                if (myFornecedor != null && !string.IsNullOrEmpty(myFornecedor.ID))
                {
                    // Hands the whole current supplier object to the navigation helper.
                    Util.Navegacao_Rapida.Abrir_Cliente_Do_Fornecedor(myFornecedor);
                }
                else
                {
                    barButtonItem_Abrir_Cliente.Enabled = false;
                }
            };

            // Same guard as Contatos. Here the browser form is built with the supplier directly,
            // and there is no separate load call.
            barButtonItem_Eventos.ItemClick += (s, e) =>
            {
                if (myFornecedor != null && !string.IsNullOrEmpty(myFornecedor.ID))
                {
                    Util.Trabalho.Iniciar(true);

                    using (frmEvento_FollowUp_Browser objForm = new frmEvento_FollowUp_Browser(myFornecedor))
                    {
                        Util.Trabalho.Descansar();

                        objForm.ShowDialog();
                    }
                }
                else
                {
                    barButtonItem_Eventos.Enabled = false;
                }
            };


            // Must follow the event wiring, because it calls ObjItem_Click directly to show the
            // first section.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Keeps every field on screen but empties ID and Codigo in both the object and the header,
        /// so the next save has no existing key to refer to. The audit label and the log are reset
        /// as for a new record, and all sections are unlocked as in Editar.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Duplicar(object sender, EventArgs e)
        {
            Limpar_Auditoria("Cadastro novo, ainda não gravado.");

            myFornecedor.ID = string.Empty;
            myFornecedor.Codigo = string.Empty;
            myCad_Fornecedor_Fixo.Codigo = string.Empty;

            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, false);

            // Runs after the unlock, as in Editar, so the Geral section can adjust its state and
            // country fields once they are editable.
            myCad_Fornecedor_Geral.Ajustar_Estado_Pais();
        }

        /// <summary>
        /// Maps the pressed button to one permission key. Novo and Duplicar both need the creation
        /// key. Any other button adds nothing, so Count stays 0 and the change goes ahead without
        /// calling Validar.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Antes(object sender, CALTARIXCad_Estado_Antes_EventArgs e)
        {
            _Util.Seguranca.clsRestricoes objRestricoes = new _Util.Seguranca.clsRestricoes();

            if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Novo)
            {
                objRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADFOR_NOVO");
            }
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Duplicar)
            {
                objRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADFOR_NOVO");
            }
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Editar)
            {
                objRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADFOR_EDITAR");
            }
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Excluir)
            {
                objRestricoes.Adicionar(_Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_CADFOR_EXCLUIR");
            }

            // The source text is the type's full name plus this method's name, for example
            // "BriveVan.Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor.CaltarixCadastroCRUD_Fornecedor_CALTARIX_Estado_Mudou_Antes()".
            // If Validar returns false, the button's state change is cancelled.
            if (objRestricoes.Count > 0 && !objRestricoes.Validar(myFornecedor.Codigo, myFornecedor.ID, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro))
            {
                e.Cancelar = true;
            }

            objRestricoes = null;
        }

        private void MyCad_Fornecedor_Fixo_CALTARIX_Consultou_CNPJ(object sender, CALTARIX_Consultou_CNPJ_EventArg e)
        {
            // Field-by-field copy from the lookup result. Note that municipio goes into Cidade.
            myCad_Fornecedor_Geral.Endereco_Comercial.Logradouro = e.Retorno.logradouro;
            myCad_Fornecedor_Geral.Endereco_Comercial.Numero = e.Retorno.numero;
            myCad_Fornecedor_Geral.Endereco_Comercial.Bairro = e.Retorno.bairro;
            myCad_Fornecedor_Geral.Endereco_Comercial.CEP = e.Retorno.cep;
            myCad_Fornecedor_Geral.Endereco_Comercial.Complemento = e.Retorno.complemento;
            myCad_Fornecedor_Geral.Endereco_Comercial.Cidade = e.Retorno.municipio;
            myCad_Fornecedor_Geral.Endereco_Comercial.UF = e.Retorno.uf;
        }

        private void MyCad_Fornecedor_Geral_CALTARIX_Estado_Mudou(object sender, CALTARIX_Estado_Mudou_EventArgs e)
        {
            myCad_Fornecedor_Fixo.UF_Comercial = e.Estado_Novo;
        }

        private void MyCad_Fornecedor_Fixo_CALTARIX_Alterou_Tipo_Fornecedor(object sender, CALTARIX_Alterou_Tipo_Fornecedor_EventArg e)
        {
            myCad_Fornecedor_Geral.Tipo_Fornecedor = e.Tipo_Fornecedor_Novo;
        }

        /// <summary>
        /// Handles three kinds of search. Each opens its own connection and closes it before
        /// returning. Only a successful load replaces myFornecedor and sets Carregado_Com_Sucesso,
        /// so a failed search leaves the current supplier untouched.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Procurar(object sender, CALTARIXCad_Busca_EventArgs e)
        {
            clsFornecedor objTemp;

            // F3 opens the search dialog. The supplier it returns is loaded again in full through
            // Carregar on a fresh connection, and nothing happens if the dialog is dismissed.
            if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3)
            {
                if (Util.Formularios.Exibir_Buscar_Fornecedor(out objTemp))
                {
                    Util.Trabalho.Iniciar(true);

                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    // The connection must be attached before Carregar, because the object returned
                    // by the dialog has none of its own.
                    objTemp.Conexao = objConexao;

                    if (objTemp.Carregar())
                    {
                        myFornecedor = objTemp;
                        e.Carregado_Com_Sucesso = true;
                    }

                    objConexao.Fechar();
                    objConexao = null;

                    Util.Trabalho.Descansar();
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_ENTER)
            {
                // ENTER loads by the code typed in the key field, which arrives as e.Codigo_1.
                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objTemp = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                objTemp.Codigo = e.Codigo_1;

                if (objTemp.Carregar_Por_Codigo())
                {
                    myFornecedor = objTemp;
                    e.Carregado_Com_Sucesso = true;
                }

                objConexao.Fechar();
                objConexao = null;

                Util.Trabalho.Descansar();
            }
            else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Proximo || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo)
            {
                // Navigation starts from the current supplier's code. A blank code, as when
                // nothing is loaded, becomes "000000", so First, Next, Previous and Last still
                // have a starting point.
                Util.Trabalho.Iniciar(true);

                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objTemp = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
                objTemp.Codigo = myFornecedor.Codigo;

                if (objTemp.Codigo.IsNullOrWhiteSpace())
                {
                    objTemp.Codigo = "000000";
                }

                // The initial value keeps the variable definitely assigned under C# rules, because
                // the chain below has no final else. The outer condition guarantees that one of
                // the four branches matches.
                clsFornecedor.eFOR_Carregar_Codigo_Direcional objDirecional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Anterior;

                if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior)
                {
                    objDirecional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Anterior;
                }
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Proximo)
                {
                    objDirecional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Proximo;
                }
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro)
                {
                    objDirecional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Primeiro;
                }
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo)
                {
                    objDirecional = clsFornecedor.eFOR_Carregar_Codigo_Direcional.Ultimo;
                }

                // Loads the record in the chosen direction from objTemp.Codigo. On failure
                // myFornecedor keeps the supplier it had.
                if (objTemp.Carregar_Por_Codigo(objDirecional))
                {
                    myFornecedor = objTemp;
                    e.Carregado_Com_Sucesso = true;
                }

                objConexao.Fechar();
                objConexao = null;

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Enables the three title buttons, gives myFornecedor a fresh connection, and then for
        /// each section sets Fornecedor, calls Carregar and locks it with Bloquear_Controles true.
        /// Fornecedor has to be set before Carregar, because search and the public Carregar may
        /// have replaced the instance the section held.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Carregar(object sender, EventArgs e)
        {
            barButtonItem_Contatos.Enabled = true;
            barButtonItem_Eventos.Enabled = true;
            barButtonItem_Abrir_Cliente.Enabled = true;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myFornecedor.Conexao = objConexao;

            myCad_Fornecedor_Fixo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Fixo.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);

            myCad_Fornecedor_Geral.Fornecedor = myFornecedor;
            myCad_Fornecedor_Geral.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);

            myCad_Fornecedor_Outros_Dados.Fornecedor = myFornecedor;
            myCad_Fornecedor_Outros_Dados.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);

            myCad_Fornecedor_Observacoes_Gerais.Fornecedor = myFornecedor;
            myCad_Fornecedor_Observacoes_Gerais.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);

            myCad_Fornecedor_Financeiro.Fornecedor = myFornecedor;
            myCad_Fornecedor_Financeiro.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);

            myCad_Fornecedor_Profissional.Fornecedor = myFornecedor;
            myCad_Fornecedor_Profissional.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);

            myCad_Fornecedor_Dicionario.Fornecedor = myFornecedor;
            myCad_Fornecedor_Dicionario.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);

            myCad_Fornecedor_Resumo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Resumo.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);

            // The audit text is read on the same connection before it is closed. This call also
            // marks the log as pending.
            Exibir_Auditoria(objConexao);
            objConexao.Fechar();
        }

        /// <summary>
        /// Collects the problems from every section into one restriction list and validates it
        /// once. On failure it sets e.Sucesso false and returns before Util.Trabalho.Iniciar, so
        /// nothing is opened that needs closing.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Salvar(object sender, CALTARIX_Salvar_EventArgs e)
        {
            _Util.Seguranca.clsRestricoes objRestricoes = new _Util.Seguranca.clsRestricoes();

            myCad_Fornecedor_Fixo.Validar(objRestricoes);
            myCad_Fornecedor_Geral.Validar(objRestricoes);
            myCad_Fornecedor_Outros_Dados.Validar(objRestricoes);
            myCad_Fornecedor_Profissional.Validar(objRestricoes);
            myCad_Fornecedor_Observacoes_Gerais.Validar(objRestricoes);
            myCad_Fornecedor_Financeiro.Validar(objRestricoes);
            myCad_Fornecedor_Dicionario.Validar(objRestricoes);
            myCad_Fornecedor_Resumo.Validar(objRestricoes);

            if (!objRestricoes.Validar(myFornecedor.Codigo, myFornecedor.ID, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro))
            {
                e.Sucesso = false;
                return;
            }

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // Everything up to the commit shares one transaction. An exception anywhere in it
                // lands in the catch below and rolls the whole save back.
                objConexao.Transacao_Begin();

                // The sections hold the same myFornecedor instance, so attaching the transaction's
                // connection here reaches every section's Salvar call without passing it on.
                myFornecedor.Conexao = objConexao;
                myCad_Fornecedor_Fixo.Salvar();
                myCad_Fornecedor_Geral.Salvar();
                myCad_Fornecedor_Outros_Dados.Salvar();
                myCad_Fornecedor_Observacoes_Gerais.Salvar();
                myCad_Fornecedor_Financeiro.Salvar();
                myCad_Fornecedor_Profissional.Salvar();
                myCad_Fornecedor_Dicionario.Salvar();

                // The component's state picks the path. A new record saves plainly and records
                // Fornecedor_Created. An edit uses the overload that returns two datasets, and
                // those are passed to the Fornecedor_Alterado event.
                if (caltarixCadastroCRUD_Fornecedor.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                {
                    myFornecedor.Salvar();
                    // Runs after myFornecedor.Salvar, on the same connection and inside the same
                    // transaction, with the form's Salvar source tag.
                    myCad_Fornecedor_Financeiro.Salvar_Pix(objConexao, this.GetType().FullName + ".Salvar()");
                    clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
                    objParams.Fonte = this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                    objParams.Info_Observacoes = myNome_Cadastro;
                    // Documento drops the first two characters of the ID, so "XY1234" gives
                    // "1234". An ID shorter than two characters throws, and the catch then rolls
                    // the save back.
                    objParams.Documento = myFornecedor.ID.Substring(2);
                    objParams.Info_Chave = myFornecedor.ID;
                    clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, Objetos.Eventos.eEventos.Fornecedor_Criado, objParams);
                }
                else
                {
                    System.Data.DataSet objDS_1, objDS_2;
                    myFornecedor.Salvar(out objDS_1, out objDS_2);
                    myCad_Fornecedor_Financeiro.Salvar_Pix(objConexao, this.GetType().FullName + ".Salvar()");
                    clsCALTARIX_Evento_Params_Full objParams = new clsCALTARIX_Evento_Params_Full();
                    objParams.Fonte = this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
                    objParams.Info_Observacoes = myNome_Cadastro;
                    objParams.Documento = myFornecedor.ID.Substring(2);
                    objParams.Info_Chave = myFornecedor.ID;
                    clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, Objetos.Eventos.eEventos.Fornecedor_Alterado, objParams, null, objDS_1, objDS_2);
                }

                // The commit happens before the stored procedure below, so a failure in that
                // procedure cannot undo the saved record.
                objConexao.Transacao_Commit(false);

                //Executar SP após save.
                clsParametro objParametro = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
                // The post-save procedure runs only when this parameter loads and its value,
                // upper-cased, equals the one procedure name tested below. Any other value is
                // ignored.
                objParametro.ID = "ERP_CAD_FORN_SALVAR_SP_FLUXO_APOS";

                if (objParametro.Carregar() && objParametro.Valor.ToUpper() == "SP_FLUXO_CADASTRO_FORNECEDOR_SALVAR_APOS_V01")
                {
                    Stored_Procedure objStoredProc = new Stored_Procedure(objParametro.Valor);
                    // Passes the session ID, the supplier's key as char, and @insert taken from
                    // the component's state, which still reads Novo during this handler for a new
                    // record.
                    objStoredProc.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
                    objStoredProc.Adicionar_Parametro("@dist_pkey", System.Data.SqlDbType.Char, myFornecedor.ID);

                    if (caltarixCadastroCRUD_Fornecedor.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                    {
                        objStoredProc.Adicionar_Parametro("@insert", System.Data.SqlDbType.Bit, true);
                    }
                    else
                    {
                        objStoredProc.Adicionar_Parametro("@insert", System.Data.SqlDbType.Bit, false);
                    }

                    // Errors from the procedure are reported through Processar_Erro but leave
                    // e.Sucesso as it is, so the save still counts as done.
                    try
                    {
                        objConexao.Executar_Stored_Procedure(objStoredProc);
                    }
                    catch (Exception ex)
                    {
                        Util.Erros.Processar_Erro(ex);
                    }
                }

                // Locking happens only on the success path, inside the try. A failed save leaves
                // the sections unlocked for correction.
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);
                Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);
            }
            catch (Exception ex)
            {
                // The rollback happens only while the transaction is still open. An exception
                // after the commit, for example while loading the parameter, is reported without
                // one.
                e.Sucesso = false;

                if (objConexao.Em_Transacao)
                {
                    objConexao.Transacao_Rollback();
                }

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on every path after Util.Trabalho.Iniciar. It closes the connection and
                // pairs the Iniciar with its Descansar.
                objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Unlocks every section for editing. The permission check has already run in
        /// Estado_Mudou_Antes.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Editar(object sender, EventArgs e)
        {
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, false);
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, false);

            // Called after the unlock so Geral can set up its state and country fields in their
            // editable form.
            myCad_Fornecedor_Geral.Ajustar_Estado_Pais();
        }

        /// <summary>
        /// Starts from a fresh supplier with no connection and no ID, which is why the three title
        /// buttons are disabled. Each section gets the new instance before Limpar, then is
        /// unlocked.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Novo(object sender, EventArgs e)
        {
            Limpar_Auditoria("Cadastro novo, ainda não gravado.");

            barButtonItem_Contatos.Enabled = false;
            barButtonItem_Eventos.Enabled = false;
            barButtonItem_Abrir_Cliente.Enabled = false;

            myFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual);

            myCad_Fornecedor_Fixo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, false);

            myCad_Fornecedor_Geral.Fornecedor = myFornecedor;
            myCad_Fornecedor_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, false);

            myCad_Fornecedor_Outros_Dados.Fornecedor = myFornecedor;
            myCad_Fornecedor_Outros_Dados.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, false);

            myCad_Fornecedor_Observacoes_Gerais.Fornecedor = myFornecedor;
            myCad_Fornecedor_Observacoes_Gerais.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, false);

            myCad_Fornecedor_Financeiro.Fornecedor = myFornecedor;
            myCad_Fornecedor_Financeiro.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, false);

            myCad_Fornecedor_Dicionario.Fornecedor = myFornecedor;
            myCad_Fornecedor_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, false);

            myCad_Fornecedor_Profissional.Fornecedor = myFornecedor;
            myCad_Fornecedor_Profissional.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, false);

            myCad_Fornecedor_Resumo.Fornecedor = myFornecedor;
            myCad_Fornecedor_Resumo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, false);
        }

        /// <summary>
        /// Clears and locks every section and empties the audit label and the log. myFornecedor and
        /// the buttons' enabled state are left as they are.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Descarregar(object sender, EventArgs e)
        {
            Limpar_Auditoria(string.Empty);

            myCad_Fornecedor_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);

            myCad_Fornecedor_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);

            myCad_Fornecedor_Outros_Dados.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);

            myCad_Fornecedor_Observacoes_Gerais.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);

            myCad_Fornecedor_Financeiro.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);

            myCad_Fornecedor_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);

            myCad_Fornecedor_Profissional.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);

            myCad_Fornecedor_Resumo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);
        }

        /// <summary>
        /// Same clearing and locking as Descarregar. The audit label and the log are not touched
        /// here.
        /// </summary>
        private void CaltarixCadastroCRUD_Fornecedor_CALTARIX_Excluir(object sender, EventArgs e)
        {
            myCad_Fornecedor_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Fixo, true);

            myCad_Fornecedor_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Geral, true);

            myCad_Fornecedor_Outros_Dados.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Outros_Dados, true);

            myCad_Fornecedor_Observacoes_Gerais.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Observacoes_Gerais, true);

            myCad_Fornecedor_Financeiro.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Financeiro, true);

            myCad_Fornecedor_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Dicionario, true);

            myCad_Fornecedor_Profissional.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Profissional, true);

            myCad_Fornecedor_Resumo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Fornecedor_Resumo, true);
        }

        /// <summary>
        /// Gives every section the shared CRUD component, attaches that component to the ribbon,
        /// and moves the header into the top strip.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Icon = Icon.FromHandle(CALTARIX.Resources.Icones_48.Atmos_1.GetHicon());

            myCad_Fornecedor_Fixo.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Geral.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Outros_Dados.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Observacoes_Gerais.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Financeiro.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Dicionario.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Profissional.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;
            myCad_Fornecedor_Resumo.caltarixCadastroCRUD_Fornecedor = caltarixCadastroCRUD_Fornecedor;

            caltarixCadastroCRUD_Fornecedor.CALTARIX_Inicializar(ribbonControl_Produto);

            // Clears the top strip first so the header is its only child.
            xtraUserControl_Top.Controls.Clear();
            xtraUserControl_Top.Controls.Add(myCad_Fornecedor_Fixo);

            accordionControl_Menu.AllowItemSelection = true;

            // These Tags are how ObjItem_Click finds the control for each element. The header
            // needs none, because it never leaves the top strip.
            accordionControlElement_Secao_Geral.Tag = myCad_Fornecedor_Geral;
            accordionControlElement_Secao_Log.Tag = myLog;
            accordionControlElement_Secao_Outros_Dados.Tag = myCad_Fornecedor_Outros_Dados;
            accordionControlElement_Secao_Observacoes_Gerais.Tag = myCad_Fornecedor_Observacoes_Gerais;
            accordionControlElement_Secao_Financeiro.Tag = myCad_Fornecedor_Financeiro;
            accordionControlElement_Secao_Dicionario.Tag = myCad_Fornecedor_Dicionario;
            accordionControlElement_Secao_Profissional.Tag = myCad_Fornecedor_Profissional;
            accordionControlElement_Secao_Resumo.Tag = myCad_Fornecedor_Resumo;

            // Selects Geral and shows it directly. ObjItem_Click does not read its EventArgs, so
            // passing null is fine.
            accordionControl_Menu.SelectElement(accordionControlElement_Secao_Geral);
            ObjItem_Click(accordionControlElement_Secao_Geral, null);
        }

        /// <summary>
        /// Any failure while reading the audit record just leaves the label empty. The log is then
        /// marked as pending and is fetched at once only if its section is on screen.
        /// </summary>
        private void Exibir_Auditoria(ConexaoSqlClient objConexao)
        {
            clsAuditoria_Cadastro objAud;

            try
            {
                objAud = clsAuditoria_Cadastro.Carregar(objConexao, clsAuditoria_Cadastro.eCadastro.Fornecedor, myFornecedor.ID);
                labelControl_Auditoria.Text = objAud.Texto();
            }
            catch
            {
                labelControl_Auditoria.Text = string.Empty;
            }

            myLog_Pendente = true;
            Carregar_Log_Se_Pendente();
        }

        /// <summary>
        /// Also empties the log by loading it with an empty ID, and cancels any pending fetch.
        /// </summary>
        private void Limpar_Auditoria(string sTexto)
        {
            labelControl_Auditoria.Text = sTexto;
            myLog_Pendente = false;
            myLog.Carregar_Fornecedor(string.Empty);
        }

        /// <summary>
        /// Fetches only when a fetch is pending and myLog is currently in the main group. For
        /// example, load a supplier while Geral is shown and the flag stays true. When Log is
        /// clicked later, ObjItem_Click shows the control and this method fetches the entries for
        /// myFornecedor.ID.
        /// </summary>
        private void Carregar_Log_Se_Pendente()
        {
            if (!myLog_Pendente || !groupControl_Main.Controls.Contains(myLog))
            {
                return;
            }

            myLog_Pendente = false;
            myLog.Carregar_Fornecedor(myFornecedor.ID);
        }

        /// <summary>
        /// The title joins the parent element's text to the item's text, giving for example "Seções
        /// - Dados Gerais". This relies on every item being a child of accordionControlElement1.
        /// </summary>
        private void ObjItem_Click(object sender, EventArgs e)
        {
            AccordionControlElement objItem = sender as AccordionControlElement;
            AccordionControlElement objItemOwner = objItem.OwnerElement as AccordionControlElement;

            string sTitulo = objItemOwner.Text + " - " + objItem.Text;
            _Carregar_Secao(sTitulo, sender, objItem.Tag as Control);
            Carregar_Log_Se_Pendente();
        }

        /// <summary>
        /// Controls.Clear detaches the previous section without disposing it. The section instances
        /// are form fields, so they keep their contents when shown again.
        /// </summary>
        private void _Carregar_Secao(string sTitulo, object sender, Control objControle)
        {
            groupControl_Main.Text = sTitulo;

            groupControl_Main.Controls.Clear();
            objControle.Dock = DockStyle.Fill;
            groupControl_Main.Controls.Add(objControle);
        }

        /// <summary>
        /// Meant to be called before the form is shown. If the ID loads, the component's load event
        /// fills the sections, which attach their own connection, and an optional button is pressed
        /// once the form appears. If the ID does not load, the screen stays empty.
        /// </summary>
        public void Carregar(string sID, CALTARIXCadastroCRUD.eBotao AcaoOnShow = CALTARIXCadastroCRUD.eBotao.Nenhum)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            myFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao);
            myFornecedor.ID = sID;

            if (myFornecedor.Carregar())
            {
                caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();

                if (AcaoOnShow != CALTARIXCadastroCRUD.eBotao.Nenhum)
                {
                    Shown += (s, e) => { caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Clique_Botao(AcaoOnShow); };
                }
            }

            objConexao.Fechar();
        }

        /// <summary>
        /// Defers pressing Novo until the form is shown, so the permission check and any dialogs
        /// run with the form visible.
        /// </summary>
        public void Novo()
        {
            Shown += (s, e) => { caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Clique_Botao(CALTARIXCadastroCRUD.eBotao.Novo); };
        }

        /// <summary>
        /// Presses Novo on Shown and then checks the state. The client data is copied into the
        /// header and Geral only when the component actually entered Novo. Estado_Mudou_Antes can
        /// cancel the press when the creation permission is missing.
        /// </summary>
        public void Novo_Do_Cliente(clsCliente cliente)
        {
            Shown += (s, e) =>
            {
                caltarixCadastroCRUD_Fornecedor.CALTARIX_Executar_Clique_Botao(CALTARIXCadastroCRUD.eBotao.Novo);

                if (caltarixCadastroCRUD_Fornecedor.CALTARIX_Estado_Atual != Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                {
                    return;
                }

                myCad_Fornecedor_Fixo.Preencher_Do_Cliente(cliente);
                myCad_Fornecedor_Geral.Preencher_Do_Cliente(cliente);
            };
        }
    }
}
