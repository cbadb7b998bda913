namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    partial class frmManutencao_Fornecedores_Contatos
    {
        /// <summary>
        ///  Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Limpar os recursos que estão sendo usados.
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

        private void InitializeComponent()
        {
            ribbonControl_Fornecedor = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            xtraUserControl_Main = new DevExpress.XtraEditors.XtraUserControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Fornecedor).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl_Fornecedor
            // 
            ribbonControl_Fornecedor.AllowMinimizeRibbon = false;
            ribbonControl_Fornecedor.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Fornecedor.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Fornecedor.ExpandCollapseItem.Id = 0;
            ribbonControl_Fornecedor.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl_Fornecedor.ExpandCollapseItem });
            ribbonControl_Fornecedor.Location = new System.Drawing.Point(0, 0);
            ribbonControl_Fornecedor.MaxItemId = 1;
            ribbonControl_Fornecedor.Name = "ribbonControl_Fornecedor";
            ribbonControl_Fornecedor.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbonControl_Fornecedor.SearchEditItem.AccessibleName = "Search Item";
            ribbonControl_Fornecedor.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            ribbonControl_Fornecedor.SearchEditItem.EditWidth = 150;
            ribbonControl_Fornecedor.SearchEditItem.Id = -5000;
            ribbonControl_Fornecedor.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl_Fornecedor.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Fornecedor.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Fornecedor.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Fornecedor.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Fornecedor.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl_Fornecedor.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.ShowOnlyInEditor;
            ribbonControl_Fornecedor.ShowQatLocationSelector = false;
            ribbonControl_Fornecedor.ShowToolbarCustomizeItem = false;
            ribbonControl_Fornecedor.Size = new System.Drawing.Size(1023, 83);
            ribbonControl_Fornecedor.Toolbar.ShowCustomizeItem = false;
            ribbonControl_Fornecedor.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(xtraUserControl_Main);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 83);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(1023, 529);
            layoutControl_Principal.TabIndex = 2;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Main
            // 
            xtraUserControl_Main.Location = new System.Drawing.Point(2, 2);
            xtraUserControl_Main.Name = "xtraUserControl_Main";
            xtraUserControl_Main.Size = new System.Drawing.Size(1019, 525);
            xtraUserControl_Main.TabIndex = 4;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1023, 529);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = xtraUserControl_Main;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(1023, 529);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // frmManutencao_Fornecedores_Contatos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1023, 612);
            Controls.Add(layoutControl_Principal);
            Controls.Add(ribbonControl_Fornecedor);
            Name = "frmManutencao_Fornecedores_Contatos";
            Text = "Contatos de {0} - {1}";
            ((System.ComponentModel.ISupportInitialize)ribbonControl_Fornecedor).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Fornecedor;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
