namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    partial class frmCad_Cliente
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer
            fluentDesignFormContainer1;

        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Cliente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Top;
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private DevExpress.XtraEditors.LabelControl labelControl_Auditoria;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Log;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCad_Cliente));
            this.fluentDesignFormContainer1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.labelControl_Auditoria = new DevExpress.XtraEditors.LabelControl();
            this.accordionControlElement_Secao_Log = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
            this.xtraUserControl_Top = new DevExpress.XtraEditors.XtraUserControl();
            this.ribbonControl_Cliente = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Enderecos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Venda_Faturamento = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Qualidade = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Observacoes_Gerais = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Observacoes_Producao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Dicionario = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Anexos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.barButtonItem_Info_Cli = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Contatos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Eventos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Credito = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Abrir_Fornecedor = new DevExpress.XtraBars.BarButtonItem();
            this.caltarixCadastroCRUD_Cliente = new BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD(this.components);
            this.caltarixWiki = new BriveVan.Componentes.CALTARIXWiki.CALTARIXWiki(this.components);
            this.fluentDesignFormContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer1
            // 
            this.fluentDesignFormContainer1.Controls.Add(this.groupControl_Main);
            this.fluentDesignFormContainer1.Controls.Add(this.xtraUserControl_Top);
            this.fluentDesignFormContainer1.Controls.Add(this.ribbonControl_Cliente);
            this.fluentDesignFormContainer1.Controls.Add(this.labelControl_Auditoria);
            resources.ApplyResources(this.fluentDesignFormContainer1, "fluentDesignFormContainer1");
            this.fluentDesignFormContainer1.Name = "fluentDesignFormContainer1";
            // 
            // labelControl_Auditoria
            // 
            this.labelControl_Auditoria.Appearance.Options.UseTextOptions = true;
            this.labelControl_Auditoria.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Auditoria.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Auditoria.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl_Auditoria.Name = "labelControl_Auditoria";
            this.labelControl_Auditoria.Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.labelControl_Auditoria.Size = new System.Drawing.Size(100, 22);
            this.labelControl_Auditoria.TabIndex = 99;
            // 
            // groupControl_Main
            // 
            this.groupControl_Main.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl_Main.AppearanceCaption.Font")));
            this.groupControl_Main.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Main.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Main.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.groupControl_Main, "groupControl_Main");
            this.groupControl_Main.Name = "groupControl_Main";
            // 
            // xtraUserControl_Top
            // 
            resources.ApplyResources(this.xtraUserControl_Top, "xtraUserControl_Top");
            this.xtraUserControl_Top.Name = "xtraUserControl_Top";
            // 
            // ribbonControl_Cliente
            // 
            this.ribbonControl_Cliente.AllowMinimizeRibbon = false;
            this.ribbonControl_Cliente.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Cliente.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Cliente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Cliente.ExpandCollapseItem});
            resources.ApplyResources(this.ribbonControl_Cliente, "ribbonControl_Cliente");
            this.ribbonControl_Cliente.MaxItemId = 1;
            this.ribbonControl_Cliente.Name = "ribbonControl_Cliente";
            this.ribbonControl_Cliente.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Cliente.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Cliente.ShowQatLocationSelector = false;
            this.ribbonControl_Cliente.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Cliente.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Cliente.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // accordionControl_Menu
            // 
            resources.ApplyResources(this.accordionControl_Menu, "accordionControl_Menu");
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Default;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Secao_Geral,
            this.accordionControlElement_Secao_Enderecos,
            this.accordionControlElement_Secao_Venda_Faturamento,
            this.accordionControlElement_Secao_Qualidade,
            this.accordionControlElement_Secao_Observacoes_Gerais,
            this.accordionControlElement_Secao_Observacoes_Producao,
            this.accordionControlElement_Secao_Dicionario,
            this.accordionControlElement_Secao_Anexos,
            this.accordionControlElement_Secao_Log});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            resources.ApplyResources(this.accordionControlElement1, "accordionControlElement1");
            // 
            // accordionControlElement_Secao_Geral
            // 
            this.accordionControlElement_Secao_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Geral.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Geral.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Geral.Name = "accordionControlElement_Secao_Geral";
            this.accordionControlElement_Secao_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Geral, "accordionControlElement_Secao_Geral");
            // 
            // accordionControlElement_Secao_Enderecos
            // 
            this.accordionControlElement_Secao_Enderecos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Enderecos.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Enderecos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Enderecos.Name = "accordionControlElement_Secao_Enderecos";
            this.accordionControlElement_Secao_Enderecos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Enderecos, "accordionControlElement_Secao_Enderecos");
            // 
            // accordionControlElement_Secao_Venda_Faturamento
            // 
            this.accordionControlElement_Secao_Venda_Faturamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Venda_Faturamento.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Venda_Faturamento.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Venda_Faturamento.Name = "accordionControlElement_Secao_Venda_Faturamento";
            this.accordionControlElement_Secao_Venda_Faturamento.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Venda_Faturamento, "accordionControlElement_Secao_Venda_Faturamento");
            // 
            // accordionControlElement_Secao_Qualidade
            // 
            this.accordionControlElement_Secao_Qualidade.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Qualidade.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Qualidade.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Qualidade.Name = "accordionControlElement_Secao_Qualidade";
            this.accordionControlElement_Secao_Qualidade.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Qualidade, "accordionControlElement_Secao_Qualidade");
            // 
            // accordionControlElement_Secao_Observacoes_Gerais
            // 
            this.accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Observacoes_Gerais.Name = "accordionControlElement_Secao_Observacoes_Gerais";
            this.accordionControlElement_Secao_Observacoes_Gerais.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Observacoes_Gerais, "accordionControlElement_Secao_Observacoes_Gerais");
            // 
            // accordionControlElement_Secao_Observacoes_Producao
            // 
            this.accordionControlElement_Secao_Observacoes_Producao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Observacoes_Producao.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Observacoes_Producao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Observacoes_Producao.Name = "accordionControlElement_Secao_Observacoes_Producao";
            this.accordionControlElement_Secao_Observacoes_Producao.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Observacoes_Producao, "accordionControlElement_Secao_Observacoes_Producao");
            // 
            // accordionControlElement_Secao_Dicionario
            // 
            this.accordionControlElement_Secao_Dicionario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Dicionario.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Dicionario.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Dicionario.Name = "accordionControlElement_Secao_Dicionario";
            this.accordionControlElement_Secao_Dicionario.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Dicionario, "accordionControlElement_Secao_Dicionario");
            // 
            // accordionControlElement_Secao_Anexos
            // 
            this.accordionControlElement_Secao_Anexos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Anexos.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Anexos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Anexos.Name = "accordionControlElement_Secao_Anexos";
            this.accordionControlElement_Secao_Anexos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Anexos, "accordionControlElement_Secao_Anexos");
            // 
            // accordionControlElement_Secao_Log
            // 
            this.accordionControlElement_Secao_Log.Name = "accordionControlElement_Secao_Log";
            this.accordionControlElement_Secao_Log.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Log.Text = "Log";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Info_Cli,
            this.barButtonItem_Contatos,
            this.barButtonItem_Eventos,
            this.barButtonItem_Credito,
            this.barButtonItem_Abrir_Fornecedor});
            resources.ApplyResources(this.fluentDesignFormControl1, "fluentDesignFormControl1");
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.TabStop = false;
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Eventos);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Contatos);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Info_Cli);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Credito);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Abrir_Fornecedor);
            // 
            // barButtonItem_Info_Cli
            // 
            this.barButtonItem_Info_Cli.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem_Info_Cli, "barButtonItem_Info_Cli");
            this.barButtonItem_Info_Cli.Id = 0;
            this.barButtonItem_Info_Cli.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Info_Cli.ImageOptions.SvgImage")));
            this.barButtonItem_Info_Cli.Name = "barButtonItem_Info_Cli";
            this.barButtonItem_Info_Cli.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem_Contatos
            // 
            this.barButtonItem_Contatos.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem_Contatos, "barButtonItem_Contatos");
            this.barButtonItem_Contatos.Id = 0;
            this.barButtonItem_Contatos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Contatos.ImageOptions.SvgImage")));
            this.barButtonItem_Contatos.Name = "barButtonItem_Contatos";
            this.barButtonItem_Contatos.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem_Eventos
            // 
            this.barButtonItem_Eventos.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem_Eventos, "barButtonItem_Eventos");
            this.barButtonItem_Eventos.Id = 0;
            this.barButtonItem_Eventos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Eventos.ImageOptions.SvgImage")));
            this.barButtonItem_Eventos.Name = "barButtonItem_Eventos";
            this.barButtonItem_Eventos.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem_Credito
            // 
            this.barButtonItem_Credito.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem_Credito, "barButtonItem_Credito");
            this.barButtonItem_Credito.Id = 0;
            this.barButtonItem_Credito.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Credito.ImageOptions.SvgImage")));
            this.barButtonItem_Credito.Name = "barButtonItem_Credito";
            this.barButtonItem_Credito.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // barButtonItem_Abrir_Fornecedor
            // 
            this.barButtonItem_Abrir_Fornecedor.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.barButtonItem_Abrir_Fornecedor, "barButtonItem_Abrir_Fornecedor");
            this.barButtonItem_Abrir_Fornecedor.Id = 0;
            this.barButtonItem_Abrir_Fornecedor.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir_Fornecedor.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir_Fornecedor.Name = "barButtonItem_Abrir_Fornecedor";
            this.barButtonItem_Abrir_Fornecedor.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
            // 
            // caltarixWiki
            // 
            this.caltarixWiki.CALTARIX_Artigo_ID = null;
            // 
            // frmCad_Cliente
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlContainer = this.fluentDesignFormContainer1;
            this.Controls.Add(this.fluentDesignFormContainer1);
            this.Controls.Add(this.accordionControl_Menu);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmCad_Cliente";
            this.NavigationControl = this.accordionControl_Menu;
            this.fluentDesignFormContainer1.ResumeLayout(false);
            this.fluentDesignFormContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Geral;

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Enderecos;

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Observacoes_Gerais;

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Observacoes_Producao;

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Venda_Faturamento;

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Anexos;

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Qualidade;

        private Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente;

        private DevExpress.XtraBars.Navigation.AccordionControlElement
            accordionControlElement_Secao_Dicionario;

        private Componentes.CALTARIXWiki.CALTARIXWiki caltarixWiki;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Info_Cli;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contatos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Eventos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Credito;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir_Fornecedor;
    }
}
