// Written from its caller (uscImportacao_Folha_Pagamento.ObjBotao_Importar_ItemClick): no part holds this
// dialog. It asks what the payroll import needs besides the file's own rows: the branch the payables go
// to, the bank file to read (remittance or return) and the due date of the payables. OK returns them in
// Filial_ID, Caminho_Arquivo and dVencimento.
using System;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using static BriveVan.Util;

namespace BriveVan._Especifico.Dorvevia.Financeiro
{
    /// <summary>
    /// Modal dialog that gathers three inputs and exposes them through read-only properties. They
    /// are filled only in Confirmar, so a caller reads them only after DialogResult.OK.
    /// </summary>
    public class frmDados_Adicionais : XtraForm
    {
        /// <summary>
        /// Branch picker, loaded on Load with its own connection.
        /// </summary>
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit();
        /// <summary>
        /// Holds the chosen file path; the button opens a file dialog and the text can also be
        /// typed.
        /// </summary>
        private readonly ButtonEdit buttonEdit_Arquivo = new ButtonEdit();
        /// <summary>
        /// Its time part is dropped in Confirmar.
        /// </summary>
        private readonly DateEdit dateEdit_Vencimento = new DateEdit();

        /// <summary>
        /// Stays empty until Confirmar passes every check.
        /// </summary>
        public string Filial_ID { get; private set; } = string.Empty;
        public string Caminho_Arquivo { get; private set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue means no date has been confirmed.
        /// </summary>
        public DateTime dVencimento { get; private set; } = DateTime.MinValue;

        public frmDados_Adicionais()
        {
            this.Text = "Importação da Folha de Pagamento";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(420, 160);

            // Two columns: a fixed 90 pixel label column and an editor column taking the rest of
            // the width.
            TableLayoutPanel tabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
            tabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tabela.Controls.Add(new LabelControl { Text = "Filial" }, 0, 0);
            tabela.Controls.Add(uscFiltro_Filial, 1, 0);
            tabela.Controls.Add(new LabelControl { Text = "Arquivo" }, 0, 1);
            tabela.Controls.Add(buttonEdit_Arquivo, 1, 1);
            tabela.Controls.Add(new LabelControl { Text = "Vencimento" }, 0, 2);
            tabela.Controls.Add(dateEdit_Vencimento, 1, 2);
            // One chained assignment docks all three editors to fill their cells.
            uscFiltro_Filial.Dock = buttonEdit_Arquivo.Dock = dateEdit_Vencimento.Dock = DockStyle.Fill;
            this.Controls.Add(tabela);

            // Writes the chosen path into the editor; cancelling the file dialog leaves the
            // previous text.
            buttonEdit_Arquivo.ButtonClick += (s, e) =>
            {
                // The first filter shows .rem and .ret files; the second shows all files.
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Remessa / Retorno (*.rem;*.ret)|*.rem;*.ret|Todos (*.*)|*.*" })
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        buttonEdit_Arquivo.Text = dlg.FileName;
                }
            };

            // Wires Cancelar and Confirmar to the form's Cancel and OK buttons.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Des.Cancelar, Cancelar, ExtXtraForm.eTP_Conf.Ok, Confirmar, true);
            this.Load += (s, e) =>
            {
                // The branch list is loaded on Load, and the finally block closes the connection
                // even when loading throws.
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                try { uscFiltro_Filial.CALTARIX_Carregar(objConexao); }
                finally { objConexao.Fechar(); }
            };
        }

        /// <summary>
        /// Checks branch, file and due date in that order. The first failure shows a warning and
        /// returns, leaving the form open and the properties unchanged.
        /// </summary>
        private void Confirmar()
        {
            if (uscFiltro_Filial.Filial == null) { Mensagem.Exibir_Aviso("Selecione a filial."); return; }
            // File.Exists is false for an empty path or a typed path that does not exist on disk.
            if (!System.IO.File.Exists(buttonEdit_Arquivo.Text)) { Mensagem.Exibir_Aviso("Selecione o arquivo a importar."); return; }
            if (dateEdit_Vencimento.EditValue == null) { Mensagem.Exibir_Aviso("Informe o vencimento."); return; }

            Filial_ID = uscFiltro_Filial.Filial.ID;
            Caminho_Arquivo = buttonEdit_Arquivo.Text;
            // Date drops the time, so a value of 14:30 becomes midnight of the same day.
            dVencimento = dateEdit_Vencimento.DateTime.Date;
            // Set before Close so the caller of ShowDialog receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancelar()
        {
            // The properties keep their empty values on cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
