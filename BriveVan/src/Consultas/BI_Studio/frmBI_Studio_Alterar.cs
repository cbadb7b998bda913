/*
 * Edits an existing dashboard's name and notes. Carregar reloads the dashboard by the ID of the
 * object passed in, fills the two editors and keeps the ID in myID. Salvar is wired to the save
 * button in the constructor, writes the trimmed texts under that ID and closes with OK. Carregar
 * must run first for myID to hold a loaded ID.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Consultas.BI_Studio
{
    /// <summary>
    /// Written from its callers: the edit dialog that uscManutencao_BI_Studio_Sintetico opens for "Detalhar" with a
    /// clsDashboard holding only its ID (Carregar reloads the rest) and that reloads the grid when it ends with OK.
    /// Edits what frmBI_Studio_Novo creates, the dashboard's name and notes, through clsDashboard.Salvar.
    /// </summary>
    public partial class frmBI_Studio_Alterar : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays int.MinValue until Carregar loads a dashboard, and Salvar uses whatever it holds.
        /// </summary>
        private int myID = int.MinValue;

        public frmBI_Studio_Alterar()
        {
            InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar), false);
        }

        public void Carregar(clsDashboard objDashboard)
        {
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsDashboard myDashboard = new clsDashboard(Util.Sessao.Sessao_Atual, myConexao) { ID = objDashboard.ID };
            // Editors and myID are set only when loading succeeds; otherwise they keep their empty
            // and initial values.
            if (myDashboard.Carregar())
            {
                myID = myDashboard.ID;
                textEdit_Nome.Text = myDashboard.Nome;
                memoEdit_Memo.Text = myDashboard.Observacoes;
            }
            myConexao.Fechar();
        }

        private void Salvar()
        {
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // A fresh object carrying only ID, name and notes is saved, without reloading the
            // stored record first.
            clsDashboard myDashboard = new clsDashboard(Util.Sessao.Sessao_Atual, myConexao) { ID = myID };
            myDashboard.Nome = textEdit_Nome.Text.Trim();
            myDashboard.Observacoes = memoEdit_Memo.Text.Trim();
            myDashboard.Salvar();
            myConexao.Fechar();

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl_Nome = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Memo = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            this.labelControl_Nome.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Nome.Name = "labelControl_Nome";
            this.labelControl_Nome.Text = "Nome";
            this.textEdit_Nome.Location = new System.Drawing.Point(12, 30);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(460, 20);
            this.textEdit_Nome.TabIndex = 0;
            this.labelControl_Memo.Location = new System.Drawing.Point(12, 58);
            this.labelControl_Memo.Name = "labelControl_Memo";
            this.labelControl_Memo.Text = "Observações";
            this.memoEdit_Memo.Location = new System.Drawing.Point(12, 76);
            this.memoEdit_Memo.Name = "memoEdit_Memo";
            this.memoEdit_Memo.Size = new System.Drawing.Size(460, 120);
            this.memoEdit_Memo.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 211);
            this.Controls.Add(this.memoEdit_Memo);
            this.Controls.Add(this.labelControl_Memo);
            this.Controls.Add(this.textEdit_Nome);
            this.Controls.Add(this.labelControl_Nome);
            this.Name = "frmBI_Studio_Alterar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dashboard - Alterar";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Memo;
        private DevExpress.XtraEditors.LabelControl labelControl_Nome;
        private DevExpress.XtraEditors.LabelControl labelControl_Memo;
    }
}
