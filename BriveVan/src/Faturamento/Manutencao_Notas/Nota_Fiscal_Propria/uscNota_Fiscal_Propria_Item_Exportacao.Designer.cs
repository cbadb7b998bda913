namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Item_Exportacao
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Drawback;
        private DevExpress.XtraEditors.TextEdit textEdit_Registro;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Chave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Drawback;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Registro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Chave;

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
            if (disposing && components != null)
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
            this.textEdit_Drawback = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Registro = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Chave = new DevExpress.XtraEditors.TextEdit();

            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Drawback = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Registro = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Chave = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();

            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Drawback.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Registro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Drawback)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Registro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave)).BeginInit();
            this.SuspendLayout();

            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Drawback);
            this.layoutControl1.Controls.Add(this.textEdit_Registro);
            this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl1.Controls.Add(this.textEdit_Chave);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 48);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // 
            // textEdit_Drawback
            // 
            this.textEdit_Drawback.Location = new System.Drawing.Point(2, 2);
            this.textEdit_Drawback.Name = "textEdit_Drawback";
            this.textEdit_Drawback.Size = new System.Drawing.Size(256, 20);
            this.textEdit_Drawback.StyleController = this.layoutControl1;
            this.textEdit_Drawback.TabIndex = 4;

            // 
            // textEdit_Registro
            // 
            this.textEdit_Registro.Location = new System.Drawing.Point(262, 2);
            this.textEdit_Registro.Name = "textEdit_Registro";
            this.textEdit_Registro.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Registro.StyleController = this.layoutControl1;
            this.textEdit_Registro.TabIndex = 5;

            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Location = new System.Drawing.Point(512, 2);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade.Size = new System.Drawing.Size(246, 20);
            this.textEdit_Quantidade.StyleController = this.layoutControl1;
            this.textEdit_Quantidade.TabIndex = 6;

            // 
            // textEdit_Chave
            // 
            this.textEdit_Chave.Location = new System.Drawing.Point(2, 26);
            this.textEdit_Chave.Name = "textEdit_Chave";
            this.textEdit_Chave.Size = new System.Drawing.Size(756, 20);
            this.textEdit_Chave.StyleController = this.layoutControl1;
            this.textEdit_Chave.TabIndex = 7;

            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Drawback,
            this.layoutControlItem_Registro,
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Chave});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.Root.Size = new System.Drawing.Size(760, 48);
            this.Root.TextVisible = false;

            // 
            // layoutControlItem_Drawback
            // 
            this.layoutControlItem_Drawback.Control = this.textEdit_Drawback;
            this.layoutControlItem_Drawback.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Drawback.Name = "layoutControlItem_Drawback";
            this.layoutControlItem_Drawback.Size = new System.Drawing.Size(260, 24);
            this.layoutControlItem_Drawback.Text = "Nº do drawback:";
            this.layoutControlItem_Drawback.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;

            // 
            // layoutControlItem_Registro
            // 
            this.layoutControlItem_Registro.Control = this.textEdit_Registro;
            this.layoutControlItem_Registro.Location = new System.Drawing.Point(260, 0);
            this.layoutControlItem_Registro.Name = "layoutControlItem_Registro";
            this.layoutControlItem_Registro.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem_Registro.Text = "Nº do registro:";
            this.layoutControlItem_Registro.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;

            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(510, 0);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(250, 24);
            this.layoutControlItem_Quantidade.Text = "Quantidade exportada:";
            this.layoutControlItem_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;

            // 
            // layoutControlItem_Chave
            // 
            this.layoutControlItem_Chave.Control = this.textEdit_Chave;
            this.layoutControlItem_Chave.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Chave.Name = "layoutControlItem_Chave";
            this.layoutControlItem_Chave.Size = new System.Drawing.Size(760, 24);
            this.layoutControlItem_Chave.Text = "Chave de acesso da NF-e recebida para exportação:";
            this.layoutControlItem_Chave.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;

            // 
            // uscNota_Fiscal_Propria_Item_Exportacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Item_Exportacao";
            this.Size = new System.Drawing.Size(760, 48);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);

            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Drawback.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Registro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Drawback)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Registro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave)).EndInit();

            this.ResumeLayout(false);
        }

        #endregion
    }
}
