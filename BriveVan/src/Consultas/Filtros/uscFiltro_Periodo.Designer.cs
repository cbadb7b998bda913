namespace BriveVan.Consultas.Filtros
{
    partial class uscFiltro_Periodo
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Inicial = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Final = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties.CalendarTimeProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl1.Location = new System.Drawing.Point(79, 0);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 18);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "a";
            // 
            // dateEdit_Inicial
            // 
            this.dateEdit_Inicial.Dock = System.Windows.Forms.DockStyle.Left;
            this.dateEdit_Inicial.EditValue = new System.DateTime(2013, 8, 19, 11, 40, 18, 261);
            this.dateEdit_Inicial.Location = new System.Drawing.Point(0, 0);
            this.dateEdit_Inicial.Margin = new System.Windows.Forms.Padding(2);
            this.dateEdit_Inicial.Name = "dateEdit_Inicial";
            this.dateEdit_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_Inicial.Size = new System.Drawing.Size(79, 20);
            this.dateEdit_Inicial.TabIndex = 1;
            // 
            // dateEdit_Final
            // 
            this.dateEdit_Final.Dock = System.Windows.Forms.DockStyle.Right;
            this.dateEdit_Final.EditValue = new System.DateTime(2013, 8, 19, 11, 42, 0, 238);
            this.dateEdit_Final.Location = new System.Drawing.Point(156, 0);
            this.dateEdit_Final.Margin = new System.Windows.Forms.Padding(2);
            this.dateEdit_Final.Name = "dateEdit_Final";
            this.dateEdit_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEdit_Final.Size = new System.Drawing.Size(79, 20);
            this.dateEdit_Final.TabIndex = 2;
            // 
            // uscFiltro_Periodo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dateEdit_Inicial);
            this.Controls.Add(this.dateEdit_Final);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Periodo";
            this.Size = new System.Drawing.Size(235, 83);
            this.Load += new System.EventHandler(this.uscFiltro_Periodo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicial;
        private DevExpress.XtraEditors.DateEdit dateEdit_Final;
    }
}
