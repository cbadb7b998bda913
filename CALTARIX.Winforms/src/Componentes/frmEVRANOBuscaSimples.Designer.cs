namespace CALTARIX.Winforms.Componentes
{
    partial class frmEVRANOBuscaSimples
    {
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.TextEdit textEdit_Buscar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        public DevExpress.XtraGrid.GridControl gridControl_Buscar;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView_Buscar;
        private DevExpress.XtraEditors.LabelControl labelControl_Registros;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Ocupado;
        private DevExpress.XtraEditors.PanelControl panelControl_Ocupado;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEVRANOBuscaSimples));
            this.gridControl_Buscar = new DevExpress.XtraGrid.GridControl();
            this.gridView_Buscar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Buscar = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Registros = new DevExpress.XtraEditors.LabelControl();
            this.progressPanel_Ocupado = new DevExpress.XtraWaitForm.ProgressPanel();
            this.panelControl_Ocupado = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Buscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Buscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Buscar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ocupado)).BeginInit();
            this.panelControl_Ocupado.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Buscar
            // 
            this.gridControl_Buscar.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridControl_Buscar.EmbeddedNavigator.Margin")));
            resources.ApplyResources(this.gridControl_Buscar, "gridControl_Buscar");
            this.gridControl_Buscar.MainView = this.gridView_Buscar;
            this.gridControl_Buscar.Name = "gridControl_Buscar";
            this.gridControl_Buscar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Buscar});
            // 
            // gridView_Buscar
            // 
            this.gridView_Buscar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Buscar.GridControl = this.gridControl_Buscar;
            this.gridView_Buscar.Name = "gridView_Buscar";
            this.gridView_Buscar.OptionsBehavior.Editable = false;
            this.gridView_Buscar.OptionsView.ShowFooter = true;
            this.gridView_Buscar.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Campo_Busca";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn1.Summary")), resources.GetString("gridColumn1.Summary1"), resources.GetString("gridColumn1.Summary2"))});
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Campo_Chave";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // textEdit_Buscar
            // 
            resources.ApplyResources(this.textEdit_Buscar, "textEdit_Buscar");
            this.textEdit_Buscar.Name = "textEdit_Buscar";
            // 
            // simpleButton_Buscar
            // 
            resources.ApplyResources(this.simpleButton_Buscar, "simpleButton_Buscar");
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            // 
            // simpleButton_Fechar
            // 
            resources.ApplyResources(this.simpleButton_Fechar, "simpleButton_Fechar");
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            // 
            // labelControl_Registros
            // 
            resources.ApplyResources(this.labelControl_Registros, "labelControl_Registros");
            this.labelControl_Registros.Name = "labelControl_Registros";
            // 
            // progressPanel_Ocupado
            // 
            this.progressPanel_Ocupado.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("progressPanel_Ocupado.Appearance.BackColor")));
            this.progressPanel_Ocupado.Appearance.Options.UseBackColor = true;
            this.progressPanel_Ocupado.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.progressPanel_Ocupado.AppearanceCaption.Options.UseFont = true;
            this.progressPanel_Ocupado.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.progressPanel_Ocupado.AppearanceDescription.Options.UseFont = true;
            resources.ApplyResources(this.progressPanel_Ocupado, "progressPanel_Ocupado");
            this.progressPanel_Ocupado.Name = "progressPanel_Ocupado";
            // 
            // panelControl_Ocupado
            // 
            this.panelControl_Ocupado.Controls.Add(this.progressPanel_Ocupado);
            resources.ApplyResources(this.panelControl_Ocupado, "panelControl_Ocupado");
            this.panelControl_Ocupado.Name = "panelControl_Ocupado";
            // 
            // frmEVRANOBuscaSimples
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Ocupado);
            this.Controls.Add(this.labelControl_Registros);
            this.Controls.Add(this.simpleButton_Fechar);
            this.Controls.Add(this.simpleButton_Buscar);
            this.Controls.Add(this.textEdit_Buscar);
            this.Controls.Add(this.gridControl_Buscar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmEVRANOBuscaSimples";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Buscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Buscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Buscar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ocupado)).EndInit();
            this.panelControl_Ocupado.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
