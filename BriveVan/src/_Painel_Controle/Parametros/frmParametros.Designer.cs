namespace BriveVan._Painel_Controle.Parametros
{
    partial class frmParametros
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmParametros));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Parametros = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Geral_Cultura = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Geral_Coletor = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator1 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Cadastros = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Cadastros_Produtos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Cadastro_Produto_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Cadastro_Produto_Auditoria = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Cadastro_Fornecedor_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator2 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Compras = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Compras_Pedido = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Compras_Interceptacao_Fluxo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Compras_Pedido_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Compras_Pedido_Email = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Compras_CotacoesOnline = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Compras_Requisicoes_Compra = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Compras_Requisicoes_Consumo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator5 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_CRM = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_CRM_Contatos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_CRM_Eventos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_CRM_Visita = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator12 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Estoque = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Estoque_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator11 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Faturamento = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Faturamento_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator4 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Financeiro = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Financeiro_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator3 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Integracoes = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Integracoes_D4Sign = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Integracoes_SIQ = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Integracoes_ControlID = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator7 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Producao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Producao_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Producao_Interceptacao_Fluxo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Producao_OSInterna = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator6 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Projetos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Projetos_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Qualidade = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Qualidade_DownNfe = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Qualidade_RQ = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator9 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Recebimento = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Recebimento_Interceptacao_Fluxo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Recebimento_PreNota = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Recebimento_Entrada = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator8 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.accordionControlElement_Vendas = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Vendas_Interceptacao_Fluxo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Vendas_Pedido = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Vendas_Orcamento = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Vendas_PreVenda = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlSeparator10 = new DevExpress.XtraBars.Navigation.AccordionControlSeparator();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.accordionControlElement_Geral_Fluxo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Parametros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(4, 4);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(1082, 694);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // accordionControl_Parametros
            // 
            this.accordionControl_Parametros.AllowItemSelection = true;
            this.accordionControl_Parametros.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Parametros.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Geral,
            this.accordionControlSeparator1,
            this.accordionControlElement_Cadastros,
            this.accordionControlSeparator2,
            this.accordionControlElement_Compras,
            this.accordionControlSeparator5,
            this.accordionControlElement_CRM,
            this.accordionControlSeparator12,
            this.accordionControlElement_Estoque,
            this.accordionControlSeparator11,
            this.accordionControlElement_Faturamento,
            this.accordionControlSeparator4,
            this.accordionControlElement_Financeiro,
            this.accordionControlSeparator3,
            this.accordionControlElement_Integracoes,
            this.accordionControlSeparator7,
            this.accordionControlElement_Producao,
            this.accordionControlSeparator6,
            this.accordionControlElement_Projetos,
            this.accordionControlElement_Qualidade,
            this.accordionControlSeparator9,
            this.accordionControlElement_Recebimento,
            this.accordionControlSeparator8,
            this.accordionControlElement_Vendas,
            this.accordionControlSeparator10});
            this.accordionControl_Parametros.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Parametros.Name = "accordionControl_Parametros";
            this.accordionControl_Parametros.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Parametros.ShowFilterControl = DevExpress.XtraBars.Navigation.ShowFilterControl.Always;
            this.accordionControl_Parametros.Size = new System.Drawing.Size(260, 702);
            this.accordionControl_Parametros.TabIndex = 1;
            this.accordionControl_Parametros.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement_Geral
            // 
            this.accordionControlElement_Geral.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Geral_Cultura,
            this.accordionControlElement_Geral_Coletor,
            this.accordionControlElement_Geral_Fluxo});
            this.accordionControlElement_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Geral.ImageOptions.SvgImage")));
            this.accordionControlElement_Geral.Name = "accordionControlElement_Geral";
            this.accordionControlElement_Geral.Text = "Geral";
            // 
            // accordionControlElement_Geral_Cultura
            // 
            this.accordionControlElement_Geral_Cultura.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Geral_Cultura.ImageOptions.SvgImage")));
            this.accordionControlElement_Geral_Cultura.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Geral_Cultura.Name = "accordionControlElement_Geral_Cultura";
            this.accordionControlElement_Geral_Cultura.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Geral_Cultura.Text = "Cultura";
            // 
            // accordionControlElement_Geral_Coletor
            // 
            this.accordionControlElement_Geral_Coletor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Geral_Coletor.ImageOptions.SvgImage")));
            this.accordionControlElement_Geral_Coletor.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.accordionControlElement_Geral_Coletor.Name = "accordionControlElement_Geral_Coletor";
            this.accordionControlElement_Geral_Coletor.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Geral_Coletor.Text = "Módulo Coletor";
            // 
            // accordionControlSeparator1
            // 
            this.accordionControlSeparator1.Name = "accordionControlSeparator1";
            // 
            // accordionControlElement_Cadastros
            // 
            this.accordionControlElement_Cadastros.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Cadastros_Produtos,
            this.accordionControlElement_Cadastro_Fornecedor_Geral});
            this.accordionControlElement_Cadastros.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Cadastros.ImageOptions.SvgImage")));
            this.accordionControlElement_Cadastros.Name = "accordionControlElement_Cadastros";
            this.accordionControlElement_Cadastros.Text = "Cadastros";
            // 
            // accordionControlElement_Cadastros_Produtos
            // 
            this.accordionControlElement_Cadastros_Produtos.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Cadastro_Produto_Geral,
            this.accordionControlElement_Cadastro_Produto_Auditoria});
            this.accordionControlElement_Cadastros_Produtos.Expanded = true;
            this.accordionControlElement_Cadastros_Produtos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Cadastros_Produtos.ImageOptions.SvgImage")));
            this.accordionControlElement_Cadastros_Produtos.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Cadastros_Produtos.Name = "accordionControlElement_Cadastros_Produtos";
            this.accordionControlElement_Cadastros_Produtos.Text = "Produtos e Serviços";
            // 
            // accordionControlElement_Cadastro_Produto_Geral
            // 
            this.accordionControlElement_Cadastro_Produto_Geral.Name = "accordionControlElement_Cadastro_Produto_Geral";
            this.accordionControlElement_Cadastro_Produto_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Cadastro_Produto_Geral.Text = "Geral";
            // 
            // accordionControlElement_Cadastro_Produto_Auditoria
            // 
            this.accordionControlElement_Cadastro_Produto_Auditoria.Name = "accordionControlElement_Cadastro_Produto_Auditoria";
            this.accordionControlElement_Cadastro_Produto_Auditoria.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Cadastro_Produto_Auditoria.Text = "Auditoria";
            // 
            // accordionControlElement_Cadastro_Fornecedor_Geral
            // 
            this.accordionControlElement_Cadastro_Fornecedor_Geral.Name = "accordionControlElement_Cadastro_Fornecedor_Geral";
            this.accordionControlElement_Cadastro_Fornecedor_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Cadastro_Fornecedor_Geral.Text = "Fornecedores";
            // 
            // accordionControlSeparator2
            // 
            this.accordionControlSeparator2.Name = "accordionControlSeparator2";
            // 
            // accordionControlElement_Compras
            // 
            this.accordionControlElement_Compras.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Compras_Pedido,
            this.accordionControlElement_Compras_CotacoesOnline,
            this.accordionControlElement_Compras_Requisicoes_Compra,
            this.accordionControlElement_Compras_Requisicoes_Consumo});
            this.accordionControlElement_Compras.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Compras.ImageOptions.SvgImage")));
            this.accordionControlElement_Compras.Name = "accordionControlElement_Compras";
            this.accordionControlElement_Compras.Text = "Compras";
            // 
            // accordionControlElement_Compras_Pedido
            // 
            this.accordionControlElement_Compras_Pedido.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Compras_Interceptacao_Fluxo,
            this.accordionControlElement_Compras_Pedido_Geral,
            this.accordionControlElement_Compras_Pedido_Email});
            this.accordionControlElement_Compras_Pedido.Expanded = true;
            this.accordionControlElement_Compras_Pedido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Compras_Pedido.ImageOptions.SvgImage")));
            this.accordionControlElement_Compras_Pedido.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Compras_Pedido.Name = "accordionControlElement_Compras_Pedido";
            this.accordionControlElement_Compras_Pedido.Text = "Pedido de compra";
            // 
            // accordionControlElement_Compras_Interceptacao_Fluxo
            // 
            this.accordionControlElement_Compras_Interceptacao_Fluxo.Name = "accordionControlElement_Compras_Interceptacao_Fluxo";
            this.accordionControlElement_Compras_Interceptacao_Fluxo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Compras_Interceptacao_Fluxo.Text = "Interceptações de Fluxo";
            // 
            // accordionControlElement_Compras_Pedido_Geral
            // 
            this.accordionControlElement_Compras_Pedido_Geral.Name = "accordionControlElement_Compras_Pedido_Geral";
            this.accordionControlElement_Compras_Pedido_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Compras_Pedido_Geral.Text = "Geral";
            // 
            // accordionControlElement_Compras_Pedido_Email
            // 
            this.accordionControlElement_Compras_Pedido_Email.Name = "accordionControlElement_Compras_Pedido_Email";
            this.accordionControlElement_Compras_Pedido_Email.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Compras_Pedido_Email.Text = "Envio por Email";
            // 
            // accordionControlElement_Compras_CotacoesOnline
            // 
            this.accordionControlElement_Compras_CotacoesOnline.Name = "accordionControlElement_Compras_CotacoesOnline";
            this.accordionControlElement_Compras_CotacoesOnline.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Compras_CotacoesOnline.Text = "Cotações Online";
            // 
            // accordionControlElement_Compras_Requisicoes_Compra
            // 
            this.accordionControlElement_Compras_Requisicoes_Compra.Name = "accordionControlElement_Compras_Requisicoes_Compra";
            this.accordionControlElement_Compras_Requisicoes_Compra.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Compras_Requisicoes_Compra.Text = "Requisições de Compra";
            // 
            // accordionControlElement_Compras_Requisicoes_Consumo
            // 
            this.accordionControlElement_Compras_Requisicoes_Consumo.Name = "accordionControlElement_Compras_Requisicoes_Consumo";
            this.accordionControlElement_Compras_Requisicoes_Consumo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Compras_Requisicoes_Consumo.Text = "Requisições de Consumo";
            // 
            // accordionControlSeparator5
            // 
            this.accordionControlSeparator5.Name = "accordionControlSeparator5";
            // 
            // accordionControlElement_CRM
            // 
            this.accordionControlElement_CRM.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_CRM_Contatos,
            this.accordionControlElement_CRM_Eventos,
            this.accordionControlElement_CRM_Visita});
            this.accordionControlElement_CRM.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_CRM.ImageOptions.SvgImage")));
            this.accordionControlElement_CRM.Name = "accordionControlElement_CRM";
            this.accordionControlElement_CRM.Text = "CRM";
            // 
            // accordionControlElement_CRM_Contatos
            // 
            this.accordionControlElement_CRM_Contatos.Name = "accordionControlElement_CRM_Contatos";
            this.accordionControlElement_CRM_Contatos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_CRM_Contatos.Text = "Contatos";
            // 
            // accordionControlElement_CRM_Eventos
            // 
            this.accordionControlElement_CRM_Eventos.Name = "accordionControlElement_CRM_Eventos";
            this.accordionControlElement_CRM_Eventos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_CRM_Eventos.Text = "Eventos";
            // 
            // accordionControlElement_CRM_Visita
            // 
            this.accordionControlElement_CRM_Visita.Name = "accordionControlElement_CRM_Visita";
            this.accordionControlElement_CRM_Visita.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_CRM_Visita.Text = "Visitas";
            // 
            // accordionControlSeparator12
            // 
            this.accordionControlSeparator12.Name = "accordionControlSeparator12";
            // 
            // accordionControlElement_Estoque
            // 
            this.accordionControlElement_Estoque.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Estoque_Geral});
            this.accordionControlElement_Estoque.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Estoque.ImageOptions.SvgImage")));
            this.accordionControlElement_Estoque.Name = "accordionControlElement_Estoque";
            this.accordionControlElement_Estoque.Text = "Estoque";
            // 
            // accordionControlElement_Estoque_Geral
            // 
            this.accordionControlElement_Estoque_Geral.Name = "accordionControlElement_Estoque_Geral";
            this.accordionControlElement_Estoque_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Estoque_Geral.Text = "Geral";
            // 
            // accordionControlSeparator11
            // 
            this.accordionControlSeparator11.Name = "accordionControlSeparator11";
            // 
            // accordionControlElement_Faturamento
            // 
            this.accordionControlElement_Faturamento.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Faturamento_Geral});
            this.accordionControlElement_Faturamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Faturamento.ImageOptions.SvgImage")));
            this.accordionControlElement_Faturamento.Name = "accordionControlElement_Faturamento";
            this.accordionControlElement_Faturamento.Text = "Faturamento";
            // 
            // accordionControlElement_Faturamento_Geral
            // 
            this.accordionControlElement_Faturamento_Geral.Name = "accordionControlElement_Faturamento_Geral";
            this.accordionControlElement_Faturamento_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Faturamento_Geral.Text = "Geral";
            // 
            // accordionControlSeparator4
            // 
            this.accordionControlSeparator4.Name = "accordionControlSeparator4";
            // 
            // accordionControlElement_Financeiro
            // 
            this.accordionControlElement_Financeiro.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Financeiro_Geral});
            this.accordionControlElement_Financeiro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Financeiro.ImageOptions.SvgImage")));
            this.accordionControlElement_Financeiro.Name = "accordionControlElement_Financeiro";
            this.accordionControlElement_Financeiro.Text = "Financeiro";
            // 
            // accordionControlElement_Financeiro_Geral
            // 
            this.accordionControlElement_Financeiro_Geral.Name = "accordionControlElement_Financeiro_Geral";
            this.accordionControlElement_Financeiro_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Financeiro_Geral.Text = "Geral";
            // 
            // accordionControlSeparator3
            // 
            this.accordionControlSeparator3.Name = "accordionControlSeparator3";
            // 
            // accordionControlElement_Integracoes
            // 
            this.accordionControlElement_Integracoes.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Integracoes_D4Sign,
            this.accordionControlElement_Integracoes_SIQ,
            this.accordionControlElement_Integracoes_ControlID});
            this.accordionControlElement_Integracoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Integracoes.ImageOptions.SvgImage")));
            this.accordionControlElement_Integracoes.Name = "accordionControlElement_Integracoes";
            this.accordionControlElement_Integracoes.Text = "Integrações";
            // 
            // accordionControlElement_Integracoes_D4Sign
            // 
            this.accordionControlElement_Integracoes_D4Sign.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Integracoes_D4Sign.ImageOptions.SvgImage")));
            this.accordionControlElement_Integracoes_D4Sign.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Integracoes_D4Sign.Name = "accordionControlElement_Integracoes_D4Sign";
            this.accordionControlElement_Integracoes_D4Sign.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Integracoes_D4Sign.Text = "D4Sign";
            // 
            // accordionControlElement_Integracoes_SIQ
            // 
            this.accordionControlElement_Integracoes_SIQ.Name = "accordionControlElement_Integracoes_SIQ";
            this.accordionControlElement_Integracoes_SIQ.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Integracoes_SIQ.Text = "SIQ Systems";
            // 
            // accordionControlElement_Integracoes_ControlID
            // 
            this.accordionControlElement_Integracoes_ControlID.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Integracoes_ControlID.ImageOptions.SvgImage")));
            this.accordionControlElement_Integracoes_ControlID.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Integracoes_ControlID.Name = "accordionControlElement_Integracoes_ControlID";
            this.accordionControlElement_Integracoes_ControlID.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Integracoes_ControlID.Text = "Control ID";
            // 
            // accordionControlSeparator7
            // 
            this.accordionControlSeparator7.Name = "accordionControlSeparator7";
            // 
            // accordionControlElement_Producao
            // 
            this.accordionControlElement_Producao.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Producao_Geral,
            this.accordionControlElement_Producao_Interceptacao_Fluxo,
            this.accordionControlElement_Producao_OSInterna});
            this.accordionControlElement_Producao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Producao.ImageOptions.SvgImage")));
            this.accordionControlElement_Producao.Name = "accordionControlElement_Producao";
            this.accordionControlElement_Producao.Text = "Produção";
            // 
            // accordionControlElement_Producao_Geral
            // 
            this.accordionControlElement_Producao_Geral.Name = "accordionControlElement_Producao_Geral";
            this.accordionControlElement_Producao_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Producao_Geral.Text = "Geral";
            // 
            // accordionControlElement_Producao_Interceptacao_Fluxo
            // 
            this.accordionControlElement_Producao_Interceptacao_Fluxo.Name = "accordionControlElement_Producao_Interceptacao_Fluxo";
            this.accordionControlElement_Producao_Interceptacao_Fluxo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Producao_Interceptacao_Fluxo.Text = "Interceptação de Fluxo";
            // 
            // accordionControlElement_Producao_OSInterna
            // 
            this.accordionControlElement_Producao_OSInterna.Name = "accordionControlElement_Producao_OSInterna";
            this.accordionControlElement_Producao_OSInterna.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Producao_OSInterna.Text = "Ordem de Serviço Interna";
            // 
            // accordionControlSeparator6
            // 
            this.accordionControlSeparator6.Name = "accordionControlSeparator6";
            // 
            // accordionControlElement_Projetos
            // 
            this.accordionControlElement_Projetos.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Projetos_Geral});
            this.accordionControlElement_Projetos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Projetos.ImageOptions.SvgImage")));
            this.accordionControlElement_Projetos.Name = "accordionControlElement_Projetos";
            this.accordionControlElement_Projetos.Text = "Projetos";
            // 
            // accordionControlElement_Projetos_Geral
            // 
            this.accordionControlElement_Projetos_Geral.Name = "accordionControlElement_Projetos_Geral";
            this.accordionControlElement_Projetos_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Projetos_Geral.Text = "Geral";
            // 
            // accordionControlElement_Qualidade
            // 
            this.accordionControlElement_Qualidade.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Qualidade_DownNfe,
            this.accordionControlElement_Qualidade_RQ});
            this.accordionControlElement_Qualidade.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Qualidade.ImageOptions.SvgImage")));
            this.accordionControlElement_Qualidade.Name = "accordionControlElement_Qualidade";
            this.accordionControlElement_Qualidade.Text = "Qualidade";
            // 
            // accordionControlElement_Qualidade_DownNfe
            // 
            this.accordionControlElement_Qualidade_DownNfe.Name = "accordionControlElement_Qualidade_DownNfe";
            this.accordionControlElement_Qualidade_DownNfe.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Qualidade_DownNfe.Text = "Download Anexos de NF-e";
            // 
            // accordionControlElement_Qualidade_RQ
            // 
            this.accordionControlElement_Qualidade_RQ.Name = "accordionControlElement_Qualidade_RQ";
            this.accordionControlElement_Qualidade_RQ.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Qualidade_RQ.Text = "Registro da Qualidade";
            // 
            // accordionControlSeparator9
            // 
            this.accordionControlSeparator9.Name = "accordionControlSeparator9";
            // 
            // accordionControlElement_Recebimento
            // 
            this.accordionControlElement_Recebimento.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Recebimento_Interceptacao_Fluxo,
            this.accordionControlElement_Recebimento_PreNota,
            this.accordionControlElement_Recebimento_Entrada});
            this.accordionControlElement_Recebimento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Recebimento.ImageOptions.SvgImage")));
            this.accordionControlElement_Recebimento.Name = "accordionControlElement_Recebimento";
            this.accordionControlElement_Recebimento.Text = "Recebimento";
            // 
            // accordionControlElement_Recebimento_Interceptacao_Fluxo
            // 
            this.accordionControlElement_Recebimento_Interceptacao_Fluxo.Name = "accordionControlElement_Recebimento_Interceptacao_Fluxo";
            this.accordionControlElement_Recebimento_Interceptacao_Fluxo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Recebimento_Interceptacao_Fluxo.Text = "Interceptação de Fluxo";
            // 
            // accordionControlElement_Recebimento_PreNota
            // 
            this.accordionControlElement_Recebimento_PreNota.Name = "accordionControlElement_Recebimento_PreNota";
            this.accordionControlElement_Recebimento_PreNota.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Recebimento_PreNota.Text = "Pré DF-e (Pré Nota)";
            // 
            // accordionControlElement_Recebimento_Entrada
            // 
            this.accordionControlElement_Recebimento_Entrada.Name = "accordionControlElement_Recebimento_Entrada";
            this.accordionControlElement_Recebimento_Entrada.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Recebimento_Entrada.Text = "Entrada de Documentos";
            // 
            // accordionControlSeparator8
            // 
            this.accordionControlSeparator8.Name = "accordionControlSeparator8";
            // 
            // accordionControlElement_Vendas
            // 
            this.accordionControlElement_Vendas.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Vendas_Interceptacao_Fluxo,
            this.accordionControlElement_Vendas_Pedido,
            this.accordionControlElement_Vendas_Orcamento,
            this.accordionControlElement_Vendas_PreVenda});
            this.accordionControlElement_Vendas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Vendas.ImageOptions.SvgImage")));
            this.accordionControlElement_Vendas.Name = "accordionControlElement_Vendas";
            this.accordionControlElement_Vendas.Text = "Vendas";
            // 
            // accordionControlElement_Vendas_Interceptacao_Fluxo
            // 
            this.accordionControlElement_Vendas_Interceptacao_Fluxo.Name = "accordionControlElement_Vendas_Interceptacao_Fluxo";
            this.accordionControlElement_Vendas_Interceptacao_Fluxo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Vendas_Interceptacao_Fluxo.Text = "Interceptações de Fluxo";
            // 
            // accordionControlElement_Vendas_Pedido
            // 
            this.accordionControlElement_Vendas_Pedido.Name = "accordionControlElement_Vendas_Pedido";
            this.accordionControlElement_Vendas_Pedido.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Vendas_Pedido.Text = "Pedidos de Venda";
            // 
            // accordionControlElement_Vendas_Orcamento
            // 
            this.accordionControlElement_Vendas_Orcamento.Name = "accordionControlElement_Vendas_Orcamento";
            this.accordionControlElement_Vendas_Orcamento.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Vendas_Orcamento.Text = "Orçamentos";
            // 
            // accordionControlElement_Vendas_PreVenda
            // 
            this.accordionControlElement_Vendas_PreVenda.Name = "accordionControlElement_Vendas_PreVenda";
            this.accordionControlElement_Vendas_PreVenda.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Vendas_PreVenda.Text = "Pré-Venda";
            // 
            // accordionControlSeparator10
            // 
            this.accordionControlSeparator10.Name = "accordionControlSeparator10";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(1350, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.fluentDesignFormContainer);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(260, 31);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1090, 702);
            this.layoutControl_Principal.TabIndex = 4;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1090, 702);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.fluentDesignFormContainer;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1086, 698);
            this.layoutControlItem1.TextVisible = false;
            // 
            // accordionControlElement_Geral_Fluxo
            // 
            this.accordionControlElement_Geral_Fluxo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement1.ImageOptions.SvgImage")));
            this.accordionControlElement_Geral_Fluxo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Geral_Fluxo.Name = "accordionControlElement_Geral_Fluxo";
            this.accordionControlElement_Geral_Fluxo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Geral_Fluxo.Text = "Interceptações de Fluxo";
            // 
            // frmParametros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1350, 733);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.accordionControl_Parametros);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmParametros";
            this.NavigationControl = this.accordionControl_Parametros;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Parâmetros do Sistema";
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Parametros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Parametros;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras_CotacoesOnline;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Qualidade;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Qualidade_DownNfe;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Faturamento;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Faturamento_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_CRM;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_CRM_Contatos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastros;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastros_Produtos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastro_Produto_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastro_Produto_Auditoria;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras_Pedido;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras_Pedido_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Producao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Producao_OSInterna;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras_Pedido_Email;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Integracoes;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Integracoes_D4Sign;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras_Requisicoes_Compra;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras_Requisicoes_Consumo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Financeiro;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Financeiro_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Vendas;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Vendas_Orcamento;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Geral_Cultura;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator1;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator2;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator5;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator4;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator3;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator7;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator6;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator9;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator8;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator10;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Vendas_PreVenda;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Recebimento;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator11;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Recebimento_PreNota;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Vendas_Pedido;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_CRM_Eventos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Qualidade_RQ;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_CRM_Visita;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Recebimento_Entrada;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Estoque;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Estoque_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlSeparator accordionControlSeparator12;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Cadastro_Fornecedor_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Vendas_Interceptacao_Fluxo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Producao_Interceptacao_Fluxo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Compras_Interceptacao_Fluxo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Recebimento_Interceptacao_Fluxo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Geral_Coletor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Projetos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Projetos_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Producao_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Integracoes_SIQ;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Integracoes_ControlID;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Geral_Fluxo;
    }
}
