// Written from its caller (uscManutencao_Manifesto_Sintetico, "Enviar Manifestação" with no rows selected: sets ID to the
// focused row's manif_id and Tp_Evento to its tpEvento_Manifestacao, refreshes its grid on OK): sends the recipient's
// manifestation event of one NF-e through clsManifesto_Destinatario (Envio_Manifestacao writes the request, Retorno_Evento
// reads the answer and records it), with the branch and access key of the manifest record (clsManifesto). The event codes
// are those the class and frmManifesto_Situacao use (210200, 210210, 210220, 210240).
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Objetos.NFe.Manifesto;
using eTipo_De_Evento = CALTARIX.NFe.Schemas.Std.Manifesto.eTipo_De_Evento;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Manifesto
{
    /// <summary>
    /// Load fills the read-only fields from ID and Tp_Evento, so both must be set before the form
    /// is shown. Enviar closes the form with OK only when the answer was recorded.
    /// </summary>
    public class frmManifesto : XtraForm
    {
        /// <summary>The manifest record (manif_id); set before the form is shown.</summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>The event code to send (tpEvento, e.g. 210210).</summary>
        public string Tp_Evento { get; set; } = string.Empty;

        private TextEdit textEdit_Chave_Acesso;
        private TextEdit textEdit_Emitente;
        private TextEdit textEdit_Evento;
        private MemoEdit memoEdit_Justificativa;
        private SimpleButton simpleButton_Enviar;
        private SimpleButton simpleButton_Fechar;

        public frmManifesto()
        {
            InitializeComponent();
            // This runs on Load rather than in the constructor because the caller assigns ID and
            // Tp_Evento after construction.
            this.Load += (s, e) => Carregar();
        }

        /// <summary>The event type of an event code; any other code gives Nenhuma_Operacao.</summary>
        internal static eTipo_De_Evento Tipo_Evento(string sCodigo)
        {
            switch (sCodigo)
            {
                case "210200": return eTipo_De_Evento.Confirmacao_Operacao;
                case "210210": return eTipo_De_Evento.Ciencia_Da_Operacao;
                case "210220": return eTipo_De_Evento.Desconhecimento_Da_Operacao;
                case "210240": return eTipo_De_Evento.Operacao_Nao_Realizada;
                default: return eTipo_De_Evento.Nenhuma_Operacao;
            }
        }

        /// <summary>
        /// Goes through Tipo_Evento, so any code it does not know falls to the default branch and
        /// is shown as the code itself.
        /// </summary>
        internal static string Nome_Evento(string sCodigo)
        {
            switch (Tipo_Evento(sCodigo))
            {
                case eTipo_De_Evento.Confirmacao_Operacao: return "Confirmação da Operação";
                case eTipo_De_Evento.Ciencia_Da_Operacao: return "Ciência da Operação";
                case eTipo_De_Evento.Desconhecimento_Da_Operacao: return "Desconhecimento da Operação";
                case eTipo_De_Evento.Operacao_Nao_Realizada: return "Operação não Realizada";
                default: return sCodigo;
            }
        }

        /// <summary>
        /// Sends the event for the manifest record sID and waits for its answer; true when the answer
        /// was read and recorded.
        /// </summary>
        internal static bool Enviar(ConexaoSqlClient objConexao, string sID, string sTp_Evento, string sJustificativa)
        {
            // This method is static and uses only its arguments; the caller owns the connection
            // and closes it. The record is loaded again by sID, and if that fails it returns false
            // before anything is sent.
            clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { ID = sID };
            if (!objManifesto.Carregar()) return false;
            eTipo_De_Evento eTipo = Tipo_Evento(sTp_Evento);
            clsManifesto_Destinatario objDestinatario = new clsManifesto_Destinatario(Sessao.Sessao_Atual, objConexao);
            objDestinatario.Envio_Manifestacao(objManifesto.Filial, objManifesto.Chave_Acesso, eTipo, sJustificativa);
            // The answer is read only after the request is written, using the same branch, key and
            // event type. The method's result is Retorno_Evento's result.
            return objDestinatario.Retorno_Evento(objManifesto.Filial, objManifesto.Chave_Acesso, eTipo);
        }

        private void Carregar()
        {
            textEdit_Evento.Text = Nome_Evento(Tp_Evento);
            // Without an ID only the event name is shown, and no connection is opened.
            if (string.IsNullOrWhiteSpace(ID)) return;
            // The finally block closes this connection on every path, including the early return
            // when the record does not load, which leaves the fields blank without a message.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                if (!objManifesto.Carregar()) return;
                textEdit_Chave_Acesso.Text = objManifesto.Chave_Acesso;
                textEdit_Emitente.Text = objManifesto.CNPJ + " - " + objManifesto.Nome;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void SimpleButton_Enviar_Click(object sender, EventArgs e)
        {
            bool bRetorno;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                // Descansar runs on both the normal path and the error path, so Iniciar is ended
                // either way.
                Trabalho.Iniciar(true);
                // The justification is trimmed before it is sent, and the memo's MaxLength caps it
                // at 255 characters.
                bRetorno = Enviar(objConexao, ID, Tp_Evento, memoEdit_Justificativa.Text.Trim());
                Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                // After an error the handler returns with the form still open and DialogResult
                // unchanged.
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                // The connection is closed before any warning below is shown.
                objConexao.Fechar();
            }
            if (!bRetorno)
            {
                // The form stays open without OK, so the user can send again or close it with
                // Fechar.
                Mensagem.Exibir_Aviso("A manifestação foi enviada, mas o retorno do evento não foi recebido.", this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Linha captures y and stacks each row at its height plus 8. The rows of 20, 20, 20 and 60
        /// take y from 12 to 164, where the buttons go, and the client height becomes 199.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit_Chave_Acesso = new TextEdit();
            this.textEdit_Emitente = new TextEdit();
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
            Linha("Chave de Acesso:", this.textEdit_Chave_Acesso, 20, true);
            Linha("Emitente:", this.textEdit_Emitente, 20, true);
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
            this.Name = "frmManifesto";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enviar Manifestação";
            this.ResumeLayout(false);
        }
    }
}
