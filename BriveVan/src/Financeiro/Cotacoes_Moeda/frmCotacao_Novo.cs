/*
 * Shows a small dialog in which the user picks a foreign currency, a day and a value, and stores
 * that quote through clsMoeda.Registrar_Cotacao. The constructor lays out three caption-and-editor
 * rows and hands Salvar to the form's save action. The currency list is filled on Load. Salvar
 * checks the three inputs, writes on a connection of its own, and closes the form with OK only
 * when the write did not throw.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Financeiro.Cotacoes_Moeda
{
    /// <summary>
    /// Registers the quote of a foreign currency for a day (clsMoeda.Registrar_Cotacao).
    /// Written from its caller: uscManutencao_Cotacoes_Moedas_Sintetico ("Registrar Cotação") opens it
    /// and reloads its grid when it ends with OK.
    /// </summary>
    public class frmCotacao_Novo : XtraForm
    {
        private readonly ImageComboBoxEdit imageComboBoxEdit_Moeda = new ImageComboBoxEdit();
        private readonly DateEdit dateEdit_Dia = new DateEdit();
        private readonly TextEdit textEdit_Valor = new TextEdit();

        public frmCotacao_Novo()
        {
            Text = "Registrar Cotação";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 130);

            TableLayoutPanel tableLayoutPanel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3, Padding = new Padding(8) };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel.Controls.Add(new LabelControl { Text = "Moeda" }, 0, 0);
            tableLayoutPanel.Controls.Add(imageComboBoxEdit_Moeda, 1, 0);
            tableLayoutPanel.Controls.Add(new LabelControl { Text = "Dia" }, 0, 1);
            tableLayoutPanel.Controls.Add(dateEdit_Dia, 1, 1);
            tableLayoutPanel.Controls.Add(new LabelControl { Text = "Valor" }, 0, 2);
            tableLayoutPanel.Controls.Add(textEdit_Valor, 1, 2);
            imageComboBoxEdit_Moeda.Dock = dateEdit_Dia.Dock = textEdit_Valor.Dock = DockStyle.Fill;
            Controls.Add(tableLayoutPanel);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
            // Values show four decimal places, so a quote such as 5.1234 is displayed in full.
            textEdit_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.0000");
            // Starts on today, so the common case needs only a currency and a value.
            dateEdit_Dia.EditValue = DateTime.Today;

            // The query waits for Load, so building the form touches no database.
            Load += (s, e) => Carregar_Moedas();
        }

        // Only foreign currencies have quotes; the local one is the unit they are quoted in.
        private void Carregar_Moedas()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Each currency shows its trimmed description and carries its trimmed mone_pkey as
                // value; Salvar later sends that value as clsMoeda.Pkey.
                foreach (DataRow DtRw in clsMoeda.Carregar_Todos(objConexao, clsMoeda.eCarregarTodosOpt.Apenas_Moeda_Externa).Tables[0].Rows)
                    imageComboBoxEdit_Moeda.Properties.Items.Add(new ImageComboBoxItem(DtRw["mone_desc"].ToString().Trim(), DtRw["mone_pkey"].ToString().Trim()));

                // With exactly one foreign currency it is preselected; with none or several the
                // field stays empty until the user picks one.
                if (imageComboBoxEdit_Moeda.Properties.Items.Count == 1) imageComboBoxEdit_Moeda.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // A load failure is reported, and the form stays open with whatever items were
                // added before it.
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Salvar()
        {
            // An empty or unreadable value becomes 0, which the third check below rejects.
            decimal dValor = textEdit_Valor.CALTARIX_ToDecimal(0.0M);

            // Checks run in the order currency, day, value; the first that fails shows its message
            // and nothing is written.
            if (imageComboBoxEdit_Moeda.EditValue == null) { Util.Mensagem.Exibir_Aviso("Informe a moeda."); return; }
            if (dateEdit_Dia.EditValue == null) { Util.Mensagem.Exibir_Aviso("Informe o dia da cotação."); return; }
            if (dValor <= decimal.Zero) { Util.Mensagem.Exibir_Aviso("Informe um valor maior que zero."); return; }

            ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsMoeda objMoeda = new clsMoeda(Util.Sessao.Sessao_Atual, objConexao) { Pkey = imageComboBoxEdit_Moeda.EditValue.ToString() };
                // Date drops the time of day, so the quote is recorded for the calendar day alone.
                objMoeda.Registrar_Cotacao(dateEdit_Dia.DateTime.Date, dValor);
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
                // Returning here leaves DialogResult unset, so the caller does not reload its grid
                // after a failed write.
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Reached only when Registrar_Cotacao returned without throwing.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
