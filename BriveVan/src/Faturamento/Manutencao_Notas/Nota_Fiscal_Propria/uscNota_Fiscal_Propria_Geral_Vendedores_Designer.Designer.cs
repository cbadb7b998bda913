namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Geral_Vendedores
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Vendedor_searchLookUpEdit_1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            caltarixFiltro_Vendedor_searchLookUpEdit_2 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            textEdit_Vendedor_Efetivo = new DevExpress.XtraEditors.TextEdit();
            textEdit_Total_Nota = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Vendedor_1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Vendedor_2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Vendedor_Efetivo = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem_Total = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem_Total_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Vendedor_Efetivo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Nota.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_Efetivo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Total).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Nota).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixFiltro_Vendedor_searchLookUpEdit_1);
            layoutControl1.Controls.Add(caltarixFiltro_Vendedor_searchLookUpEdit_2);
            layoutControl1.Controls.Add(textEdit_Vendedor_Efetivo);
            layoutControl1.Controls.Add(textEdit_Total_Nota);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1000, 72);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_1
            // 
            caltarixFiltro_Vendedor_searchLookUpEdit_1.Location = new System.Drawing.Point(2, 2);
            caltarixFiltro_Vendedor_searchLookUpEdit_1.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Vendedor_searchLookUpEdit_1.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_1";
            caltarixFiltro_Vendedor_searchLookUpEdit_1.Size = new System.Drawing.Size(696, 20);
            caltarixFiltro_Vendedor_searchLookUpEdit_1.TabIndex = 4;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_2
            // 
            caltarixFiltro_Vendedor_searchLookUpEdit_2.Location = new System.Drawing.Point(2, 26);
            caltarixFiltro_Vendedor_searchLookUpEdit_2.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Vendedor_searchLookUpEdit_2.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_2";
            caltarixFiltro_Vendedor_searchLookUpEdit_2.Size = new System.Drawing.Size(696, 20);
            caltarixFiltro_Vendedor_searchLookUpEdit_2.TabIndex = 5;
            // 
            // textEdit_Vendedor_Efetivo
            // 
            textEdit_Vendedor_Efetivo.Location = new System.Drawing.Point(2, 50);
            textEdit_Vendedor_Efetivo.Name = "textEdit_Vendedor_Efetivo";
            textEdit_Vendedor_Efetivo.Properties.ReadOnly = true;
            textEdit_Vendedor_Efetivo.Size = new System.Drawing.Size(696, 20);
            textEdit_Vendedor_Efetivo.StyleController = this.layoutControl1;
            textEdit_Vendedor_Efetivo.TabIndex = 6;
            textEdit_Vendedor_Efetivo.TabStop = false;
            // 
            // textEdit_Total_Nota
            // 
            textEdit_Total_Nota.Location = new System.Drawing.Point(702, 46);
            textEdit_Total_Nota.Name = "textEdit_Total_Nota";
            textEdit_Total_Nota.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            textEdit_Total_Nota.Properties.Appearance.Options.UseFont = true;
            textEdit_Total_Nota.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Total_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            textEdit_Total_Nota.Properties.ReadOnly = true;
            textEdit_Total_Nota.Size = new System.Drawing.Size(296, 24);
            textEdit_Total_Nota.StyleController = this.layoutControl1;
            textEdit_Total_Nota.TabIndex = 7;
            textEdit_Total_Nota.TabStop = false;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Vendedor_1, layoutControlItem_Vendedor_2, layoutControlItem_Vendedor_Efetivo, emptySpaceItem_Total, layoutControlItem_Total_Nota });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1000, 72);
            Root.TextVisible = false;
            // 
            // layoutControlItem_Vendedor_1
            // 
            layoutControlItem_Vendedor_1.Control = caltarixFiltro_Vendedor_searchLookUpEdit_1;
            layoutControlItem_Vendedor_1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Vendedor_1.Name = "layoutControlItem_Vendedor_1";
            layoutControlItem_Vendedor_1.Size = new System.Drawing.Size(700, 24);
            layoutControlItem_Vendedor_1.Text = "Vendedor 1:";
            // 
            // layoutControlItem_Vendedor_2
            // 
            layoutControlItem_Vendedor_2.Control = caltarixFiltro_Vendedor_searchLookUpEdit_2;
            layoutControlItem_Vendedor_2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Vendedor_2.Name = "layoutControlItem_Vendedor_2";
            layoutControlItem_Vendedor_2.Size = new System.Drawing.Size(700, 24);
            layoutControlItem_Vendedor_2.Text = "Vendedor 2:";
            // 
            // layoutControlItem_Vendedor_Efetivo
            // 
            layoutControlItem_Vendedor_Efetivo.Control = textEdit_Vendedor_Efetivo;
            layoutControlItem_Vendedor_Efetivo.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Vendedor_Efetivo.Name = "layoutControlItem_Vendedor_Efetivo";
            layoutControlItem_Vendedor_Efetivo.Size = new System.Drawing.Size(700, 24);
            layoutControlItem_Vendedor_Efetivo.Text = "Efetuou o Documento:";
            // 
            // emptySpaceItem_Total
            // 
            emptySpaceItem_Total.Location = new System.Drawing.Point(700, 0);
            emptySpaceItem_Total.Name = "emptySpaceItem_Total";
            emptySpaceItem_Total.Size = new System.Drawing.Size(300, 28);
            // 
            // layoutControlItem_Total_Nota
            // 
            layoutControlItem_Total_Nota.Control = textEdit_Total_Nota;
            layoutControlItem_Total_Nota.Location = new System.Drawing.Point(700, 28);
            layoutControlItem_Total_Nota.Name = "layoutControlItem_Total_Nota";
            layoutControlItem_Total_Nota.Size = new System.Drawing.Size(300, 44);
            layoutControlItem_Total_Nota.Text = "Total da Nota Fiscal:";
            layoutControlItem_Total_Nota.TextLocation = DevExpress.Utils.Locations.Right;
            // 
            // uscNota_Fiscal_Propria_Geral_Vendedores
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Geral_Vendedores";
            Size = new System.Drawing.Size(1000, 72);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Vendedor_Efetivo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Total_Nota.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedor_Efetivo).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem_Total).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Total_Nota).EndInit();
            ResumeLayout(false);
        }
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_1;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_2;
        private DevExpress.XtraEditors.TextEdit textEdit_Vendedor_Efetivo;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_Efetivo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Nota;
    }
}
