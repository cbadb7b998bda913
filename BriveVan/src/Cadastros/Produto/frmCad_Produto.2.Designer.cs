namespace BriveVan.Cadastros.Produto
{
    partial class frmCad_Produto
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCad_Produto));
            this.fluentDesignFormContainer1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Secoes = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Fiscal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_IBSCBS = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Logistica = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Custos_Precos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Descricao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Observacoes = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement9 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Anexos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Dicionario = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_SubCadastros = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Mascaras = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Cotacoes = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Almoxarifados = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Consultas = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_FichaTecnica = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Resumos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Auditoria = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl_Top = new DevExpress.XtraEditors.PanelControl();
            this.caltarixCadastroCRUD_Produto = new BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD(this.components);
            this.caltarixAutoria_Produto = new BriveVan.Componentes.CALTARIXAuditoria.CALTARIXAutoria_Produto(this.components);
            this.accordionControlElement_Secao_BOM_Utilizado = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Top)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer1
            // 
            this.fluentDesignFormContainer1.Controls.Add(this.groupControl_Main);
            resources.ApplyResources(this.fluentDesignFormContainer1, "fluentDesignFormContainer1");
            this.fluentDesignFormContainer1.Name = "fluentDesignFormContainer1";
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
            // accordionControl_Menu
            // 
            resources.ApplyResources(this.accordionControl_Menu, "accordionControl_Menu");
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Secoes,
            this.accordionControlElement_SubCadastros,
            this.accordionControlElement_Consultas});
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement_Secoes
            // 
            this.accordionControlElement_Secoes.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Secao_Geral,
            this.accordionControlElement_Secao_Fiscal,
            this.accordionControlElement_Secao_IBSCBS,
            this.accordionControlElement_Secao_Logistica,
            this.accordionControlElement_Secao_Custos_Precos,
            this.accordionControlElement_Secao_Descricao,
            this.accordionControlElement3,
            this.accordionControlElement_Secao_Observacoes,
            this.accordionControlElement9,
            this.accordionControlElement_Secao_Anexos,
            this.accordionControlElement_Dicionario});
            this.accordionControlElement_Secoes.Expanded = true;
            this.accordionControlElement_Secoes.Name = "accordionControlElement_Secoes";
            resources.ApplyResources(this.accordionControlElement_Secoes, "accordionControlElement_Secoes");
            // 
            // accordionControlElement_Secao_Geral
            // 
            this.accordionControlElement_Secao_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Geral.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Geral.Name = "accordionControlElement_Secao_Geral";
            this.accordionControlElement_Secao_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Geral, "accordionControlElement_Secao_Geral");
            // 
            // accordionControlElement_Secao_Fiscal
            // 
            this.accordionControlElement_Secao_Fiscal.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Fiscal.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Fiscal.Name = "accordionControlElement_Secao_Fiscal";
            this.accordionControlElement_Secao_Fiscal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Fiscal, "accordionControlElement_Secao_Fiscal");
            // 
            // accordionControlElement_Secao_IBSCBS
            // 
            this.accordionControlElement_Secao_IBSCBS.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_IBSCBS.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_IBSCBS.Name = "accordionControlElement_Secao_IBSCBS";
            this.accordionControlElement_Secao_IBSCBS.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_IBSCBS, "accordionControlElement_Secao_IBSCBS");
            // 
            // accordionControlElement_Secao_Logistica
            // 
            this.accordionControlElement_Secao_Logistica.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Logistica.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Logistica.Name = "accordionControlElement_Secao_Logistica";
            this.accordionControlElement_Secao_Logistica.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Logistica, "accordionControlElement_Secao_Logistica");
            // 
            // accordionControlElement_Secao_Custos_Precos
            // 
            this.accordionControlElement_Secao_Custos_Precos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Custos_Precos.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Custos_Precos.Name = "accordionControlElement_Secao_Custos_Precos";
            this.accordionControlElement_Secao_Custos_Precos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Custos_Precos, "accordionControlElement_Secao_Custos_Precos");
            // 
            // accordionControlElement_Secao_Descricao
            // 
            this.accordionControlElement_Secao_Descricao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Descricao.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Descricao.Name = "accordionControlElement_Secao_Descricao";
            this.accordionControlElement_Secao_Descricao.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Descricao, "accordionControlElement_Secao_Descricao");
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Enabled = false;
            this.accordionControlElement3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement3.ImageOptions.SvgImage")));
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement3, "accordionControlElement3");
            // 
            // accordionControlElement_Secao_Observacoes
            // 
            this.accordionControlElement_Secao_Observacoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Observacoes.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Observacoes.Name = "accordionControlElement_Secao_Observacoes";
            this.accordionControlElement_Secao_Observacoes.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Observacoes, "accordionControlElement_Secao_Observacoes");
            // 
            // accordionControlElement9
            // 
            this.accordionControlElement9.Enabled = false;
            this.accordionControlElement9.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement9.ImageOptions.SvgImage")));
            this.accordionControlElement9.Name = "accordionControlElement9";
            this.accordionControlElement9.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement9, "accordionControlElement9");
            // 
            // accordionControlElement_Secao_Anexos
            // 
            this.accordionControlElement_Secao_Anexos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Anexos.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Anexos.Name = "accordionControlElement_Secao_Anexos";
            this.accordionControlElement_Secao_Anexos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Anexos, "accordionControlElement_Secao_Anexos");
            // 
            // accordionControlElement_Dicionario
            // 
            this.accordionControlElement_Dicionario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Dicionario.ImageOptions.SvgImage")));
            this.accordionControlElement_Dicionario.Name = "accordionControlElement_Dicionario";
            this.accordionControlElement_Dicionario.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Dicionario, "accordionControlElement_Dicionario");
            // 
            // accordionControlElement_SubCadastros
            // 
            this.accordionControlElement_SubCadastros.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Secao_Mascaras,
            this.accordionControlElement_Secao_Cotacoes,
            this.accordionControlElement_Secao_Almoxarifados});
            this.accordionControlElement_SubCadastros.Expanded = true;
            this.accordionControlElement_SubCadastros.Name = "accordionControlElement_SubCadastros";
            resources.ApplyResources(this.accordionControlElement_SubCadastros, "accordionControlElement_SubCadastros");
            // 
            // accordionControlElement_Secao_Mascaras
            // 
            this.accordionControlElement_Secao_Mascaras.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Mascaras.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Mascaras.Name = "accordionControlElement_Secao_Mascaras";
            this.accordionControlElement_Secao_Mascaras.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Mascaras, "accordionControlElement_Secao_Mascaras");
            // 
            // accordionControlElement_Secao_Cotacoes
            // 
            this.accordionControlElement_Secao_Cotacoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Cotacoes.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Cotacoes.Name = "accordionControlElement_Secao_Cotacoes";
            this.accordionControlElement_Secao_Cotacoes.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Cotacoes, "accordionControlElement_Secao_Cotacoes");
            // 
            // accordionControlElement_Secao_Almoxarifados
            // 
            this.accordionControlElement_Secao_Almoxarifados.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Almoxarifados.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Almoxarifados.Name = "accordionControlElement_Secao_Almoxarifados";
            this.accordionControlElement_Secao_Almoxarifados.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Almoxarifados, "accordionControlElement_Secao_Almoxarifados");
            // 
            // accordionControlElement_Consultas
            // 
            this.accordionControlElement_Consultas.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Secao_FichaTecnica,
            this.accordionControlElement_Secao_BOM_Utilizado,
            this.accordionControlElement_Secao_Resumos});
            this.accordionControlElement_Consultas.Expanded = true;
            this.accordionControlElement_Consultas.Name = "accordionControlElement_Consultas";
            resources.ApplyResources(this.accordionControlElement_Consultas, "accordionControlElement_Consultas");
            // 
            // accordionControlElement_Secao_FichaTecnica
            // 
            this.accordionControlElement_Secao_FichaTecnica.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_FichaTecnica.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_FichaTecnica.Name = "accordionControlElement_Secao_FichaTecnica";
            this.accordionControlElement_Secao_FichaTecnica.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_FichaTecnica, "accordionControlElement_Secao_FichaTecnica");
            // 
            // accordionControlElement_Secao_Resumos
            // 
            this.accordionControlElement_Secao_Resumos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Resumos.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Resumos.Name = "accordionControlElement_Secao_Resumos";
            this.accordionControlElement_Secao_Resumos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_Resumos, "accordionControlElement_Secao_Resumos");
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            resources.ApplyResources(this.fluentDesignFormControl1, "fluentDesignFormControl1");
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem,
            this.barButtonItem1});
            resources.ApplyResources(this.ribbonControl_Produto, "ribbonControl_Produto");
            this.ribbonControl_Produto.MaxItemId = 4;
            this.ribbonControl_Produto.Name = "ribbonControl_Produto";
            this.ribbonControl_Produto.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Produto.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Produto.ShowQatLocationSelector = false;
            this.ribbonControl_Produto.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem1
            // 
            resources.ApplyResources(this.barButtonItem1, "barButtonItem1");
            this.barButtonItem1.Id = 2;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Auditoria});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            resources.ApplyResources(this.ribbonPage_Principal, "ribbonPage_Principal");
            // 
            // ribbonPageGroup_Auditoria
            // 
            this.ribbonPageGroup_Auditoria.Name = "ribbonPageGroup_Auditoria";
            resources.ApplyResources(this.ribbonPageGroup_Auditoria, "ribbonPageGroup_Auditoria");
            // 
            // panelControl_Top
            // 
            this.panelControl_Top.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_Top, "panelControl_Top");
            this.panelControl_Top.Name = "panelControl_Top";
            // 
            // caltarixAutoria_Produto
            // 
            this.caltarixAutoria_Produto.Produto = null;
            // 
            // accordionControlElement_Secao_BOM_Utilizado
            // 
            this.accordionControlElement_Secao_BOM_Utilizado.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement1.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_BOM_Utilizado.Name = "accordionControlElement_Secao_BOM_Utilizado";
            this.accordionControlElement_Secao_BOM_Utilizado.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            resources.ApplyResources(this.accordionControlElement_Secao_BOM_Utilizado, "accordionControlElement_Secao_BOM_Utilizado");
            // 
            // frmCad_Produto
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlContainer = this.fluentDesignFormContainer1;
            this.Controls.Add(this.fluentDesignFormContainer1);
            this.Controls.Add(this.panelControl_Top);
            this.Controls.Add(this.ribbonControl_Produto);
            this.Controls.Add(this.accordionControl_Menu);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmCad_Produto";
            this.NavigationControl = this.accordionControl_Menu;
            this.fluentDesignFormContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Top)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secoes;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Top;
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Fiscal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Descricao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Mascaras;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_FichaTecnica;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Custos_Precos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Cotacoes;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Observacoes;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Logistica;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement9;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_SubCadastros;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Consultas;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Auditoria;
        private BriveVan.Componentes.CALTARIXAuditoria.CALTARIXAutoria_Produto caltarixAutoria_Produto;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Resumos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Almoxarifados;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_IBSCBS;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Anexos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Dicionario;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_BOM_Utilizado;
    }
}
