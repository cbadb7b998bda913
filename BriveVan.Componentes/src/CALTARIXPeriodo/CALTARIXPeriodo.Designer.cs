namespace BriveVan.Componentes.CALTARIXPeriodo {
    partial class CALTARIXPeriodo {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXPeriodo));
            this.dateEdit_Final = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Inicial = new DevExpress.XtraEditors.DateEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Atalho = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_PreSet = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl_Periodo = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Periodo_CheckEdit = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Data_Preenchida = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Atalho)).BeginInit();
            this.panelControl_Atalho.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PreSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo)).BeginInit();
            this.panelControl_Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo_CheckEdit)).BeginInit();
            this.panelControl_Periodo_CheckEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Data_Preenchida.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dateEdit_Final
            // 
            resources.ApplyResources(this.dateEdit_Final, "dateEdit_Final");
            this.dateEdit_Final.Name = "dateEdit_Final";
            this.dateEdit_Final.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Final.Properties.Buttons"))))});
            this.dateEdit_Final.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // dateEdit_Inicial
            // 
            resources.ApplyResources(this.dateEdit_Inicial, "dateEdit_Inicial");
            this.dateEdit_Inicial.Name = "dateEdit_Inicial";
            this.dateEdit_Inicial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dateEdit_Inicial.Properties.Buttons"))))});
            this.dateEdit_Inicial.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl_Atalho
            // 
            this.panelControl_Atalho.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Atalho.Controls.Add(this.comboBoxEdit_PreSet);
            resources.ApplyResources(this.panelControl_Atalho, "panelControl_Atalho");
            this.panelControl_Atalho.Name = "panelControl_Atalho";
            // 
            // comboBoxEdit_PreSet
            // 
            resources.ApplyResources(this.comboBoxEdit_PreSet, "comboBoxEdit_PreSet");
            this.comboBoxEdit_PreSet.Name = "comboBoxEdit_PreSet";
            this.comboBoxEdit_PreSet.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit_PreSet.Properties.Appearance.Font")));
            this.comboBoxEdit_PreSet.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_PreSet.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit_PreSet.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit_PreSet.Properties.AppearanceDisabled.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit_PreSet.Properties.AppearanceDisabled.Font")));
            this.comboBoxEdit_PreSet.Properties.AppearanceDisabled.Options.UseFont = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit_PreSet.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit_PreSet.Properties.AppearanceDropDown.Font")));
            this.comboBoxEdit_PreSet.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceDropDown.Options.UseTextOptions = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceDropDown.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit_PreSet.Properties.AppearanceFocused.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit_PreSet.Properties.AppearanceFocused.Font")));
            this.comboBoxEdit_PreSet.Properties.AppearanceFocused.Options.UseFont = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit_PreSet.Properties.AppearanceReadOnly.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxEdit_PreSet.Properties.AppearanceReadOnly.Font")));
            this.comboBoxEdit_PreSet.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.comboBoxEdit_PreSet.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.comboBoxEdit_PreSet.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_PreSet.Properties.Buttons"))))});
            this.comboBoxEdit_PreSet.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // panelControl_Periodo
            // 
            this.panelControl_Periodo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Periodo.Controls.Add(this.labelControl1);
            this.panelControl_Periodo.Controls.Add(this.dateEdit_Inicial);
            this.panelControl_Periodo.Controls.Add(this.dateEdit_Final);
            this.panelControl_Periodo.Controls.Add(this.panelControl_Periodo_CheckEdit);
            resources.ApplyResources(this.panelControl_Periodo, "panelControl_Periodo");
            this.panelControl_Periodo.Name = "panelControl_Periodo";
            // 
            // panelControl_Periodo_CheckEdit
            // 
            this.panelControl_Periodo_CheckEdit.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Periodo_CheckEdit.Controls.Add(this.checkEdit_Data_Preenchida);
            resources.ApplyResources(this.panelControl_Periodo_CheckEdit, "panelControl_Periodo_CheckEdit");
            this.panelControl_Periodo_CheckEdit.Name = "panelControl_Periodo_CheckEdit";
            // 
            // checkEdit_Data_Preenchida
            // 
            resources.ApplyResources(this.checkEdit_Data_Preenchida, "checkEdit_Data_Preenchida");
            this.checkEdit_Data_Preenchida.Name = "checkEdit_Data_Preenchida";
            this.checkEdit_Data_Preenchida.Properties.Caption = resources.GetString("checkEdit_Data_Preenchida.Properties.Caption");
            // 
            // CALTARIXPeriodo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Periodo);
            this.Controls.Add(this.panelControl_Atalho);
            this.Name = "CALTARIXPeriodo";
            this.Load += new System.EventHandler(this.EVRANOPeriodo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Final.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Atalho)).EndInit();
            this.panelControl_Atalho.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_PreSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo)).EndInit();
            this.panelControl_Periodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo_CheckEdit)).EndInit();
            this.panelControl_Periodo_CheckEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Data_Preenchida.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.DateEdit dateEdit_Final;
        public DevExpress.XtraEditors.DateEdit dateEdit_Inicial;
        private DevExpress.XtraEditors.PanelControl panelControl_Atalho;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_PreSet;
        private DevExpress.XtraEditors.PanelControl panelControl_Periodo;
        private DevExpress.XtraEditors.PanelControl panelControl_Periodo_CheckEdit;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Data_Preenchida;
    }
}
