namespace BriveVan.Componentes.CALTARIXRepositorioDrive
{
    partial class CALTARIXRepositorioDrive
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXRepositorioDrive));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.panelControl_Painel = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox_Logo_CALTARIX = new DevExpress.XtraEditors.SvgImageBox();
            this.svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList_Pastas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Nova_Pasta = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Renomear = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Refresh = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.panelControl_Painel_Short = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            this.xtraUserControl_Arquivos = new DevExpress.XtraEditors.XtraUserControl();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel)).BeginInit();
            this.panelControl_Painel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel_Short)).BeginInit();
            this.panelControl_Painel_Short.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("open", "image://svgimages/actions/open.svg");
            this.svgImageCollection.Add("actions_folderclose", "image://svgimages/icon builder/actions_folderclose.svg");
            this.svgImageCollection.Add("weather_cloudy", "image://svgimages/icon builder/weather_cloudy.svg");
            this.svgImageCollection.Add("actions_zoom", "image://svgimages/icon builder/actions_zoom.svg");
            this.svgImageCollection.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
            // 
            // panelControl_Painel
            // 
            this.panelControl_Painel.Controls.Add(this.labelControl2);
            this.panelControl_Painel.Controls.Add(this.labelControl1);
            this.panelControl_Painel.Controls.Add(this.svgImageBox_Logo_CALTARIX);
            this.panelControl_Painel.Controls.Add(this.svgImageBox1);
            this.panelControl_Painel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Painel.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Painel.Name = "panelControl_Painel";
            this.panelControl_Painel.Size = new System.Drawing.Size(889, 34);
            this.panelControl_Painel.TabIndex = 14;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl2.Location = new System.Drawing.Point(135, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(565, 30);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Solução integrada para gestão, armazenamento e versionamento de arquivos.";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(40, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(95, 30);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "CALTARIX Drive |";
            // 
            // svgImageBox_Logo_CALTARIX
            // 
            this.svgImageBox_Logo_CALTARIX.Dock = System.Windows.Forms.DockStyle.Right;
            this.svgImageBox_Logo_CALTARIX.Location = new System.Drawing.Point(746, 2);
            this.svgImageBox_Logo_CALTARIX.Name = "svgImageBox_Logo_CALTARIX";
            this.svgImageBox_Logo_CALTARIX.Padding = new System.Windows.Forms.Padding(5);
            this.svgImageBox_Logo_CALTARIX.Size = new System.Drawing.Size(141, 30);
            this.svgImageBox_Logo_CALTARIX.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            this.svgImageBox_Logo_CALTARIX.SvgImage = global::BriveVan.Componentes.Properties.Resources.CALTARIX_Full_Rect_Color;
            this.svgImageBox_Logo_CALTARIX.TabIndex = 1;
            this.svgImageBox_Logo_CALTARIX.Text = "svgImageBox2";
            // 
            // svgImageBox1
            // 
            this.svgImageBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.svgImageBox1.Location = new System.Drawing.Point(2, 2);
            this.svgImageBox1.Name = "svgImageBox1";
            this.svgImageBox1.Size = new System.Drawing.Size(38, 30);
            this.svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox1.SvgImage = global::BriveVan.Componentes.Properties.Resources.device_electronic_folder_svgrepo_com;
            this.svgImageBox1.TabIndex = 0;
            this.svgImageBox1.Text = "svgImageBox1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 34);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.treeList_Pastas);
            this.splitContainerControl1.Panel1.Controls.Add(this.ribbonControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.panelControl_Painel_Short);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraUserControl_Arquivos);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(889, 491);
            this.splitContainerControl1.SplitterPosition = 261;
            this.splitContainerControl1.TabIndex = 15;
            // 
            // treeList_Pastas
            // 
            this.treeList_Pastas.Caption = "Estrutura de Pastas";
            this.treeList_Pastas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6});
            this.treeList_Pastas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Pastas.Location = new System.Drawing.Point(0, 85);
            this.treeList_Pastas.Name = "treeList_Pastas";
            this.treeList_Pastas.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_Pastas.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this.treeList_Pastas.OptionsView.ShowColumns = false;
            this.treeList_Pastas.OptionsView.ShowHorzLines = false;
            this.treeList_Pastas.OptionsView.ShowIndicator = false;
            this.treeList_Pastas.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this.treeList_Pastas.OptionsView.ShowVertLines = false;
            this.treeList_Pastas.Size = new System.Drawing.Size(261, 406);
            this.treeList_Pastas.TabIndex = 10;
            this.treeList_Pastas.TreeLevelWidth = 12;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Pasta";
            this.treeListColumn1.FieldName = "Pasta";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "ID_Pasta";
            this.treeListColumn2.FieldName = "ID_Pasta";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Tipo";
            this.treeListColumn3.FieldName = "Tipo";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Caminho_Sem_Unidade";
            this.treeListColumn4.FieldName = "Caminho_Sem_Unidade";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "ID_Repositorio";
            this.treeListColumn5.FieldName = "ID_Repositorio";
            this.treeListColumn5.Name = "treeListColumn5";
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Unidade_Completa";
            this.treeListColumn6.FieldName = "Unidade_Completa";
            this.treeListColumn6.Name = "treeListColumn6";
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barButtonItem_Nova_Pasta,
            this.barButtonItem_Renomear,
            this.barButtonItem_Refresh,
            this.barButtonItem_Excluir});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 28);
            this.ribbonControl1.MaxItemId = 26;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(261, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Nova_Pasta
            // 
            this.barButtonItem_Nova_Pasta.Id = 20;
            this.barButtonItem_Nova_Pasta.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Pasta.ImageOptions.SvgImage")));
            this.barButtonItem_Nova_Pasta.Name = "barButtonItem_Nova_Pasta";
            toolTipTitleItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage")));
            toolTipTitleItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Nova Pasta";
            toolTipItem1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipItem1.Text = "Criar nova pasta dentro do local atual";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItem_Nova_Pasta.SuperTip = superToolTip1;
            // 
            // barButtonItem_Renomear
            // 
            this.barButtonItem_Renomear.Id = 22;
            this.barButtonItem_Renomear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Renomear.ImageOptions.SvgImage")));
            this.barButtonItem_Renomear.Name = "barButtonItem_Renomear";
            toolTipTitleItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage1")));
            toolTipTitleItem2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem2.Text = "Renomear";
            toolTipItem2.Text = "Renomear a pasta selecionada";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItem_Renomear.SuperTip = superToolTip2;
            // 
            // barButtonItem_Refresh
            // 
            this.barButtonItem_Refresh.Id = 23;
            this.barButtonItem_Refresh.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Refresh.ImageOptions.SvgImage")));
            this.barButtonItem_Refresh.Name = "barButtonItem_Refresh";
            toolTipTitleItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage2")));
            toolTipTitleItem3.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            toolTipTitleItem3.Text = "Atualizar";
            toolTipItem3.Text = "Recarregar a estrutura de pastas";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItem_Refresh.SuperTip = superToolTip3;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Refresh);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Nova_Pasta);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Renomear);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // panelControl_Painel_Short
            // 
            this.panelControl_Painel_Short.Controls.Add(this.labelControl3);
            this.panelControl_Painel_Short.Controls.Add(this.svgImageBox2);
            this.panelControl_Painel_Short.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Painel_Short.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Painel_Short.Name = "panelControl_Painel_Short";
            this.panelControl_Painel_Short.Size = new System.Drawing.Size(261, 28);
            this.panelControl_Painel_Short.TabIndex = 12;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl3.Location = new System.Drawing.Point(40, 2);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(95, 24);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "CALTARIX Drive";
            // 
            // svgImageBox2
            // 
            this.svgImageBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.svgImageBox2.Location = new System.Drawing.Point(2, 2);
            this.svgImageBox2.Name = "svgImageBox2";
            this.svgImageBox2.Size = new System.Drawing.Size(38, 24);
            this.svgImageBox2.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            this.svgImageBox2.SvgImage = global::BriveVan.Componentes.Properties.Resources.device_electronic_folder_svgrepo_com;
            this.svgImageBox2.TabIndex = 1;
            this.svgImageBox2.Text = "svgImageBox2";
            // 
            // xtraUserControl_Arquivos
            // 
            this.xtraUserControl_Arquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraUserControl_Arquivos.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Arquivos.Name = "xtraUserControl_Arquivos";
            this.xtraUserControl_Arquivos.Size = new System.Drawing.Size(618, 491);
            this.xtraUserControl_Arquivos.TabIndex = 15;
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Id = 25;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            toolTipTitleItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("resource.SvgImage3")));
            toolTipTitleItem4.Text = "Excluir";
            toolTipItem4.Text = "Excluir a pasta selecionada (necessário que esteja vazia, sem arquivos)";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonItem_Excluir.SuperTip = superToolTip4;
            // 
            // CALTARIXRepositorioDrive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.panelControl_Painel);
            this.Name = "CALTARIXRepositorioDrive";
            this.Size = new System.Drawing.Size(889, 525);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel)).EndInit();
            this.panelControl_Painel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox_Logo_CALTARIX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            this.splitContainerControl1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Pastas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Painel_Short)).EndInit();
            this.panelControl_Painel_Short.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageBox2)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraEditors.PanelControl panelControl_Painel;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox_Logo_CALTARIX;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        public DevExpress.XtraTreeList.TreeList treeList_Pastas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_Pasta;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Arquivos;
        private DevExpress.XtraEditors.PanelControl panelControl_Painel_Short;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Renomear;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Refresh;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
    }
}
