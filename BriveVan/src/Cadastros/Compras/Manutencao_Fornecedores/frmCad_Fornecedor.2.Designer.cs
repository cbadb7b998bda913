namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    partial class frmCad_Fornecedor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCad_Fornecedor));
            this.fluentDesignFormContainer1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.groupControl_Main = new DevExpress.XtraEditors.GroupControl();
            this.xtraUserControl_Top = new DevExpress.XtraEditors.XtraUserControl();
            this.ribbonControl_Produto = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Geral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Outros_Dados = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Profissional = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Financeiro = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Observacoes_Gerais = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Dicionario = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Secao_Resumo = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.barButtonItem_Contatos = new DevExpress.XtraBars.BarButtonItem();
            this.caltarixCadastroCRUD_Fornecedor = new BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD(this.components);
            this.barButtonItem_Eventos = new DevExpress.XtraBars.BarButtonItem();
            this.fluentDesignFormContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer1
            // 
            this.fluentDesignFormContainer1.Controls.Add(this.groupControl_Main);
            this.fluentDesignFormContainer1.Controls.Add(this.xtraUserControl_Top);
            this.fluentDesignFormContainer1.Controls.Add(this.ribbonControl_Produto);
            this.fluentDesignFormContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer1.Location = new System.Drawing.Point(176, 31);
            this.fluentDesignFormContainer1.Name = "fluentDesignFormContainer1";
            this.fluentDesignFormContainer1.Size = new System.Drawing.Size(920, 630);
            this.fluentDesignFormContainer1.TabIndex = 0;
            // 
            // groupControl_Main
            // 
            this.groupControl_Main.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Main.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Main.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Main.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Main.Location = new System.Drawing.Point(0, 289);
            this.groupControl_Main.Name = "groupControl_Main";
            this.groupControl_Main.Size = new System.Drawing.Size(920, 341);
            this.groupControl_Main.TabIndex = 5;
            // 
            // xtraUserControl_Top
            // 
            this.xtraUserControl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Top.Location = new System.Drawing.Point(0, 109);
            this.xtraUserControl_Top.Name = "xtraUserControl_Top";
            this.xtraUserControl_Top.Size = new System.Drawing.Size(920, 180);
            this.xtraUserControl_Top.TabIndex = 2;
            // 
            // ribbonControl_Produto
            // 
            this.ribbonControl_Produto.AllowMinimizeRibbon = false;
            this.ribbonControl_Produto.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Produto.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Produto.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Produto.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Produto.ExpandCollapseItem});
            this.ribbonControl_Produto.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Produto.MaxItemId = 1;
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
            this.ribbonControl_Produto.Size = new System.Drawing.Size(920, 109);
            this.ribbonControl_Produto.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Produto.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement1});
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Menu.Size = new System.Drawing.Size(176, 630);
            this.accordionControl_Menu.TabIndex = 1;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Secao_Geral,
            this.accordionControlElement_Secao_Outros_Dados,
            this.accordionControlElement_Secao_Profissional,
            this.accordionControlElement_Secao_Financeiro,
            this.accordionControlElement_Secao_Observacoes_Gerais,
            this.accordionControlElement_Secao_Dicionario,
            this.accordionControlElement_Secao_Resumo});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Seções";
            // 
            // accordionControlElement_Secao_Geral
            // 
            this.accordionControlElement_Secao_Geral.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Geral.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Geral.Name = "accordionControlElement_Secao_Geral";
            this.accordionControlElement_Secao_Geral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Geral.Text = "Dados Gerais";
            // 
            // accordionControlElement_Secao_Outros_Dados
            // 
            this.accordionControlElement_Secao_Outros_Dados.Name = "accordionControlElement_Secao_Outros_Dados";
            this.accordionControlElement_Secao_Outros_Dados.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Outros_Dados.Text = "Outros Dados";
            // 
            // accordionControlElement_Secao_Profissional
            // 
            this.accordionControlElement_Secao_Profissional.Name = "accordionControlElement_Secao_Profissional";
            this.accordionControlElement_Secao_Profissional.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Profissional.Text = "Profissional";
            // 
            // accordionControlElement_Secao_Financeiro
            // 
            this.accordionControlElement_Secao_Financeiro.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Financeiro.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Financeiro.Name = "accordionControlElement_Secao_Financeiro";
            this.accordionControlElement_Secao_Financeiro.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Financeiro.Text = "Financeiro";
            // 
            // accordionControlElement_Secao_Observacoes_Gerais
            // 
            this.accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Observacoes_Gerais.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Observacoes_Gerais.Name = "accordionControlElement_Secao_Observacoes_Gerais";
            this.accordionControlElement_Secao_Observacoes_Gerais.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Observacoes_Gerais.Text = "Observações Gerais";
            // 
            // accordionControlElement_Secao_Dicionario
            // 
            this.accordionControlElement_Secao_Dicionario.Appearance.Default.Options.UseTextOptions = true;
            this.accordionControlElement_Secao_Dicionario.Appearance.Default.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.accordionControlElement_Secao_Dicionario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Secao_Dicionario.ImageOptions.SvgImage")));
            this.accordionControlElement_Secao_Dicionario.Name = "accordionControlElement_Secao_Dicionario";
            this.accordionControlElement_Secao_Dicionario.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Dicionario.Text = "Campos Personalizados";
            // 
            // accordionControlElement_Secao_Resumo
            // 
            this.accordionControlElement_Secao_Resumo.Name = "accordionControlElement_Secao_Resumo";
            this.accordionControlElement_Secao_Resumo.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Secao_Resumo.Text = "Resumo";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Contatos,
            this.barButtonItem_Eventos});
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(1096, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Eventos);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Contatos);
            // 
            // barButtonItem_Contatos
            // 
            this.barButtonItem_Contatos.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Contatos.Caption = "Contatos do Fornecedor";
            this.barButtonItem_Contatos.Id = 0;
            this.barButtonItem_Contatos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Contatos.ImageOptions.SvgImage")));
            this.barButtonItem_Contatos.Name = "barButtonItem_Contatos";
            this.barButtonItem_Contatos.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barButtonItem_Eventos
            // 
            this.barButtonItem_Eventos.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Eventos.Caption = "Eventos CRM e Follow-Up";
            this.barButtonItem_Eventos.Id = 0;
            this.barButtonItem_Eventos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem_Eventos.Name = "barButtonItem_Eventos";
            this.barButtonItem_Eventos.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // frmCad_Fornecedor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 661);
            this.ControlContainer = this.fluentDesignFormContainer1;
            this.Controls.Add(this.fluentDesignFormContainer1);
            this.Controls.Add(this.accordionControl_Menu);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmCad_Fornecedor";
            this.NavigationControl = this.accordionControl_Menu;
            this.Text = "Fornecedor";
            this.fluentDesignFormContainer1.ResumeLayout(false);
            this.fluentDesignFormContainer1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Produto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Top;
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Geral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Outros_Dados;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Observacoes_Gerais;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Profissional;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Resumo;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Dicionario;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Secao_Financeiro;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contatos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Eventos;
    }
}
