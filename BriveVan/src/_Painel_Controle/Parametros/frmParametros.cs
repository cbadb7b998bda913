/*
 * Builds the system-parameters window. A left accordion, laid out by the designer partial, lists
 * the settings pages grouped by area, and fluentDesignFormContainer on the right hosts one page at
 * a time. The constructor first runs InitializeComponent so that every accordion element and the
 * container exist. It then attaches a Click handler to every Item-style leaf (34 in all) and
 * finally applies form-level styling through Inicializar_Componentes. Each handler runs the same
 * four steps on the one shared container: CALTARIX_Trabalho_Iniciar, clear, add a newly built user
 * control for that page, then CALTARIX_Trabalho_Descansar. The container stays empty until the
 * first leaf is clicked, and the group headers get no handler of their own.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan._Painel_Controle.Parametros.Cadastros.Produtos;
using BriveVan._Painel_Controle.Parametros.Compras;
using BriveVan._Painel_Controle.Parametros.CRM;
using BriveVan._Painel_Controle.Parametros.Estoque;
using BriveVan._Painel_Controle.Parametros.Faturamento;
using BriveVan._Painel_Controle.Parametros.Financeiro;
using BriveVan._Painel_Controle.Parametros.Geral;
using BriveVan._Painel_Controle.Parametros.Outros;
using BriveVan._Painel_Controle.Parametros.Producao;
using BriveVan._Painel_Controle.Parametros.Vendas;

namespace BriveVan._Painel_Controle.Parametros
{
    //Local onde se concentram todas as configurações do Atmos
    public partial class frmParametros : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {

        /// <summary>
        /// Takes no arguments and does all of the wiring itself. Any handler added later must also
        /// be attached after InitializeComponent.
        /// </summary>
        public frmParametros()
        {
            // Must run first. It creates every accordion element and the container, so each +=
            // subscription below would throw NullReferenceException on a still-null field if it
            // were moved above this call.
            InitializeComponent();

            /// O código abaixo trabalha os eventos de clique dos elementos do Accordion e também a chamada de telas e Views pelos usuários

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Geral_Cultura

            accordionControlElement_Geral_Cultura.Click += (s, e) =>
            {
                // Opens the pair of calls that wraps every page swap. Each handler closes it with
                // CALTARIX_Trabalho_Descansar. Both are called on the container, not on the form.
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                // Clearing before adding keeps exactly one page in the container. Without it, each
                // click would add another page next to the ones added before.
                fluentDesignFormContainer.Controls.Clear();
                // A new instance is built on every click, so returning to Cultura after another
                // page shows a fresh control and keeps nothing from the earlier visit. The Geral
                // namespace is already imported, so the qualified name refers to the same type as
                // the short form would.
                fluentDesignFormContainer.Controls.Add(new _Painel_Controle.Parametros.Geral.uscGeral_Cultura());
                // If the constructor on the line above throws, the exception leaves the handler
                // before this call, and the container has already been cleared.
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Geral_Coletor

            // Módulo Coletor is the second leaf under Geral and follows the same clear-then-add
            // order as Cultura; only the page type differs.
            accordionControlElement_Geral_Coletor.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new _Painel_Controle.Parametros.Geral.uscGeral_Coletor());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Geral_Fluxo

            accordionControlElement_Geral_Fluxo.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // This page belongs to Geral. The other Interceptação de Fluxo items under
                // Compras, Recebimento, Produção and Vendas each open their own separate page
                // type.
                fluentDesignFormContainer.Controls.Add(new _Painel_Controle.Parametros.Geral.uscGeral_Interceptacao_Fluxo());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Cadastro_Produto_Geral

            // Cadastros_Produtos is a group element, set to Expanded in the designer, and has no
            // handler. Only its two leaves, Geral here and Auditoria below, swap pages.
            accordionControlElement_Cadastro_Produto_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscProdutos_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Cadastro_Produto_Auditoria

            // The Auditoria leaf opens uscProdutos_Auditoria_Cadastral.
            accordionControlElement_Cadastro_Produto_Auditoria.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscProdutos_Auditoria_Cadastral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Cadastro_Fornecedor_Geral

            // Fornecedores sits directly under Cadastros rather than under Produtos e Serviços,
            // but it uses the same container and the same sequence.
            accordionControlElement_Cadastro_Fornecedor_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscFornecedores_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Compras_Pedido_Geral

            // Pedido de compra is a parent element with no handler. Its three children,
            // Interceptações de Fluxo, Geral and Envio por Email, are wired in this region and the
            // two around it.
            accordionControlElement_Compras_Pedido_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCompras_Pedidos_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Compras_Interceptacao_Fluxo Click

            accordionControlElement_Compras_Interceptacao_Fluxo.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // This unqualified name is resolved through the using directives at the top. The
                // Recebimento handler further down names a type with the same simple name through
                // its full namespace.
                fluentDesignFormContainer.Controls.Add(new uscCompras_Pedidos_Interceptacao_Fluxo());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Compras_Pedido_Email

            accordionControlElement_Compras_Pedido_Email.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCompras_Pedidos_Email());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Compras_CotacoesOnline

            // Cotações Online and the two Requisições items below are direct children of Compras,
            // not of Pedido de compra.
            accordionControlElement_Compras_CotacoesOnline.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCompras_Cotacoes_Online());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Compras_Requisicoes_Compra

            accordionControlElement_Compras_Requisicoes_Compra.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCompras_Requisicoes_Compra());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Compras_Requisicoes_Consumo

            accordionControlElement_Compras_Requisicoes_Consumo.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCompras_Requisicoes_Consumo());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Estoque_Geral

            // Estoque has a single leaf, so this is the only page reachable from that group.
            accordionControlElement_Estoque_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscEstoque_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Recebimento_Interceptacao_Fluxo Click

            accordionControlElement_Recebimento_Interceptacao_Fluxo.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // The Recebimento namespace is not among the using directives, and the same simple
                // name already resolves through the imports. Writing the full path is what selects
                // the Recebimento type. Shortening it would bind to whichever type the imports
                // provide.
                fluentDesignFormContainer.Controls.Add(new _Painel_Controle.Parametros.Recebimento.uscCompras_Pedidos_Interceptacao_Fluxo());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Recebimento_PreNota Click

            accordionControlElement_Recebimento_PreNota.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // The item labelled Pré DF-e (Pré Nota) opens uscRecebimento_Pre_Nota, which is
                // also reached through the fully qualified Recebimento path.
                fluentDesignFormContainer.Controls.Add(new _Painel_Controle.Parametros.Recebimento.uscRecebimento_Pre_Nota());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Recebimento_Entrada Click

            accordionControlElement_Recebimento_Entrada.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // Entrada de Documentos maps to uscRecebimento_Entrada_Notas.
                fluentDesignFormContainer.Controls.Add(new _Painel_Controle.Parametros.Recebimento.uscRecebimento_Entrada_Notas());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_CRM_Contatos

            // The three CRM leaves, Contatos, Eventos and Visitas, each open their own page type
            // from the imported CRM namespace.
            accordionControlElement_CRM_Contatos.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCRM_Contatos());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_CRM_Eventos

            accordionControlElement_CRM_Eventos.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCRM_Eventos());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_CRM_Visita

            accordionControlElement_CRM_Visita.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscCRM_Visitas());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Faturamento_Geral

            accordionControlElement_Faturamento_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // Faturamento is imported as well, so this qualified path names the same type as
                // the short form.
                fluentDesignFormContainer.Controls.Add(new _Painel_Controle.Parametros.Faturamento.uscFaturamento_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Producao_Geral

            accordionControlElement_Producao_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscProducao_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Producao_Interceptacao_Fluxo

            accordionControlElement_Producao_Interceptacao_Fluxo.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscProducao_Interceptacao_Fluxo());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Producao_OSInterna

            // Ordem de Serviço Interna is the last of the three Produção leaves and opens
            // uscProducao_OS_Interna.
            accordionControlElement_Producao_OSInterna.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscProducao_OS_Interna());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Qualidade_DownNfe

            accordionControlElement_Qualidade_DownNfe.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscQualidade_Download_Anexos_NFe());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Qualidade_RQ

            accordionControlElement_Qualidade_RQ.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // The item labelled Registro da Qualidade builds uscQualidade_Registro_Ocorrencia,
                // so look for the page by that type name, not by the menu text.
                fluentDesignFormContainer.Controls.Add(new uscQualidade_Registro_Ocorrencia());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Integracoes_D4Sign

            accordionControlElement_Integracoes_D4Sign.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // The three Integrações leaves, D4Sign, SIQ Systems and Control ID, are wired here
                // and in the next two regions.
                fluentDesignFormContainer.Controls.Add(new uscD4Sign());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Integracoes_SIQ

            accordionControlElement_Integracoes_SIQ.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // This name is qualified from the BriveVan root even though Outros is imported, so
                // it resolves to the same uscSIQ type.
                fluentDesignFormContainer.Controls.Add(new BriveVan._Painel_Controle.Parametros.Outros.uscSIQ());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Integracoes_ControlID

            accordionControlElement_Integracoes_ControlID.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscControl_ID());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region Tratamento do evento de clique do Elemento do accordionControlElement_Financeiro_Geral

            // Financeiro has only this Geral leaf.
            accordionControlElement_Financeiro_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscFinanceiro_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Vendas_Interceptacao_Fluxo Clicke

            accordionControlElement_Vendas_Interceptacao_Fluxo.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // Each Vendas leaf opens its own page: Interceptações de Fluxo here, then Pedidos
                // de Venda, Orçamentos and Pré-Venda.
                fluentDesignFormContainer.Controls.Add(new uscVendas_Interceptacao_Fluxo());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Vendas_Pedido Click

            accordionControlElement_Vendas_Pedido.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscVendas_Pedido());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Vendas_Orcamento Click

            accordionControlElement_Vendas_Orcamento.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                fluentDesignFormContainer.Controls.Add(new uscVendas_Orcamento());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Vendas_PreVenda Click

            accordionControlElement_Vendas_PreVenda.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // The Pré-Venda item opens uscVendas_Pre_Cotacao. The element name and the type
                // name differ, so trace this page by its type.
                fluentDesignFormContainer.Controls.Add(new uscVendas_Pre_Cotacao());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            #region accordionControlElement_Projetos_Geral Click

            accordionControlElement_Projetos_Geral.Click += (s, e) =>
            {
                fluentDesignFormContainer.CALTARIX_Trabalho_Iniciar();
                fluentDesignFormContainer.Controls.Clear();
                // Projetos_Geral is the last leaf to be wired. After this region every Item-style
                // element in the accordion has a Click handler.
                fluentDesignFormContainer.Controls.Add(new uscProjetos_Geral());
                fluentDesignFormContainer.CALTARIX_Trabalho_Descansar();
            };

            #endregion

            // Runs after every handler is attached, once InitializeComponent has created the
            // controls. It works only on the form itself and does not touch the accordion or the
            // container.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Groups the form-level appearance calls, made through CALTARIX extension methods on this.
        /// It is called once, from the constructor.
        /// </summary>
        private void Inicializar_Componentes()
        {
            /// O código abaixo trabalha o formulário para que ele tenha um ícone e também a adaptação dos botões
            /// para que os mesmos fiquem com o formato correto

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16();
            // Sets the window icon from an SVG in the shared CALTARIX resource pack.
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs.SvgIconResources._1040213_043_settings);
            // Turns on ControlBox, the inherited property that shows the system buttons on the
            // title bar.
            base.ControlBox = true;
        }


    }
}
