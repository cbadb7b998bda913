namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    partial class uscCad_Cliente_Qualidade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCad_Cliente_Qualidade));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_Certificado = new DevExpress.XtraEditors.CheckEdit();
            this.panelControl_Email_NFe = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Email_Nfe_Remove = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Email_Nfe_Add = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Email_Certificado = new DevExpress.XtraGrid.GridControl();
            this.gridView_Email_Certificado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Certificado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Email_NFe)).BeginInit();
            this.panelControl_Email_NFe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Email_Certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Email_Certificado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Certificado);
            this.layoutControl_Principal.Controls.Add(this.panelControl_Email_NFe);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Email_Certificado);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 346, 773, 503);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // checkEdit_Certificado
            // 
            resources.ApplyResources(this.checkEdit_Certificado, "checkEdit_Certificado");
            this.checkEdit_Certificado.Name = "checkEdit_Certificado";
            this.checkEdit_Certificado.Properties.Caption = resources.GetString("checkEdit_Certificado.Properties.Caption");
            this.checkEdit_Certificado.Properties.DisplayValueChecked = resources.GetString("checkEdit_Certificado.Properties.DisplayValueChecked");
            this.checkEdit_Certificado.Properties.DisplayValueGrayed = resources.GetString("checkEdit_Certificado.Properties.DisplayValueGrayed");
            this.checkEdit_Certificado.Properties.DisplayValueUnchecked = resources.GetString("checkEdit_Certificado.Properties.DisplayValueUnchecked");
            this.checkEdit_Certificado.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("checkEdit_Certificado.Properties.GlyphVerticalAlignment")));
            this.checkEdit_Certificado.StyleController = this.layoutControl_Principal;
            // 
            // panelControl_Email_NFe
            // 
            resources.ApplyResources(this.panelControl_Email_NFe, "panelControl_Email_NFe");
            this.panelControl_Email_NFe.Controls.Add(this.simpleButton_Email_Nfe_Remove);
            this.panelControl_Email_NFe.Controls.Add(this.simpleButton_Email_Nfe_Add);
            this.panelControl_Email_NFe.Name = "panelControl_Email_NFe";
            // 
            // simpleButton_Email_Nfe_Remove
            // 
            resources.ApplyResources(this.simpleButton_Email_Nfe_Remove, "simpleButton_Email_Nfe_Remove");
            this.simpleButton_Email_Nfe_Remove.ImageOptions.ImageKey = resources.GetString("simpleButton_Email_Nfe_Remove.ImageOptions.ImageKey");
            this.simpleButton_Email_Nfe_Remove.Name = "simpleButton_Email_Nfe_Remove";
            // 
            // simpleButton_Email_Nfe_Add
            // 
            resources.ApplyResources(this.simpleButton_Email_Nfe_Add, "simpleButton_Email_Nfe_Add");
            this.simpleButton_Email_Nfe_Add.ImageOptions.ImageKey = resources.GetString("simpleButton_Email_Nfe_Add.ImageOptions.ImageKey");
            this.simpleButton_Email_Nfe_Add.Name = "simpleButton_Email_Nfe_Add";
            // 
            // gridControl_Email_Certificado
            // 
            resources.ApplyResources(this.gridControl_Email_Certificado, "gridControl_Email_Certificado");
            this.gridControl_Email_Certificado.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Email_Certificado.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_Email_Certificado.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Email_Certificado.EmbeddedNavigator.AccessibleName");
            this.gridControl_Email_Certificado.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.Anchor")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.AutoSize = ((bool)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.AutoSize")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.ImeMode")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.MaximumSize")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.TextLocation")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Email_Certificado.EmbeddedNavigator.ToolTip");
            this.gridControl_Email_Certificado.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_Email_Certificado.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_Email_Certificado.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Email_Certificado.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_Email_Certificado.MainView = this.gridView_Email_Certificado;
            this.gridControl_Email_Certificado.Name = "gridControl_Email_Certificado";
            this.gridControl_Email_Certificado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Email_Certificado});
            // 
            // gridView_Email_Certificado
            // 
            resources.ApplyResources(this.gridView_Email_Certificado, "gridView_Email_Certificado");
            this.gridView_Email_Certificado.GridControl = this.gridControl_Email_Certificado;
            this.gridView_Email_Certificado.Name = "gridView_Email_Certificado";
            this.gridView_Email_Certificado.OptionsView.ShowGroupPanel = false;
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
            this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
            this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.layoutControlGroup1,
            this.layoutControlItem10});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(781, 486);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 155);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(777, 327);
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup1.BackgroundImageOptions.ImageKey");
            this.layoutControlGroup1.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup1.CaptionImageOptions.ImageKey");
            this.layoutControlGroup1.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup1.ContentImageOptions.ImageKey");
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(777, 131);
            // 
            // layoutControlItem6
            // 
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Control = this.gridControl_Email_Certificado;
            this.layoutControlItem6.ImageOptions.ImageKey = resources.GetString("layoutControlItem6.ImageOptions.ImageKey");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(336, 104);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(336, 104);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(336, 104);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Control = this.panelControl_Email_NFe;
            this.layoutControlItem7.ImageOptions.ImageKey = resources.GetString("layoutControlItem7.ImageOptions.ImageKey");
            this.layoutControlItem7.Location = new System.Drawing.Point(336, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(50, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(50, 5);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(50, 104);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(386, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(385, 104);
            // 
            // layoutControlItem10
            // 
            resources.ApplyResources(this.layoutControlItem10, "layoutControlItem10");
            this.layoutControlItem10.Control = this.checkEdit_Certificado;
            this.layoutControlItem10.ImageOptions.ImageKey = resources.GetString("layoutControlItem10.ImageOptions.ImageKey");
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 131);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(777, 24);
            this.layoutControlItem10.TextVisible = false;
            // 
            // uscCad_Cliente_Qualidade
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCad_Cliente_Qualidade";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Certificado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Email_NFe)).EndInit();
            this.panelControl_Email_NFe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Email_Certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Email_Certificado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.PanelControl panelControl_Email_NFe;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Email_Nfe_Remove;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Email_Nfe_Add;
        private DevExpress.XtraGrid.GridControl gridControl_Email_Certificado;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Email_Certificado;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Certificado;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
    }
}
