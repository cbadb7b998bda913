namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Impostos_IBSCBS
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_BC_IBSCBS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CBS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IBS_UF = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IBS_Municipio = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_IBSCBS = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_BC_IBSCBS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_CBS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IBS_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IBS_Municipio = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_IBSCBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CBS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_Municipio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBS_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBS_Municipio)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_BC_IBSCBS);
            this.layoutControl1.Controls.Add(this.textEdit_CBS);
            this.layoutControl1.Controls.Add(this.textEdit_IBS_UF);
            this.layoutControl1.Controls.Add(this.textEdit_IBS_Municipio);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(400, 76);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_BC_IBSCBS
            // 
            this.textEdit_BC_IBSCBS.Location = new System.Drawing.Point(7, 25);
            this.textEdit_BC_IBSCBS.Name = "textEdit_BC_IBSCBS";
            this.textEdit_BC_IBSCBS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_IBSCBS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_IBSCBS.Properties.ReadOnly = true;
            this.textEdit_BC_IBSCBS.Size = new System.Drawing.Size(191, 20);
            this.textEdit_BC_IBSCBS.StyleController = this.layoutControl1;
            this.textEdit_BC_IBSCBS.TabIndex = 4;
            this.textEdit_BC_IBSCBS.TabStop = false;
            // 
            // textEdit_CBS
            // 
            this.textEdit_CBS.Location = new System.Drawing.Point(202, 25);
            this.textEdit_CBS.Name = "textEdit_CBS";
            this.textEdit_CBS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CBS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_CBS.Properties.ReadOnly = true;
            this.textEdit_CBS.Size = new System.Drawing.Size(191, 20);
            this.textEdit_CBS.StyleController = this.layoutControl1;
            this.textEdit_CBS.TabIndex = 5;
            this.textEdit_CBS.TabStop = false;
            // 
            // textEdit_IBS_UF
            // 
            this.textEdit_IBS_UF.Location = new System.Drawing.Point(7, 49);
            this.textEdit_IBS_UF.Name = "textEdit_IBS_UF";
            this.textEdit_IBS_UF.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IBS_UF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IBS_UF.Properties.ReadOnly = true;
            this.textEdit_IBS_UF.Size = new System.Drawing.Size(191, 20);
            this.textEdit_IBS_UF.StyleController = this.layoutControl1;
            this.textEdit_IBS_UF.TabIndex = 6;
            this.textEdit_IBS_UF.TabStop = false;
            // 
            // textEdit_IBS_Municipio
            // 
            this.textEdit_IBS_Municipio.Location = new System.Drawing.Point(202, 49);
            this.textEdit_IBS_Municipio.Name = "textEdit_IBS_Municipio";
            this.textEdit_IBS_Municipio.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IBS_Municipio.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IBS_Municipio.Properties.ReadOnly = true;
            this.textEdit_IBS_Municipio.Size = new System.Drawing.Size(191, 20);
            this.textEdit_IBS_Municipio.StyleController = this.layoutControl1;
            this.textEdit_IBS_Municipio.TabIndex = 7;
            this.textEdit_IBS_Municipio.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_IBSCBS});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(400, 76);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_IBSCBS
            // 
            this.layoutControlGroup_IBSCBS.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_IBSCBS.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_IBSCBS.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_BC_IBSCBS,
            this.layoutControlItem_CBS,
            this.layoutControlItem_IBS_UF,
            this.layoutControlItem_IBS_Municipio});
            this.layoutControlGroup_IBSCBS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_IBSCBS.Name = "layoutControlGroup_IBSCBS";
            this.layoutControlGroup_IBSCBS.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_IBSCBS.Size = new System.Drawing.Size(400, 76);
            this.layoutControlGroup_IBSCBS.Text = "IBS e CBS";
            // 
            // layoutControlItem_BC_IBSCBS
            // 
            this.layoutControlItem_BC_IBSCBS.Control = this.textEdit_BC_IBSCBS;
            this.layoutControlItem_BC_IBSCBS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_BC_IBSCBS.Name = "layoutControlItem_BC_IBSCBS";
            this.layoutControlItem_BC_IBSCBS.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_BC_IBSCBS.Text = "Base IBS/CBS:";
            // 
            // layoutControlItem_CBS
            // 
            this.layoutControlItem_CBS.Control = this.textEdit_CBS;
            this.layoutControlItem_CBS.Location = new System.Drawing.Point(195, 0);
            this.layoutControlItem_CBS.Name = "layoutControlItem_CBS";
            this.layoutControlItem_CBS.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_CBS.Text = "CBS:";
            // 
            // layoutControlItem_IBS_UF
            // 
            this.layoutControlItem_IBS_UF.Control = this.textEdit_IBS_UF;
            this.layoutControlItem_IBS_UF.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_IBS_UF.Name = "layoutControlItem_IBS_UF";
            this.layoutControlItem_IBS_UF.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_IBS_UF.Text = "IBS da UF:";
            // 
            // layoutControlItem_IBS_Municipio
            // 
            this.layoutControlItem_IBS_Municipio.Control = this.textEdit_IBS_Municipio;
            this.layoutControlItem_IBS_Municipio.Location = new System.Drawing.Point(195, 24);
            this.layoutControlItem_IBS_Municipio.Name = "layoutControlItem_IBS_Municipio";
            this.layoutControlItem_IBS_Municipio.Size = new System.Drawing.Size(195, 24);
            this.layoutControlItem_IBS_Municipio.Text = "IBS do Município:";
            // 
            // uscNota_Fiscal_Propria_Impostos_IBSCBS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Impostos_IBSCBS";
            this.Size = new System.Drawing.Size(400, 76);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_IBSCBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CBS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IBS_Municipio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBS_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBS_Municipio)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.TextEdit textEdit_BC_IBSCBS;
        private DevExpress.XtraEditors.TextEdit textEdit_CBS;
        private DevExpress.XtraEditors.TextEdit textEdit_IBS_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_IBS_Municipio;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_IBSCBS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_IBSCBS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CBS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBS_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBS_Municipio;
    }

}
