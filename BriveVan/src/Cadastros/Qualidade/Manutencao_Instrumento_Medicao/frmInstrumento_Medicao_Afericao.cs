// Written from its caller: uscManutencao_Instrumento_Medicao opens it from "Registrar Aferições" (new, ID of the focused
// instrument, ShowDialog; the list is not reloaded after); the form stands in no part of the first commit. It records
// calibrations of that instrument through BriveVan.Objetos.clsInstrumento_Medicao: Registrar calls Adicionar_Afericao(date,
// certificate number, validity), Excluir calls Excluir_Afericao(date) for the date shown. The class reads no calibrations
// back, so the list shows the ones recorded while the dialog is open.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Qualidade.Manutencao_Instrumento_Medicao
{
    /// <summary>
    /// Each button gets its own connection through Executar, so no database state carries over
    /// between clicks. Only the list keeps a record of what was done.
    /// </summary>
    public class frmInstrumento_Medicao_Afericao : XtraForm
    {
        /// <summary>
        /// The caller sets this after construction. Every action builds its clsInstrumento_Medicao
        /// with this value.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Instrumento = new TextEdit();
        private readonly DateEdit dateEdit_Data_Afericao = new DateEdit();
        private readonly TextEdit textEdit_Numero_Certificado = new TextEdit();
        private readonly DateEdit dateEdit_Validade = new DateEdit();
        /// <summary>
        /// Items are only ever appended and never read back. The list is a log of this session's
        /// actions.
        /// </summary>
        private readonly ListBoxControl listBoxControl_Registradas = new ListBoxControl();
        private readonly SimpleButton simpleButton_Registrar = new SimpleButton { Text = "Registrar" };
        private readonly SimpleButton simpleButton_Excluir = new SimpleButton { Text = "Excluir aferição da data" };
        private readonly SimpleButton simpleButton_Fechar = new SimpleButton { Text = "Fechar" };

        public frmInstrumento_Medicao_Afericao()
        {
            Text = "Registrar aferições";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(460, 320);

            textEdit_Instrumento.ReadOnly = true;
            // Starts at the current date and time, and that time part goes into both Registrar and
            // Excluir. Validity starts at midnight one year ahead. For example, a dialog opened at
            // 14:30 offers today at 14:30 and the same day next year at 00:00.
            dateEdit_Data_Afericao.EditValue = DateTime.Now;
            dateEdit_Validade.EditValue = DateTime.Today.AddYears(1);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each call adds a label and its editor, which the two-column table places side by
            // side on the next row.
            Adicionar_Campo(tableLayoutPanel_Campos, "Instrumento", textEdit_Instrumento);
            Adicionar_Campo(tableLayoutPanel_Campos, "Data da aferição", dateEdit_Data_Afericao);
            Adicionar_Campo(tableLayoutPanel_Campos, "Número do certificado", textEdit_Numero_Certificado);
            Adicionar_Campo(tableLayoutPanel_Campos, "Validade", dateEdit_Validade);
            Adicionar_Campo(tableLayoutPanel_Campos, "Registradas agora", listBoxControl_Registradas);
            listBoxControl_Registradas.Height = 120;

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Fechar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Excluir);
            // With RightToLeft flow the first control added sits rightmost, so the row reads
            // Registrar, Excluir, Fechar from left to right.
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Registrar);
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            // This runs on Load rather than in the constructor because the caller assigns ID only
            // after the form is built.
            Load += (s, e) => Carregar_Instrumento();
            simpleButton_Registrar.Click += (s, e) => Registrar();
            simpleButton_Excluir.Click += (s, e) => Excluir();
            // Closing always returns OK, whether or not anything was recorded.
            simpleButton_Fechar.Click += (s, e) => { DialogResult = DialogResult.OK; Close(); };
        }

        private static void Adicionar_Campo(TableLayoutPanel objTabela, string sRotulo, Control objEditor)
        {
            objTabela.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            objTabela.Controls.Add(objEditor);
            // Fill makes the editor take its whole cell in the column that gets the width left
            // after the fixed 150 of the label column.
            objEditor.Dock = DockStyle.Fill;
        }

        private void Carregar_Instrumento()
        {
            // Opened without an instrument there is nothing to name; the buttons then report the missing ID.
            if (string.IsNullOrWhiteSpace(ID)) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsInstrumento_Medicao o = new clsInstrumento_Medicao(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (o.Carregar())
                {
                    // Shows the name with the serial number in brackets when there is one: Nome X
                    // and Numero_Serie 123 give "X (123)". A blank serial gives the name alone,
                    // and a record that does not load leaves the box empty.
                    textEdit_Instrumento.Text = o.Nome + (string.IsNullOrWhiteSpace(o.Numero_Serie) ? string.Empty : " (" + o.Numero_Serie + ")");
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        private void Registrar()
        {
            Executar(o =>
            {
                // The dates are converted inside the action, so a value that cannot be converted
                // is handled by Executar like any other error, and nothing is listed.
                DateTime dData = Convert.ToDateTime(dateEdit_Data_Afericao.EditValue);
                DateTime dValidade = Convert.ToDateTime(dateEdit_Validade.EditValue);
                o.Adicionar_Afericao(dData, textEdit_Numero_Certificado.Text, dValidade);
                // An entry is listed only after Adicionar_Afericao returns, so a failed call
                // leaves no entry.
                listBoxControl_Registradas.Items.Add(dData.ToString("dd/MM/yyyy HH:mm") + " - " + textEdit_Numero_Certificado.Text + " - válida até " + dValidade.ToString("dd/MM/yyyy"));
            });
        }

        private void Excluir()
        {
            Executar(o =>
            {
                DateTime dData = Convert.ToDateTime(dateEdit_Data_Afericao.EditValue);
                // Passes the editor's full date and time, minutes included: the same value
                // Registrar would pass for this date.
                o.Excluir_Afericao(dData);
                listBoxControl_Registradas.Items.Add(dData.ToString("dd/MM/yyyy HH:mm") + " - excluída");
            });
        }

        /// <summary>
        /// Gives each action a fresh connection and a new object carrying ID. Any exception is
        /// shown through Processar_Erro, and the connection is closed in finally. The null check
        /// covers the case where the connection was never created.
        /// </summary>
        private void Executar(Action<clsInstrumento_Medicao> acao)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                acao(new clsInstrumento_Medicao(Util.Sessao.Sessao_Atual, objConexao) { ID = ID });
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
