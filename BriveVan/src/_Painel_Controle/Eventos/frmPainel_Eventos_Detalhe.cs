// Written from its caller: Cadastros' uscManutencao_Produtos_Auditoria opens it on a product's event (new, ID = cpdev_id,
// Carregar, ShowDialog); the form stands in no part of the first commit. It shows one event of the log read through
// BriveVan.Objetos.clsCALTARIX_Evento.Carregar, read-only: when, level, type, description, source, document, key, notes and
// the event's XML records.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan._Painel_Controle.Eventos
{
    /// <summary>
    /// Read-only window for one logged event. The caller sets ID and calls Carregar before showing
    /// the form. Nothing reloads it afterwards.
    /// </summary>
    public class frmPainel_Eventos_Detalhe : XtraForm
    {
        /// <summary>
        /// Key of the event that Carregar reads. An empty key is passed on as it is.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Data = new TextEdit();
        private readonly TextEdit textEdit_Nivel = new TextEdit();
        private readonly TextEdit textEdit_Tipo = new TextEdit();
        private readonly TextEdit textEdit_Descricao = new TextEdit();
        private readonly TextEdit textEdit_Fonte = new TextEdit();
        private readonly TextEdit textEdit_Documento = new TextEdit();
        private readonly TextEdit textEdit_Chave = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();
        private readonly MemoEdit memoEdit_XML = new MemoEdit();

        public frmPainel_Eventos_Detalhe()
        {
            Text = "Detalhes do evento";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(640, 480);

            // The fixed 110 column takes the labels and the other column takes the rest of the
            // width. Adicionar_Campo adds a label and then an editor, so the two-column table puts
            // one field on each row.
            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(tableLayoutPanel_Campos, "Data", textEdit_Data);
            Adicionar_Campo(tableLayoutPanel_Campos, "Nível", textEdit_Nivel);
            Adicionar_Campo(tableLayoutPanel_Campos, "Tipo", textEdit_Tipo);
            Adicionar_Campo(tableLayoutPanel_Campos, "Descrição", textEdit_Descricao);
            Adicionar_Campo(tableLayoutPanel_Campos, "Fonte", textEdit_Fonte);
            Adicionar_Campo(tableLayoutPanel_Campos, "Documento", textEdit_Documento);
            Adicionar_Campo(tableLayoutPanel_Campos, "Chave", textEdit_Chave);
            Adicionar_Campo(tableLayoutPanel_Campos, "Observações", memoEdit_Observacoes);
            memoEdit_Observacoes.Height = 80;
            Adicionar_Campo(tableLayoutPanel_Campos, "Registros", memoEdit_XML);
            memoEdit_XML.Height = 140;
            Controls.Add(tableLayoutPanel_Campos);
        }

        /// <summary>
        /// Makes every editor it adds read-only and fills its cell with it. This is why the whole
        /// form is display-only.
        /// </summary>
        private static void Adicionar_Campo(TableLayoutPanel objTabela, string sRotulo, BaseEdit objEditor)
        {
            objTabela.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            objTabela.Controls.Add(objEditor);
            objEditor.Dock = DockStyle.Fill;
            objEditor.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Reads the event with a new connection and copies its values into the fields. Errors are
        /// passed to Util.Erros.Processar_Erro, and the connection is closed in every case.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCALTARIX_Evento o = new clsCALTARIX_Evento(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // If no row loads, the fields stay blank.
                if (o.Carregar())
                {
                    // Two-digit day and month, a four-digit year and a 24-hour time with seconds.
                    textEdit_Data.Text = o.Data.ToString("dd/MM/yyyy HH:mm:ss");
                    // The level is shown through its ToString text.
                    textEdit_Nivel.Text = o.Nivel.ToString();
                    // An event without a type shows an empty field.
                    textEdit_Tipo.Text = o.Tipo_Evento?.Nome ?? string.Empty;
                    textEdit_Descricao.Text = o.Descricao;
                    textEdit_Fonte.Text = o.Fonte;
                    textEdit_Documento.Text = o.Info_Documento;
                    textEdit_Chave.Text = o.Info_Chave;
                    memoEdit_Observacoes.Text = o.Info_Observacoes;
                    // The two XML records and the XML notes are separated by a blank line. A null
                    // entry becomes an empty string in the join, so the separators stay.
                    memoEdit_XML.Text = string.Join(Environment.NewLine + Environment.NewLine, new[] { o.Info_XML_1, o.Info_XML_2, o.Info_Observacoes_XML });
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The null check covers a failure while the connection itself is being created.
                objConexao?.Fechar();
            }
        }
    }
}
