namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber
{
    partial class uscTitulo_Receber_Nota_Fiscal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTitulo_Receber_Nota_Fiscal));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Detalhar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Nota_Fiscal_Propria = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Nota_Fiscal_Propria();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Nota_Fiscal = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Nota_Fiscal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButton_Detalhar);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Nota_Fiscal_Propria);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(557, 410, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(800, 73);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Detalhar
            // 
            this.simpleButton_Detalhar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Detalhar.ImageOptions.SvgImage")));
            this.simpleButton_Detalhar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Detalhar.Location = new System.Drawing.Point(679, 26);
            this.simpleButton_Detalhar.Name = "simpleButton_Detalhar";
            this.simpleButton_Detalhar.Size = new System.Drawing.Size(96, 42);
            this.simpleButton_Detalhar.StyleController = this.layoutControl1;
            this.simpleButton_Detalhar.TabIndex = 1;
            this.simpleButton_Detalhar.Text = "Detalhar";
            // 
            // caltarixFiltro_Nota_Fiscal_Propria
            // 
            this.caltarixFiltro_Nota_Fiscal_Propria.Location = new System.Drawing.Point(5, 26);
            this.caltarixFiltro_Nota_Fiscal_Propria.Name = "caltarixFiltro_Nota_Fiscal_Propria";
            this.caltarixFiltro_Nota_Fiscal_Propria.Size = new System.Drawing.Size(670, 36);
            this.caltarixFiltro_Nota_Fiscal_Propria.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Nota_Fiscal});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(800, 73);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Nota_Fiscal
            // 
            this.layoutControlGroup_Nota_Fiscal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Nota,
            this.layoutControlItem_Detalhar,
            this.emptySpaceItem1});
            this.layoutControlGroup_Nota_Fiscal.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Nota_Fiscal.Name = "layoutControlGroup_Nota_Fiscal";
            this.layoutControlGroup_Nota_Fiscal.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Nota_Fiscal.Size = new System.Drawing.Size(800, 73);
            this.layoutControlGroup_Nota_Fiscal.Text = "Nota Fiscal";
            // 
            // layoutControlItem_Nota
            // 
            this.layoutControlItem_Nota.Control = this.caltarixFiltro_Nota_Fiscal_Propria;
            this.layoutControlItem_Nota.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nota.MaxSize = new System.Drawing.Size(674, 40);
            this.layoutControlItem_Nota.MinSize = new System.Drawing.Size(674, 40);
            this.layoutControlItem_Nota.Name = "layoutControlItem_Nota";
            this.layoutControlItem_Nota.Size = new System.Drawing.Size(674, 46);
            this.layoutControlItem_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Nota.TextVisible = false;
            // 
            // layoutControlItem_Detalhar
            // 
            this.layoutControlItem_Detalhar.Control = this.simpleButton_Detalhar;
            this.layoutControlItem_Detalhar.Location = new System.Drawing.Point(674, 0);
            this.layoutControlItem_Detalhar.MaxSize = new System.Drawing.Size(100, 0);
            this.layoutControlItem_Detalhar.MinSize = new System.Drawing.Size(100, 1);
            this.layoutControlItem_Detalhar.Name = "layoutControlItem_Detalhar";
            this.layoutControlItem_Detalhar.Size = new System.Drawing.Size(100, 46);
            this.layoutControlItem_Detalhar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Detalhar.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(774, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(20, 46);
            // 
            // uscTitulo_Receber_Nota_Fiscal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscTitulo_Receber_Nota_Fiscal";
            this.Size = new System.Drawing.Size(800, 73);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Nota_Fiscal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Nota_Fiscal;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Nota_Fiscal_Propria caltarixFiltro_Nota_Fiscal_Propria;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
