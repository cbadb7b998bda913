namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    partial class uscTitulo_Pagar_Nota_Fiscal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscTitulo_Pagar_Nota_Fiscal));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            simpleButton_Detalhar = new DevExpress.XtraEditors.SimpleButton();
            caltarixFiltro_Nota_Fiscal_Entrada = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Nota_Fiscal = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Detalhar = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Nota_Fiscal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nota).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(simpleButton_Detalhar);
            layoutControl1.Controls.Add(caltarixFiltro_Nota_Fiscal_Entrada);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(607, 367, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(700, 62);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // simpleButton_Detalhar
            // 
            simpleButton_Detalhar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Detalhar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Detalhar.ImageOptions.SvgImage");
            simpleButton_Detalhar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Detalhar.Location = new System.Drawing.Point(599, 26);
            simpleButton_Detalhar.Name = "simpleButton_Detalhar";
            simpleButton_Detalhar.Size = new System.Drawing.Size(96, 31);
            simpleButton_Detalhar.StyleController = layoutControl1;
            simpleButton_Detalhar.TabIndex = 1;
            simpleButton_Detalhar.Text = "Detalhar";
            // 
            // caltarixFiltro_Nota_Fiscal_Entrada
            // 
            caltarixFiltro_Nota_Fiscal_Entrada.CALTARIX_ReadOnly = false;
            caltarixFiltro_Nota_Fiscal_Entrada.Location = new System.Drawing.Point(53, 26);
            caltarixFiltro_Nota_Fiscal_Entrada.Name = "caltarixFiltro_Nota_Fiscal_Entrada";
            caltarixFiltro_Nota_Fiscal_Entrada.Size = new System.Drawing.Size(542, 31);
            caltarixFiltro_Nota_Fiscal_Entrada.TabIndex = 0;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Nota_Fiscal });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(700, 62);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Nota_Fiscal
            // 
            layoutControlGroup_Nota_Fiscal.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Nota, layoutControlItem_Detalhar });
            layoutControlGroup_Nota_Fiscal.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Nota_Fiscal.Name = "layoutControlGroup_Nota_Fiscal";
            layoutControlGroup_Nota_Fiscal.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Nota_Fiscal.Size = new System.Drawing.Size(700, 62);
            layoutControlGroup_Nota_Fiscal.Text = "Nota Fiscal de Entrada";
            // 
            // layoutControlItem_Nota
            // 
            layoutControlItem_Nota.Control = caltarixFiltro_Nota_Fiscal_Entrada;
            layoutControlItem_Nota.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Nota.MinSize = new System.Drawing.Size(200, 29);
            layoutControlItem_Nota.Name = "layoutControlItem_Nota";
            layoutControlItem_Nota.Size = new System.Drawing.Size(594, 35);
            layoutControlItem_Nota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Nota.Text = "Nota:";
            layoutControlItem_Nota.TextSize = new System.Drawing.Size(36, 13);
            // 
            // layoutControlItem_Detalhar
            // 
            layoutControlItem_Detalhar.Control = simpleButton_Detalhar;
            layoutControlItem_Detalhar.Location = new System.Drawing.Point(594, 0);
            layoutControlItem_Detalhar.MaxSize = new System.Drawing.Size(100, 0);
            layoutControlItem_Detalhar.MinSize = new System.Drawing.Size(100, 1);
            layoutControlItem_Detalhar.Name = "layoutControlItem_Detalhar";
            layoutControlItem_Detalhar.Size = new System.Drawing.Size(100, 35);
            layoutControlItem_Detalhar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Detalhar.TextVisible = false;
            // 
            // uscTitulo_Pagar_Nota_Fiscal
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscTitulo_Pagar_Nota_Fiscal";
            Size = new System.Drawing.Size(700, 62);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Nota_Fiscal).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Nota).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Detalhar).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Nota_Fiscal;
        private Componentes.Filtros.CALTARIXFiltro_Nota_Fiscal_Entrada_Persistencia_Single caltarixFiltro_Nota_Fiscal_Entrada;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhar;
    }
}
