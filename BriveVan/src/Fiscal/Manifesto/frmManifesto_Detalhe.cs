// Written from its caller (uscManutencao_Manifesto_Sintetico, "Documento > Detalhar": sets ID to the row's manif_id and
// Tipo_Documento from its manif_tipo_documento, refreshes its grid on OK): the manifest record's data (clsManifesto, read-only)
// and its notes, saved through clsManifesto.Atualizar_Observacao (sp_clsManifestacao_Detalhe_Atualizar_Observacao).
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Manifesto
{
    /// <summary>
    /// Read-only view of one manifest record plus an editable notes box. Carregar runs on Load and
    /// Salvar writes only the notes. Each step opens its own connection and closes it in a finally
    /// block.
    /// </summary>
    public class frmManifesto_Detalhe : XtraForm
    {
        /// <summary>The manifest record (manif_id); set before the form is shown.</summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>The kind of document the record holds (NF-e, CT-e, NFS-e).</summary>
        public eTipo_Documento Tipo_Documento { get; set; } = eTipo_Documento.NFe;

        private TextEdit textEdit_Chave_Acesso;
        private TextEdit textEdit_Numero;
        private TextEdit textEdit_Emitente;
        private TextEdit textEdit_IE;
        private TextEdit textEdit_Emissao;
        private TextEdit textEdit_Valor;
        private TextEdit textEdit_Protocolo;
        private TextEdit textEdit_Situacao;
        private TextEdit textEdit_Evento;
        private TextEdit textEdit_Motivo;
        private TextEdit textEdit_Caminho_XML;
        private MemoEdit memoEdit_Observacoes;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        public frmManifesto_Detalhe()
        {
            InitializeComponent();
            // Loading waits for Load rather than the constructor because the caller sets ID and
            // Tipo_Documento after constructing the form and before showing it.
            this.Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            // The title is set before the ID check, so even an empty ID shows the document kind in
            // the caption.
            this.Text = "Detalhe do Documento - " + clsManifesto_Documentos_Tipo.Para_Exibicao(Tipo_Documento);
            // With an empty ID no connection is opened and every field stays blank.
            if (string.IsNullOrWhiteSpace(ID)) return;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                // When the record is not found, the fields stay blank. The finally block still
                // closes the connection.
                if (!objManifesto.Carregar()) return;
                textEdit_Chave_Acesso.Text = objManifesto.Chave_Acesso;
                textEdit_Numero.Text = objManifesto.Numero_NF;
                textEdit_Emitente.Text = objManifesto.CNPJ + " - " + objManifesto.Nome;
                textEdit_IE.Text = objManifesto.IE;
                // DateTime.MinValue is treated as "no date" and shown as an empty field. Any other
                // value is shown as day/month/year with 24-hour time.
                textEdit_Emissao.Text = objManifesto.Data_Emissao == DateTime.MinValue ? string.Empty : objManifesto.Data_Emissao.ToString("dd/MM/yyyy HH:mm");
                // N2 gives two decimals with group separators from the current culture. For
                // example, 1234.5 becomes 1,234.50 or 1.234,50.
                textEdit_Valor.Text = objManifesto.Valor_NF.ToString("N2");
                textEdit_Protocolo.Text = objManifesto.Protocolo;
                textEdit_Situacao.Text = objManifesto.Situacao_NFE;
                // Trim drops the joining space when either the event type or the event name is
                // empty, so a lone name carries no leading blank.
                textEdit_Evento.Text = (objManifesto.Tipo_Evento + " " + objManifesto.Nome_Evento).Trim();
                textEdit_Motivo.Text = objManifesto.Motivo;
                textEdit_Caminho_XML.Text = objManifesto.Caminho_XML;
                memoEdit_Observacoes.Text = objManifesto.Observacao;
            }
            finally
            {
                // There is no catch here, so a failure while loading leaves the Load handler after
                // the connection is closed.
                objConexao.Fechar();
            }
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsManifesto objManifesto = new clsManifesto(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                // The object carries only the ID because only the notes are written, and the other
                // properties are never loaded. The notes are saved trimmed.
                objManifesto.Atualizar_Observacao(memoEdit_Observacoes.Text.Trim());
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
                // Returning before DialogResult is set keeps the dialog open, so the caller does
                // not refresh its grid after a failed save.
                return;
            }
            finally
            {
                objConexao.Fechar();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Linha stacks label-and-editor rows and advances y by the row height plus 8. Eleven
        /// 20-high rows take y from 12 to 320, and the 80-high memo takes it to 408. That puts the
        /// buttons at 408 and makes the client height 443.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit_Chave_Acesso = new TextEdit();
            this.textEdit_Numero = new TextEdit();
            this.textEdit_Emitente = new TextEdit();
            this.textEdit_IE = new TextEdit();
            this.textEdit_Emissao = new TextEdit();
            this.textEdit_Valor = new TextEdit();
            this.textEdit_Protocolo = new TextEdit();
            this.textEdit_Situacao = new TextEdit();
            this.textEdit_Evento = new TextEdit();
            this.textEdit_Motivo = new TextEdit();
            this.textEdit_Caminho_XML = new TextEdit();
            this.memoEdit_Observacoes = new MemoEdit();
            this.simpleButton_Salvar = new SimpleButton();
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
            Linha("Número:", this.textEdit_Numero, 20, true);
            Linha("Emitente:", this.textEdit_Emitente, 20, true);
            Linha("IE:", this.textEdit_IE, 20, true);
            Linha("Emissão:", this.textEdit_Emissao, 20, true);
            Linha("Valor:", this.textEdit_Valor, 20, true);
            Linha("Protocolo:", this.textEdit_Protocolo, 20, true);
            Linha("Situação:", this.textEdit_Situacao, 20, true);
            Linha("Evento:", this.textEdit_Evento, 20, true);
            Linha("Motivo:", this.textEdit_Motivo, 20, true);
            Linha("Caminho do XML:", this.textEdit_Caminho_XML, 20, true);
            Linha("Observações:", this.memoEdit_Observacoes, 80, false);
            this.simpleButton_Salvar.Location = new Point(384, y);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new Size(75, 23);
            this.simpleButton_Salvar.Text = "Salvar";
            this.simpleButton_Salvar.Click += new EventHandler(this.SimpleButton_Salvar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(465, y);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(552, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManifesto_Detalhe";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Detalhe do Documento";
            this.ResumeLayout(false);
        }
    }
}
