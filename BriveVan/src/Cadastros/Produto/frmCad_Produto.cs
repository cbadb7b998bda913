/*
 * Runs a product registration screen. A CRUD component on the ribbon raises events for new, edit,
 * duplicate, search, load, save, delete and unload, and a state-change event that fires before
 * each button takes effect. The handlers here pass each event on to a set of section user
 * controls, all of which point at the single clsProduto held in myProduto. Each accordion item
 * carries its section control in Tag, and clicking an item swaps that control into
 * groupControl_Main. The where-used list, the generator summary and the event log load lazily: a
 * pending flag is set when a product loads, and the data is fetched only once that section is on
 * screen. Saving checks every section against one restrictions list, writes everything in one
 * transaction, commits, and can then run a configured post-save procedure.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.CALTARIXCadastroCRUD;

namespace BriveVan.Cadastros.Produto
{
    public partial class frmCad_Produto : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Registration name passed to the restriction checks, to the event records and to the
        /// price and replacement-cost update calls.
        /// </summary>
        private const string myNome_Cadastro = "Cadastro de Produtos e Serviços";

        /// <summary>
        /// The one product instance that every section control is pointed at. It is replaced with a
        /// new object by Novo, by a successful search and by the public Carregar method, so
        /// handlers must set each section's Produto again after replacing it.
        /// </summary>
        private clsProduto myProduto = new clsProduto(Util.Sessao.Sessao_Atual);

        /// <summary>
        /// Control shown by the Log section. Its contents are filled only through
        /// Carregar_Log_Se_Pendente and Limpar_Auditoria.
        /// </summary>
        private BriveVan._Painel_Controle.Eventos.uscEventos_Log myLog = new _Painel_Controle.Eventos.uscEventos_Log();
        /// <summary>
        /// True while the loaded product's log has not yet been fetched. Exibir_Auditoria sets it;
        /// Limpar_Auditoria and a completed log load clear it.
        /// </summary>
        private bool myLog_Pendente = false;

        //Produto
        private uscCad_Produto_Fixo myCad_Produto_Fixo = new uscCad_Produto_Fixo();
        /// <summary>
        /// The accordion element fields in this part of the class are created and styled in
        /// InitializeComponent. Inicializar_Componentes sets each one's Tag to the section control
        /// declared beside it.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Geral;

        /// <summary>
        /// General section; when a duplication procedure returns data, it also receives that table
        /// through Interceptar_Duplicacao.
        /// </summary>
        private uscCad_Produto_Geral myCad_Produto_Geral = new uscCad_Produto_Geral();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Fiscal;

        private uscCad_Produto_Fiscal myCad_Produto_Fiscal = new uscCad_Produto_Fiscal();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_IBSCBS;

        private uscCad_Produto_IBSCBS myCad_Produto_IBSCBS = new uscCad_Produto_IBSCBS();

        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Descricao;
        /// <summary>
        /// Technical description section. It is loaded, locked, validated and saved in the same
        /// cycle as the other product sections.
        /// </summary>
        private uscCad_Produto_Descricao_Tecn myCad_Produto_Descricao_Tecn = new uscCad_Produto_Descricao_Tecn();

        //Sub Produto
        private uscCad_Produto_Mascaras myCad_Produto_Mascaras = new uscCad_Produto_Mascaras();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Mascaras;

        private uscCad_Produto_Cotacoes myCad_Produto_Cotacoes = new uscCad_Produto_Cotacoes();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Cotacoes;

        /// <summary>
        /// Warehouse section; besides Bloquear_Controles it has its own Bloquear method, and every
        /// lock or unlock in this form calls both.
        /// </summary>
        private uscCad_Produto_Almoxarifados myCad_Produto_Almoxarifados = new uscCad_Produto_Almoxarifados();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Almoxarifados;

        /// <summary>
        /// Cost and price section. After the product is saved, its CALTARIX_Listas_Preco and
        /// CALTARIX_Custo_Reposicao are compared with the product's stored values to decide which
        /// history updates to issue.
        /// </summary>
        private uscCad_Produto_Custo_Preco myCad_Produto_Custo_Preco = new uscCad_Produto_Custo_Preco();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Custos_Precos;

        private uscCad_Produto_Observacoes myCad_Produto_Observacoes = new uscCad_Produto_Observacoes();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Observacoes;

        /// <summary>
        /// Logistics section; like the general section, it receives the duplication procedure's
        /// table.
        /// </summary>
        private uscCad_Produto_Logistica myCad_Produto_Logistica = new uscCad_Produto_Logistica();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Logistica;

        //Consultas
        private uscCad_Produto_Ficha_Tecnica myCad_Produto_Ficha_Tecnica = new uscCad_Produto_Ficha_Tecnica();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_FichaTecnica;

        /// <summary>
        /// Where-used list. It is not given the CRUD reference, and its data loads only through
        /// Carregar_Onde_Usado_Se_Pendente.
        /// </summary>
        private uscCad_Produto_Ficha_Tecnica_Onde_Usado myCad_Produto_Ficha_Tecnica_Onde_Usado = new uscCad_Produto_Ficha_Tecnica_Onde_Usado();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_BOM_Utilizado;

        /// <summary>
        /// Generator summary. It is not given the CRUD reference and is never validated or saved;
        /// it is only shown, and loaded, for products reported as coming from the generator.
        /// </summary>
        private BriveVan.Consultas.Central_Informacoes.Produtos.uscInfo_Produto_Resumo_Gerador myCad_Produto_Gerador = new BriveVan.Consultas.Central_Informacoes.Produtos.uscInfo_Produto_Resumo_Gerador();
        /// <summary>
        /// Hidden by the designer; only Exibir_Secao_Gerador changes its visibility.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Gerador;
        /// <summary>
        /// True when the generator summary must be fetched for the current product the next time
        /// its section is on screen.
        /// </summary>
        private bool myGerador_Pendente = false;

        private uscCad_Produto_Resumos myCad_Produto_Resumos = new uscCad_Produto_Resumos();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Resumos;

        //Outras Informações
        private uscCad_Produto_Anexos myCad_Produto_Anexos = new uscCad_Produto_Anexos();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Anexos;

        /// <summary>
        /// Photos section. It is never passed to Bloquear_Controles, and its changes are written by
        /// Gravar after the prices are updated in the save transaction.
        /// </summary>
        private uscCad_Produto_Fotos myCad_Produto_Fotos = new uscCad_Produto_Fotos();
        /// <summary>
        /// Its Tag is the photos control.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;

        /// <summary>
        /// Dictionary section; it is not given the CRUD reference, but it is loaded, cleared,
        /// locked, validated and saved with the rest.
        /// </summary>
        private uscCad_Produto_Dicionario myCad_Produto_Dicionario = new uscCad_Produto_Dicionario();
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Dicionario;

        /// <summary>
        /// Wires the screen together in a fixed order: designer controls first, then the CRUD
        /// hookups, then the menu routing, and finally the initial layout, which already depends on
        /// the Tags and Click handlers being in place.
        /// </summary>
        public frmCad_Produto()
        {
            // Every designer field is null until this runs, so it must come before any
            // subscription below.
            this.InitializeComponent();

            this.Shown += delegate
            {
                // Puts focus on the fixed header the first time the form is displayed.
                myCad_Produto_Fixo.Focus();
            };

            // A search started from the fixed header is handed, with the same event args, to the
            // CRUD component. Header searches therefore take the same search path as the ribbon.
            myCad_Produto_Fixo.CALTARIX_Procurar += delegate (object s, CALTARIXCad_Busca_EventArgs e)
            {
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Procurar(e);
            };

            // Gives fifteen section controls the shared CRUD component. The where-used, generator,
            // dictionary and log controls are not in this list.
            myCad_Produto_Fixo.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Geral.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Fiscal.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_IBSCBS.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Descricao_Tecn.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Mascaras.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Cotacoes.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Almoxarifados.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Custo_Preco.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Observacoes.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Logistica.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Ficha_Tecnica.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Resumos.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Anexos.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;
            myCad_Produto_Fotos.caltarixCadastroCRUD_Produto = this.caltarixCadastroCRUD_Produto;

            // Each CRUD event is bound to one handler. Only the state-change handler can stop a
            // transition, by setting Cancelar.
            this.caltarixCadastroCRUD_Produto.CALTARIX_Estado_Mudou_Antes += this.CaltarixCadastroCRUD_Produto_CALTARIX_Estado_Mudou_Antes;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Descarregar += this.CaltarixCadastroCRUD_Produto_CALTARIX_Descarregar;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Novo += this.CaltarixCadastroCRUD_Produto_CALTARIX_Novo;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Editar += this.CaltarixCadastroCRUD_Produto_CALTARIX_Editar;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Salvar += this.CaltarixCadastroCRUD_Produto_CALTARIX_Salvar;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Carregar_Tela += this.CaltarixCadastroCRUD_Produto_CALTARIX_Carregar;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Excluir += this.CaltarixCadastroCRUD_Produto_CALTARIX_Excluir;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Procurar += this.CaltarixCadastroCRUD_Produto_CALTARIX_Procurar;
            this.caltarixCadastroCRUD_Produto.CALTARIX_Duplicar += this.CaltarixCadastroCRUD_Produto_CALTARIX_Duplicar;

            // All eighteen section items share one click handler, which finds the control to show
            // through the item's Tag. An item subscribed here without a Tag would fail in
            // _Carregar_Secao, because the null control's Dock is set there.
            this.accordionControlElement_Secao_Geral.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Log.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Fiscal.Click += ObjItem_Click;
            this.accordionControlElement_Secao_IBSCBS.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Descricao.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Mascaras.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Cotacoes.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Almoxarifados.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Custos_Precos.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Observacoes.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Logistica.Click += ObjItem_Click;
            this.accordionControlElement_Secao_FichaTecnica.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Gerador.Click += ObjItem_Click;
            this.accordionControlElement_Secao_BOM_Utilizado.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Resumos.Click += ObjItem_Click;
            this.accordionControlElement_Secao_Anexos.Click += ObjItem_Click;
            this.accordionControlElement3.Click += ObjItem_Click;
            this.accordionControlElement_Dicionario.Click += ObjItem_Click;

            // When the preferred supplier changes in the quotes section, the product is unloaded
            // and the load event is raised again. The load handler calls myProduto.Carregar only
            // when Carregado is false, so every section is refreshed from the database.
            myCad_Produto_Cotacoes.CALTARIX_Fornecedor_Preferencial_Mudou += delegate (object s, EventArgs e)
            {
                myProduto.Descarregar();
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();
            };

            // Runs last because it uses the section controls, the ribbon and the Tags and click
            // wiring already set up above.
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Runs after the state-change handler has emptied the key and the code. The copied field
        /// values stay on screen, the sections are unlocked for editing, and an optional configured
        /// procedure can then adjust the copy based on the source product's key.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Duplicar(object sender, EventArgs e)
        {
            // Shows the unsaved-record message and cancels any pending log load. The log control
            // is cleared with an empty key, so the source product's history does not stay on
            // display.
            this.Limpar_Auditoria("Cadastro novo, ainda não gravado.");

            // These six sections are disabled until a saved record is loaded; the load handler
            // turns them back on. Novo and Descarregar disable the same set.
            this.accordionControlElement_Secao_Mascaras.Enabled = false;
            this.accordionControlElement_Secao_Cotacoes.Enabled = false;
            this.accordionControlElement_Secao_Almoxarifados.Enabled = false;
            this.accordionControlElement_Secao_FichaTecnica.Enabled = false;
            this.accordionControlElement_Secao_BOM_Utilizado.Enabled = false;
            this.accordionControlElement_Secao_Resumos.Enabled = false;

            // The where-used data belongs to the source product, so it is cleared and not marked
            // pending.
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            // Hides the generator section. If it is on screen, the display switches to the general
            // section.
            Exibir_Secao_Gerador(false);

            // Unlocks the same sections as the edit handler, so the copy can be changed before it
            // is saved.
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados, false);
            myCad_Produto_Almoxarifados.Bloquear(false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, false);

            // Attachments are cleared and locked (true), unlike the other sections, so the copy
            // starts with no attachments and they cannot be edited here.
            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Anexos, true);
            // The photos control is pointed at the current product object, as in Novo, and then
            // cleared.
            myCad_Produto_Fotos.Produto = myProduto;
            myCad_Produto_Fotos.Limpar();

            //Interceptar evento para ajustes adicionais
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The parameter holds the name of a procedure to run. When it is blank, the
                // handler returns here, and the finally block still closes the connection.
                string sSomente_Executar_Stored_Procedure = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR", string.Empty).Valor;
                if (sSomente_Executar_Stored_Procedure.IsNullOrWhiteSpace())
                    return;

                Stored_Procedure objSP = new Stored_Procedure(sSomente_Executar_Stored_Procedure);
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
                // myProduto.Pkey is empty at this point, so the source key saved by the
                // state-change handler is what identifies the duplicated product.
                objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, myPkey_Origem_Duplicacao);

                objConexao.Carregar_Stored_Procedure(objSP);

                // Only a first table with at least one row is passed on, and the general and
                // logistics sections both receive that same table.
                if (objSP.Retorno_DataSet.Tables.Count > 0 && objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    myCad_Produto_Geral.Interceptar_Duplicacao(objSP.Retorno_DataSet.Tables[0]);
                    myCad_Produto_Logistica.Interceptar_Duplicacao(objSP.Retorno_DataSet.Tables[0]);
                }
            }
            catch (Exception ex)
            {
                // A failure here is only reported; the duplicated record stays on screen in its
                // editable state.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // objConexao is null if its constructor threw, hence the null check before
                // closing.
                if (objConexao is object && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Maps the pressed button to a permission check before the CRUD changes state. Novo and
        /// Duplicar both require the creation permission, Editar the edit permission and Excluir
        /// the delete permission. Any other button adds no restriction, so Count stays 0 and
        /// nothing is validated.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Estado_Mudou_Antes(object sender, CALTARIXCad_Estado_Antes_EventArgs e)
        {
            clsRestricoes objRestricao = new clsRestricoes();

            if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Novo)
            {
                objRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADPROD_NOVO");
            }
            // This is a separate if, not an else-if. Novo still drops into the chain below, but it
            // matches none of the later branches, so only one restriction is ever added.
            if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Duplicar)
            {
                objRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADPROD_NOVO");
            }
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Editar)
            {
                objRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADPROD_EDITAR");
            }
            else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Excluir)
            {
                objRestricao.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_CADPROD_EXCLUIR");
            }

            if (objRestricao.Count > 0)
            {
                // Validation receives the code and key of whatever myProduto holds at this moment,
                // together with this method's full name as the source and the registration name. A
                // failed check sets Cancelar so the transition does not happen.
                if (!objRestricao.Validar(myProduto.Codigo, myProduto.Pkey, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro))
                {
                    e.Cancelar = true;
                }
                else if (e.Botao_Pressionado == CALTARIXCadastroCRUD.eBotao.Duplicar)
                {
                    // Clearing the key and the code before the CRUD switches state makes the loaded
                    // record save as a new product, while every other field keeps the values copied
                    // from the source. The source key is kept for the duplication procedure.
                    myPkey_Origem_Duplicacao = myProduto.Pkey;
                    myProduto.Pkey = string.Empty;
                    myCad_Produto_Fixo.Codigo = string.Empty;
                }
            }
        }

        /// <summary>
        /// Loads a product in one of three ways, depending on how the search was started: the F3
        /// dialog, a typed code confirmed with Enter, or first/last/previous/next navigation.
        /// myProduto is replaced and Carregado_Com_Sucesso set only when a load succeeds; otherwise
        /// the current product is left as it was.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Procurar(object sender, CALTARIXCad_Busca_EventArgs e)
        {
            if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3)
            {
                // The dialog returns the chosen product through oProduto, which is then given its
                // own connection and loaded in full before it replaces myProduto.
                if (Util.Formularios.Exibir_Buscar_Produto(out clsProduto oProduto))
                {
                    Util.Trabalho.Iniciar(true);

                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    oProduto.Conexao = objConexao;
                    if (oProduto.Carregar())
                    {
                        myProduto = oProduto;
                        e.Carregado_Com_Sucesso = true;
                    }
                    objConexao.Fechar();
                    objConexao = null;

                    Util.Trabalho.Descansar();
                }
            }
            else if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_ENTER)
            {
                Util.Trabalho.Iniciar(true);
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // The lookup uses a fresh instance, so a code that is not found leaves myProduto
                // untouched.
                clsProduto o = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

                // The first non-blank field wins: with Codigo_1 set, Codigo_2 and Codigo_3 are
                // ignored even if they are filled.
                if (!string.IsNullOrWhiteSpace(e.Codigo_1))
                {
                    o.Codigo = e.Codigo_1;
                    if (o.Carregar_Por_Codigo())
                    {
                        myProduto = o;
                        e.Carregado_Com_Sucesso = true;
                    }

                }
                else if (!string.IsNullOrWhiteSpace(e.Codigo_2))
                {
                    // A short code that is not a number within Int32 range finds nothing.
                    if (int.TryParse(e.Codigo_2, out int iCodigo_Resumido))
                    {
                        o.Codigo_Resumido = iCodigo_Resumido;
                        if (o.Carregar_Por_Codigo_Resumido())
                        {
                            myProduto = o;
                            e.Carregado_Com_Sucesso = true;
                        }
                    }
                }
                else if (!string.IsNullOrWhiteSpace(e.Codigo_3))
                {
                    // Third choice: the lookup is done by GTIN.
                    o.Codigo_GTIN = e.Codigo_3;
                    if (o.Carregar_Por_Codigo_GTIN())
                    {
                        myProduto = o;
                        e.Carregado_Com_Sucesso = true;
                    }
                }

                objConexao.Fechar();
                objConexao = null;

                Util.Trabalho.Descansar();
            }
            else
            {
                // Any other search mode falls through without loading, so Carregado_Com_Sucesso
                // stays false.
                if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro
                    || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo
                    || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior
                    || e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Proximo)
                {
                    Util.Trabalho.Iniciar(true);
                    ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    clsProduto o = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
                    // Navigation is relative to the code of the product currently held in
                    // myProduto.
                    o.Codigo = myProduto.Codigo;

                    // Starts at the enum's default value; exactly one of the four mode checks
                    // below always overwrites it, because the outer condition admits only those
                    // four modes.
                    clsProduto.eProd_Carregar_Codigo_Direcional eTipo = default;

                    if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Primeiro)
                        eTipo = clsProduto.eProd_Carregar_Codigo_Direcional.Primeiro;
                    if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Ultimo)
                        eTipo = clsProduto.eProd_Carregar_Codigo_Direcional.Ultimo;
                    if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Anterior)
                        eTipo = clsProduto.eProd_Carregar_Codigo_Direcional.Anterior;
                    if (e.Origem_Solicitacao == CALTARIXCad_Busca_EventArgs.eModo_Busca.Proximo)
                        eTipo = clsProduto.eProd_Carregar_Codigo_Direcional.Proximo;

                    // On success the neighbouring product replaces myProduto, just as the other
                    // search modes do.
                    if (o.Carregar_Por_Codigo(eTipo))
                    {
                        myProduto = o;
                        e.Carregado_Com_Sucesso = true;
                    }

                    objConexao.Fechar();
                    objConexao = null;

                    Util.Trabalho.Descansar();
                }
            }
        }

        /// <summary>
        /// Fills the screen for the current product. Each section is given myProduto, loaded and
        /// locked read-only. The fixed header's code field stays usable for the next search.
        /// Where-used, generator and log data are deferred through their pending flags. One
        /// connection serves the whole load and is closed at the end.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Carregar(object sender, EventArgs e)
        {
            this.accordionControlElement_Secao_Mascaras.Enabled = true;
            this.accordionControlElement_Secao_Cotacoes.Enabled = true;
            this.accordionControlElement_Secao_Almoxarifados.Enabled = true;
            this.accordionControlElement_Secao_FichaTecnica.Enabled = true;
            this.accordionControlElement_Secao_BOM_Utilizado.Enabled = true;
            this.accordionControlElement_Secao_Resumos.Enabled = true;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // The product is loaded here only if a search has not already loaded it.
            myProduto.Conexao = objConexao;
            if (!myProduto.Carregado)
                myProduto.Carregar();

            //Produto
            myCad_Produto_Fixo.Produto = myProduto;
            myCad_Produto_Fixo.Carregar();
            // Locked means read-only; the edit handler unlocks it again.
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo);
            // Called after locking so that the code field stays usable for searching while the
            // rest of the header is locked.
            myCad_Produto_Fixo.Habilitar_Codigo();

            myCad_Produto_Descricao_Tecn.Produto = myProduto;
            myCad_Produto_Descricao_Tecn.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn);

            myCad_Produto_Geral.Produto = myProduto;
            myCad_Produto_Geral.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Geral);

            myCad_Produto_Fiscal.Produto = myProduto;
            myCad_Produto_Fiscal.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal);

            myCad_Produto_IBSCBS.Produto = myProduto;
            myCad_Produto_IBSCBS.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS);

            //Sub Produto
            myCad_Produto_Mascaras.Produto = myProduto;
            myCad_Produto_Mascaras.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras);

            myCad_Produto_Cotacoes.Produto = myProduto;
            myCad_Produto_Cotacoes.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes);

            myCad_Produto_Almoxarifados.Produto = myProduto;
            myCad_Produto_Almoxarifados.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados);
            // The warehouse section's own Bloquear is called in addition to the generic lock, as
            // in every other lock or unlock in this form.
            myCad_Produto_Almoxarifados.Bloquear();

            myCad_Produto_Custo_Preco.Produto = myProduto;
            myCad_Produto_Custo_Preco.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco);

            myCad_Produto_Observacoes.Produto = myProduto;
            myCad_Produto_Observacoes.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes);

            myCad_Produto_Logistica.Produto = myProduto;
            myCad_Produto_Logistica.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica);

            //Consultas
            myCad_Produto_Ficha_Tecnica.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica);

            // The list is cleared and marked pending. The call below fetches it now only if the
            // where-used section is currently displayed; otherwise the fetch happens on the next
            // click on that section.
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = true;
            Carregar_Onde_Usado_Se_Pendente();

            //Gerador
            bool bExibir_Gerador = false;
            // Any exception while checking the generator registry is reported and treated as not
            // coming from the generator, which hides the section.
            try { bExibir_Gerador = BriveVan.Negocios.Gerador_Produto.Gerador_Registro_Consulta.Produto_Veio_Do_Gerador(myProduto.Pkey, objConexao); } catch (Exception ex) { Util.Erros.Processar_Erro(ex); }
            // Showing the section also sets its pending flag; hiding it while it is on screen
            // switches the display back to the general section.
            Exibir_Secao_Gerador(bExibir_Gerador);
            // Fetches the generator summary at once only if that section is already on screen.
            Carregar_Gerador_Se_Pendente();


            myCad_Produto_Resumos.Produto = myProduto;
            myCad_Produto_Resumos.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos);

            myCad_Produto_Anexos.Produto = myProduto;
            myCad_Produto_Anexos.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Anexos);

            // Photos are loaded but never locked, unlike the other sections.
            myCad_Produto_Fotos.Produto = myProduto;
            myCad_Produto_Fotos.Carregar();

            myCad_Produto_Dicionario.Produto = myProduto;
            myCad_Produto_Dicionario.Carregar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario);

            // The audit component receives the product and the same connection used for this load.
            caltarixAutoria_Produto.Produto = myProduto;
            caltarixAutoria_Produto.CALTARIX_Carregar(myProduto.Conexao);
            // Sets the audit footer text and marks the log pending, loading it at once only if the
            // Log section is displayed.
            Exibir_Auditoria(objConexao);

            // Lazy loads that run later do not use this connection; the generator loader, for one,
            // opens its own.
            objConexao.Fechar();
        }

        /// <summary>
        /// Saves in stages. First, sixteen sections add their problems to one restrictions list,
        /// and if validation fails nothing is written. Then, inside one transaction: the section
        /// Salvar calls, the product insert or update with its event record, price and
        /// replacement-cost history updates, and the photos. After the commit, an optional
        /// post-save procedure runs, the product is reloaded and the audit is refreshed.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Salvar(object sender, CALTARIX_Salvar_EventArgs e)
        {
            clsRestricoes objRestricao = new clsRestricoes();
            myCad_Produto_Fixo.Validar(objRestricao);
            myCad_Produto_Geral.Validar(objRestricao);
            myCad_Produto_Fiscal.Validar(objRestricao);
            myCad_Produto_IBSCBS.Validar(objRestricao);
            myCad_Produto_Mascaras.Validar(objRestricao);
            myCad_Produto_Cotacoes.Validar(objRestricao);
            myCad_Produto_Almoxarifados.Validar(objRestricao);
            myCad_Produto_Custo_Preco.Validar(objRestricao);
            myCad_Produto_Descricao_Tecn.Validar(objRestricao);
            myCad_Produto_Observacoes.Validar(objRestricao);
            myCad_Produto_Logistica.Validar(objRestricao);
            myCad_Produto_Ficha_Tecnica.Validar(objRestricao);
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Validar(objRestricao);
            myCad_Produto_Resumos.Validar(objRestricao);
            myCad_Produto_Anexos.Validar(objRestricao);
            myCad_Produto_Dicionario.Validar(objRestricao);
            // On failure no connection has been opened yet; e.Sucesso = false tells the CRUD the
            // save did not happen.
            if (objRestricao.Validar(myProduto.Codigo, myProduto.Pkey, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro) == false)
            {
                e.Sucesso = false;
                return;
            }

            Util.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // Everything from here up to the commit is written in one transaction, which the
                // catch block rolls back if any step throws.
                objConexao.Transacao_Begin();

                // The product, and through it the section saves, use the transactional connection.
                myProduto.Conexao = objConexao;

                // All sixteen section Salvar calls run before myProduto itself is saved below.
                myCad_Produto_Fixo.Salvar();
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

                //Evento
                DataSet exDataSetAntes = null;
                DataSet exDataSetDepois = null;

                if (caltarixCadastroCRUD_Produto.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                {
                    // Insert path: the event is recorded after Salvar, so it carries the product's
                    // code and key as they stand after the insert.
                    myProduto.Salvar();

                    clsCALTARIX_Evento_Params_Full myEventoParams = new clsCALTARIX_Evento_Params_Full();
                    myEventoParams.Fonte = this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                    myEventoParams.Info_Observacoes = myNome_Cadastro;
                    myEventoParams.Documento = myProduto.Codigo;
                    myEventoParams.Info_Chave = myProduto.Pkey;
                    clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, BriveVan.Objetos.Eventos.eEventos.Produto_Criado, myEventoParams);
                }
                else
                {
                    //Salvar com as colunas antigas.
                    myProduto.Salvar(out exDataSetAntes, out exDataSetDepois);

                    clsCALTARIX_Evento_Params_Full myEventoParams = new clsCALTARIX_Evento_Params_Full();
                    myEventoParams.Fonte = this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()";
                    myEventoParams.Info_Observacoes = myNome_Cadastro;
                    myEventoParams.Documento = myProduto.Codigo;
                    myEventoParams.Info_Chave = myProduto.Pkey;
                    clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, BriveVan.Objetos.Eventos.eEventos.Produto_Alterado, myEventoParams, null, exDataSetAntes, exDataSetDepois);

                    // The active flag is applied through a separate business call only on updates,
                    // using the product's current Ativo value.
                    BriveVan.Negocios.Comum.Produto.Produto.Ativar_ou_Inativar(objConexao, myProduto.Pkey, myProduto.Ativo, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", string.Empty);
                }

                //Salvar preço por custo.
                for (int i = 0; i <= myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco.Count - 1; i++)
                {
                    decimal preco_atual = myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].Preco;
                    decimal preco = default;
                    if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#1")
                    {
                        preco = myProduto.Preco_01;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#2")
                    {
                        preco = myProduto.Preco_02;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#3")
                    {
                        preco = myProduto.Preco_03;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#4")
                    {
                        preco = myProduto.Preco_04;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#5")
                    {
                        preco = myProduto.Preco_05;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#6")
                    {
                        preco = myProduto.Preco_06;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#7")
                    {
                        preco = myProduto.Preco_07;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#8")
                    {
                        preco = myProduto.Preco_08;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#9")
                    {
                        preco = myProduto.Preco_09;
                    }
                    else if (myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID == "#10")
                    {
                        preco = myProduto.Preco_10;
                    }

                    if (preco_atual != preco)
                        myProduto.Atualizar_Preco(Convert.ToInt32(myCad_Produto_Custo_Preco.CALTARIX_Listas_Preco[i].ID.CALTARIX_Pegar_Numeros()), preco_atual, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro, Util.Sessao.Sessao_Atual.Build);
                }

                // Replacement cost follows the same rule: it is updated only when the screen value
                // differs from the saved one.
                if (myProduto.Custo_Reposicao != myCad_Produto_Custo_Preco.CALTARIX_Custo_Reposicao)
                    myProduto.Atualizar_Custo_Reposicao(myCad_Produto_Custo_Preco.CALTARIX_Custo_Reposicao, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", myNome_Cadastro, Util.Sessao.Sessao_Atual.Build);

                //Salvar Imagens.
                myCad_Produto_Fotos.Gravar();

                //Processar interceptação.
                objConexao.Transacao_Commit(false);

                clsParametro objParametro = new clsParametro(Util.Sessao.Sessao_Atual, objConexao);
                objParametro.ID = "ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_SALVAR_SP_FLUXO_APOS";
                // The procedure runs only when the parameter loads and its value, upper-cased,
                // equals this one name. The parameter's value is then used as the procedure name.
                // It receives the session, the product key and an insert flag taken from the CRUD
                // state.
                if (objParametro.Carregar() && objParametro.Valor.ToUpper() == "SP_FLUXO_CADASTRO_PRODUTO_SALVAR_APOS_V01")
                {
                    Stored_Procedure objSP = new Stored_Procedure(objParametro.Valor);
                    objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID);
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProduto.Pkey);
                    if (caltarixCadastroCRUD_Produto.CALTARIX_Estado_Atual == CALTARIXCadastroCRUD.eStatus_Cadastro.Novo)
                        objSP.Adicionar_Parametro("@insert", SqlDbType.Bit, true);
                    else
                        objSP.Adicionar_Parametro("@insert", SqlDbType.Bit, false);

                    try
                    {
                        objConexao.Executar_Stored_Procedure(objSP);
                    }
                    catch (Exception ex)
                    {
                        Util.Erros.Processar_Erro(ex);
                    }
                }

                // The product is reloaded from the database after the commit, and the sections are
                // locked back into read-only view.
                myProduto.Carregar();
                Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Geral);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal);
                Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica);
                Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos);

                caltarixAutoria_Produto.Produto = myProduto;
                // Audits with the before and after datasets, which are null for a new product, and
                // then refreshes the audit component on the same connection.
                caltarixAutoria_Produto.CALTARIX_Auditar(exDataSetAntes, exDataSetDepois);
                caltarixAutoria_Produto.CALTARIX_Carregar(objConexao);
            }
            catch (Exception ex)
            {
                // Any exception makes the save fail for the CRUD. The transaction is rolled back
                // only if the connection still reports one open, and the error is reported either
                // way.
                e.Sucesso = false;

                if (objConexao.Em_Transacao)
                    objConexao.Transacao_Rollback();

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success and on failure alike, closing the connection and ending the busy
                // indicator started before the transaction.
                objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Unlocks the same sections as the duplicate handler so the loaded record can be edited.
        /// Attachments and photos are left as they are, and the audit component is cleared.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Editar(object sender, EventArgs e)
        {
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Geral, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados, false);
            myCad_Produto_Almoxarifados.Bloquear(false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos, false);
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, false);
            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Starts a blank record. The display switches to the general section, the six sections
        /// that need a saved record are disabled, and a new product object replaces myProduto.
        /// Every section is pointed at the new object, cleared and unlocked; where-used is cleared
        /// without a pending load, and the generator section is hidden.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Novo(object sender, EventArgs e)
        {
            this.Limpar_Auditoria("Cadastro novo, ainda não gravado.");

            // The click handler is called directly with a null EventArgs, which it does not read,
            // and the item is also marked as selected in the menu.
            ObjItem_Click(accordionControlElement_Secao_Geral, null);

            accordionControl_Menu.SelectedElement = this.accordionControlElement_Secao_Geral;

            this.accordionControlElement_Secao_Mascaras.Enabled = false;
            this.accordionControlElement_Secao_Cotacoes.Enabled = false;
            this.accordionControlElement_Secao_Almoxarifados.Enabled = false;
            this.accordionControlElement_Secao_FichaTecnica.Enabled = false;
            this.accordionControlElement_Secao_BOM_Utilizado.Enabled = false;
            this.accordionControlElement_Secao_Resumos.Enabled = false;

            //Produto
            myProduto = new clsProduto(Util.Sessao.Sessao_Atual);

            myCad_Produto_Fixo.Produto = myProduto;
            myCad_Produto_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo, false);

            myCad_Produto_Descricao_Tecn.Produto = myProduto;
            myCad_Produto_Descricao_Tecn.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn, false);

            myCad_Produto_Geral.Produto = myProduto;
            myCad_Produto_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Geral, false);

            myCad_Produto_Fiscal.Produto = myProduto;
            myCad_Produto_Fiscal.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal, false);

            myCad_Produto_IBSCBS.Produto = myProduto;
            myCad_Produto_IBSCBS.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS, false);

            //Sub Produto
            myCad_Produto_Mascaras.Produto = myProduto;
            myCad_Produto_Mascaras.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras, false);

            myCad_Produto_Cotacoes.Produto = myProduto;
            myCad_Produto_Cotacoes.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes, false);

            myCad_Produto_Almoxarifados.Produto = myProduto;
            myCad_Produto_Almoxarifados.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados, false);

            myCad_Produto_Custo_Preco.Produto = myProduto;
            myCad_Produto_Custo_Preco.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco, false);

            myCad_Produto_Observacoes.Produto = myProduto;
            myCad_Produto_Observacoes.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes, false);

            myCad_Produto_Logistica.Produto = myProduto;
            myCad_Produto_Logistica.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica, false);

            //Consultas
            myCad_Produto_Ficha_Tecnica.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica, false);

            myCad_Produto_Ficha_Tecnica_Onde_Usado.Produto = myProduto;
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            //Gerador
            Exibir_Secao_Gerador(false);

            myCad_Produto_Resumos.Produto = myProduto;
            myCad_Produto_Resumos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos, false);

            myCad_Produto_Anexos.Produto = myProduto;
            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Anexos, false);
            myCad_Produto_Fotos.Produto = myProduto;
            myCad_Produto_Fotos.Limpar();

            myCad_Produto_Dicionario.Produto = myProduto;
            myCad_Produto_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario, false);

            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Returns the screen to an empty, locked state that only allows a new search. The audit
        /// footer is emptied, the six saved-record sections are disabled and every section is
        /// cleared. myProduto itself is not replaced; only the controls are reset.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Descarregar(object sender, EventArgs e)
        {
            this.Limpar_Auditoria(string.Empty);

            this.accordionControlElement_Secao_Mascaras.Enabled = false;
            this.accordionControlElement_Secao_Cotacoes.Enabled = false;
            this.accordionControlElement_Secao_Almoxarifados.Enabled = false;
            this.accordionControlElement_Secao_FichaTecnica.Enabled = false;
            this.accordionControlElement_Secao_BOM_Utilizado.Enabled = false;
            this.accordionControlElement_Secao_Resumos.Enabled = false;

            //Produto
            myCad_Produto_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo);
            // Re-enabled after locking so a new code can be typed for the next search.
            myCad_Produto_Fixo.Habilitar_Codigo();
            myCad_Produto_Descricao_Tecn.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn);
            myCad_Produto_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Geral);
            myCad_Produto_Fiscal.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal);
            myCad_Produto_IBSCBS.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS);

            //Sub Produto
            myCad_Produto_Mascaras.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras);
            myCad_Produto_Cotacoes.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes);
            myCad_Produto_Almoxarifados.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados);
            myCad_Produto_Custo_Preco.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco);
            myCad_Produto_Observacoes.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes);
            myCad_Produto_Logistica.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica);

            //Consultas
            myCad_Produto_Ficha_Tecnica.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica);
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            //Gerador
            Exibir_Secao_Gerador(false);

            myCad_Produto_Resumos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos);


            //Outras Informações
            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Anexos);
            myCad_Produto_Fotos.Limpar();

            myCad_Produto_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario);

            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Clears and locks every section and re-enables the code field, making no database call.
        /// Unlike Descarregar, it leaves the audit footer and the menu items' enabled state
        /// unchanged.
        /// </summary>
        private void CaltarixCadastroCRUD_Produto_CALTARIX_Excluir(object sender, EventArgs e)
        {
            //Produto
            myCad_Produto_Fixo.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fixo);
            myCad_Produto_Fixo.Habilitar_Codigo();
            myCad_Produto_Descricao_Tecn.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Descricao_Tecn);
            myCad_Produto_Geral.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Geral);
            myCad_Produto_Fiscal.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Fiscal);
            myCad_Produto_IBSCBS.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_IBSCBS);

            //Sub Produto
            myCad_Produto_Mascaras.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Mascaras);
            myCad_Produto_Cotacoes.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Cotacoes);
            myCad_Produto_Almoxarifados.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Almoxarifados);
            myCad_Produto_Custo_Preco.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Custo_Preco);
            myCad_Produto_Observacoes.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Observacoes);
            myCad_Produto_Logistica.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Logistica);

            //Consultas
            myCad_Produto_Ficha_Tecnica.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Ficha_Tecnica);
            myCad_Produto_Ficha_Tecnica_Onde_Usado.Limpar();
            myOnde_Usado_Pendente = false;

            //Gerador
            Exibir_Secao_Gerador(false);

            myCad_Produto_Resumos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Resumos);


            //Outras Informações
            myCad_Produto_Anexos.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Anexos);
            myCad_Produto_Fotos.Limpar();

            myCad_Produto_Dicionario.Limpar();
            Util.Diversos.Bloquear_Controles(myCad_Produto_Dicionario);

            caltarixAutoria_Produto.CALTARIX_Limpar();
        }

        /// <summary>
        /// Builds the parts of the screen that the designer does not: the window icon, the CRUD
        /// buttons on the ribbon, the audit buttons, the fixed header in the top panel and the
        /// routing from menu items to section controls. It then shows the general section.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Atmos_1.GetHicon());

            // The CRUD component places its buttons on this ribbon.
            caltarixCadastroCRUD_Produto.CALTARIX_Inicializar(ribbonControl_Produto);

            caltarixAutoria_Produto.CALTARIX_Criar_Botoes_Auditoria(ribbonPageGroup_Auditoria);

            // Clearing first leaves the fixed header as the only control in the top panel.
            panelControl_Top.Controls.Clear();
            panelControl_Top.Controls.Add(myCad_Produto_Fixo);

            accordionControl_Menu.AllowItemSelection = true;

            //Produto
            accordionControlElement_Secao_Geral.Tag = myCad_Produto_Geral;
            accordionControlElement_Secao_Log.Tag = myLog;
            accordionControlElement_Secao_Fiscal.Tag = myCad_Produto_Fiscal;
            accordionControlElement_Secao_IBSCBS.Tag = myCad_Produto_IBSCBS;
            accordionControlElement_Secao_Descricao.Tag = myCad_Produto_Descricao_Tecn;
            //Sub Produto
            accordionControlElement_Secao_Mascaras.Tag = myCad_Produto_Mascaras;
            accordionControlElement_Secao_Cotacoes.Tag = myCad_Produto_Cotacoes;
            accordionControlElement_Secao_Almoxarifados.Tag = myCad_Produto_Almoxarifados;
            accordionControlElement_Secao_Custos_Precos.Tag = myCad_Produto_Custo_Preco;
            accordionControlElement_Secao_Observacoes.Tag = myCad_Produto_Observacoes;
            accordionControlElement_Secao_Logistica.Tag = myCad_Produto_Logistica;
            //Consultas
            accordionControlElement_Secao_FichaTecnica.Tag = myCad_Produto_Ficha_Tecnica;
            accordionControlElement_Secao_Gerador.Tag = myCad_Produto_Gerador;
            accordionControlElement_Secao_BOM_Utilizado.Tag = myCad_Produto_Ficha_Tecnica_Onde_Usado;
            accordionControlElement_Secao_Resumos.Tag = myCad_Produto_Resumos;
            //Outras Informações
            accordionControlElement_Secao_Anexos.Tag = myCad_Produto_Anexos;
            accordionControlElement3.Tag = myCad_Produto_Fotos;
            accordionControlElement_Dicionario.Tag = myCad_Produto_Dicionario;

            // Selecting only highlights the item in the menu; the explicit click call puts the
            // general section's control into groupControl_Main.
            accordionControl_Menu.SelectElement(accordionControlElement_Secao_Geral);
            ObjItem_Click(accordionControlElement_Secao_Geral, null);
        }

        /// <summary>
        /// Loads the product's audit summary into the footer, then marks the log pending. If
        /// loading the summary throws, the footer is left blank instead of raising an error.
        /// </summary>
        private void Exibir_Auditoria(ConexaoSqlClient objConexao)
        {
            try
            {
                clsAuditoria_Cadastro oAuditoria = clsAuditoria_Cadastro.Carregar(objConexao, clsAuditoria_Cadastro.eCadastro.Produto, myProduto.Pkey);
                labelControl_Auditoria.Text = oAuditoria.Texto();
            }
            catch
            {
                labelControl_Auditoria.Text = string.Empty;
            }

            // The log itself is fetched now only if the Log section is the one on screen.
            myLog_Pendente = true;
            Carregar_Log_Se_Pendente();
        }

        /// <summary>
        /// Shows the given text in the footer, drops any pending log load and clears the log
        /// control by loading it with an empty key.
        /// </summary>
        private void Limpar_Auditoria(string sTexto)
        {
            labelControl_Auditoria.Text = sTexto;

            myLog_Pendente = false;
            myLog.Carregar_Produto(string.Empty, null);
        }

        /// <summary>
        /// Fetches the log only when a fetch is pending and the log control is the one currently
        /// shown. The flag is cleared first, so later clicks do not load it again until another
        /// product is loaded.
        /// </summary>
        private void Carregar_Log_Se_Pendente()
        {
            if (!myLog_Pendente || !groupControl_Main.Controls.Contains(myLog))
                return;

            myLog_Pendente = false;

            myLog.Carregar_Produto(myProduto.Pkey, null);
        }

        /// <summary>
        /// Shows the clicked item's control under a title made from the owning group's text and the
        /// item's text; for example, a group "A" with an item "B" gives "A - B". The sender must be
        /// an item whose owner is also an item, or the title line throws. Each of the three lazy
        /// loaders then acts only if its own section has just been displayed.
        /// </summary>
        private void ObjItem_Click(object sender, EventArgs e)
        {
            var itm = sender as DevExpress.XtraBars.Navigation.AccordionControlElement;
            string sTitulo = (itm.OwnerElement as DevExpress.XtraBars.Navigation.AccordionControlElement).Text + " - " + itm.Text;
            _Carregar_Secao(sTitulo, sender, itm.Tag as Control);

            Carregar_Onde_Usado_Se_Pendente();
            Carregar_Gerador_Se_Pendente();
            Carregar_Log_Se_Pendente();
        }

        /// <summary>
        /// Makes the generator section visible or hidden and sets its pending flag to the same
        /// value. When hiding it while its control is displayed, the display falls back to the
        /// general section so no hidden section stays on screen.
        /// </summary>
        private void Exibir_Secao_Gerador(bool bExibir)
        {
            myGerador_Pendente = bExibir;
            accordionControlElement_Secao_Gerador.Visible = bExibir;

            if (bExibir)
                return;

            if (groupControl_Main.Controls.Contains(myCad_Produto_Gerador))
            {
                accordionControl_Menu.SelectElement(accordionControlElement_Secao_Geral);
                ObjItem_Click(accordionControlElement_Secao_Geral, null);
            }
        }

        /// <summary>
        /// Fetches the generator summary only when it is pending and its control is displayed,
        /// using a connection of its own. The flag is cleared before the fetch, so a failed fetch
        /// is not retried until the section is shown again for a newly loaded product.
        /// </summary>
        private void Carregar_Gerador_Se_Pendente()
        {
            if (!myGerador_Pendente)
                return;

            if (!groupControl_Main.Controls.Contains(myCad_Produto_Gerador))
                return;

            myGerador_Pendente = false;

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                myCad_Produto_Gerador.Carregar(objConexao, myProduto);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao is object && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// True when the where-used list must be fetched the next time its section is on screen.
        /// Set by the load handler; cleared by Novo, Duplicar, Descarregar, Excluir and by the
        /// fetch itself.
        /// </summary>
        private bool myOnde_Usado_Pendente = false;

        /// <summary>
        /// Key of the product being duplicated, passed to the duplication procedure.
        /// </summary>
        private string myPkey_Origem_Duplicacao = "";

        /// <summary>
        /// Same lazy pattern as the generator and the log: fetch only when pending and displayed,
        /// clearing the flag before the load.
        /// </summary>
        private void Carregar_Onde_Usado_Se_Pendente()
        {
            if (!myOnde_Usado_Pendente)
                return;

            if (!groupControl_Main.Controls.Contains(myCad_Produto_Ficha_Tecnica_Onde_Usado))
                return;

            myOnde_Usado_Pendente = false;

            myCad_Produto_Ficha_Tecnica_Onde_Usado.Carregar();
        }

        /// <summary>
        /// Replaces whatever is in the main group box with the given control, docked to fill it.
        /// Controls.Clear removes controls without disposing them, so each section control keeps
        /// its state between visits.
        /// </summary>
        private void _Carregar_Secao(string sTitulo, object sender, Control objControle)
        {
            groupControl_Main.Text = sTitulo;
            groupControl_Main.Controls.Clear();

            objControle.Dock = DockStyle.Fill;
            groupControl_Main.Controls.Add(objControle);
        }

        /// <summary>
        /// Public entry point for opening the form on a given product key. When the product loads,
        /// the load event is raised at once. If an action is given, that button is clicked when the
        /// form is first shown. The default of -1 means no action. If loading fails, nothing is
        /// shown and no action is queued.
        /// </summary>
        public void Carregar(string sID, CALTARIXCadastroCRUD.eBotao AcaoOnShow = (CALTARIXCadastroCRUD.eBotao)(-1))
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            // Replaces myProduto with a new object bound to this connection and set to the
            // requested key.
            myProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
            myProduto.Pkey = sID;

            if (myProduto.Carregar())
            {
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Evento_CALTARIX_Carregar_Tela();

                // The click is deferred to Shown so it runs once the form is visible. Shown is
                // raised only the first time a form is displayed, so this must be called before
                // showing the form.
                if ((int)AcaoOnShow != -1)
                {
                    this.Shown += delegate
                    {
                        caltarixCadastroCRUD_Produto.CALTARIX_Executar_Clique_Botao(AcaoOnShow);
                    };
                }
            }

            // Closed after the load; the load handler assigns its own connection to myProduto.
            objConexao.Fechar();
        }

        /// <summary>
        /// Queues a click on the Novo button for when the form is first shown, so it must be called
        /// before the form is displayed.
        /// </summary>
        public void Novo()
        {
            this.Shown += delegate
            {
                caltarixCadastroCRUD_Produto.CALTARIX_Executar_Clique_Botao(CALTARIXCadastroCRUD.eBotao.Novo);
            };
        }
    }
}
