namespace BriveVan._Componentes
{
    partial class frmCentros_Custo_Receita_Rateio_Perfil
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.gridControl_Perfil = new DevExpress.XtraGrid.GridControl();
            this.gridView_Perfil = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Selecionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Perfil_Detalhe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Perfil_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.progressPanel_Progresso = new DevExpress.XtraWaitForm.ProgressPanel();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfil_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfil_Detalhe)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Perfil
            // 
            this.gridControl_Perfil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Perfil.Location = new System.Drawing.Point(12, 12);
            this.gridControl_Perfil.MainView = this.gridView_Perfil;
            this.gridControl_Perfil.Name = "gridControl_Perfil";
            this.gridControl_Perfil.Size = new System.Drawing.Size(618, 200);
            this.gridControl_Perfil.TabIndex = 0;
            this.gridControl_Perfil.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Perfil});
            // 
            // gridView_Perfil
            // 
            this.gridView_Perfil.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Perfil.GridControl = this.gridControl_Perfil;
            this.gridView_Perfil.Name = "gridView_Perfil";
            this.gridView_Perfil.OptionsBehavior.Editable = false;
            this.gridView_Perfil.OptionsView.ShowAutoFilterRow = true;
            this.gridView_Perfil.OptionsView.ShowGroupPanel = false;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(532, 496);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Fechar.TabIndex = 7;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // simpleButton_Selecionar
            // 
            this.simpleButton_Selecionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Selecionar.Location = new System.Drawing.Point(426, 496);
            this.simpleButton_Selecionar.Name = "simpleButton_Selecionar";
            this.simpleButton_Selecionar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Selecionar.TabIndex = 8;
            this.simpleButton_Selecionar.Text = "&Selecionar";
            // 
            // gridControl_Perfil_Detalhe
            // 
            this.gridControl_Perfil_Detalhe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Perfil_Detalhe.Location = new System.Drawing.Point(12, 218);
            this.gridControl_Perfil_Detalhe.MainView = this.gridView_Perfil_Detalhe;
            this.gridControl_Perfil_Detalhe.Name = "gridControl_Perfil_Detalhe";
            this.gridControl_Perfil_Detalhe.Size = new System.Drawing.Size(618, 272);
            this.gridControl_Perfil_Detalhe.TabIndex = 0;
            this.gridControl_Perfil_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Perfil_Detalhe});
            // 
            // gridView_Perfil_Detalhe
            // 
            this.gridView_Perfil_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7});
            this.gridView_Perfil_Detalhe.GridControl = this.gridControl_Perfil_Detalhe;
            this.gridView_Perfil_Detalhe.Name = "gridView_Perfil_Detalhe";
            this.gridView_Perfil_Detalhe.OptionsBehavior.Editable = false;
            this.gridView_Perfil_Detalhe.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Nome";
            this.gridColumn1.FieldName = "cctpl_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "cctpl_id";
            this.gridColumn2.FieldName = "cctpl_id";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // progressPanel_Progresso
            // 
            this.progressPanel_Progresso.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Progresso.Appearance.Options.UseBackColor = true;
            this.progressPanel_Progresso.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Progresso.Location = new System.Drawing.Point(68, 463);
            this.progressPanel_Progresso.Name = "progressPanel_Progresso";
            this.progressPanel_Progresso.Size = new System.Drawing.Size(246, 66);
            this.progressPanel_Progresso.TabIndex = 9;
            this.progressPanel_Progresso.Text = "progressPanel1";
            this.progressPanel_Progresso.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Line;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Classificação";
            this.gridColumn3.FieldName = "acco_classificacao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Centro";
            this.gridColumn4.FieldName = "acco_desc";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.Caption = "Percentual";
            this.gridColumn5.DisplayFormat.FormatString = "#0.00";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "cctpi_percentual";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 112;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "acco_pkey";
            this.gridColumn6.FieldName = "acco_pkey";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "cctpi_id";
            this.gridColumn7.FieldName = "cctpi_id";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // frmCentros_Custo_Receita_Rateio_Perfil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 541);
            this.ControlBox = false;
            this.Controls.Add(this.progressPanel_Progresso);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.simpleButton_Selecionar);
            this.Controls.Add(this.gridControl_Perfil_Detalhe);
            this.Controls.Add(this.gridControl_Perfil);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmCentros_Custo_Receita_Rateio_Perfil";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Perfis Salvos";
            this.Load += new System.EventHandler(this.frmCentros_Custo_Receita_Rateio_Perfil_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Perfil_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Perfil_Detalhe)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Perfil;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Perfil;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Selecionar;
        private DevExpress.XtraGrid.GridControl gridControl_Perfil_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Perfil_Detalhe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Progresso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    }
}
