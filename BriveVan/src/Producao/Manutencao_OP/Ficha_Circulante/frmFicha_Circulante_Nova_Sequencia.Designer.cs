namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    partial class frmFicha_Circulante_Nova_Sequencia
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Operacao_Convergente;
        private DevExpress.XtraEditors.TextEdit textEdit_Operacao_Divergente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            textEdit_Operacao_Divergente = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEdit_Operacao_Convergente = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Operacao_Divergente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Operacao_Convergente.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(comboBoxEdit_Operacao_Convergente);
            layoutControl1.Controls.Add(textEdit_Operacao_Divergente);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(297, 1461, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(632, 74);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(632, 74);
            Root.TextVisible = false;
            // 
            // textEdit_Operacao_Divergente
            // 
            textEdit_Operacao_Divergente.Location = new System.Drawing.Point(141, 12);
            textEdit_Operacao_Divergente.Name = "textEdit_Operacao_Divergente";
            textEdit_Operacao_Divergente.Size = new System.Drawing.Size(479, 20);
            textEdit_Operacao_Divergente.StyleController = layoutControl1;
            textEdit_Operacao_Divergente.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = textEdit_Operacao_Divergente;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(612, 24);
            layoutControlItem1.Text = "Operação Divergente:";
            layoutControlItem1.TextSize = new System.Drawing.Size(117, 13);
            // 
            // comboBoxEdit_Operacao_Convergente
            // 
            comboBoxEdit_Operacao_Convergente.Location = new System.Drawing.Point(141, 36);
            comboBoxEdit_Operacao_Convergente.Name = "comboBoxEdit_Operacao_Convergente";
            comboBoxEdit_Operacao_Convergente.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Operacao_Convergente.Size = new System.Drawing.Size(479, 20);
            comboBoxEdit_Operacao_Convergente.StyleController = layoutControl1;
            comboBoxEdit_Operacao_Convergente.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = comboBoxEdit_Operacao_Convergente;
            layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(612, 30);
            layoutControlItem2.Text = "Operação Convergente:";
            layoutControlItem2.TextSize = new System.Drawing.Size(117, 13);
            // 
            // frmFicha_Circulante_Nova_Sequencia
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(632, 74);
            Controls.Add(layoutControl1);
            Name = "frmFicha_Circulante_Nova_Sequencia";
            Text = "Nova Sequência";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Operacao_Divergente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Operacao_Convergente.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
