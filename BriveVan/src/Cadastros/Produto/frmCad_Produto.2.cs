/*
 * Runs the product registration form. One clsProduto instance is shared by a fixed header control
 * and a set of section controls. A CRUD component raises events for search, new, edit, duplicate,
 * load screen, save, delete and unload, and the handlers here answer by filling or clearing those
 * controls and switching them between the true and false states of Bloquear_Controles. The
 * accordion menu chooses which section is docked in the main group, through each element's Tag.
 * Saving validates every section into one restriction list, then writes the sections and the
 * product inside one database transaction, records an event and may run a follow-up procedure
 * after the commit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXAuditoria;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan._Util.Seguranca;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars.FluentDesignSystem;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;

namespace BriveVan.Cadastros.Produto
{
    public partial class frmCad_Produto : FluentDesignForm
    {
        #region Constantes

        /// <summary>
        /// Description of this screen, passed to the restriction checks, to the event records and
        /// to the price and replacement-cost update calls.
        /// </summary>
        private const string myNome_Cadastro = "Cadastro de Produtos e Serviços";

        #endregion

        #region Atributos

        /// <summary>
        /// The current product. It starts as an empty object bound to the session and is replaced
        /// by search, Novo and Carregar. Section controls only see a new instance once their
        /// Produto property is set again, which the load-screen and Novo handlers do.
        /// </summary>
        private clsProduto myProduto = new clsProduto(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// Header control that Inicializar_Componentes places in panelControl_Top. It stays visible
        /// whatever section is selected, and its search request is forwarded to the CRUD component.
        /// </summary>
        private uscCad_Produto_Fixo myCad_Produto_Fixo = new uscCad_Produto_Fixo();
        /// <summary>
        /// Section controls are created once for the life of the form. The accordion elements hold
        /// them in Tag, and _Carregar_Secao docks them in and out of groupControl_Main, so
        /// switching sections does not recreate them.
        /// </summary>
        private uscCad_Produto_Geral myCad_Produto_Geral = new uscCad_Produto_Geral();
        private uscCad_Produto_Fiscal myCad_Produto_Fiscal = new uscCad_Produto_Fiscal();
        private uscCad_Produto_IBSCBS myCad_Produto_IBSCBS = new uscCad_Produto_IBSCBS();
        private uscCad_Produto_Descricao_Tecn myCad_Produto_Descricao_Tecn = new uscCad_Produto_Descricao_Tecn();
        private uscCad_Produto_Mascaras myCad_Produto_Mascaras = new uscCad_Produto_Mascaras();
        private uscCad_Produto_Cotacoes myCad_Produto_Cotacoes = new uscCad_Produto_Cotacoes();
        private uscCad_Produto_Almoxarifados myCad_Produto_Almoxarifados = new uscCad_Produto_Almoxarifados();
        private uscCad_Produto_Custo_Preco myCad_Produto_Custo_Preco = new uscCad_Produto_Custo_Preco();
        private uscCad_Produto_Observacoes myCad_Produto_Observacoes = new uscCad_Produto_Observacoes();
        private uscCad_Produto_Logistica myCad_Produto_Logistica = new uscCad_Produto_Logistica();
        private uscCad_Produto_Ficha_Tecnica myCad_Produto_Ficha_Tecnica = new uscCad_Produto_Ficha_Tecnica();
        /// <summary>
        /// The "where used" section is not given the CRUD component and is loaded only through
        /// Carregar_Onde_Usado_Se_Pendente.
        /// </summary>
        private uscCad_Produto_Ficha_Tecnica_Onde_Usado myCad_Produto_Ficha_Tecnica_Onde_Usado = new uscCad_Produto_Ficha_Tecnica_Onde_Usado();
        private uscCad_Produto_Resumos myCad_Produto_Resumos = new uscCad_Produto_Resumos();
        private uscCad_Produto_Anexos myCad_Produto_Anexos = new uscCad_Produto_Anexos();
        private uscCad_Produto_Dicionario myCad_Produto_Dicionario = new uscCad_Produto_Dicionario();

        /// <summary>
        /// Becomes true after a product load and stays true until the "where used" section has
        /// actually been loaded. Novo, Duplicar, Descarregar and Excluir reset it to false without
        /// loading.
        /// </summary>
        private bool myOnde_Usado_Pendente = false;

        /// <summary>
        /// Key of the product being duplicated, passed to the duplication procedure.
        /// </summary>
        private string myPkey_Origem_Duplicacao = "";

        #endregion

        /// <summary>
        /// Events are wired before Inicializar_Componentes runs, so the first display of the Geral
        /// section goes through the same ObjItem_Click path as a user click.
        /// </summary>
        public frmCad_Produto()
        {
            InitializeComponent();

            // Moves focus to the header control when the form is first shown.
            this.Shown += (s, e) =>
            {
                myCad_Produto_Fixo.Focus();
            };

            // The header's search request is passed unchanged to the CRUD component's
            // CALTARIX_Executar_Procurar.
            myCad_Produto_Fixo.CALTARIX_Procurar += (s, e) =>
            {
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Procurar(e);
            };

            // The header and most sections share this one CRUD component; Ficha_Tecnica_Onde_Usado
            // and Dicionario are not given it here.
            myCad_Produto_Fixo.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;

            myCad_Produto_Geral.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Fiscal.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_IBSCBS.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Descricao_Tecn.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Mascaras.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Cotacoes.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Almoxarifados.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Custo_Preco.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Observacoes.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Logistica.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Ficha_Tecnica.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Resumos.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;
            myCad_Produto_Anexos.caltarixCadastroCRUD_Produto = caltarixCadastroCRUD_Produto;

            // Estado_Mudou_Antes can cancel a button action through e.Cancelar. The remaining
            // handlers fill, clear or save the screen.
            caltarixCadastroCRUD_Produto.CALTARIX_Estado_Mudou_Antes += new EventHandler<CALTARIXCad_Estado_Antes_EventArgs>(
                CaltarixCadastroCRUD_Produto_CALTARIX_Estado_Mudou_Antes);

            caltarixCadastroCRUD_Produto.CALTARIX_Descarregar += new EventHandler<EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Descarregar);
            caltarixCadastroCRUD_Produto.CALTARIX_Novo += new EventHandler<EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Novo);
            caltarixCadastroCRUD_Produto.CALTARIX_Editar += new EventHandler<EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Editar);
            caltarixCadastroCRUD_Produto.CALTARIX_Salvar += new EventHandler<CALTARIX_Salvar_EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Salvar);
            caltarixCadastroCRUD_Produto.CALTARIX_Carregar_Tela += new EventHandler<EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Carregar);
            caltarixCadastroCRUD_Produto.CALTARIX_Excluir += new EventHandler<EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Excluir);
            caltarixCadastroCRUD_Produto.CALTARIX_Procurar += new EventHandler<CALTARIXCad_Busca_EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Procurar);
            caltarixCadastroCRUD_Produto.CALTARIX_Duplicar += new EventHandler<EventArgs>(CaltarixCadastroCRUD_Produto_CALTARIX_Duplicar);

            // Every section element shares ObjItem_Click, which finds the control to show through
            // the element's Tag. The disabled designer elements accordionControlElement3 and
            // accordionControlElement9 get no handler.
            accordionControlElement_Secao_Geral.Click += ObjItem_Click;
            accordionControlElement_Secao_Fiscal.Click += ObjItem_Click;
            accordionControlElement_Secao_IBSCBS.Click += ObjItem_Click;
            accordionControlElement_Secao_Descricao.Click += ObjItem_Click;

            accordionControlElement_Secao_Mascaras.Click += ObjItem_Click;
            accordionControlElement_Secao_Cotacoes.Click += ObjItem_Click;
            accordionControlElement_Secao_Almoxarifados.Click += ObjItem_Click;

            accordionControlElement_Secao_Custos_Precos.Click += ObjItem_Click;
            accordionControlElement_Secao_Observacoes.Click += ObjItem_Click;
            accordionControlElement_Secao_Logistica.Click += ObjItem_Click;

            accordionControlElement_Secao_FichaTecnica.Click += ObjItem_Click;
            accordionControlElement_Secao_BOM_Utilizado.Click += ObjItem_Click;
            accordionControlElement_Secao_Resumos.Click += ObjItem_Click;

            accordionControlElement_Secao_Anexos.Click += ObjItem_Click;
            accordionControlElement_Dicionario.Click += ObjItem_Click;

            // Changing the preferred supplier in the quotes section calls Descarregar on the
            // product and re-runs the load-screen event. That handler calls Carregar only when
            // Carregado is false, then refills every section and switches each to the true state.
            myCad_Produto_Cotacoes.CALTARIX_Fornecedor_Preferencial_Mudou += (s, e) =>
            {
                myProduto.Descarregar();
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();
            };

            Inicializar_Componentes();
        }

        #region Eventos

        /// <summary>
        /// Reads myPkey_Origem_Duplicacao, which the Estado_Mudou_Antes handler sets when a
        /// duplicate passes the permission check; that handler also blanks Pkey and the header
        /// code. The copied values stay on screen as an unsaved product. Sections that need a saved
        /// product are disabled as in Novo, the edit sections go to the false state, attachments
        /// are cleared, and an optional procedure named by a parameter may adjust the copied data.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Duplicar(object sender, EventArgs e)
        {
            accordionControlElement_Secao_Mascaras.Enabled = false;
            accordionControlElement_Secao_Cotacoes.Enabled = false;
            accordionControlElement_Secao_Almoxarifados.Enabled = false;
            accordionControlElement_Secao_FichaTecnica.Enabled = false;
            accordionControlElement_Secao_BOM_Utilizado.Enabled = false;
            accordionControlElement_Secao_Resumos.Enabled = false;

            // "Where used" is cleared and its pending flag reset, so a duplicate never shows the
            // source product's usage list.
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados, false);
            // Almoxarifados also receives its own Bloquear call with the same flag as the generic
            // helper, as in Editar and in the load-screen handler.
            myCad_Produto_Almoxarifados.Bloquear(false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, false);

            // Attachments are cleared and kept in the true state, unlike the other sections, so
            // the duplicate starts with none.
            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Anexos, true);

            CALTARIX.ConexaoSqlClient banco = null;
            try
            {
                banco = new ConexaoSqlClient(Util.Logon.String_Conexao);

                //Carregar fluxos
                clsParametro param_fluxo = clsParametro.Pegar(banco, "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR", string.Empty);

                // An empty or whitespace value means no interception procedure is configured. The
                // method returns, and the finally block still closes the connection.
                if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(param_fluxo.Valor))
                    return;

                // The parameter value is the procedure name. It receives the session id and the
                // source product's key, not the blanked key of the new copy.
                Stored_Procedure spAply = new Stored_Procedure(param_fluxo.Valor);
                spAply.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                spAply.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.VarChar, myPkey_Origem_Duplicacao, false);

                banco.Carregar_Stored_Procedure(spAply);

                // Only the first returned table is used, and only when it has at least one row.
                // Geral and Logistica both read that same table.
                if (spAply.Retorno_DataSet.Tables.Count > 0 && spAply.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    myCad_Produto_Geral.Interceptar_Duplicacao(spAply.Retorno_DataSet.Tables[0]);
                    myCad_Produto_Logistica.Interceptar_Duplicacao(spAply.Retorno_DataSet.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through Processar_Erro; the duplicate already on screen is
                // left as it is.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it reached Open; if the constructor threw,
                // banco is still null and is skipped.
                if (banco != null && banco.Estado_Conexao == System.Data.ConnectionState.Open)
                    banco.Fechar();
            }
        }

        /// <summary>
        /// Maps the pressed button to one permission directive: Criar and Duplicar need creation
        /// permission, Editar needs edit permission and Excluir needs deletion permission. Any
        /// other button adds nothing and goes ahead unchecked.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Estado_Mudou_Antes(object sender, CALTARIXCad_Estado_Antes_EventArgs e)
        {
            clsRestricoes restricoes = new clsRestricoes();

            // Criar is tested on its own. The chain that follows tests Duplicar, Editar and
            // Excluir, so at most one restriction is added for any button.
            if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Criar)
                restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADPROD_NOVO");

            if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Duplicar)
            {
                restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADPROD_NOVO");
            }
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Editar)
                restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADPROD_EDITAR");
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Excluir)
                restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_CADPROD_EXCLUIR");

            if (restricoes.Count > 0)
            {
                // The source string is the form's full type name plus this method's name and "()",
                // for example
                // "BriveVan.Cadastros.Produto.frmCad_Produto.CaltarixCadastroCRUD_Produto_CALTARIX_Estado_Mudou_Antes()".
                // A false result cancels the action.
                if (!restricoes.Validar(myProduto.Codigo, myProduto.Pkey, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", myNome_Cadastro, null))
                {
                    e.Cancelar = true;
                }
                else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Duplicar)
                {
                    // Runs only for a Duplicar that passed the check. It stores the source key for
                    // the interception procedure, then blanks the product key and the header code,
                    // so the copy carries no key or code of its own until it is saved.
                    myPkey_Origem_Duplicacao = myProduto.Pkey;
                    myProduto.Pkey = "";
                    myCad_Produto_Fixo.Codigo = "";
                }
            }
        }

        /// <summary>
        /// Handles three search origins: the search dialog, a typed code, and directional
        /// navigation from the current product's code. In every case myProduto is replaced, and
        /// Carregado_Com_Sucesso set, only when a load succeeds; otherwise the previous product
        /// stays current.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Procurar(object sender, CALTARIXCad_Busca_EventArgs e)
        {
            clsProduto objProduto;

            if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Tela_de_busca)
            {
                // If the dialog is cancelled, no connection is opened and nothing changes.
                if (Util.Formularios.Exibir_Buscar_Produto(out objProduto))
                {
                    Util.Trabalho.Iniciar(true);
                    CALTARIX.ConexaoSqlClient banco = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    objProduto.Conexao = banco;
                    // The product returned by the dialog gets a fresh connection and is loaded
                    // fully before it is adopted.
                    if (objProduto.Carregar())
                    {
                        myProduto = objProduto;
                        e.Carregado_Com_Sucesso = true;
                    }

                    banco.Fechar();
                    banco = null;
                    Util.Trabalho.Descansar();
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Codigo)
            {
                Util.Trabalho.Iniciar(true);
                CALTARIX.ConexaoSqlClient banco = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objProduto = new clsProduto(Util.Sessao.Sessao_Atual, banco);

                // Codes are tried in priority order: main code, then the short numeric code, then
                // GTIN. Only the first non-blank one is used, so a filled Codigo_1 means the
                // others are ignored even when Codigo_1 matches nothing.
                if (!string.IsNullOrWhiteSpace(e.Codigo_1))
                {
                    objProduto.Codigo = e.Codigo_1;

                    if (objProduto.Carregar_Por_Codigo())
                    {
                        myProduto = objProduto;
                        e.Carregado_Com_Sucesso = true;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(e.Codigo_2))
                {
                    int codigo_resumido;
                    // A non-numeric short code such as "12A" fails TryParse and no lookup is made;
                    // "125" loads by Codigo_Resumido 125.
                    if (int.TryParse(e.Codigo_2, out codigo_resumido))
                    {
                        objProduto.Codigo_Resumido = codigo_resumido;

                        if (objProduto.Carregar_Por_Codigo_Resumido())
                        {
                            myProduto = objProduto;
                            e.Carregado_Com_Sucesso = true;
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(e.Codigo_3))
                {
                    objProduto.Codigo_GTIN = e.Codigo_3;

                    if (objProduto.Carregar_Por_Codigo_GTIN())
                    {
                        myProduto = objProduto;
                        e.Carregado_Com_Sucesso = true;
                    }
                }

                // The connection is closed after whichever branch ran, including when every code
                // was blank.
                banco.Fechar();
                banco = null;
                Util.Trabalho.Descansar();
            }
            else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Prod_ADV ||
                     e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Prod_Ger ||
                     e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Forn ||
                     e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Etiqueta)
            {
                // Directional search starts from the current product's code. The origin selects
                // the eProd_Carregar_Codigo_Direcional mode, and Carregar_Por_Codigo loads the
                // record that mode points to.
                Util.Trabalho.Iniciar(true);
                CALTARIX.ConexaoSqlClient banco = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objProduto = new clsProduto(Util.Sessao.Sessao_Atual, banco);

                objProduto.Codigo = myProduto.Codigo;

                clsProduto.eProd_Carregar_Codigo_Direcional foto_prod_ang = clsProduto.eProd_Carregar_Codigo_Direcional.Foto_Ang;
                if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Prod_ADV)
                    foto_prod_ang = clsProduto.eProd_Carregar_Codigo_Direcional.Foto_Ang;
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Prod_Ger)
                    foto_prod_ang = clsProduto.eProd_Carregar_Codigo_Direcional.Foto_Ger;
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Forn)
                    foto_prod_ang = clsProduto.eProd_Carregar_Codigo_Direcional.Foto_Forn;
                else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Foto_Etiqueta)
                    foto_prod_ang = clsProduto.eProd_Carregar_Codigo_Direcional.Foto_Etiqueta;

                if (objProduto.Carregar_Por_Codigo(foto_prod_ang))
                {
                    myProduto = objProduto;
                    e.Carregado_Com_Sucesso = true;
                }

                banco.Fechar();
                banco = null;
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Fills the screen from myProduto. It re-enables the sections that need a saved product
        /// and loads the product if needed. Then, for each section, it sets Produto, calls Carregar
        /// and switches the section to the true state. The connection is attached to the product
        /// before any section loads and is closed only at the end.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Carregar(object sender, EventArgs e)
        {
            accordionControlElement_Secao_Mascaras.Enabled = true;
            accordionControlElement_Secao_Cotacoes.Enabled = true;
            accordionControlElement_Secao_Almoxarifados.Enabled = true;
            accordionControlElement_Secao_FichaTecnica.Enabled = true;
            accordionControlElement_Secao_BOM_Utilizado.Enabled = true;
            accordionControlElement_Secao_Resumos.Enabled = true;

            CALTARIX.ConexaoSqlClient banco = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myProduto.Conexao = banco;

            // Reads the product only when Carregado is false; otherwise the data already in memory
            // is shown.
            if (!myProduto.Carregado) myProduto.Carregar();

            myCad_Produto_Fixo.Produto = myProduto;
            myCad_Produto_Fixo.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fixo, true);
            // The code field is enabled again after the lock, so the header still accepts a code
            // for the next search.
            myCad_Produto_Fixo.Habilitar_Codigo();

            myCad_Produto_Descricao_Tecn.Produto = myProduto;
            myCad_Produto_Descricao_Tecn.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Descricao_Tecn, true);

            myCad_Produto_Geral.Produto = myProduto;
            myCad_Produto_Geral.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Geral, true);

            myCad_Produto_Fiscal.Produto = myProduto;
            myCad_Produto_Fiscal.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fiscal, true);

            myCad_Produto_IBSCBS.Produto = myProduto;
            myCad_Produto_IBSCBS.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_IBSCBS, true);

            myCad_Produto_Mascaras.Produto = myProduto;
            myCad_Produto_Mascaras.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Mascaras, true);

            myCad_Produto_Cotacoes.Produto = myProduto;
            myCad_Produto_Cotacoes.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Cotacoes, true);

            myCad_Produto_Almoxarifados.Produto = myProduto;
            myCad_Produto_Almoxarifados.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Almoxarifados, true);
            myCad_Produto_Almoxarifados.Bloquear(true);

            myCad_Produto_Custo_Preco.Produto = myProduto;
            myCad_Produto_Custo_Preco.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Custo_Preco, true);

            myCad_Produto_Observacoes.Produto = myProduto;
            myCad_Produto_Observacoes.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Observacoes, true);

            myCad_Produto_Logistica.Produto = myProduto;
            myCad_Produto_Logistica.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Logistica, true);

            myCad_Produto_Ficha_Tecnica.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Ficha_Tecnica, true);

            // "Where used" is not loaded here. It is cleared and marked pending, and the next call
            // loads it immediately only if its section is already on screen. Otherwise
            // ObjItem_Click loads it when the user opens that section.
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = true;
            Carregar_Onde_Usado_Se_Pendente();

            myCad_Produto_Resumos.Produto = myProduto;
            myCad_Produto_Resumos.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Resumos, true);

            myCad_Produto_Anexos.Produto = myProduto;
            myCad_Produto_Anexos.Carregar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Anexos, true);

            myCad_Produto_Dicionario.Produto = myProduto;
            myCad_Produto_Dicionario.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, true);

            //Auditoria
            caltarixAutoria_Produto.Produto = myProduto;
            // The audit component loads through the same connection, before the connection is
            // closed below.
            caltarixAutoria_Produto.CALTARIX_Carregar(myProduto.Conexao);

            banco.Fechar();
        }

        /// <summary>
        /// Validates first and writes second. Every section adds its problems to one restriction
        /// list; if Validar rejects the list, e.Sucesso is false and nothing is written. Otherwise
        /// the sections, the product, the event record, changed price lists and the replacement
        /// cost are written in one transaction, which is then committed.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Salvar(object sender, CALTARIX_Salvar_EventArgs e)
        {
            clsRestricoes restricoes = new clsRestricoes();

            myCad_Produto_Fixo.Validar(restricoes);
            myCad_Produto_Geral.Validar(restricoes);
            myCad_Produto_Fiscal.Validar(restricoes);
            myCad_Produto_IBSCBS.Validar(restricoes);
            myCad_Produto_Mascaras.Validar(restricoes);
            myCad_Produto_Cotacoes.Validar(restricoes);
            myCad_Produto_Almoxarifados.Validar(restricoes);
            myCad_Produto_Custo_Preco.Validar(restricoes);
            myCad_Produto_Descricao_Tecn.Validar(restricoes);
            myCad_Produto_Observacoes.Validar(restricoes);
            myCad_Produto_Logistica.Validar(restricoes);
            myCad_Produto_Ficha_Tecnica.Validar(restricoes);
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Validar(restricoes);
            myCad_Produto_Resumos.Validar(restricoes);
            myCad_Produto_Anexos.Validar(restricoes);
            myCad_Produto_Dicionario.Validar(restricoes);

            // Uses the same source format as the permission check, naming this save handler.
            if (!restricoes.Validar(myProduto.Codigo, myProduto.Pkey, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", myNome_Cadastro, null))
            {
                e.Sucesso = false;
            }
            else
            {
                Util.Trabalho.Iniciar(true);
                CALTARIX.ConexaoSqlClient banco = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    // The transaction begins before the product receives the connection, so every
                    // Salvar below runs inside it. A throw anywhere before the commit is rolled
                    // back by the catch.
                    banco.Transacao_Begin();
                    myProduto.Conexao = banco;

                    //Dados Gerais do Produto
                    myCad_Produto_Fixo.Salvar();
                    // Each section's Salvar runs before the product's own Salvar below, within the
                    // same transaction.
                    myCad_Produto_Geral.Salvar();
                    myCad_Produto_Fiscal.Salvar();
                    myCad_Produto_IBSCBS.Salvar();
                    myCad_Produto_Mascaras.Salvar();
                    myCad_Produto_Cotacoes.Salvar();
                    myCad_Produto_Almoxarifados.Salvar();
                    myCad_Produto_Custo_Preco.Salvar();
                    myCad_Produto_Descricao_Tecn.Salvar();
                    myCad_Produto_Observacoes.Salvar();
                    myCad_Produto_Logistica.Salvar();
                    myCad_Produto_Ficha_Tecnica.Salvar();
                    myCad_Produto_Ficha_Tecnica_Onde_Usado.Salvar();
                    myCad_Produto_Resumos.Salvar();
                    myCad_Produto_Anexos.Salvar();
                    myCad_Produto_Dicionario.Salvar();

                    //Salvar o Principal
                    System.Data.DataSet antes = null;
                    System.Data.DataSet depois = null;

                    // Creating writes the product and a Produto_Criado event without snapshots, so
                    // antes and depois stay null. Editing captures the antes and depois datasets,
                    // records Produto_Alterado with them and applies the Ativo flag through
                    // Ativar_ou_Inativar.
                    if (caltarixCadastroCRUD_Produto.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Criando)
                    {
                        myProduto.Salvar();

                        clsCALTARIX_Evento_Params_Full param = new clsCALTARIX_Evento_Params_Full();
                        param.Fonte = this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()";
                        param.Info_Observacoes = myNome_Cadastro;
                        param.Documento = myProduto.Codigo;
                        param.Info_Chave = myProduto.Pkey;

                        clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, banco, eEventos.Produto_Criado, param);
                    }
                    else
                    {
                        myProduto.Salvar(out antes, out depois);

                        clsCALTARIX_Evento_Params_Full param = new clsCALTARIX_Evento_Params_Full();
                        param.Fonte = this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()";
                        param.Info_Observacoes = myNome_Cadastro;
                        param.Documento = myProduto.Codigo;
                        param.Info_Chave = myProduto.Pkey;

                        clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, banco, eEventos.Produto_Alterado, param, null, antes, depois);

                        //Ativar ou Inativar o produto
                        Negocios.Comum.Produto.Produto.Ativar_ou_Inativar(banco, myProduto.Pkey, myProduto.Ativo, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", string.Empty);
                    }

                    //Salvar as listas de preço que tenham alterações
                    for (int i = 0; i < myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco.Count; i++)
                    {
                        // Compares each price list on screen with the stored price of the same
                        // list. For example, if list "#4" shows 12.50 while Preco_04 holds 10.00,
                        // Atualizar_Preco is called with 12.50; equal values are skipped. An ID
                        // outside "#1" to "#10" leaves preco_banco at 0, so any nonzero price on
                        // it triggers an update.
                        decimal preco_visual = myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].Preco;
                        decimal preco_banco = 0;

                        if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#1")
                            preco_banco = myProduto.Preco_01;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#2")
                            preco_banco = myProduto.Preco_02;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#3")
                            preco_banco = myProduto.Preco_03;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#4")
                            preco_banco = myProduto.Preco_04;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#5")
                            preco_banco = myProduto.Preco_05;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#6")
                            preco_banco = myProduto.Preco_06;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#7")
                            preco_banco = myProduto.Preco_07;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#8")
                            preco_banco = myProduto.Preco_08;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#9")
                            preco_banco = myProduto.Preco_09;
                        else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#10")
                            preco_banco = myProduto.Preco_10;

                        if (preco_visual != preco_banco)
                        {
                            // The list number passed is the ID run through CALTARIX_Pegar_Numeros
                            // and converted with Convert.ToInt32, together with the source string,
                            // the screen name and the session build.
                            myProduto.Atualizar_Preco(Convert.ToInt32(myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID.CALTARIX_Pegar_Numeros()),
                                preco_visual, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", myNome_Cadastro, Util.Sessao.Sessao_Atual.Build);
                        }
                    }

                    // The replacement cost is updated only when the screen value differs from the
                    // product's value.
                    if (myProduto.Custo_Reposicao != myCad_Produto_Custo_Preco.CALTARIX_Custo_Reposicao)
                    {
                        myProduto.Atualizar_Custo_Reposicao(myCad_Produto_Custo_Preco.CALTARIX_Custo_Reposicao, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()", myNome_Cadastro, Util.Sessao.Sessao_Atual.Build);
                    }

                    // The commit comes before the optional procedure and the reload. An exception
                    // after this point still sets e.Sucesso to false in the catch, but
                    // Em_Transacao is then false, so nothing is rolled back.
                    banco.Transacao_Commit(false);

                    //Procedure adicional
                    clsParametro param_param = new clsParametro(Util.Sessao.Sessao_Atual, banco)
                    {
                        ID = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_SALVAR_SP_FLUXO_APOS"
                    };
                    // The follow-up procedure runs only when the parameter record loads and its
                    // value equals SP_FLUXO_CADASTRO_PRODUTO_SALVAR_APOS_V01, ignoring case; any
                    // other value is ignored. The procedure gets the session id, the product key,
                    // and @insert set to true when the CRUD state is Criando.
                    if (param_param.Carregar())
                    {
                        if (param_param.Valor.ToUpper() == "SP_FLUXO_CADASTRO_PRODUTO_SALVAR_APOS_V01")
                        {
                            Stored_Procedure sp = new Stored_Procedure(param_param.Valor);
                            sp.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.Char, myProduto.Pkey, false);

                            if (caltarixCadastroCRUD_Produto.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Criando)
                                sp.Adicionar_Parametro("@insert", System.Data.SqlDbType.Bit, true, false);
                            else
                                sp.Adicionar_Parametro("@insert", System.Data.SqlDbType.Bit, false, false);

                            // Errors from the follow-up procedure are reported and caught here, so
                            // they do not mark the save as failed.
                            try
                            {
                                banco.Executar_Stored_Procedure(sp);
                            }
                            catch (Exception ex)
                            {
                                Util.Erros.Processar_Erro(ex, null);
                            }
                        }
                    }

                    //Liberar os campos para edição posterior (preparando para ter o que carregar no Auditar como campos visuais)
                    myProduto.Carregar();
                    // After the saved product is reloaded, the listed sections go back to the true
                    // state, as after a screen load.
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fixo, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Geral, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fiscal, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_IBSCBS, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Mascaras, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Cotacoes, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Almoxarifados, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Custo_Preco, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Descricao_Tecn, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Observacoes, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Logistica, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Ficha_Tecnica, true);
                    Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Resumos, true);

                    //Auditoria
                    caltarixAutoria_Produto.Produto = myProduto;
                    // The audit receives the before and after snapshots, which are null on create,
                    // and is reloaded through the still-open connection.
                    caltarixAutoria_Produto.CALTARIX_Auditar(antes, depois);
                    caltarixAutoria_Produto.CALTARIX_Carregar(banco);

                }
                catch (Exception ex)
                {
                    // Any exception marks the save as failed. A rollback runs only while the
                    // transaction is still open, that is, for failures before the commit.
                    e.Sucesso = false;

                    if (banco.Em_Transacao)
                        banco.Transacao_Rollback();

                    Util.Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // The connection is closed and the busy indicator ended on every path, whether
                    // the save succeeded or failed.
                    banco.Fechar();
                    Util.Trabalho.Descansar();
                }
            }
        }

        /// <summary>
        /// Moves the header and every section except "where used" and attachments to the false
        /// state, and clears the audit panel. The product is not reloaded, so edits apply to the
        /// data already shown.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Editar(object sender, EventArgs e)
        {
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fixo, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Descricao_Tecn, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Geral, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fiscal, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_IBSCBS, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Mascaras, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Cotacoes, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Almoxarifados, false);
            myCad_Produto_Almoxarifados.Bloquear(false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Custo_Preco, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Observacoes, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Logistica, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Ficha_Tecnica, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Resumos, false);
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Dicionario, false);

            //Auditoria
            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Shows the Geral section and disables the sections that need a saved product. It creates
        /// a fresh session-bound clsProduto, points every section at it and clears each one.
        /// Sections go to the false state for input; "where used" is only cleared and its pending
        /// flag reset.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Novo(object sender, EventArgs e)
        {
            // Calls the click handler directly with a null EventArgs, which ObjItem_Click does not
            // read, then marks the element as selected in the menu.
            ObjItem_Click(accordionControlElement_Secao_Geral, null);
            accordionControl_Menu.SelectedElement = accordionControlElement_Secao_Geral;

            accordionControlElement_Secao_Mascaras.Enabled = false;
            accordionControlElement_Secao_Cotacoes.Enabled = false;
            accordionControlElement_Secao_Almoxarifados.Enabled = false;
            accordionControlElement_Secao_FichaTecnica.Enabled = false;
            accordionControlElement_Secao_BOM_Utilizado.Enabled = false;
            accordionControlElement_Secao_Resumos.Enabled = false;

            // Replaces the object the sections were holding. Any section that is not re-pointed in
            // the list below would keep working on the previous product.
            myProduto = new clsProduto(Util.Sessao.Sessao_Atual);

            myCad_Produto_Fixo.Produto = myProduto;
            myCad_Produto_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fixo, false);

            myCad_Produto_Descricao_Tecn.Produto = myProduto;
            myCad_Produto_Descricao_Tecn.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Descricao_Tecn, false);

            myCad_Produto_Geral.Produto = myProduto;
            myCad_Produto_Geral.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Geral, false);

            myCad_Produto_Fiscal.Produto = myProduto;
            myCad_Produto_Fiscal.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fiscal, false);

            myCad_Produto_IBSCBS.Produto = myProduto;
            myCad_Produto_IBSCBS.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_IBSCBS, false);

            myCad_Produto_Mascaras.Produto = myProduto;
            myCad_Produto_Mascaras.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Mascaras, false);

            myCad_Produto_Cotacoes.Produto = myProduto;
            myCad_Produto_Cotacoes.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Cotacoes, false);

            myCad_Produto_Almoxarifados.Produto = myProduto;
            myCad_Produto_Almoxarifados.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Almoxarifados, false);

            myCad_Produto_Custo_Preco.Produto = myProduto;
            myCad_Produto_Custo_Preco.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Custo_Preco, false);

            myCad_Produto_Observacoes.Produto = myProduto;
            myCad_Produto_Observacoes.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Observacoes, false);

            myCad_Produto_Logistica.Produto = myProduto;
            myCad_Produto_Logistica.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Logistica, false);

            myCad_Produto_Ficha_Tecnica.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Ficha_Tecnica, false);

            myCad_Produto_Ficha_Tecnica_Onde_Usado.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            myCad_Produto_Resumos.Produto = myProduto;
            myCad_Produto_Resumos.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Resumos, false);

            myCad_Produto_Anexos.Produto = myProduto;
            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Anexos, false);

            myCad_Produto_Dicionario.Produto = myProduto;
            myCad_Produto_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, false);

            //Auditoria
            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Empties the screen. It disables the sections that need a product, clears every section,
        /// returns each to the true state with only the header code enabled, and clears the audit
        /// panel. myProduto itself is not replaced here.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Descarregar(object sender, EventArgs e)
        {
            accordionControlElement_Secao_Mascaras.Enabled = false;
            accordionControlElement_Secao_Cotacoes.Enabled = false;
            accordionControlElement_Secao_Almoxarifados.Enabled = false;
            accordionControlElement_Secao_FichaTecnica.Enabled = false;
            accordionControlElement_Secao_BOM_Utilizado.Enabled = false;
            accordionControlElement_Secao_Resumos.Enabled = false;

            myCad_Produto_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fixo, true);
            myCad_Produto_Fixo.Habilitar_Codigo();

            myCad_Produto_Descricao_Tecn.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Descricao_Tecn, true);

            myCad_Produto_Geral.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Geral, true);

            myCad_Produto_Fiscal.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fiscal, true);

            myCad_Produto_IBSCBS.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_IBSCBS, true);

            myCad_Produto_Mascaras.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Mascaras, true);

            myCad_Produto_Cotacoes.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Cotacoes, true);

            myCad_Produto_Almoxarifados.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Almoxarifados, true);

            myCad_Produto_Custo_Preco.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Custo_Preco, true);

            myCad_Produto_Observacoes.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Observacoes, true);

            myCad_Produto_Logistica.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Logistica, true);

            myCad_Produto_Ficha_Tecnica.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Ficha_Tecnica, true);

            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            myCad_Produto_Resumos.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Resumos, true);

            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Anexos, true);

            myCad_Produto_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, true);

            //Auditoria
            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Clears the screen the same way as Descarregar, but leaves the accordion elements'
        /// Enabled state as it was.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Excluir(object sender, EventArgs e)
        {
            myCad_Produto_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fixo, true);
            myCad_Produto_Fixo.Habilitar_Codigo();

            myCad_Produto_Descricao_Tecn.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Descricao_Tecn, true);

            myCad_Produto_Geral.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Geral, true);

            myCad_Produto_Fiscal.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Fiscal, true);

            myCad_Produto_IBSCBS.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_IBSCBS, true);

            myCad_Produto_Mascaras.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Mascaras, true);

            myCad_Produto_Cotacoes.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Cotacoes, true);

            myCad_Produto_Almoxarifados.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Almoxarifados, true);

            myCad_Produto_Custo_Preco.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Custo_Preco, true);

            myCad_Produto_Observacoes.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Observacoes, true);

            myCad_Produto_Logistica.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Logistica, true);

            myCad_Produto_Ficha_Tecnica.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Ficha_Tecnica, true);

            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            myCad_Produto_Resumos.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Resumos, true);

            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles((Control)myCad_Produto_Anexos, true);

            myCad_Produto_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, true);

            //Auditoria
            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// One-time setup run at the end of the constructor. It sets the icon, hands the ribbon to
        /// the CRUD component and the audit group to the audit component, places the header in the
        /// top panel and stores each section control in its accordion element's Tag.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Atmos_1.GetHicon());

            caltarixCadastroCRUD_Produto.CALTARIX_Inicializar(ribbonControl_Produto);

            caltarixAutoria_Produto.CALTARIX_Criar_Botoes_Auditoria(ribbonPageGroup_Auditoria);

            panelControl_Top.Controls.Clear();
            panelControl_Top.Controls.Add(myCad_Produto_Fixo);

            accordionControl_Menu.AllowItemSelection = true;

            // ObjItem_Click reads these Tags to know which control to dock, so every element wired
            // to ObjItem_Click needs one; _Carregar_Secao sets Dock on whatever it receives.
            accordionControlElement_Secao_Geral.Tag = myCad_Produto_Geral;
            accordionControlElement_Secao_Fiscal.Tag = myCad_Produto_Fiscal;
            accordionControlElement_Secao_IBSCBS.Tag = myCad_Produto_IBSCBS;
            accordionControlElement_Secao_Descricao.Tag = myCad_Produto_Descricao_Tecn;
            accordionControlElement_Secao_Mascaras.Tag = myCad_Produto_Mascaras;
            accordionControlElement_Secao_Cotacoes.Tag = myCad_Produto_Cotacoes;
            accordionControlElement_Secao_Almoxarifados.Tag = myCad_Produto_Almoxarifados;
            accordionControlElement_Secao_Custos_Precos.Tag = myCad_Produto_Custo_Preco;
            accordionControlElement_Secao_Observacoes.Tag = myCad_Produto_Observacoes;
            accordionControlElement_Secao_Logistica.Tag = myCad_Produto_Logistica;
            accordionControlElement_Secao_FichaTecnica.Tag = myCad_Produto_Ficha_Tecnica;
            accordionControlElement_Secao_BOM_Utilizado.Tag = myCad_Produto_Ficha_Tecnica_Onde_Usado;
            accordionControlElement_Secao_Resumos.Tag = myCad_Produto_Resumos;
            accordionControlElement_Secao_Anexos.Tag = myCad_Produto_Anexos;
            accordionControlElement_Dicionario.Tag = myCad_Produto_Dicionario;

            // Selecting the element highlights it in the menu. The direct ObjItem_Click call then
            // docks the Geral control and sets the caption.
            accordionControl_Menu.SelectElement(accordionControlElement_Secao_Geral);
            ObjItem_Click(accordionControlElement_Secao_Geral, null);
        }

        /// <summary>
        /// Builds the caption from the parent group text and the element text; a group captioned A
        /// and an item captioned B give "A - B". It then docks the Tag control and loads "where
        /// used" if that section just became visible and is pending. The sender must be an
        /// AccordionControlElement with an OwnerElement; every wired element sits inside one of the
        /// three groups.
        /// </summary>
        private void ObjItem_Click(object sender, EventArgs e)
        {
            string titulo = ((AccordionControlElement)(sender as AccordionControlElement).OwnerElement).Text +
                " - " + (sender as AccordionControlElement).Text;

            _Carregar_Secao(titulo, sender, (sender as AccordionControlElement).Tag as Control);

            Carregar_Onde_Usado_Se_Pendente();
        }

        /// <summary>
        /// Loads "where used" at most once per product load. It does so only while the flag is set
        /// and only when that control is the one currently inside groupControl_Main.
        /// </summary>
        private void Carregar_Onde_Usado_Se_Pendente()
        {
            if (! myOnde_Usado_Pendente)
                return;

            // Só dispara quando o usuário está de fato vendo a Seção de Consultas.
            if (! groupControl_Main.Controls.Contains(myCad_Produto_Ficha_Tecnica_Onde_Usado))
                return;

            // The flag is cleared before Carregar, so the load is not retried on the next section
            // click even if Carregar throws.
            myOnde_Usado_Pendente = false;
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Carregar();
        }

        /// <summary>
        /// Shows one section at a time. Controls.Clear removes the previous section without
        /// disposing it, so the field can reuse it, and the new control then fills the group.
        /// </summary>
        private void _Carregar_Secao(string sTitulo, object sender, Control objControle)
        {
            groupControl_Main.Text = sTitulo;

            groupControl_Main.Controls.Clear();
            objControle.Dock = DockStyle.Fill;
            groupControl_Main.Controls.Add(objControle);
        }

        /// <summary>
        /// Opens the form on an existing product by Pkey. If the product loads, the load-screen
        /// event fills the sections, and a non-Nenhum AcaoOnShow is queued to click that CRUD
        /// button when the form is shown; for example, eBotao.Editar opens straight into editing.
        /// If the key does not load, the form stays empty and nothing is queued. Call this before
        /// showing the form, because Shown is raised only on first display.
        /// </summary>
        public void Carregar(string sID, CALTARIXCadastroCRUD.eBotao AcaoOnShow = CALTARIXCadastroCRUD.eBotao.Nenhum)
        {
            CALTARIX.ConexaoSqlClient banco = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myProduto = new clsProduto(Util.Sessao.Sessao_Atual, banco);
            myProduto.Pkey = sID;
            if (myProduto.Carregar())
            {
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();

                if (AcaoOnShow != CALTARIXCadastroCRUD.eBotao.Nenhum)
                {
                    this.Shown += (s, e) =>
                    {
                        caltarixCadastroCRUD_Produto.CALTARIX_Executar_Clique_Botao(AcaoOnShow);
                    };
                }
            }

            banco.Fechar();
        }

        /// <summary>
        /// Queues a click on Criar for the form's first display, so the form opens in creation
        /// mode. Like Carregar, it must be called before the form is shown.
        /// </summary>
        public void Novo()
        {
            this.Shown += (s, e) =>
            {
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Clique_Botao(CALTARIXCadastroCRUD.eBotao.Criar);
            };
        }

        #endregion
    }
}
