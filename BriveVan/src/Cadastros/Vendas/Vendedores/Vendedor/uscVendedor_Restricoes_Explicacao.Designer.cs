namespace BriveVan.Cadastros.Vendas.Vendedores.Vendedor {
    partial class uscVendedor_Restricoes_Explicacao {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.LabelControl labelControl_Introducao;
        private DevExpress.XtraEditors.LabelControl labelControl_Flags;
        private DevExpress.XtraGrid.GridControl gridControl_Flags;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Flags;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Flags_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Flags_Onde_Vale;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Flags_Marcada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Flags_Desmarcada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Flags_Exemplo;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelControl_Introducao = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Flags = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Flags = new DevExpress.XtraGrid.GridControl();
            this.gridView_Flags = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Flags_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Flags_Onde_Vale = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Flags_Marcada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Flags_Desmarcada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Flags_Exemplo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Flags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Flags)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Introducao
            // 
            this.labelControl_Introducao.AllowHtmlString = true;
            this.labelControl_Introducao.Appearance.Options.UseTextOptions = true;
            this.labelControl_Introducao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Introducao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Introducao.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Introducao.Location = new System.Drawing.Point(10, 10);
            this.labelControl_Introducao.Name = "labelControl_Introducao";
            this.labelControl_Introducao.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelControl_Introducao.Size = new System.Drawing.Size(636, 80);
            this.labelControl_Introducao.TabIndex = 0;
            this.labelControl_Introducao.Text = "Introdução";
            // 
            // labelControl_Flags
            // 
            this.labelControl_Flags.AllowHtmlString = true;
            this.labelControl_Flags.Appearance.Options.UseTextOptions = true;
            this.labelControl_Flags.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Flags.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Flags.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Flags.Location = new System.Drawing.Point(10, 90);
            this.labelControl_Flags.Name = "labelControl_Flags";
            this.labelControl_Flags.Padding = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this.labelControl_Flags.Size = new System.Drawing.Size(636, 28);
            this.labelControl_Flags.TabIndex = 0;
            this.labelControl_Flags.Text = "<b>O que cada restrição faz</b> (pare o mouse sobre a restrição na aba Restrições p" +
    "ara ver o mesmo resumo)";
            // 
            // gridControl_Flags
            // 
            this.gridControl_Flags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Flags.Location = new System.Drawing.Point(10, 118);
            this.gridControl_Flags.MainView = this.gridView_Flags;
            this.gridControl_Flags.Name = "gridControl_Flags";
            this.gridControl_Flags.Size = new System.Drawing.Size(636, 261);
            this.gridControl_Flags.TabIndex = 1;
            this.gridControl_Flags.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Flags});
            // 
            // gridView_Flags
            // 
            this.gridView_Flags.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Flags_Nome,
            this.gridColumn_Flags_Onde_Vale,
            this.gridColumn_Flags_Marcada,
            this.gridColumn_Flags_Desmarcada,
            this.gridColumn_Flags_Exemplo});
            this.gridView_Flags.GridControl = this.gridControl_Flags;
            this.gridView_Flags.Name = "gridView_Flags";
            // 
            // gridColumn_Flags_Nome
            // 
            this.gridColumn_Flags_Nome.Caption = "Restrição";
            this.gridColumn_Flags_Nome.FieldName = "Nome";
            this.gridColumn_Flags_Nome.Name = "gridColumn_Flags_Nome";
            this.gridColumn_Flags_Nome.Visible = true;
            this.gridColumn_Flags_Nome.VisibleIndex = 0;
            this.gridColumn_Flags_Nome.Width = 130;
            // 
            // gridColumn_Flags_Onde_Vale
            // 
            this.gridColumn_Flags_Onde_Vale.Caption = "Onde vale";
            this.gridColumn_Flags_Onde_Vale.FieldName = "Onde_Vale";
            this.gridColumn_Flags_Onde_Vale.Name = "gridColumn_Flags_Onde_Vale";
            this.gridColumn_Flags_Onde_Vale.Visible = true;
            this.gridColumn_Flags_Onde_Vale.VisibleIndex = 1;
            this.gridColumn_Flags_Onde_Vale.Width = 130;
            // 
            // gridColumn_Flags_Marcada
            // 
            this.gridColumn_Flags_Marcada.Caption = "Marcada";
            this.gridColumn_Flags_Marcada.FieldName = "Marcada";
            this.gridColumn_Flags_Marcada.Name = "gridColumn_Flags_Marcada";
            this.gridColumn_Flags_Marcada.Visible = true;
            this.gridColumn_Flags_Marcada.VisibleIndex = 2;
            this.gridColumn_Flags_Marcada.Width = 120;
            // 
            // gridColumn_Flags_Desmarcada
            // 
            this.gridColumn_Flags_Desmarcada.Caption = "Desmarcada";
            this.gridColumn_Flags_Desmarcada.FieldName = "Desmarcada";
            this.gridColumn_Flags_Desmarcada.Name = "gridColumn_Flags_Desmarcada";
            this.gridColumn_Flags_Desmarcada.Visible = true;
            this.gridColumn_Flags_Desmarcada.VisibleIndex = 3;
            this.gridColumn_Flags_Desmarcada.Width = 140;
            // 
            // gridColumn_Flags_Exemplo
            // 
            this.gridColumn_Flags_Exemplo.Caption = "Exemplo";
            this.gridColumn_Flags_Exemplo.FieldName = "Exemplo";
            this.gridColumn_Flags_Exemplo.Name = "gridColumn_Flags_Exemplo";
            this.gridColumn_Flags_Exemplo.Visible = true;
            this.gridColumn_Flags_Exemplo.VisibleIndex = 4;
            this.gridColumn_Flags_Exemplo.Width = 116;
            // 
            // uscVendedor_Restricoes_Explicacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Flags);
            this.Controls.Add(this.labelControl_Flags);
            this.Controls.Add(this.labelControl_Introducao);
            this.Name = "uscVendedor_Restricoes_Explicacao";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Size = new System.Drawing.Size(656, 389);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Flags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Flags)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
