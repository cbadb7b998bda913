/*
 * Lays out the customer's billing fields as label and editor pairs stacked down the control, and
 * copies them between those editors and the clsCliente given through Cliente. Carregar fills the
 * editors from the object. Salvar writes them back, converting the price list number and billing
 * days to int. Limpar empties the text boxes and sets the numbers to zero. Cliente must be set
 * before Carregar or Salvar, because both read myCliente. Preencher_Email_NFe changes only the
 * NF-e box, so its value reaches the object on the next Salvar.
 */
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// "Vendas / Faturamento" section of the customer register: invoice and billing e-mails, default price list,
    /// financial discount and best billing days (the withholdings stand in uscCad_Cliente_Fixo, the certificate in
    /// uscCad_Cliente_Qualidade).
    /// </summary>
    public class uscCad_Cliente_Vendas_Faturamento : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Cliente
    {
        /// <summary>
        /// Null until Cliente is set. Carregar and Salvar dereference it without a check.
        /// </summary>
        private clsCliente myCliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_Nfe = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Email_Nfe" };
        private DevExpress.XtraEditors.TextEdit textEdit_Email_Cobranca = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Email_Cobranca" };
        /// <summary>
        /// The spin editors hold decimal values, and the three whole-number fields are cast to int
        /// in Salvar.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit_Lista_Preco_Padrao_Numero = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Lista_Preco_Padrao_Numero" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Desconto_Financeiro_Percentual = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Desconto_Financeiro_Percentual" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Melhor_Dia_Faturamento_Inicio = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Melhor_Dia_Faturamento_Inicio" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Melhor_Dia_Faturamento_Fim = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Melhor_Dia_Faturamento_Fim" };

        public clsCliente Cliente { set { myCliente = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }

        public uscCad_Cliente_Vendas_Faturamento()
        {
            Dock = DockStyle.Fill;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(spinEdit_Melhor_Dia_Faturamento_Fim);
            Controls.Add(new Label { Text = "Melhor dia de faturamento: fim", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Melhor_Dia_Faturamento_Inicio);
            Controls.Add(new Label { Text = "Melhor dia de faturamento: início", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Desconto_Financeiro_Percentual);
            Controls.Add(new Label { Text = "Desconto financeiro (%)", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Lista_Preco_Padrao_Numero);
            Controls.Add(new Label { Text = "Lista de preço padrão", Dock = DockStyle.Top });
            Controls.Add(textEdit_Email_Cobranca);
            Controls.Add(new Label { Text = "E-mail de cobrança", Dock = DockStyle.Top });
            Controls.Add(textEdit_Email_Nfe);
            // Added last, so this label ends up at the top of the control.
            Controls.Add(new Label { Text = "E-mail da NF-e", Dock = DockStyle.Top });
        }

        /// <summary>Fills the NF-e e-mail (the customer register copies it from a supplier with the same document).</summary>
        public void Preencher_Email_NFe(string sEmail)
        {
            // A later Carregar replaces this text with the object's Email_Nfe.
            textEdit_Email_Nfe.Text = sEmail;
        }

        public void Carregar()
        {
            textEdit_Email_Nfe.Text = myCliente.Email_Nfe;
            textEdit_Email_Cobranca.Text = myCliente.Email_Cobranca;
            // The object's values are assigned straight to each editor's decimal Value.
            spinEdit_Lista_Preco_Padrao_Numero.Value = myCliente.Lista_Preco_Padrao_Numero;
            spinEdit_Desconto_Financeiro_Percentual.Value = myCliente.Desconto_Financeiro_Percentual;
            spinEdit_Melhor_Dia_Faturamento_Inicio.Value = myCliente.Melhor_Dia_Faturamento_Inicio;
            spinEdit_Melhor_Dia_Faturamento_Fim.Value = myCliente.Melhor_Dia_Faturamento_Fim;
        }

        public void Limpar()
        {
            textEdit_Email_Nfe.Text = string.Empty;
            textEdit_Email_Cobranca.Text = string.Empty;
            // Zero is the cleared state for the numeric fields, so a cleared form saves zeros
            // rather than blanks.
            spinEdit_Lista_Preco_Padrao_Numero.Value = 0;
            spinEdit_Desconto_Financeiro_Percentual.Value = 0;
            spinEdit_Melhor_Dia_Faturamento_Inicio.Value = 0;
            spinEdit_Melhor_Dia_Faturamento_Fim.Value = 0;
        }

        public void Salvar()
        {
            myCliente.Email_Nfe = textEdit_Email_Nfe.Text;
            myCliente.Email_Cobranca = textEdit_Email_Cobranca.Text;
            // The cast drops any fraction toward zero, so 3.9 becomes 3.
            myCliente.Lista_Preco_Padrao_Numero = (int)spinEdit_Lista_Preco_Padrao_Numero.Value;
            // Kept as decimal with no cast, so a percentage such as 2.5 is saved as entered.
            myCliente.Desconto_Financeiro_Percentual = spinEdit_Desconto_Financeiro_Percentual.Value;
            // Start and end are saved as they stand; nothing here relates one to the other.
            myCliente.Melhor_Dia_Faturamento_Inicio = (int)spinEdit_Melhor_Dia_Faturamento_Inicio.Value;
            myCliente.Melhor_Dia_Faturamento_Fim = (int)spinEdit_Melhor_Dia_Faturamento_Fim.Value;
        }

        /// <summary>
        /// Nothing to check here.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
