namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
    partial class uscStep_Generico
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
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

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControl_Valores = new DevExpress.XtraGrid.GridControl();
            this.gridView_Valores = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Valores
            // 
            this.gridControl_Valores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Valores.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Valores.MainView = this.gridView_Valores;
            this.gridControl_Valores.Name = "gridControl_Valores";
            this.gridControl_Valores.Size = new System.Drawing.Size(522, 467);
            this.gridControl_Valores.TabIndex = 0;
            this.gridControl_Valores.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Valores});
            // 
            // gridView_Valores
            // 
            this.gridView_Valores.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn11
            });
            this.gridView_Valores.GridControl = this.gridControl_Valores;
            this.gridView_Valores.Name = "gridView_Valores";
            this.gridView_Valores.OptionsView.ShowViewCaption = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Valores";
            this.gridColumn1.FieldName = "scatv_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "scatv_id";
            this.gridColumn2.FieldName = "scatv_id";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "scatv_formacao_codigo";
            this.gridColumn3.FieldName = "scatv_formacao_codigo";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "scatv_formacao_descricao";
            this.gridColumn4.FieldName = "scatv_formacao_descricao";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "scatv_tag_parcial";
            this.gridColumn5.FieldName = "scatv_tag_parcial";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "scatv_formula_codigo_pa";
            this.gridColumn6.FieldName = "scatv_formula_codigo_pa";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "scatv_formula_descricao_pa";
            this.gridColumn7.FieldName = "scatv_formula_descricao_pa";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "scatr_apelido";
            this.gridColumn8.FieldName = "scatr_apelido";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "scatv_nome_numeral";
            this.gridColumn9.FieldName = "scatv_nome_numeral";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "scatv_tipo_ficha_tecnica";
            this.gridColumn11.FieldName = "scatv_tipo_ficha_tecnica";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // uscStep_Generico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Valores);
            this.Name = "uscStep_Generico";
            this.Size = new System.Drawing.Size(522, 467);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Valores)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Valores;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Valores;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    }
}
