namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    partial class frmCad_Cliente
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCad_Cliente));
            this.fluentDesignFormContainer1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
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
            resources.ApplyResources(this.fluentDesignFormContainer1, "fluentDesignFormContainer1");
            this.fluentDesignFormContainer1.Controls.Add(this.groupControl_Main);
            this.fluentDesignFormContainer1.Controls.Add(this.xtraUserControl_Top);
            this.fluentDesignFormContainer1.Controls.Add(this.ribbonControl_Cliente);
            this.fluentDesignFormContainer1.Name = "fluentDesignFormContainer1";
            // 
            // groupControl_Main
            // 
            resources.ApplyResources(this.groupControl_Main, "groupControl_Main");
            this.groupControl_Main.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl_Main.AppearanceCaption.Font")));
            this.groupControl_Main.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Main.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Main.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl_Main.Name = "groupControl_Main";
            // 
            // xtraUserControl_Top
            // 
            resources.ApplyResources(this.xtraUserControl_Top, "xtraUserControl_Top");
            this.xtraUserControl_Top.Name = "xtraUserControl_Top";
            // 
            // ribbonControl_Cliente
            // 
            resources.ApplyResources(this.ribbonControl_Cliente, "ribbonControl_Cliente");
            this.ribbonControl_Cliente.AllowMinimizeRibbon = false;
            this.ribbonControl_Cliente.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            this.ribbonControl_Cliente.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.ImageIndex")));
            this.ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.ImageKey = resources.GetString("ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.ImageKey");
            this.ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
            this.ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.LargeImageKey = resources.GetString("ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.LargeImageKey");
            this.ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonControl_Cliente.ExpandCollapseItem.ImageOptions.SvgImage")));
            this.ribbonControl_Cliente.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Cliente.ExpandCollapseItem.SearchTags");
            this.ribbonControl_Cliente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Cliente.ExpandCollapseItem});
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
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            this.ribbonPage_Principal.ImageOptions.ImageKey = resources.GetString("ribbonPage_Principal.ImageOptions.ImageKey");
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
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
            resources.ApplyResources(this.accordionControlElement1, "accordionControlElement1");
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Secao_Geral,
            this.accordionControlElement_Secao_Enderecos,
            this.accordionControlElement_Secao_Venda_Faturamento,
            this.accordionControlElement_Secao_Qualidade,
            this.accordionControlElement_Secao_Observacoes_Gerais,
            this.accordionControlElement_Secao_Observacoes_Producao,
            this.accordionControlElement_Secao_Dicionario,
            this.accordionControlElement_Secao_Anexos});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            // 
            // accordionControlElement_Secao_Geral
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Geral, "accordionControlElement_Secao_Geral");
            this.accordionControlElement_Secao_Geral.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Geral.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Geral.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Geral.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Geral.Name = "accordionControlElement_Secao_Geral";
            this.accordionControlElement_Secao_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Secao_Enderecos
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Enderecos, "accordionControlElement_Secao_Enderecos");
            this.accordionControlElement_Secao_Enderecos.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Enderecos.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Enderecos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Enderecos.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Enderecos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Enderecos.Name = "accordionControlElement_Secao_Enderecos";
            this.accordionControlElement_Secao_Enderecos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Secao_Venda_Faturamento
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Venda_Faturamento, "accordionControlElement_Secao_Venda_Faturamento");
            this.accordionControlElement_Secao_Venda_Faturamento.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Venda_Faturamento.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Venda_Faturamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Venda_Faturamento.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Venda_Faturamento.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Venda_Faturamento.Name = "accordionControlElement_Secao_Venda_Faturamento";
            this.accordionControlElement_Secao_Venda_Faturamento.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Secao_Qualidade
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Qualidade, "accordionControlElement_Secao_Qualidade");
            this.accordionControlElement_Secao_Qualidade.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Qualidade.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Qualidade.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Qualidade.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Qualidade.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Qualidade.Name = "accordionControlElement_Secao_Qualidade";
            this.accordionControlElement_Secao_Qualidade.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Secao_Observacoes_Gerais
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Observacoes_Gerais, "accordionControlElement_Secao_Observacoes_Gerais");
            this.accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Observacoes_Gerais.Name = "accordionControlElement_Secao_Observacoes_Gerais";
            this.accordionControlElement_Secao_Observacoes_Gerais.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Secao_Observacoes_Producao
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Observacoes_Producao, "accordionControlElement_Secao_Observacoes_Producao");
            this.accordionControlElement_Secao_Observacoes_Producao.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Observacoes_Producao.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Observacoes_Producao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Observacoes_Producao.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Observacoes_Producao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Observacoes_Producao.Name = "accordionControlElement_Secao_Observacoes_Producao";
            this.accordionControlElement_Secao_Observacoes_Producao.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Secao_Dicionario
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Dicionario, "accordionControlElement_Secao_Dicionario");
            this.accordionControlElement_Secao_Dicionario.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Dicionario.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Dicionario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Dicionario.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Dicionario.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Dicionario.Name = "accordionControlElement_Secao_Dicionario";
            this.accordionControlElement_Secao_Dicionario.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // accordionControlElement_Secao_Anexos
            // 
            resources.ApplyResources(this.accordionControlElement_Secao_Anexos, "accordionControlElement_Secao_Anexos");
            this.accordionControlElement_Secao_Anexos.ImageOptions.ImageKey = resources.GetString("accordionControlElement_Secao_Anexos.ImageOptions.ImageKey");
            this.accordionControlElement_Secao_Anexos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Anexos.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Anexos.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.accordionControlElement_Secao_Anexos.Name = "accordionControlElement_Secao_Anexos";
            this.accordionControlElement_Secao_Anexos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            // 
            // fluentDesignFormControl1
            // 
            resources.ApplyResources(this.fluentDesignFormControl1, "fluentDesignFormControl1");
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Info_Cli,
            this.barButtonItem_Contatos,
            this.barButtonItem_Eventos});
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.TabStop = false;
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Eventos);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Contatos);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Info_Cli);
            // 
            // barButtonItem_Info_Cli
            // 
            resources.ApplyResources(this.barButtonItem_Info_Cli, "barButtonItem_Info_Cli");
            this.barButtonItem_Info_Cli.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Info_Cli.Id = 0;
            this.barButtonItem_Info_Cli.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Info_Cli.ImageOptions.ImageIndex")));
            this.barButtonItem_Info_Cli.ImageOptions.ImageKey = resources.GetString("barButtonItem_Info_Cli.ImageOptions.ImageKey");
            this.barButtonItem_Info_Cli.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Info_Cli.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Info_Cli.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Info_Cli.ImageOptions.LargeImageKey");
            this.barButtonItem_Info_Cli.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Info_Cli.ImageOptions.SvgImage")));
            this.barButtonItem_Info_Cli.Name = "barButtonItem_Info_Cli";
            this.barButtonItem_Info_Cli.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem_Contatos
            // 
            resources.ApplyResources(this.barButtonItem_Contatos, "barButtonItem_Contatos");
            this.barButtonItem_Contatos.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Contatos.Id = 0;
            this.barButtonItem_Contatos.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Contatos.ImageOptions.ImageIndex")));
            this.barButtonItem_Contatos.ImageOptions.ImageKey = resources.GetString("barButtonItem_Contatos.ImageOptions.ImageKey");
            this.barButtonItem_Contatos.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Contatos.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Contatos.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Contatos.ImageOptions.LargeImageKey");
            this.barButtonItem_Contatos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Contatos.ImageOptions.SvgImage")));
            this.barButtonItem_Contatos.Name = "barButtonItem_Contatos";
            this.barButtonItem_Contatos.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem_Eventos
            // 
            resources.ApplyResources(this.barButtonItem_Eventos, "barButtonItem_Eventos");
            this.barButtonItem_Eventos.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Eventos.Id = 0;
            this.barButtonItem_Eventos.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Eventos.ImageOptions.ImageIndex")));
            this.barButtonItem_Eventos.ImageOptions.ImageKey = resources.GetString("barButtonItem_Eventos.ImageOptions.ImageKey");
            this.barButtonItem_Eventos.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Eventos.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Eventos.ImageOptions.LargeImageKey = resources.GetString("barButtonItem_Eventos.ImageOptions.LargeImageKey");
            this.barButtonItem_Eventos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Eventos.ImageOptions.SvgImage")));
            this.barButtonItem_Eventos.Name = "barButtonItem_Eventos";
            this.barButtonItem_Eventos.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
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

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Cliente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Top;
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Enderecos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Observacoes_Gerais;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Observacoes_Producao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Venda_Faturamento;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Anexos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Qualidade;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Dicionario;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Info_Cli;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contatos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Eventos;
        private BriveVan.Componentes.CALTARIXWiki.CALTARIXWiki caltarixWiki;
    }
}
