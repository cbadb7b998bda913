namespace BriveVan
{
    partial class frmTesteOffice365OAuth
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar recursos que estão sendo usados.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao designer - não modifique
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            lblFrom = new System.Windows.Forms.Label();
            txtFrom = new System.Windows.Forms.TextBox();
            lblPara = new System.Windows.Forms.Label();
            txtPara = new System.Windows.Forms.TextBox();
            lblAnexo = new System.Windows.Forms.Label();
            txtAnexo = new System.Windows.Forms.TextBox();
            btnAnexo = new System.Windows.Forms.Button();
            chkHtml = new System.Windows.Forms.CheckBox();
            btnTeste1 = new System.Windows.Forms.Button();
            btnTeste2 = new System.Windows.Forms.Button();
            btnTeste3 = new System.Windows.Forms.Button();
            lblResultado = new System.Windows.Forms.Label();
            txtResultado = new System.Windows.Forms.TextBox();
            SuspendLayout();
            // 
            // lblFrom
            // 
            lblFrom.AutoSize = true;
            lblFrom.Location = new System.Drawing.Point(12, 18);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new System.Drawing.Size(80, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "De (remetente):";
            // 
            // txtFrom
            // 
            txtFrom.Location = new System.Drawing.Point(120, 15);
            txtFrom.Name = "txtFrom";
            txtFrom.Size = new System.Drawing.Size(320, 20);
            txtFrom.TabIndex = 1;
            txtFrom.Text = "remetente@empresa.example";
            // 
            // lblPara
            // 
            lblPara.AutoSize = true;
            lblPara.Location = new System.Drawing.Point(12, 47);
            lblPara.Name = "lblPara";
            lblPara.Size = new System.Drawing.Size(75, 13);
            lblPara.TabIndex = 2;
            lblPara.Text = "Para (destino):";
            // 
            // txtPara
            // 
            txtPara.Location = new System.Drawing.Point(120, 44);
            txtPara.Name = "txtPara";
            txtPara.Size = new System.Drawing.Size(320, 20);
            txtPara.TabIndex = 3;
            txtPara.Text = "destinatario@fornecedor.example";
            // 
            // lblAnexo
            // 
            lblAnexo.AutoSize = true;
            lblAnexo.Location = new System.Drawing.Point(12, 76);
            lblAnexo.Name = "lblAnexo";
            lblAnexo.Size = new System.Drawing.Size(94, 13);
            lblAnexo.TabIndex = 4;
            lblAnexo.Text = "Anexo (opcional):";
            // 
            // txtAnexo
            // 
            txtAnexo.Location = new System.Drawing.Point(120, 73);
            txtAnexo.Name = "txtAnexo";
            txtAnexo.Size = new System.Drawing.Size(320, 20);
            txtAnexo.TabIndex = 5;
            // 
            // btnAnexo
            // 
            btnAnexo.Location = new System.Drawing.Point(446, 72);
            btnAnexo.Name = "btnAnexo";
            btnAnexo.Size = new System.Drawing.Size(30, 22);
            btnAnexo.TabIndex = 6;
            btnAnexo.Text = "...";
            btnAnexo.UseVisualStyleBackColor = true;
            btnAnexo.Click += btnAnexo_Click;
            // 
            // chkHtml
            // 
            chkHtml.AutoSize = true;
            chkHtml.Location = new System.Drawing.Point(120, 101);
            chkHtml.Name = "chkHtml";
            chkHtml.Size = new System.Drawing.Size(283, 17);
            chkHtml.TabIndex = 7;
            chkHtml.Text = "Enviar como HTML (desmarcado = texto puro)";
            chkHtml.UseVisualStyleBackColor = true;
            // 
            // btnTeste1
            // 
            btnTeste1.Location = new System.Drawing.Point(12, 130);
            btnTeste1.Name = "btnTeste1";
            btnTeste1.Size = new System.Drawing.Size(260, 40);
            btnTeste1.TabIndex = 8;
            btnTeste1.Text = "Teste 1: Obter Token (sem envio)";
            btnTeste1.UseVisualStyleBackColor = true;
            btnTeste1.Click += btnTeste1_Click;
            // 
            // btnTeste2
            // 
            btnTeste2.Location = new System.Drawing.Point(280, 130);
            btnTeste2.Name = "btnTeste2";
            btnTeste2.Size = new System.Drawing.Size(260, 40);
            btnTeste2.TabIndex = 9;
            btnTeste2.Text = "Teste 2: Enviar via Graph (sem SMTP)";
            btnTeste2.UseVisualStyleBackColor = true;
            btnTeste2.Click += btnTeste2_Click;
            // 
            // btnTeste3
            // 
            btnTeste3.Location = new System.Drawing.Point(12, 176);
            btnTeste3.Name = "btnTeste3";
            btnTeste3.Size = new System.Drawing.Size(528, 40);
            btnTeste3.TabIndex = 10;
            btnTeste3.Text = "Teste 3: Enviar via SMTP + XOAUTH2";
            btnTeste3.UseVisualStyleBackColor = true;
            btnTeste3.Click += btnTeste3_Click;
            // 
            // lblResultado
            // 
            lblResultado.AutoSize = true;
            lblResultado.Location = new System.Drawing.Point(12, 228);
            lblResultado.Name = "lblResultado";
            lblResultado.Size = new System.Drawing.Size(58, 13);
            lblResultado.TabIndex = 11;
            lblResultado.Text = "Resultado:";
            // 
            // txtResultado
            // 
            txtResultado.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtResultado.BackColor = System.Drawing.Color.White;
            txtResultado.Font = new System.Drawing.Font("Consolas", 9F);
            txtResultado.Location = new System.Drawing.Point(12, 245);
            txtResultado.Multiline = true;
            txtResultado.Name = "txtResultado";
            txtResultado.ReadOnly = true;
            txtResultado.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtResultado.Size = new System.Drawing.Size(660, 303);
            txtResultado.TabIndex = 12;
            txtResultado.WordWrap = false;
            // 
            // frmTesteOffice365OAuth
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(684, 560);
            Controls.Add(txtResultado);
            Controls.Add(lblResultado);
            Controls.Add(btnTeste3);
            Controls.Add(btnTeste2);
            Controls.Add(btnTeste1);
            Controls.Add(chkHtml);
            Controls.Add(btnAnexo);
            Controls.Add(txtAnexo);
            Controls.Add(lblAnexo);
            Controls.Add(txtPara);
            Controls.Add(lblPara);
            Controls.Add(txtFrom);
            Controls.Add(lblFrom);
            MinimumSize = new System.Drawing.Size(560, 420);
            Name = "frmTesteOffice365OAuth";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Teste Office 365 OAuth2 (Token / SMTP-XOAUTH2 / Graph)";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.TextBox txtFrom;
        private System.Windows.Forms.Label lblPara;
        private System.Windows.Forms.TextBox txtPara;
        private System.Windows.Forms.Label lblAnexo;
        private System.Windows.Forms.TextBox txtAnexo;
        private System.Windows.Forms.Button btnAnexo;
        private System.Windows.Forms.CheckBox chkHtml;
        private System.Windows.Forms.Button btnTeste1;
        private System.Windows.Forms.Button btnTeste2;
        private System.Windows.Forms.Button btnTeste3;
        private System.Windows.Forms.Label lblResultado;
        private System.Windows.Forms.TextBox txtResultado;
    }
}
