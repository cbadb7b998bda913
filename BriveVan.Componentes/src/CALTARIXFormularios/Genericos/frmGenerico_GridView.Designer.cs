namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    partial class frmGenerico_GridView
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
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl_Instrucoes = new DevExpress.XtraEditors.LabelControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 16);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(718, 358);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // labelControl_Instrucoes
            // 
            this.labelControl_Instrucoes.Appearance.Options.UseTextOptions = true;
            this.labelControl_Instrucoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Instrucoes.Name = "labelControl_Instrucoes";
            this.labelControl_Instrucoes.Padding = new System.Windows.Forms.Padding(8);
            this.labelControl_Instrucoes.Size = new System.Drawing.Size(16, 16);
            this.labelControl_Instrucoes.TabIndex = 1;
            this.labelControl_Instrucoes.Visible = false;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("actions_zoom", "image://svgimages/icon builder/actions_zoom.svg");
            // 
            // frmGenerico_GridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 374);
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.labelControl_Instrucoes);
            this.Name = "frmGenerico_GridView";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucoes;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
