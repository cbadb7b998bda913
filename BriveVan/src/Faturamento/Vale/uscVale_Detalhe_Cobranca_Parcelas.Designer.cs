#pragma warning disable 1591

namespace BriveVan.Faturamento.Vale
{
    partial class uscVale_Detalhe_Cobranca_Parcelas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private DevExpress.XtraEditors.GroupControl groupControl_Parcelas;
        private DevExpress.XtraGrid.GridControl gridControl_Parcelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parcelas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupControl_Parcelas = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Parcelas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Parcelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parcelas)).BeginInit();
            this.groupControl_Parcelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcelas)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl_Parcelas
            // 
            this.groupControl_Parcelas.Controls.Add(this.gridControl_Parcelas);
            this.groupControl_Parcelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Parcelas.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Parcelas.Name = "groupControl_Parcelas";
            this.groupControl_Parcelas.Size = new System.Drawing.Size(500, 499);
            this.groupControl_Parcelas.TabIndex = 0;
            this.groupControl_Parcelas.Text = "Parcelas";
            // 
            // gridControl_Parcelas
            // 
            this.gridControl_Parcelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Parcelas.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Parcelas.MainView = this.gridView_Parcelas;
            this.gridControl_Parcelas.Name = "gridControl_Parcelas";
            this.gridControl_Parcelas.Size = new System.Drawing.Size(496, 474);
            this.gridControl_Parcelas.TabIndex = 1;
            this.gridControl_Parcelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Parcelas});
            // 
            // gridView_Parcelas
            // 
            this.gridView_Parcelas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Sequencia,
            this.gridColumn_Dias,
            this.gridColumn_Percentual,
            this.gridColumn_Valor});
            this.gridView_Parcelas.GridControl = this.gridControl_Parcelas;
            this.gridView_Parcelas.Name = "gridView_Parcelas";
            this.gridView_Parcelas.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Sequencia
            // 
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.Caption = "Parcela";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sequencia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Sequencia", "{0} Registros encontrados")});
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 0;
            this.gridColumn_Sequencia.Width = 60;
            // 
            // gridColumn_Dias
            // 
            this.gridColumn_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Dias.Caption = "Dias";
            this.gridColumn_Dias.FieldName = "GridCol_Dias";
            this.gridColumn_Dias.Name = "gridColumn_Dias";
            this.gridColumn_Dias.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias.Visible = true;
            this.gridColumn_Dias.VisibleIndex = 1;
            this.gridColumn_Dias.Width = 70;
            // 
            // gridColumn_Percentual
            // 
            this.gridColumn_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Percentual.Caption = "%";
            this.gridColumn_Percentual.DisplayFormat.FormatString = "{0:#,##0.00##}";
            this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Percentual.FieldName = "GridCol_Percentual";
            this.gridColumn_Percentual.Name = "gridColumn_Percentual";
            this.gridColumn_Percentual.OptionsColumn.FixedWidth = true;
            this.gridColumn_Percentual.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Percentual", "{0:#,##0.00##}")});
            this.gridColumn_Percentual.Visible = true;
            this.gridColumn_Percentual.VisibleIndex = 2;
            this.gridColumn_Percentual.Width = 90;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:N2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 3;
            this.gridColumn_Valor.Width = 110;
            // 
            // uscVale_Detalhe_Cobranca_Parcelas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Parcelas);
            this.Name = "uscVale_Detalhe_Cobranca_Parcelas";
            this.Size = new System.Drawing.Size(500, 499);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Parcelas)).EndInit();
            this.groupControl_Parcelas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcelas)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

#pragma warning restore 1591
