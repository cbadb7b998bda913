namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Geral_Vendedores
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Vendedor_searchLookUpEdit_1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.caltarixFiltro_Vendedor_searchLookUpEdit_2 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.textEdit_Vendedor_Efetivo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Total_Nota = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Vendedor_1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor_2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor_Efetivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Total = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Total_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vendedor_Efetivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_Efetivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit_1);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor_searchLookUpEdit_2);
            this.layoutControl1.Controls.Add(this.textEdit_Vendedor_Efetivo);
            this.layoutControl1.Controls.Add(this.textEdit_Total_Nota);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 72);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_1
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit_1.Location = new System.Drawing.Point(2, 2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_1.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_1";
            this.caltarixFiltro_Vendedor_searchLookUpEdit_1.Size = new System.Drawing.Size(696, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_1.TabIndex = 4;
            // 
            // caltarixFiltro_Vendedor_searchLookUpEdit_2
            // 
            this.caltarixFiltro_Vendedor_searchLookUpEdit_2.Location = new System.Drawing.Point(2, 26);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_2.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_2.Name = "caltarixFiltro_Vendedor_searchLookUpEdit_2";
            this.caltarixFiltro_Vendedor_searchLookUpEdit_2.Size = new System.Drawing.Size(696, 20);
            this.caltarixFiltro_Vendedor_searchLookUpEdit_2.TabIndex = 5;
            // 
            // textEdit_Vendedor_Efetivo
            // 
            this.textEdit_Vendedor_Efetivo.Location = new System.Drawing.Point(2, 50);
            this.textEdit_Vendedor_Efetivo.Name = "textEdit_Vendedor_Efetivo";
            this.textEdit_Vendedor_Efetivo.Properties.ReadOnly = true;
            this.textEdit_Vendedor_Efetivo.Size = new System.Drawing.Size(696, 20);
            this.textEdit_Vendedor_Efetivo.StyleController = this.layoutControl1;
            this.textEdit_Vendedor_Efetivo.TabIndex = 6;
            this.textEdit_Vendedor_Efetivo.TabStop = false;
            // 
            // textEdit_Total_Nota
            // 
            this.textEdit_Total_Nota.Location = new System.Drawing.Point(702, 46);
            this.textEdit_Total_Nota.Name = "textEdit_Total_Nota";
            this.textEdit_Total_Nota.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Total_Nota.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Total_Nota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Total_Nota.Properties.ReadOnly = true;
            this.textEdit_Total_Nota.Size = new System.Drawing.Size(296, 24);
            this.textEdit_Total_Nota.StyleController = this.layoutControl1;
            this.textEdit_Total_Nota.TabIndex = 7;
            this.textEdit_Total_Nota.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Vendedor_1,
            this.layoutControlItem_Vendedor_2,
            this.layoutControlItem_Vendedor_Efetivo,
            this.emptySpaceItem_Total,
            this.layoutControlItem_Total_Nota});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 72);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Vendedor_1
            // 
            this.layoutControlItem_Vendedor_1.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit_1;
            this.layoutControlItem_Vendedor_1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Vendedor_1.Name = "layoutControlItem_Vendedor_1";
            this.layoutControlItem_Vendedor_1.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Vendedor_1.Text = "Vendedor 1:";
            // 
            // layoutControlItem_Vendedor_2
            // 
            this.layoutControlItem_Vendedor_2.Control = this.caltarixFiltro_Vendedor_searchLookUpEdit_2;
            this.layoutControlItem_Vendedor_2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Vendedor_2.Name = "layoutControlItem_Vendedor_2";
            this.layoutControlItem_Vendedor_2.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Vendedor_2.Text = "Vendedor 2:";
            // 
            // layoutControlItem_Vendedor_Efetivo
            // 
            this.layoutControlItem_Vendedor_Efetivo.Control = this.textEdit_Vendedor_Efetivo;
            this.layoutControlItem_Vendedor_Efetivo.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Vendedor_Efetivo.Name = "layoutControlItem_Vendedor_Efetivo";
            this.layoutControlItem_Vendedor_Efetivo.Size = new System.Drawing.Size(700, 24);
            this.layoutControlItem_Vendedor_Efetivo.Text = "Efetuou o Documento:";
            // 
            // emptySpaceItem_Total
            // 
            this.emptySpaceItem_Total.Location = new System.Drawing.Point(700, 0);
            this.emptySpaceItem_Total.Name = "emptySpaceItem_Total";
            this.emptySpaceItem_Total.Size = new System.Drawing.Size(300, 28);
            // 
            // layoutControlItem_Total_Nota
            // 
            this.layoutControlItem_Total_Nota.Control = this.textEdit_Total_Nota;
            this.layoutControlItem_Total_Nota.Location = new System.Drawing.Point(700, 28);
            this.layoutControlItem_Total_Nota.Name = "layoutControlItem_Total_Nota";
            this.layoutControlItem_Total_Nota.Size = new System.Drawing.Size(300, 44);
            this.layoutControlItem_Total_Nota.Text = "Total da Nota Fiscal:";
            this.layoutControlItem_Total_Nota.TextLocation = DevExpress.Utils.Locations.Top;
            // 
            // uscNota_Fiscal_Propria_Geral_Vendedores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Geral_Vendedores";
            this.Size = new System.Drawing.Size(1000, 72);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Vendedor_Efetivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor_Efetivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total_Nota)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor_searchLookUpEdit_2;
        private DevExpress.XtraEditors.TextEdit textEdit_Vendedor_Efetivo;
        private DevExpress.XtraEditors.TextEdit textEdit_Total_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor_Efetivo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total_Nota;
    }
}
