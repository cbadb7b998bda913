namespace BriveVan.CRM.FollowUp
{
    partial class uscEvento_FollowUp_Relacionamento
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscEvento_FollowUp_Relacionamento));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Associar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Entidade = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Associar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Limpar = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Associar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Associar);
            this.layoutControl1.Controls.Add(this.simpleButton_Limpar);
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhar);
            this.layoutControl1.Controls.Add(this.textEdit_Entidade);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(493, 207, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(515, 147);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Associar
            // 
            this.simpleButton_Associar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Associar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Associar.ImageOptions.SvgImage")));
            this.simpleButton_Associar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Associar.Location = new System.Drawing.Point(80, 2);
            this.simpleButton_Associar.Name = "simpleButton_Associar";
            this.simpleButton_Associar.Size = new System.Drawing.Size(74, 20);
            this.simpleButton_Associar.StyleController = this.layoutControl1;
            this.simpleButton_Associar.TabIndex = 28;
            this.simpleButton_Associar.Text = "Associar";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Limpar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(74, 20);
            this.simpleButton_Limpar.StyleController = this.layoutControl1;
            this.simpleButton_Limpar.TabIndex = 27;
            this.simpleButton_Limpar.Text = "Limpar";
            // 
            // simpleButton_Detalhar
            // 
            this.simpleButton_Detalhar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhar.Location = new System.Drawing.Point(430, 2);
            this.simpleButton_Detalhar.Name = "simpleButton_Detalhar";
            this.simpleButton_Detalhar.Size = new System.Drawing.Size(83, 20);
            this.simpleButton_Detalhar.StyleController = this.layoutControl1;
            this.simpleButton_Detalhar.TabIndex = 26;
            this.simpleButton_Detalhar.Text = "Detalhar";
            // 
            // textEdit_Entidade
            // 
            this.textEdit_Entidade.Location = new System.Drawing.Point(158, 2);
            this.textEdit_Entidade.Name = "textEdit_Entidade";
            this.textEdit_Entidade.Properties.ReadOnly = true;
            this.textEdit_Entidade.Size = new System.Drawing.Size(268, 20);
            this.textEdit_Entidade.StyleController = this.layoutControl1;
            this.textEdit_Entidade.TabIndex = 25;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem_Detalhar,
            this.layoutControlItem_Associar,
            this.layoutControlItem_Limpar});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(515, 147);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Entidade;
            this.layoutControlItem3.Location = new System.Drawing.Point(156, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(272, 147);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem_Detalhar
            // 
            this.layoutControlItem_Detalhar.Control = this.simpleButton_Detalhar;
            this.layoutControlItem_Detalhar.Location = new System.Drawing.Point(428, 0);
            this.layoutControlItem_Detalhar.MaxSize = new System.Drawing.Size(87, 24);
            this.layoutControlItem_Detalhar.MinSize = new System.Drawing.Size(87, 24);
            this.layoutControlItem_Detalhar.Name = "layoutControlItem_Detalhar";
            this.layoutControlItem_Detalhar.Size = new System.Drawing.Size(87, 147);
            this.layoutControlItem_Detalhar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Detalhar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Detalhar.TextVisible = false;
            // 
            // layoutControlItem_Associar
            // 
            this.layoutControlItem_Associar.Control = this.simpleButton_Associar;
            this.layoutControlItem_Associar.Location = new System.Drawing.Point(78, 0);
            this.layoutControlItem_Associar.MaxSize = new System.Drawing.Size(78, 24);
            this.layoutControlItem_Associar.MinSize = new System.Drawing.Size(78, 24);
            this.layoutControlItem_Associar.Name = "layoutControlItem_Associar";
            this.layoutControlItem_Associar.Size = new System.Drawing.Size(78, 147);
            this.layoutControlItem_Associar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Associar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Associar.TextVisible = false;
            // 
            // layoutControlItem_Limpar
            // 
            this.layoutControlItem_Limpar.Control = this.simpleButton_Limpar;
            this.layoutControlItem_Limpar.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Limpar.MaxSize = new System.Drawing.Size(78, 24);
            this.layoutControlItem_Limpar.MinSize = new System.Drawing.Size(78, 24);
            this.layoutControlItem_Limpar.Name = "layoutControlItem_Limpar";
            this.layoutControlItem_Limpar.Size = new System.Drawing.Size(78, 147);
            this.layoutControlItem_Limpar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Limpar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Limpar.TextVisible = false;
            // 
            // uscEvento_FollowUp_Relacionamento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscEvento_FollowUp_Relacionamento";
            this.Size = new System.Drawing.Size(515, 147);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Entidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Associar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Limpar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Associar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar;
        private DevExpress.XtraEditors.TextEdit textEdit_Entidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Associar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Limpar;
    }
}
