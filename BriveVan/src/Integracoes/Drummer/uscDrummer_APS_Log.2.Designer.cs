namespace BriveVan.Integracoes.Drummer
{
    partial class uscDrummer_APS_Log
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

        #region Código gerado pelo Designer de Componentes

        private void InitializeComponent()
        {
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl_Exportacao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Exportacao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Log_Detalhe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Log_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Log_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Log_Detalhe)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Exportacao);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.gridControl_Log_Detalhe);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1074, 623);
            this.splitContainerControl1.SplitterPosition = 269;
            this.splitContainerControl1.TabIndex = 1;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // gridControl_Exportacao
            // 
            this.gridControl_Exportacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Exportacao.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Exportacao.MainView = this.gridView_Exportacao;
            this.gridControl_Exportacao.Name = "gridControl_Exportacao";
            this.gridControl_Exportacao.Size = new System.Drawing.Size(269, 623);
            this.gridControl_Exportacao.TabIndex = 0;
            this.gridControl_Exportacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Exportacao});
            // 
            // gridView_Exportacao
            // 
            this.gridView_Exportacao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView_Exportacao.GridControl = this.gridControl_Exportacao;
            this.gridView_Exportacao.Name = "gridView_Exportacao";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Data";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "drlog_data";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Usuário";
            this.gridColumn2.FieldName = "cuse_alia";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "drlog_id";
            this.gridColumn3.FieldName = "drlog_id";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridControl_Log_Detalhe
            // 
            this.gridControl_Log_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Log_Detalhe.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Log_Detalhe.MainView = this.gridView_Log_Detalhe;
            this.gridControl_Log_Detalhe.Name = "gridControl_Log_Detalhe";
            this.gridControl_Log_Detalhe.Size = new System.Drawing.Size(800, 623);
            this.gridControl_Log_Detalhe.TabIndex = 0;
            this.gridControl_Log_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Log_Detalhe});
            // 
            // gridView_Log_Detalhe
            // 
            this.gridView_Log_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Log_Detalhe.GridControl = this.gridControl_Log_Detalhe;
            this.gridView_Log_Detalhe.Name = "gridView_Log_Detalhe";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Data e Hora";
            this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn4.FieldName = "drlgd_data";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 120;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Ação";
            this.gridColumn5.FieldName = "drlgd_acao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 321;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Resultado";
            this.gridColumn6.FieldName = "drlgd_resultado";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 2;
            this.gridColumn6.Width = 323;
            // 
            // uscDrummer_APS_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "uscDrummer_APS_Log";
            this.Size = new System.Drawing.Size(1074, 623);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Log_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Log_Detalhe)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Exportacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Exportacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.GridControl gridControl_Log_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log_Detalhe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    }
}
