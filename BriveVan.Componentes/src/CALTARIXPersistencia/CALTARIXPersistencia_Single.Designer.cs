namespace BriveVan.Componentes.CALTARIXPersistencia {
    partial class CALTARIXPersistencia_Single {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXPersistencia_Single));
            this.panelControl_Codigo = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Persistencia_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Busca = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Persistencia_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Descricao = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_Persistencia_Descricao = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Codigo)).BeginInit();
            this.panelControl_Codigo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).BeginInit();
            this.panelControl_Busca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descricao)).BeginInit();
            this.panelControl_Descricao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Descricao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Codigo
            // 
            this.panelControl_Codigo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Codigo.Controls.Add(this.textEdit_Persistencia_Codigo);
            this.panelControl_Codigo.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl_Codigo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Codigo.Name = "panelControl_Codigo";
            this.panelControl_Codigo.Size = new System.Drawing.Size(200, 20);
            this.panelControl_Codigo.TabIndex = 0;
            // 
            // textEdit_Persistencia_Codigo
            // 
            this.textEdit_Persistencia_Codigo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Persistencia_Codigo.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Persistencia_Codigo.Name = "textEdit_Persistencia_Codigo";
            this.textEdit_Persistencia_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Persistencia_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Persistencia_Codigo.Properties.AutoHeight = false;
            this.textEdit_Persistencia_Codigo.Size = new System.Drawing.Size(200, 20);
            this.textEdit_Persistencia_Codigo.TabIndex = 0;
            // 
            // panelControl_Busca
            // 
            this.panelControl_Busca.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Busca.Controls.Add(this.simpleButton_Persistencia_Buscar);
            this.panelControl_Busca.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl_Busca.Location = new System.Drawing.Point(200, 0);
            this.panelControl_Busca.Name = "panelControl_Busca";
            this.panelControl_Busca.Size = new System.Drawing.Size(26, 20);
            this.panelControl_Busca.TabIndex = 1;
            // 
            // simpleButton_Persistencia_Buscar
            // 
            this.simpleButton_Persistencia_Buscar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Persistencia_Buscar.Appearance.Options.UseFont = true;
            this.simpleButton_Persistencia_Buscar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton_Persistencia_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Persistencia_Buscar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Persistencia_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Persistencia_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Persistencia_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Persistencia_Buscar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Persistencia_Buscar.Name = "simpleButton_Persistencia_Buscar";
            this.simpleButton_Persistencia_Buscar.Size = new System.Drawing.Size(26, 20);
            this.simpleButton_Persistencia_Buscar.TabIndex = 0;
            this.simpleButton_Persistencia_Buscar.TabStop = false;
            // 
            // panelControl_Descricao
            // 
            this.panelControl_Descricao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Descricao.Controls.Add(this.textEdit_Persistencia_Descricao);
            this.panelControl_Descricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Descricao.Location = new System.Drawing.Point(226, 0);
            this.panelControl_Descricao.Name = "panelControl_Descricao";
            this.panelControl_Descricao.Size = new System.Drawing.Size(332, 20);
            this.panelControl_Descricao.TabIndex = 2;
            // 
            // textEdit_Persistencia_Descricao
            // 
            this.textEdit_Persistencia_Descricao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEdit_Persistencia_Descricao.EditValue = "";
            this.textEdit_Persistencia_Descricao.Location = new System.Drawing.Point(0, 0);
            this.textEdit_Persistencia_Descricao.Name = "textEdit_Persistencia_Descricao";
            this.textEdit_Persistencia_Descricao.Properties.AutoHeight = false;
            this.textEdit_Persistencia_Descricao.Properties.ReadOnly = true;
            this.textEdit_Persistencia_Descricao.Size = new System.Drawing.Size(332, 20);
            this.textEdit_Persistencia_Descricao.TabIndex = 1;
            this.textEdit_Persistencia_Descricao.TabStop = false;
            // 
            // CALTARIXPersistencia_Single
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Descricao);
            this.Controls.Add(this.panelControl_Busca);
            this.Controls.Add(this.panelControl_Codigo);
            this.Name = "CALTARIXPersistencia_Single";
            this.Size = new System.Drawing.Size(558, 20);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Codigo)).EndInit();
            this.panelControl_Codigo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Busca)).EndInit();
            this.panelControl_Busca.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Descricao)).EndInit();
            this.panelControl_Descricao.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Persistencia_Descricao.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Persistencia_Codigo;
        private DevExpress.XtraEditors.PanelControl panelControl_Busca;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Persistencia_Buscar;
        private DevExpress.XtraEditors.PanelControl panelControl_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Persistencia_Descricao;
    }
}
