namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor_Query_Result_Erros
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
            this.gridControl_Erros = new DevExpress.XtraGrid.GridControl();
            this.gridView_Erros = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Erros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Erros)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Erros
            // 
            this.gridControl_Erros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Erros.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Erros.MainView = this.gridView_Erros;
            this.gridControl_Erros.Name = "gridControl_Erros";
            this.gridControl_Erros.Size = new System.Drawing.Size(709, 441);
            this.gridControl_Erros.TabIndex = 0;
            this.gridControl_Erros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Erros});
            // 
            // gridView_Erros
            // 
            this.gridView_Erros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Lote,
            this.gridColumn_Linha,
            this.gridColumn_Numero,
            this.gridColumn_Mensagem});
            this.gridView_Erros.GridControl = this.gridControl_Erros;
            this.gridView_Erros.Name = "gridView_Erros";
            // 
            // gridColumn_Lote
            // 
            this.gridColumn_Lote.Caption = "Lote";
            this.gridColumn_Lote.FieldName = "Lote";
            this.gridColumn_Lote.Name = "gridColumn_Lote";
            this.gridColumn_Lote.OptionsColumn.FixedWidth = true;
            this.gridColumn_Lote.Visible = true;
            this.gridColumn_Lote.VisibleIndex = 0;
            this.gridColumn_Lote.Width = 50;
            // 
            // gridColumn_Linha
            // 
            this.gridColumn_Linha.Caption = "Linha";
            this.gridColumn_Linha.FieldName = "Linha";
            this.gridColumn_Linha.Name = "gridColumn_Linha";
            this.gridColumn_Linha.OptionsColumn.FixedWidth = true;
            this.gridColumn_Linha.Visible = true;
            this.gridColumn_Linha.VisibleIndex = 1;
            this.gridColumn_Linha.Width = 60;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Erro";
            this.gridColumn_Numero.FieldName = "Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 2;
            this.gridColumn_Numero.Width = 60;
            // 
            // gridColumn_Mensagem
            // 
            this.gridColumn_Mensagem.Caption = "Mensagem";
            this.gridColumn_Mensagem.FieldName = "Mensagem";
            this.gridColumn_Mensagem.Name = "gridColumn_Mensagem";
            this.gridColumn_Mensagem.Visible = true;
            this.gridColumn_Mensagem.VisibleIndex = 3;
            this.gridColumn_Mensagem.Width = 520;
            // 
            // uscSQL_Editor_Query_Result_Erros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Erros);
            this.Name = "uscSQL_Editor_Query_Result_Erros";
            this.Size = new System.Drawing.Size(709, 441);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Erros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Erros)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Erros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Erros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem;
    }
}
