using System.Windows.Forms;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// Dialog of one additional customer address (uscCad_Cliente_Enderecos: add and change): its
    /// identification, the CNPJ/CPF it belongs to and the address itself. The caller reads the fields
    /// when the dialog closes with OK.
    /// </summary>
    public class frmCad_Cliente_Endereco : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.TextEdit textEdit_Identificacao = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Identificacao" };
        private DevExpress.XtraEditors.TextEdit textEdit_CNPJ_CPF = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_CNPJ_CPF" };
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK = new DevExpress.XtraEditors.SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        /// <summary>
        /// The address editor of the dialog; the caller fills and reads its fields directly.
        /// </summary>
        public Componentes.CALTARIXEndereco_Completo Endereco { get; } = new Componentes.CALTARIXEndereco_Completo { Dock = DockStyle.Top, Name = "caltarixEndereco_Completo" };

        public string Identificacao { get => textEdit_Identificacao.Text.Trim(); set => textEdit_Identificacao.Text = value; }

        public string CNPJ_CPF { get => textEdit_CNPJ_CPF.Text.Trim(); set => textEdit_CNPJ_CPF.Text = value; }

        public frmCad_Cliente_Endereco()
        {
            Text = "Endereço";
            Name = "frmCad_Cliente_Endereco";
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(10);
            AutoSize = true;

            Panel panel_Botoes = new Panel { Dock = DockStyle.Bottom, Height = 26 };
            panel_Botoes.Controls.Add(simpleButton_OK);
            panel_Botoes.Controls.Add(simpleButton_Cancelar);
            Controls.Add(Endereco);
            Controls.Add(textEdit_CNPJ_CPF);
            Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = "CNPJ/CPF:", Dock = DockStyle.Top });
            Controls.Add(textEdit_Identificacao);
            Controls.Add(new DevExpress.XtraEditors.LabelControl { Text = "Identificação:", Dock = DockStyle.Top });
            Controls.Add(panel_Botoes);
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancelar;
        }
    }
}
