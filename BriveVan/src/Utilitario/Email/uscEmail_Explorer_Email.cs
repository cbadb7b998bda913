// Written from its caller (uscEmail_Explorer_Mensagens.2.cs, Exibir_Email): the reading pane of the e-mail explorer. The
// explorer creates it once, docks it in its e-mail panel, hands it the loaded message (Email) and calls Carregar, which
// shows the message's header, body, attachments and sending errors as clsEmail holds them.
using System;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Utilitario.Email
{
    public class uscEmail_Explorer_Email : XtraUserControl
    {
        private LabelControl labelControl_Cabecalho;
        private MemoEdit memoEdit_Corpo;

        public uscEmail_Explorer_Email()
        {
            labelControl_Cabecalho = new LabelControl { Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical, Padding = new Padding(6) };
            memoEdit_Corpo = new MemoEdit { Dock = DockStyle.Fill };
            memoEdit_Corpo.Properties.ReadOnly = true;
            Controls.Add(memoEdit_Corpo);
            Controls.Add(labelControl_Cabecalho);
            Dock = DockStyle.Fill;
        }

        public clsEmail Email { get; set; }

        public void Carregar()
        {
            if (Email == null)
            {
                labelControl_Cabecalho.Text = string.Empty;
                memoEdit_Corpo.Text = string.Empty;
                return;
            }

            string sCabecalho = "De: " + Email.Origem + Environment.NewLine
                              + "Para: " + Email.Destino + Environment.NewLine
                              + (Email.Destino_CC.Length > 0 ? "Cc: " + Email.Destino_CC + Environment.NewLine : string.Empty)
                              + (Email.Destino_CCO.Length > 0 ? "Cco: " + Email.Destino_CCO + Environment.NewLine : string.Empty)
                              + "Data: " + (Email.Data == DateTime.MinValue ? string.Empty : Email.Data.ToString("dd/MM/yyyy HH:mm")) + Environment.NewLine
                              + "Assunto: " + Email.Assunto;

            if (Email.Anexos.Count > 0)
                sCabecalho += Environment.NewLine + "Anexos: " + string.Join("; ", Email.Anexos.Select(a => a.Arquivo_Nome + a.Arquivo_Extensao));

            if (Email.Erros.Length > 0)
                sCabecalho += Environment.NewLine + "Erros: " + Email.Erros;

            labelControl_Cabecalho.Text = sCabecalho;
            memoEdit_Corpo.Text = Email.Corpo;
        }
    }
}
