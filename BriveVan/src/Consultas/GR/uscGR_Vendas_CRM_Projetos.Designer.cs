namespace BriveVan.Consultas.GR
{
    partial class     uscGR_Vendas_CRM_Projetos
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(804, 32);
            this.panelControl1.TabIndex = 8;
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(666, 0);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(138, 32);
            this.caltarixOpcoesGridView.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 32);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(804, 329);
            this.gridControl_Sintetico.TabIndex = 9;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn9,
            this.gridColumn5,
            this.gridColumn12,
            this.gridColumn11,
            this.gridColumn1,
            this.gridColumn13,
            this.gridColumn7});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsBehavior.Editable = false;
            this.gridView_Sintetico.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Sintetico.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Sintetico.OptionsView.ShowPreview = true;
            this.gridView_Sintetico.PreviewFieldName = "proj_descricao";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Documento";
            this.gridColumn4.FieldName = "proj_docu_numb";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 36;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Início";
            this.gridColumn6.DisplayFormat.FormatString = "d";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "proj_data_inicio";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            this.gridColumn6.Width = 33;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Aprovação";
            this.gridColumn9.DisplayFormat.FormatString = "d";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn9.FieldName = "proj_data_aprovacao";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn9.Width = 38;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Assunto";
            this.gridColumn5.FieldName = "proj_nome";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 345;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Responsável";
            this.gridColumn12.FieldName = "empl_desc";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 4;
            this.gridColumn12.Width = 107;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Tipo de Projeto";
            this.gridColumn11.FieldName = "tproj_nome";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 110;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Status";
            this.gridColumn1.FieldName = "stprj_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 6;
            this.gridColumn1.Width = 95;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Cliente";
            this.gridColumn13.FieldName = "cust_desc";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "proj_pkey";
            this.gridColumn7.FieldName = "proj_pkey";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // uscGR_Vendas_CRM_Projetos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl1);
            this.Name = "uscGR_Vendas_CRM_Projetos";
            this.Size = new System.Drawing.Size(804, 361);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    }
}
