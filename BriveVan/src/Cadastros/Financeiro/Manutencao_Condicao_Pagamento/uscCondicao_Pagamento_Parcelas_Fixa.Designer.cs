namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    partial class uscCondicao_Pagamento_Parcelas_Fixa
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Parcela_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Parcela_Alterar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Parcela_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Parcela = new DevExpress.XtraGrid.GridControl();
            this.gridView_Parcela = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcela)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcela)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Parcela_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Parcela_Alterar);
            this.panelControl1.Controls.Add(this.simpleButton_Parcela_Adicionar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(570, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panelControl1.Size = new System.Drawing.Size(104, 403);
            this.panelControl1.TabIndex = 44;
            // 
            // simpleButton_Parcela_Remover
            // 
            this.simpleButton_Parcela_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Parcela_Remover.Location = new System.Drawing.Point(5, 70);
            this.simpleButton_Parcela_Remover.Name = "simpleButton_Parcela_Remover";
            this.simpleButton_Parcela_Remover.Size = new System.Drawing.Size(99, 35);
            this.simpleButton_Parcela_Remover.TabIndex = 45;
            this.simpleButton_Parcela_Remover.Text = "Remover";
            // 
            // simpleButton_Parcela_Alterar
            // 
            this.simpleButton_Parcela_Alterar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Parcela_Alterar.Location = new System.Drawing.Point(5, 35);
            this.simpleButton_Parcela_Alterar.Name = "simpleButton_Parcela_Alterar";
            this.simpleButton_Parcela_Alterar.Size = new System.Drawing.Size(99, 35);
            this.simpleButton_Parcela_Alterar.TabIndex = 44;
            this.simpleButton_Parcela_Alterar.Text = "Alterar";
            // 
            // simpleButton_Parcela_Adicionar
            // 
            this.simpleButton_Parcela_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Parcela_Adicionar.Location = new System.Drawing.Point(5, 0);
            this.simpleButton_Parcela_Adicionar.Name = "simpleButton_Parcela_Adicionar";
            this.simpleButton_Parcela_Adicionar.Size = new System.Drawing.Size(99, 35);
            this.simpleButton_Parcela_Adicionar.TabIndex = 43;
            this.simpleButton_Parcela_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Parcela
            // 
            this.gridControl_Parcela.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Parcela.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Parcela.MainView = this.gridView_Parcela;
            this.gridControl_Parcela.Name = "gridControl_Parcela";
            this.gridControl_Parcela.Size = new System.Drawing.Size(570, 403);
            this.gridControl_Parcela.TabIndex = 45;
            this.gridControl_Parcela.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Parcela});
            // 
            // gridView_Parcela
            // 
            this.gridView_Parcela.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn1});
            this.gridView_Parcela.GridControl = this.gridControl_Parcela;
            this.gridView_Parcela.Name = "gridView_Parcela";
            this.gridView_Parcela.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn4.Caption = "Dias";
            this.gridColumn4.DisplayFormat.FormatString = "n0";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Dias";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 60;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "% do Saldo";
            this.gridColumn2.DisplayFormat.FormatString = "{0:N6}%";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "Percentual";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Percentual", "SUM={0:N6}%")});
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Tipo de Pagamento";
            this.gridColumn1.FieldName = "Tipo_Pagamento.Nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 2;
            this.gridColumn1.Width = 137;
            // 
            // uscCondicao_Pagamento_Parcelas_Fixa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Parcela);
            this.Controls.Add(this.panelControl1);
            this.Name = "uscCondicao_Pagamento_Parcelas_Fixa";
            this.Size = new System.Drawing.Size(674, 403);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Parcela)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Parcela)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Parcela_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Parcela_Alterar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Parcela_Adicionar;
        private DevExpress.XtraGrid.GridControl gridControl_Parcela;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Parcela;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
