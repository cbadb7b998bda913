namespace BriveVan._Frente_Loja
{
    partial class frmMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.fluentDesignFormContainer = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            this.ribbonControl_Cliente = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_F12_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_F4_Lista_Preco = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_F12_Livre = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_F11_Manutencao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_F2_Novo_Pedido = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_F6_Novo_Orcamento = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Documento = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.caltarixFrenteLoja = new CALTARIXFrenteLoja(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).BeginInit();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer
            // 
            this.fluentDesignFormContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer.Location = new System.Drawing.Point(0, 114);
            this.fluentDesignFormContainer.Name = "fluentDesignFormContainer";
            this.fluentDesignFormContainer.Size = new System.Drawing.Size(1348, 597);
            this.fluentDesignFormContainer.TabIndex = 0;
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(1348, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // ribbonControl_Cliente
            // 
            this.ribbonControl_Cliente.AllowMinimizeRibbon = false;
            this.ribbonControl_Cliente.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Cliente.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Cliente.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Cliente.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Cliente.ExpandCollapseItem,
            this.ribbonControl_Cliente.SearchEditItem,
            this.barButtonItem_F12_Fechar,
            this.barButtonItem_F4_Lista_Preco,
            this.barButtonItem_F12_Livre,
            this.barButtonItem_F11_Manutencao,
            this.barButtonItem_F2_Novo_Pedido,
            this.barButtonItem_F6_Novo_Orcamento,
            this.barButtonItem_Documento});
            this.ribbonControl_Cliente.Location = new System.Drawing.Point(0, 31);
            this.ribbonControl_Cliente.MaxItemId = 8;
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
            this.ribbonControl_Cliente.Size = new System.Drawing.Size(1348, 83);
            this.ribbonControl_Cliente.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Cliente.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_F12_Fechar
            // 
            this.barButtonItem_F12_Fechar.Caption = "[F12]\r\nSair";
            this.barButtonItem_F12_Fechar.Id = 1;
            this.barButtonItem_F12_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_F12_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_F12_Fechar.Name = "barButtonItem_F12_Fechar";
            // 
            // barButtonItem_F4_Lista_Preco
            // 
            this.barButtonItem_F4_Lista_Preco.Caption = "[F4]\r\nLista de Preços";
            this.barButtonItem_F4_Lista_Preco.Id = 2;
            this.barButtonItem_F4_Lista_Preco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_F4_Lista_Preco.ImageOptions.SvgImage")));
            this.barButtonItem_F4_Lista_Preco.Name = "barButtonItem_F4_Lista_Preco";
            // 
            // barButtonItem_F12_Livre
            // 
            this.barButtonItem_F12_Livre.Caption = "[F12]\r\nLivre";
            this.barButtonItem_F12_Livre.Id = 3;
            this.barButtonItem_F12_Livre.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_F12_Livre.ImageOptions.SvgImage")));
            this.barButtonItem_F12_Livre.Name = "barButtonItem_F12_Livre";
            // 
            // barButtonItem_F11_Manutencao
            // 
            this.barButtonItem_F11_Manutencao.Caption = "[F11]\r\nManutenção";
            this.barButtonItem_F11_Manutencao.Id = 4;
            this.barButtonItem_F11_Manutencao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_F11_Manutencao.ImageOptions.SvgImage")));
            this.barButtonItem_F11_Manutencao.Name = "barButtonItem_F11_Manutencao";
            // 
            // barButtonItem_F2_Novo_Pedido
            // 
            this.barButtonItem_F2_Novo_Pedido.Caption = "[F2]\r\nNovo Pedido";
            this.barButtonItem_F2_Novo_Pedido.Id = 5;
            this.barButtonItem_F2_Novo_Pedido.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_F2_Novo_Pedido.ImageOptions.SvgImage")));
            this.barButtonItem_F2_Novo_Pedido.Name = "barButtonItem_F2_Novo_Pedido";
            // 
            // barButtonItem_F6_Novo_Orcamento
            // 
            this.barButtonItem_F6_Novo_Orcamento.Caption = "[F6]\r\nNovo Orçamento";
            this.barButtonItem_F6_Novo_Orcamento.Id = 6;
            this.barButtonItem_F6_Novo_Orcamento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_F6_Novo_Orcamento.ImageOptions.SvgImage")));
            this.barButtonItem_F6_Novo_Orcamento.Name = "barButtonItem_F6_Novo_Orcamento";
            // 
            // barButtonItem_Documento
            // 
            this.barButtonItem_Documento.Caption = "Documento";
            this.barButtonItem_Documento.Id = 7;
            this.barButtonItem_Documento.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Documento.ImageOptions.SvgImage")));
            this.barButtonItem_Documento.Name = "barButtonItem_Documento";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Documento);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_F2_Novo_Pedido);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_F6_Novo_Orcamento);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_F4_Lista_Preco);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_F11_Manutencao);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_F12_Livre);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_F12_Fechar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // caltarixFrenteLoja
            // 
            this.caltarixFrenteLoja.CALTARIX_Estado_Atual = CALTARIXFrenteLoja.eFL_Estado_Atual.Indefinido;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1348, 711);
            this.ControlContainer = this.fluentDesignFormContainer;
            this.Controls.Add(this.fluentDesignFormContainer);
            this.Controls.Add(this.ribbonControl_Cliente);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmMain.IconOptions.SvgImage")));
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Frente de Loja";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Cliente)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Cliente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F12_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private CALTARIXFrenteLoja caltarixFrenteLoja;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F4_Lista_Preco;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F12_Livre;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F11_Manutencao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F2_Novo_Pedido;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_F6_Novo_Orcamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Documento;
    }
}
