using CALTARIX.Winforms.Componentes;

namespace CALTARIX.Winforms
{
    partial class frmGenerico_ComboBoxEdit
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            evranoPainelInfo_Instrucoes = new CALTARIXPainelInfo();
            panel1 = new System.Windows.Forms.Panel();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit_Generico = new DevExpress.XtraEditors.ComboBoxEdit();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Generico.Properties).BeginInit();
            SuspendLayout();
            // 
            // evranoPainelInfo_Instrucoes
            // 
            evranoPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
            evranoPainelInfo_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            evranoPainelInfo_Instrucoes.Location = new System.Drawing.Point(0, 0);
            evranoPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2);
            evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            evranoPainelInfo_Instrucoes.Name = "evranoPainelInfo_Instrucoes";
            evranoPainelInfo_Instrucoes.Size = new System.Drawing.Size(562, 71);
            evranoPainelInfo_Instrucoes.TabIndex = 1;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.White;
            panel1.Controls.Add(simpleButton_Fechar);
            panel1.Controls.Add(simpleButton_OK);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 136);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(562, 56);
            panel1.TabIndex = 3;
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.Location = new System.Drawing.Point(461, 14);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(89, 30);
            simpleButton_Fechar.TabIndex = 2;
            simpleButton_Fechar.Text = "&Cancelar";
            // 
            // simpleButton_OK
            // 
            simpleButton_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_OK.Location = new System.Drawing.Point(366, 14);
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Size = new System.Drawing.Size(89, 30);
            simpleButton_OK.TabIndex = 1;
            simpleButton_OK.Text = "&Ok";
            // 
            // comboBoxEdit_Generico
            // 
            comboBoxEdit_Generico.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            comboBoxEdit_Generico.Location = new System.Drawing.Point(12, 93);
            comboBoxEdit_Generico.Name = "comboBoxEdit_Generico";
            comboBoxEdit_Generico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Generico.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxEdit_Generico.Size = new System.Drawing.Size(538, 20);
            comboBoxEdit_Generico.TabIndex = 4;
            // 
            // frmGenerico_ComboBoxEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(562, 192);
            Controls.Add(comboBoxEdit_Generico);
            Controls.Add(panel1);
            Controls.Add(evranoPainelInfo_Instrucoes);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "frmGenerico_ComboBoxEdit";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Load += frmGenerico_ComboBoxEdit_Load;
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Generico.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private CALTARIXPainelInfo evranoPainelInfo_Instrucoes;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Generico;
    }
}
