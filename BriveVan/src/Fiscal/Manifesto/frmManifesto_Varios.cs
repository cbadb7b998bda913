// Written from its caller (uscManutencao_Manifesto_Sintetico, "Enviar Manifestação" with rows selected: adds each selected
// row's manif_id to ListID, sets Tp_Evento (the same event for all), refreshes its grid on OK): sends that manifestation
// event for every record in turn, as frmManifesto does for one, and tells how many answers were received.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Manifesto
{
    public class frmManifesto_Varios : XtraForm
    {
        /// <summary>The manifest records (manif_id) to send the event for.</summary>
        public List<string> ListID { get; } = new List<string>();

        /// <summary>The event code to send (tpEvento, e.g. 210210).</summary>
        public string Tp_Evento { get; set; } = string.Empty;

        private TextEdit textEdit_Documentos;
        private TextEdit textEdit_Evento;
        private MemoEdit memoEdit_Justificativa;
        private SimpleButton simpleButton_Enviar;
        private SimpleButton simpleButton_Fechar;

        public frmManifesto_Varios()
        {
            InitializeComponent();
            // The count and event name are filled on Load because the caller fills ListID and
            // Tp_Evento after constructing the form.
            this.Load += (s, e) =>
            {
                textEdit_Documentos.Text = ListID.Count.ToString();
                textEdit_Evento.Text = frmManifesto.Nome_Evento(Tp_Evento);
            };
        }

        private void SimpleButton_Enviar_Click(object sender, EventArgs e)
        {
            // Counts only the sends for which frmManifesto.Enviar returned true.
            int iRecebidos = 0;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                // Trabalho.Iniciar and Trabalho.Descansar bracket the loop. Descansar is repeated
                // in catch because an exception skips the call inside try.
                Trabalho.Iniciar(true);
                foreach (string sID in ListID)
                {
                    // A single connection and the same trimmed justification serve every record.
                    // An exception stops the loop at that record, so the remaining IDs are not
                    // sent and no summary is shown.
                    if (frmManifesto.Enviar(objConexao, sID, Tp_Evento, memoEdit_Justificativa.Text.Trim())) iRecebidos++;
                }
                Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                objConexao.Fechar();
            }
            // The first number is the list size, not the attempts actually made. For example, five
            // IDs with three true results read "enviadas: 5. Retornos recebidos: 3."
            Mensagem.Exibir_Informacao(string.Format("Manifestações enviadas: {0}. Retornos recebidos: {1}.", ListID.Count, iRecebidos), this);
            // OK is set even when no answers were received, so the caller refreshes its grid after
            // any completed run.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.textEdit_Documentos = new TextEdit();
            this.textEdit_Evento = new TextEdit();
            this.memoEdit_Justificativa = new MemoEdit();
            this.simpleButton_Enviar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            int y = 12;
            void Linha(string texto, BaseEdit controle, int altura, bool bSomente_Leitura)
            {
                this.Controls.Add(new LabelControl { Text = texto, Location = new Point(12, y + 3) });
                controle.Location = new Point(120, y);
                controle.Size = new Size(420, altura);
                controle.Properties.ReadOnly = bSomente_Leitura;
                this.Controls.Add(controle);
                y += altura + 8;
            }
            Linha("Documentos:", this.textEdit_Documentos, 20, true);
            Linha("Evento:", this.textEdit_Evento, 20, true);
            Linha("Justificativa:", this.memoEdit_Justificativa, 60, false);
            this.memoEdit_Justificativa.Properties.MaxLength = 255;
            this.simpleButton_Enviar.Location = new Point(384, y);
            this.simpleButton_Enviar.Name = "simpleButton_Enviar";
            this.simpleButton_Enviar.Size = new Size(75, 23);
            this.simpleButton_Enviar.Text = "Enviar";
            this.simpleButton_Enviar.Click += new EventHandler(this.SimpleButton_Enviar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(465, y);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Enviar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(552, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManifesto_Varios";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enviar Manifestação - Vários Documentos";
            this.ResumeLayout(false);
        }
    }
}
