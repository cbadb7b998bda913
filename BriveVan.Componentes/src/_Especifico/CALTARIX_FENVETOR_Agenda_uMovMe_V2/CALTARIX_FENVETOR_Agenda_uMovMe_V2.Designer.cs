namespace BriveVan.Componentes._Especifico.CALTARIX_FENVETOR_Agenda_uMovMe_V2
{
    partial class CALTARIX_FENVETOR_Agenda_uMovMe_V2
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

        private void InitializeComponent()
        {
            this.gridControl_Agenda = new DevExpress.XtraGrid.GridControl();
            this.gridView_Agenda = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Agenda
            // 
            this.gridControl_Agenda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Agenda.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Agenda.MainView = this.gridView_Agenda;
            this.gridControl_Agenda.Name = "gridControl_Agenda";
            this.gridControl_Agenda.Size = new System.Drawing.Size(604, 367);
            this.gridControl_Agenda.TabIndex = 1;
            this.gridControl_Agenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Agenda});
            // 
            // gridView_Agenda
            // 
            this.gridView_Agenda.GridControl = this.gridControl_Agenda;
            this.gridView_Agenda.Name = "gridView_Agenda";
            this.gridView_Agenda.OptionsView.ShowViewCaption = true;
            this.gridView_Agenda.ViewCaption = "Titulo";
            // 
            // CALTARIX_FENVETOR_Agenda_uMovMe_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Agenda);
            this.Name = "CALTARIX_FENVETOR_Agenda_uMovMe_V2";
            this.Size = new System.Drawing.Size(604, 367);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl_Agenda;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Agenda;
    }
}
