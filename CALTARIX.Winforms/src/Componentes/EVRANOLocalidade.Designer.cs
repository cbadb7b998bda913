namespace CALTARIX.Winforms.Componentes {
    partial class EVRANOLocalidade {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EVRANOLocalidade));
            this.panelControl_Linha_2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl8 = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Pais = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Buscar_Pais = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl6 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Buscar_Cidade = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl7 = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Linha_2)).BeginInit();
            this.panelControl_Linha_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).BeginInit();
            this.panelControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).BeginInit();
            this.panelControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).BeginInit();
            this.panelControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Linha_2
            // 
            this.panelControl_Linha_2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Linha_2.Controls.Add(this.panelControl8);
            this.panelControl_Linha_2.Controls.Add(this.panelControl2);
            this.panelControl_Linha_2.Controls.Add(this.panelControl3);
            this.panelControl_Linha_2.Controls.Add(this.panelControl4);
            resources.ApplyResources(this.panelControl_Linha_2, "panelControl_Linha_2");
            this.panelControl_Linha_2.Name = "panelControl_Linha_2";
            // 
            // panelControl8
            // 
            this.panelControl8.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl8.Controls.Add(this.textEdit_Pais);
            resources.ApplyResources(this.panelControl8, "panelControl8");
            this.panelControl8.Name = "panelControl8";
            // 
            // textEdit_Pais
            // 
            resources.ApplyResources(this.textEdit_Pais, "textEdit_Pais");
            this.textEdit_Pais.Name = "textEdit_Pais";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Buscar_Pais);
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Name = "panelControl2";
            // 
            // simpleButton_Buscar_Pais
            // 
            resources.ApplyResources(this.simpleButton_Buscar_Pais, "simpleButton_Buscar_Pais");
            this.simpleButton_Buscar_Pais.Image = global::CALTARIX.Resources.Icones_16.Buscar;
            this.simpleButton_Buscar_Pais.Name = "simpleButton_Buscar_Pais";
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.labelControl3);
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Name = "panelControl3";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // panelControl4
            // 
            this.panelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl4.Controls.Add(this.comboBoxEdit_UF);
            resources.ApplyResources(this.panelControl4, "panelControl4");
            this.panelControl4.Name = "panelControl4";
            // 
            // comboBoxEdit_UF
            // 
            resources.ApplyResources(this.comboBoxEdit_UF, "comboBoxEdit_UF");
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_UF.Properties.Buttons"))))});
            this.comboBoxEdit_UF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // panelControl6
            // 
            this.panelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl6.Controls.Add(this.simpleButton_Buscar_Cidade);
            resources.ApplyResources(this.panelControl6, "panelControl6");
            this.panelControl6.Name = "panelControl6";
            // 
            // simpleButton_Buscar_Cidade
            // 
            resources.ApplyResources(this.simpleButton_Buscar_Cidade, "simpleButton_Buscar_Cidade");
            this.simpleButton_Buscar_Cidade.Image = global::CALTARIX.Resources.Icones_16.Buscar;
            this.simpleButton_Buscar_Cidade.Name = "simpleButton_Buscar_Cidade";
            // 
            // panelControl7
            // 
            this.panelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl7.Controls.Add(this.textEdit_Cidade);
            resources.ApplyResources(this.panelControl7, "panelControl7");
            this.panelControl7.Name = "panelControl7";
            // 
            // textEdit_Cidade
            // 
            resources.ApplyResources(this.textEdit_Cidade, "textEdit_Cidade");
            this.textEdit_Cidade.Name = "textEdit_Cidade";
            // 
            // EVRANOLocalidade
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl7);
            this.Controls.Add(this.panelControl6);
            this.Controls.Add(this.panelControl_Linha_2);
            this.Name = "EVRANOLocalidade";
            this.Load += new System.EventHandler(this.EVRANOLocalidade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Linha_2)).EndInit();
            this.panelControl_Linha_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl8)).EndInit();
            this.panelControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl6)).EndInit();
            this.panelControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl7)).EndInit();
            this.panelControl7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Linha_2;
        private DevExpress.XtraEditors.PanelControl panelControl6;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Cidade;
        private DevExpress.XtraEditors.PanelControl panelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private DevExpress.XtraEditors.TextEdit textEdit_Pais;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar_Pais;
    }
}
