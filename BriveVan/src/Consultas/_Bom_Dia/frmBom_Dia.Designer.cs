namespace BriveVan.Consultas._Bom_Dia
{
    partial class frmBom_Dia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBom_Dia));
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Editar_Mensagens = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Mensagens = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Bom_Dia = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Destacar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Mensagem = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Saudacao = new DevExpress.XtraEditors.LabelControl();
            this.pictureBox_Avatar = new System.Windows.Forms.PictureBox();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Avatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem,
            this.barButtonItem_Editar_Mensagens});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(937, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Editar_Mensagens
            // 
            this.barButtonItem_Editar_Mensagens.Caption = "Editar Mensagens";
            this.barButtonItem_Editar_Mensagens.Id = 1;
            this.barButtonItem_Editar_Mensagens.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Editar_Mensagens.ImageOptions.SvgImage")));
            this.barButtonItem_Editar_Mensagens.Name = "barButtonItem_Editar_Mensagens";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Mensagens});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Mensagens
            // 
            this.ribbonPageGroup_Mensagens.ItemLinks.Add(this.barButtonItem_Editar_Mensagens);
            this.ribbonPageGroup_Mensagens.Name = "ribbonPageGroup_Mensagens";
            this.ribbonPageGroup_Mensagens.Text = "Mensagens";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 496);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(937, 24);
            // 
            // caltarixMenu_Navegacao_Bom_Dia
            // 
            this.caltarixMenu_Navegacao_Bom_Dia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Bom_Dia.Location = new System.Drawing.Point(0, 225);
            this.caltarixMenu_Navegacao_Bom_Dia.Name = "caltarixMenu_Navegacao_Bom_Dia";
            this.caltarixMenu_Navegacao_Bom_Dia.Size = new System.Drawing.Size(937, 271);
            this.caltarixMenu_Navegacao_Bom_Dia.TabIndex = 7;
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl_Topo.Appearance.Options.UseBackColor = true;
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.simpleButton_Destacar);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Atualizar);
            this.panelControl_Topo.Controls.Add(this.groupControl1);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Topo.Controls.Add(this.labelControl_Mensagem);
            this.panelControl_Topo.Controls.Add(this.labelControl_Saudacao);
            this.panelControl_Topo.Controls.Add(this.pictureBox_Avatar);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 158);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(937, 67);
            this.panelControl_Topo.TabIndex = 10;
            // 
            // simpleButton_Destacar
            // 
            this.simpleButton_Destacar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Destacar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Destacar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Destacar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Destacar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Destacar.ImageOptions.SvgImage")));
            this.simpleButton_Destacar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Destacar.Location = new System.Drawing.Point(511, 5);
            this.simpleButton_Destacar.Name = "simpleButton_Destacar";
            this.simpleButton_Destacar.Size = new System.Drawing.Size(67, 56);
            this.simpleButton_Destacar.TabIndex = 6;
            this.simpleButton_Destacar.Text = "Destacar Painel";
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Atualizar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Atualizar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(800, 5);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(67, 56);
            this.simpleButton_Atualizar.TabIndex = 5;
            this.simpleButton_Atualizar.Text = "Atualizar Painéis";
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.caltarixPeriodo);
            this.groupControl1.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupControl1.Location = new System.Drawing.Point(584, 9);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(209, 50);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Período";
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.Location = new System.Drawing.Point(2, 26);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(203, 20);
            this.caltarixPeriodo.TabIndex = 0;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(872, 5);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(59, 56);
            this.simpleButton_Fechar.TabIndex = 3;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // labelControl_Mensagem
            // 
            this.labelControl_Mensagem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Mensagem.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))));
            this.labelControl_Mensagem.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl_Mensagem.Appearance.Options.UseFont = true;
            this.labelControl_Mensagem.Appearance.Options.UseForeColor = true;
            this.labelControl_Mensagem.Appearance.Options.UseTextOptions = true;
            this.labelControl_Mensagem.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Mensagem.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Mensagem.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Mensagem.Location = new System.Drawing.Point(70, 33);
            this.labelControl_Mensagem.Name = "labelControl_Mensagem";
            this.labelControl_Mensagem.Size = new System.Drawing.Size(435, 26);
            this.labelControl_Mensagem.TabIndex = 2;
            this.labelControl_Mensagem.Text = "\"{0}\" ({1})";
            // 
            // labelControl_Saudacao
            // 
            this.labelControl_Saudacao.Appearance.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
            this.labelControl_Saudacao.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelControl_Saudacao.Appearance.Options.UseFont = true;
            this.labelControl_Saudacao.Appearance.Options.UseForeColor = true;
            this.labelControl_Saudacao.Location = new System.Drawing.Point(70, 4);
            this.labelControl_Saudacao.Name = "labelControl_Saudacao";
            this.labelControl_Saudacao.Size = new System.Drawing.Size(91, 25);
            this.labelControl_Saudacao.TabIndex = 1;
            this.labelControl_Saudacao.Text = "{0}, {1}";
            // 
            // pictureBox_Avatar
            // 
            this.pictureBox_Avatar.Location = new System.Drawing.Point(3, 3);
            this.pictureBox_Avatar.Name = "pictureBox_Avatar";
            this.pictureBox_Avatar.Size = new System.Drawing.Size(60, 60);
            this.pictureBox_Avatar.TabIndex = 0;
            this.pictureBox_Avatar.TabStop = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("treemap", "image://svgimages/dashboards/treemap.svg");
            // 
            // frmBom_Dia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 520);
            this.Controls.Add(this.caltarixMenu_Navegacao_Bom_Dia);
            this.Controls.Add(this.panelControl_Topo);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmBom_Dia";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Bom Dia";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Avatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Bom_Dia;
        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private System.Windows.Forms.PictureBox pictureBox_Avatar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.LabelControl labelControl_Mensagem;
        private DevExpress.XtraEditors.LabelControl labelControl_Saudacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Destacar;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Editar_Mensagens;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Mensagens;
    }
}
