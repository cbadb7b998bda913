// Written from its callers (uscEmail_Explorer_Mensagens.cs and .2.cs, the inbox's "Receber Mensagens" button): the modal
// dialog that receives the new messages of the box's account. It is handed the account (Email_Conta) and, once shown,
// connects, logs on and downloads the new messages of the Inbox through Componentes' IMAP component, listing each step it
// reports; the explorer reloads the box when the dialog closes.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXEmail_IMAP;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Utilitario.Email
{
    public class frmEmail_Explorer_Receber : XtraForm
    {
        private MemoEdit memoEdit_Progresso;
        private SimpleButton simpleButton_Fechar;
        private bool myRecebendo;

        public clsEmail_Conta Email_Conta { get; set; }

        public frmEmail_Explorer_Receber()
        {
            Text = "Receber Mensagens";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(520, 360);

            memoEdit_Progresso = new MemoEdit { Dock = DockStyle.Fill };
            memoEdit_Progresso.Properties.ReadOnly = true;
            simpleButton_Fechar = new SimpleButton { Text = "Fechar", Dock = DockStyle.Bottom, Enabled = false };
            simpleButton_Fechar.Click += (s, e) => Close();
            Controls.Add(memoEdit_Progresso);
            Controls.Add(simpleButton_Fechar);

            Shown += async (s, e) => await Receber();
            // The download runs to its end: the dialog closes only after it.
            FormClosing += (s, e) => e.Cancel = myRecebendo;
        }

        private void Escrever(string sTexto)
        {
            if (IsDisposed) return;
            if (InvokeRequired) { BeginInvoke(new Action<string>(Escrever), sTexto); return; }
            memoEdit_Progresso.Text += sTexto + Environment.NewLine;
        }

        private async Task Receber()
        {
            if (Email_Conta == null)
            {
                Escrever("Nenhuma conta de e-mail informada.");
                simpleButton_Fechar.Enabled = true;
                return;
            }

            myRecebendo = true;
            try
            {
                await Task.Run(() =>
                {
                    CALTARIXEmail_IMAP objImap = new CALTARIXEmail_IMAP();
                    objImap.CALTARIX_Progresso += (s, e) => Escrever(e.Atividade + ": " + e.Resultado);
                    objImap.CALTARIX_Progresso_Download_Depois += (s, e) => Escrever(e.Atividade + (e.Sucesso ? string.Empty : " (falhou)"));

                    if (objImap.CALTARIX_Conectar(Email_Conta) && objImap.CALTARIX_Login())
                        objImap.CALTARIX_Baixar_Mensagens_Novas();
                    objImap.CALTARIX_Desconectar();
                });
            }
            catch (Exception ex)
            {
                Escrever(ex.Message);
            }
            finally
            {
                myRecebendo = false;
                simpleButton_Fechar.Enabled = true;
            }
        }
    }
}
