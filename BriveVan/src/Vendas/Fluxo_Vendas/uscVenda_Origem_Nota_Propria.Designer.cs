namespace BriveVan.Vendas.Fluxo_Vendas
{
    partial class uscVenda_Origem_Nota_Propria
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Localizar_Numero = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_Chave = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Localizar_Chave = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Localizar_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Numero = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Chave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Localizar_Chave = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Chave = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Localizar_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Localizar_Chave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Chave)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.simpleButton_Localizar_Numero);
            this.layoutControl1.Controls.Add(this.textEdit_Chave);
            this.layoutControl1.Controls.Add(this.simpleButton_Localizar_Chave);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(990, 64);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(107, 12);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(148, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 0;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(335, 12);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Size = new System.Drawing.Size(124, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 1;
            // 
            // simpleButton_Localizar_Numero
            // 
            this.simpleButton_Localizar_Numero.Location = new System.Drawing.Point(463, 12);
            this.simpleButton_Localizar_Numero.Name = "simpleButton_Localizar_Numero";
            this.simpleButton_Localizar_Numero.Size = new System.Drawing.Size(93, 22);
            this.simpleButton_Localizar_Numero.StyleController = this.layoutControl1;
            this.simpleButton_Localizar_Numero.TabIndex = 2;
            this.simpleButton_Localizar_Numero.Text = "Localizar";
            // 
            // textEdit_Chave
            // 
            this.textEdit_Chave.Location = new System.Drawing.Point(107, 38);
            this.textEdit_Chave.Name = "textEdit_Chave";
            this.textEdit_Chave.Size = new System.Drawing.Size(352, 20);
            this.textEdit_Chave.StyleController = this.layoutControl1;
            this.textEdit_Chave.TabIndex = 3;
            // 
            // simpleButton_Localizar_Chave
            // 
            this.simpleButton_Localizar_Chave.Location = new System.Drawing.Point(463, 38);
            this.simpleButton_Localizar_Chave.Name = "simpleButton_Localizar_Chave";
            this.simpleButton_Localizar_Chave.Size = new System.Drawing.Size(93, 22);
            this.simpleButton_Localizar_Chave.StyleController = this.layoutControl1;
            this.simpleButton_Localizar_Chave.TabIndex = 4;
            this.simpleButton_Localizar_Chave.Text = "Localizar";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Serie,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Localizar_Numero,
            this.emptySpaceItem_Numero,
            this.layoutControlItem_Chave,
            this.layoutControlItem_Localizar_Chave,
            this.emptySpaceItem_Chave});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(973, 72);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(247, 26);
            this.layoutControlItem_Serie.Text = "Série Interna:";
            this.layoutControlItem_Serie.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem_Serie.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(247, 0);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(204, 26);
            this.layoutControlItem_Numero.Text = "Nº Nota Fiscal:";
            this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(71, 13);
            this.layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // layoutControlItem_Localizar_Numero
            // 
            this.layoutControlItem_Localizar_Numero.Control = this.simpleButton_Localizar_Numero;
            this.layoutControlItem_Localizar_Numero.Location = new System.Drawing.Point(451, 0);
            this.layoutControlItem_Localizar_Numero.Name = "layoutControlItem_Localizar_Numero";
            this.layoutControlItem_Localizar_Numero.Size = new System.Drawing.Size(97, 26);
            this.layoutControlItem_Localizar_Numero.TextVisible = false;
            // 
            // emptySpaceItem_Numero
            // 
            this.emptySpaceItem_Numero.Location = new System.Drawing.Point(548, 0);
            this.emptySpaceItem_Numero.Name = "emptySpaceItem_Numero";
            this.emptySpaceItem_Numero.Size = new System.Drawing.Size(405, 26);
            // 
            // layoutControlItem_Chave
            // 
            this.layoutControlItem_Chave.Control = this.textEdit_Chave;
            this.layoutControlItem_Chave.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Chave.Name = "layoutControlItem_Chave";
            this.layoutControlItem_Chave.Size = new System.Drawing.Size(451, 26);
            this.layoutControlItem_Chave.Text = "ou Chave Acesso:";
            this.layoutControlItem_Chave.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Chave.TextSize = new System.Drawing.Size(90, 13);
            this.layoutControlItem_Chave.TextToControlDistance = 5;
            // 
            // layoutControlItem_Localizar_Chave
            // 
            this.layoutControlItem_Localizar_Chave.Control = this.simpleButton_Localizar_Chave;
            this.layoutControlItem_Localizar_Chave.Location = new System.Drawing.Point(451, 26);
            this.layoutControlItem_Localizar_Chave.Name = "layoutControlItem_Localizar_Chave";
            this.layoutControlItem_Localizar_Chave.Size = new System.Drawing.Size(97, 26);
            this.layoutControlItem_Localizar_Chave.TextVisible = false;
            // 
            // emptySpaceItem_Chave
            // 
            this.emptySpaceItem_Chave.Location = new System.Drawing.Point(548, 26);
            this.emptySpaceItem_Chave.Name = "emptySpaceItem_Chave";
            this.emptySpaceItem_Chave.Size = new System.Drawing.Size(405, 26);
            // 
            // uscVenda_Origem_Nota_Propria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVenda_Origem_Nota_Propria";
            this.Size = new System.Drawing.Size(990, 64);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Localizar_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Localizar_Chave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Chave)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Localizar_Numero;
        private DevExpress.XtraEditors.TextEdit textEdit_Chave;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Localizar_Chave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Localizar_Numero;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Chave;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Localizar_Chave;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Chave;
    }
}
