using CALTARIX.Winforms.Componentes;

namespace CALTARIX.Winforms
{
    partial class frmGenerico_MemoEdit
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
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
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
            evranoPainelInfo_Instrucoes.Size = new System.Drawing.Size(787, 64);
            evranoPainelInfo_Instrucoes.TabIndex = 0;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEdit_Observacoes.Location = new System.Drawing.Point(5, 71);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(776, 175);
            memoEdit_Observacoes.TabIndex = 0;
            memoEdit_Observacoes.UseOptimizedRendering = true;
            // 
            // simpleButton_OK
            // 
            simpleButton_OK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_OK.Location = new System.Drawing.Point(597, 252);
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Size = new System.Drawing.Size(89, 30);
            simpleButton_OK.TabIndex = 1;
            simpleButton_OK.Text = "&Ok";
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.Location = new System.Drawing.Point(692, 252);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(89, 30);
            simpleButton_Fechar.TabIndex = 2;
            simpleButton_Fechar.Text = "&Fechar";
            // 
            // frmObservacoes_Genericas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(787, 288);
            ControlBox = false;
            Controls.Add(simpleButton_Fechar);
            Controls.Add(simpleButton_OK);
            Controls.Add(memoEdit_Observacoes);
            Controls.Add(evranoPainelInfo_Instrucoes);
            Name = "frmObservacoes_Genericas";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "#Titulo";
            Load += frmObservacoes_Genericas_Load;
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private CALTARIXPainelInfo evranoPainelInfo_Instrucoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
    }
}
