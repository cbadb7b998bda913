using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraBars.Ribbon;

namespace ValroZa.Home
{
    partial class uscHome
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscHome));
            ribbonControl_Home = new RibbonControl();
            barButtonItem_Updater = new BarButtonItem();
            barButtonItem_Task = new BarButtonItem();
            barButtonItem_TSQL = new BarButtonItem();
            barButtonItem_Storage = new BarButtonItem();
            barButtonItem_Upload_Backup = new BarButtonItem();
            barButtonItem_Minha_Area = new BarButtonItem();
            ribbonPage_Principal = new RibbonPage();
            ribbonPageGroup_Atalhos = new RibbonPageGroup();
            layoutControl1 = new LayoutControl();
            xtraUserControl_Ipconfig = new XtraUserControl();
            xtraUserControl_Systeminfo = new XtraUserControl();
            Root = new LayoutControlGroup();
            tabbedControlGroup1 = new TabbedControlGroup();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Home).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl_Home
            // 
            ribbonControl_Home.AllowMinimizeRibbon = false;
            ribbonControl_Home.DrawGroupCaptions = DefaultBoolean.False;
            ribbonControl_Home.DrawGroupsBorderMode = DefaultBoolean.True;
            ribbonControl_Home.ExpandCollapseItem.Id = 0;
            ribbonControl_Home.Items.AddRange(new BarItem[] { ribbonControl_Home.ExpandCollapseItem, barButtonItem_Updater, barButtonItem_Task, barButtonItem_TSQL, barButtonItem_Storage, barButtonItem_Upload_Backup, barButtonItem_Minha_Area });
            ribbonControl_Home.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Home.MaxItemId = 7;
            ribbonControl_Home.Name = "ribbonControl_Home";
            ribbonControl_Home.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
            ribbonControl_Home.ShowApplicationButton = DefaultBoolean.False;
            ribbonControl_Home.ShowDisplayOptionsMenuButton = DefaultBoolean.False;
            ribbonControl_Home.ShowExpandCollapseButton = DefaultBoolean.False;
            ribbonControl_Home.ShowMoreCommandsButton = DefaultBoolean.False;
            ribbonControl_Home.ShowPageHeadersInFormCaption = DefaultBoolean.False;
            ribbonControl_Home.ShowPageHeadersMode = ShowPageHeadersMode.Show;
            ribbonControl_Home.ShowQatLocationSelector = false;
            ribbonControl_Home.ShowToolbarCustomizeItem = false;
            ribbonControl_Home.Size = new System.Drawing.Size(953, 109);
            ribbonControl_Home.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Home.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Updater
            // 
            barButtonItem_Updater.Caption = "RalviVo";
            barButtonItem_Updater.Id = 1;
            barButtonItem_Updater.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Updater.ImageOptions.SvgImage");
            barButtonItem_Updater.Name = "barButtonItem_Updater";
            // 
            // barButtonItem_Task
            // 
            barButtonItem_Task.Caption = "Central de Ocorrências";
            barButtonItem_Task.Id = 2;
            barButtonItem_Task.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Task.ImageOptions.SvgImage");
            barButtonItem_Task.Name = "barButtonItem_Task";
            // 
            // barButtonItem_TSQL
            // 
            barButtonItem_TSQL.Caption = "Editor T-SQL";
            barButtonItem_TSQL.Id = 3;
            barButtonItem_TSQL.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_TSQL.ImageOptions.SvgImage");
            barButtonItem_TSQL.Name = "barButtonItem_TSQL";
            // 
            // barButtonItem_Storage
            // 
            barButtonItem_Storage.Caption = "Cloud Storage";
            barButtonItem_Storage.Id = 4;
            barButtonItem_Storage.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Storage.ImageOptions.SvgImage");
            barButtonItem_Storage.Name = "barButtonItem_Storage";
            // 
            // barButtonItem_Upload_Backup
            // 
            barButtonItem_Upload_Backup.Caption = "Upload de Backup";
            barButtonItem_Upload_Backup.Id = 5;
            barButtonItem_Upload_Backup.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Upload_Backup.ImageOptions.SvgImage");
            barButtonItem_Upload_Backup.Name = "barButtonItem_Upload_Backup";
            // 
            // barButtonItem_Minha_Area
            // 
            barButtonItem_Minha_Area.Caption = "Minha Área";
            barButtonItem_Minha_Area.Id = 6;
            barButtonItem_Minha_Area.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Minha_Area.ImageOptions.SvgImage");
            barButtonItem_Minha_Area.Name = "barButtonItem_Minha_Area";
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup_Atalhos });
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Atalhos
            // 
            ribbonPageGroup_Atalhos.AllowTextClipping = false;
            ribbonPageGroup_Atalhos.ItemLinks.Add(barButtonItem_Minha_Area);
            ribbonPageGroup_Atalhos.ItemLinks.Add(barButtonItem_Upload_Backup);
            ribbonPageGroup_Atalhos.ItemLinks.Add(barButtonItem_Updater);
            ribbonPageGroup_Atalhos.ItemLinks.Add(barButtonItem_Task);
            ribbonPageGroup_Atalhos.ItemLinks.Add(barButtonItem_TSQL);
            ribbonPageGroup_Atalhos.ItemLinks.Add(barButtonItem_Storage);
            ribbonPageGroup_Atalhos.Name = "ribbonPageGroup_Atalhos";
            ribbonPageGroup_Atalhos.Text = "Atalhos";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(xtraUserControl_Ipconfig);
            layoutControl1.Controls.Add(xtraUserControl_Systeminfo);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 109);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(953, 386);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // xtraUserControl_Ipconfig
            // 
            xtraUserControl_Ipconfig.Location = new System.Drawing.Point(14, 37);
            xtraUserControl_Ipconfig.Name = "xtraUserControl_Ipconfig";
            xtraUserControl_Ipconfig.Size = new System.Drawing.Size(925, 335);
            xtraUserControl_Ipconfig.TabIndex = 5;
            // 
            // xtraUserControl_Systeminfo
            // 
            xtraUserControl_Systeminfo.Location = new System.Drawing.Point(14, 37);
            xtraUserControl_Systeminfo.Name = "xtraUserControl_Systeminfo";
            xtraUserControl_Systeminfo.Size = new System.Drawing.Size(925, 335);
            xtraUserControl_Systeminfo.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { tabbedControlGroup1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(953, 386);
            Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup1.Name = "tabbedControlGroup1";
            tabbedControlGroup1.SelectedTabPage = layoutControlGroup1;
            tabbedControlGroup1.Size = new System.Drawing.Size(953, 386);
            tabbedControlGroup1.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup1, layoutControlGroup2 });
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(929, 339);
            layoutControlGroup1.Text = "Systeminfo";
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xtraUserControl_Systeminfo;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(929, 339);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Size = new System.Drawing.Size(929, 339);
            layoutControlGroup2.Text = "Ipconfig";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xtraUserControl_Ipconfig;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(929, 339);
            layoutControlItem2.TextVisible = false;
            // 
            // uscHome
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Controls.Add(ribbonControl_Home);
            Name = "uscHome";
            Size = new System.Drawing.Size(953, 495);
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Home).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private RibbonControl ribbonControl_Home;
        private RibbonPage ribbonPage_Principal;
        private RibbonPageGroup ribbonPageGroup_Atalhos;
        private BarButtonItem barButtonItem_Updater;
        private BarButtonItem barButtonItem_Task;
        private BarButtonItem barButtonItem_TSQL;
        private BarButtonItem barButtonItem_Storage;
        private BarButtonItem barButtonItem_Upload_Backup;
        private BarButtonItem barButtonItem_Minha_Area;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup1;
        private XtraUserControl xtraUserControl_Systeminfo;
        private LayoutControlItem layoutControlItem1;
        private XtraUserControl xtraUserControl_Ipconfig;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem2;
    }
}
