using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValroZa.Updater
{
    /// <summary>
    /// Missing from the first commit (written from its callers: uscUpdater, frmUpdater_Fila,
    /// uscUpdater_Pacotes, uscMenus, uscMenus_Diretivas, frmMenus_Diretiva, uscRelease,
    /// clsAlreraismo_Apoio): the confirmation of the tool. It shows a summary and, where the change
    /// reaches customers, asks the answer typed (SIM); Resposta_Sim tells whether SIM was typed.
    /// </summary>
    public class frmUpdater_Confirmacao : XtraForm
    {
        /// <summary>
        /// Confirmar_Producao and Confirmar_Fila: OK goes on only with SIM (the caller reads
        /// Resposta_Sim). Classificar: the answer is SIM or NÃO; with a "no" text, Enter keeps it.
        /// </summary>
        public enum eModo { Digitar_Sim, Confirmar_Producao, Classificar, Confirmar_Fila }

        private readonly MemoEdit memoEdit_Resumo = new MemoEdit { Name = "memoEdit_Resumo", Dock = DockStyle.Fill };
        private readonly LabelControl labelControl_Alerta = new LabelControl { Name = "labelControl_Alerta", Dock = DockStyle.Top, Visible = false };
        private readonly LabelControl labelControl_Pergunta = new LabelControl { Name = "labelControl_Pergunta", Dock = DockStyle.Top };
        private readonly TextEdit textEdit_Resposta = new TextEdit { Name = "textEdit_Resposta", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButton_OK = new SimpleButton { Name = "simpleButton_OK", Text = "OK", DialogResult = DialogResult.OK };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Name = "simpleButton_Cancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };

        private eModo myModo = eModo.Digitar_Sim;
        private string myTexto_Nao;

        public bool Resposta_Sim => Resposta == "SIM";

        private string Resposta => textEdit_Resposta.Text.Trim().ToUpperInvariant();

        public frmUpdater_Confirmacao()
        {
            Text = "Confirmação";
            Size = new Size(620, 440);
            StartPosition = FormStartPosition.CenterParent;
            labelControl_Pergunta.AutoSizeMode = labelControl_Alerta.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Alerta.Appearance.ForeColor = Color.Red;
            memoEdit_Resumo.Properties.ReadOnly = true;

            FlowLayoutPanel botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            botoes.Controls.Add(simpleButton_Cancelar);
            botoes.Controls.Add(simpleButton_OK);
            Controls.Add(memoEdit_Resumo);
            Controls.Add(textEdit_Resposta);
            Controls.Add(labelControl_Pergunta);
            Controls.Add(labelControl_Alerta);
            Controls.Add(botoes);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancelar;

            // Classificar takes only SIM or NÃO (or nothing, where a "no" text keeps the base as it is).
            FormClosing += (s, e) =>
            {
                if (DialogResult != DialogResult.OK || myModo != eModo.Classificar) return;
                if (Resposta == "SIM" || Resposta == "NÃO" || Resposta == "NAO" || (Resposta == string.Empty && myTexto_Nao != null)) return;
                e.Cancel = true;
                textEdit_Resposta.Focus();
            };
        }

        /// <summary>The change reaches every customer: the summary, and SIM typed to go on.</summary>
        public void Carregar(string sPergunta, string sResumo)
        {
            Carregar(eModo.Digitar_Sim, sResumo, sPergunta, null);
        }

        public void Carregar(eModo eModo, string sResumo, string sPergunta, string sTexto_Nao)
        {
            myModo = eModo;
            myTexto_Nao = sTexto_Nao;
            memoEdit_Resumo.Text = sResumo;
            if (sPergunta == null)
            {
                switch (eModo)
                {
                    case eModo.Confirmar_Producao: sPergunta = "Esta é a base de PRODUÇÃO do cliente. Para atualizar, digite SIM."; break;
                    case eModo.Confirmar_Fila: sPergunta = "A fila tem bases de clientes. Para confirmar a fila, digite SIM."; break;
                    case eModo.Classificar: sPergunta = "Esta base é a de PRODUÇÃO do cliente? Digite SIM ou NÃO."; break;
                    default: sPergunta = "Para continuar, digite SIM."; break;
                }
            }
            labelControl_Pergunta.Text = sPergunta;
        }

        /// <summary>A warning above the question; none when empty.</summary>
        public void Definir_Alerta(string sAlerta)
        {
            labelControl_Alerta.Text = sAlerta ?? string.Empty;
            labelControl_Alerta.Visible = !string.IsNullOrEmpty(sAlerta);
        }

        /// <summary>A plain yes/no with the summary and, when there are any, the warnings.</summary>
        public static bool Perguntar(IWin32Window objDono, string sTitulo, string sPergunta, string sResumo, string sAvisos)
        {
            string sTexto = sPergunta + "\n\n" + sResumo + (string.IsNullOrEmpty(sAvisos) ? string.Empty : "\n\nAvisos:\n" + sAvisos);
            return XtraMessageBox.Show(objDono, sTexto, sTitulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void Avisar(IWin32Window objDono, string sTitulo, string sAviso, string sDetalhes)
        {
            XtraMessageBox.Show(objDono, sDetalhes + "\n\n" + sAviso, sTitulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
