// Written from its caller (Faturamento\Invoice\frmInvoice: "edit" sets ID then Carregar, "new" hands the customer to
// Carregar_Cliente; both build it with (false, false) and reload the contact lookups on OK): one contact (clsContato):
// name, position, department, phone and extension, mobile, e-mail, notes, inactive; a new one is tied to the customer
// given. Saved through clsContato.Salvar; read-only shows it without saving.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.CRM.Manutencao_Contatos
{
    public class frmContato : XtraForm
    {
        /// <summary>
        /// Besides hiding Salvar, this flag is checked again in the save handler.
        /// </summary>
        private readonly bool mySomente_Leitura;
        private clsCliente myCliente = null;

        /// <summary>The contact (ID); empty for a new one.</summary>
        public string ID { get; set; } = string.Empty;

        private LabelControl labelControl_Cliente;
        private TextEdit textEdit_Nome;
        private TextEdit textEdit_Cargo;
        private TextEdit textEdit_Departamento;
        private TextEdit textEdit_Telefone;
        private TextEdit textEdit_Telefone_Ramal;
        private TextEdit textEdit_Celular;
        private TextEdit textEdit_Email;
        private MemoEdit memoEdit_Observacoes;
        private CheckEdit checkEdit_Inativo;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        public frmContato(bool bNovo, bool bSomente_Leitura)
        {
            mySomente_Leitura = bSomente_Leitura;
            InitializeComponent();
            Text = bNovo ? "Novo Contato" : "Contato";
            // Only the form's direct children are visited. Every editor is added straight to the
            // form by Linha, so all of them become read-only. The Text set above also replaces the
            // "Contato" title that InitializeComponent sets.
            foreach (Control objControle in Controls)
                if (objControle is BaseEdit objEdit) objEdit.Properties.ReadOnly = bSomente_Leitura;
            simpleButton_Salvar.Visible = !bSomente_Leitura;
        }

        /// <summary>The contact is registered for objCliente.</summary>
        public void Carregar_Cliente(clsCliente objCliente)
        {
            myCliente = objCliente;
            // A null objCliente throws here.
            labelControl_Cliente.Text = "Cliente: " + objCliente.Codigo + " - " + objCliente.Fantasia;
        }

        /// <summary>Loads the contact ID into the fields.</summary>
        public void Carregar()
        {
            // Each load opens its own connection, and finally closes it even when Carregar returns
            // false early or throws.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsContato objContato = new clsContato(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                // If the contact is not found, the fields stay empty and no message is shown.
                if (!objContato.Carregar()) return;
                textEdit_Nome.Text = objContato.Nome;
                textEdit_Cargo.Text = objContato.Cargo;
                textEdit_Departamento.Text = objContato.Departamento;
                textEdit_Telefone.Text = objContato.Tefefone;
                textEdit_Telefone_Ramal.Text = objContato.Telefone_Ramal;
                textEdit_Celular.Text = objContato.Celular;
                textEdit_Email.Text = objContato.Email;
                memoEdit_Observacoes.Text = objContato.Observacoes;
                checkEdit_Inativo.Checked = objContato.Inativo;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            if (mySomente_Leitura) return;
            // A name made only of spaces is rejected as well, and the form stays open for
            // correction.
            if (textEdit_Nome.Text.Trim() == string.Empty)
            {
                Mensagem.Exibir_Aviso("Informe o nome do contato.", this);
                return;
            }
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsContato objContato = new clsContato(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                // A saved contact is read first, so the fields this form does not show keep their values.
                if (!string.IsNullOrWhiteSpace(ID)) objContato.Carregar();
                else if (myCliente != null) objContato.Cliente = myCliente;
                // Every text is trimmed before saving, so " 1234 " is stored as "1234". A new
                // contact gets Cliente only when Carregar_Cliente was called first.
                objContato.Nome = textEdit_Nome.Text.Trim();
                objContato.Cargo = textEdit_Cargo.Text.Trim();
                objContato.Departamento = textEdit_Departamento.Text.Trim();
                objContato.Tefefone = textEdit_Telefone.Text.Trim();
                objContato.Telefone_Ramal = textEdit_Telefone_Ramal.Text.Trim();
                objContato.Celular = textEdit_Celular.Text.Trim();
                objContato.Email = textEdit_Email.Text.Trim();
                objContato.Observacoes = memoEdit_Observacoes.Text.Trim();
                objContato.Inativo = checkEdit_Inativo.Checked;
                objContato.Salvar();
                // A new contact's ID is copied back here so the caller can read it after OK.
                ID = objContato.ID;
            }
            catch (Exception ex)
            {
                // On failure the error is handled, the return skips the OK result so the form
                // stays open, and finally still closes the connection.
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                objConexao.Fechar();
            }
            // This is reached only after a successful save.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Linha puts each label at x=12 and its control at x=110, then moves y down by the control
        /// height plus 8. Example: y starts at 34; seven 20-pixel rows bring it to 230, the memo to
        /// 298 and the checkbox to 326. The buttons go at y=326 and the client height becomes 361.
        /// Fechar is also the CancelButton, so Esc closes the form with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Cliente = new LabelControl();
            this.textEdit_Nome = new TextEdit();
            this.textEdit_Cargo = new TextEdit();
            this.textEdit_Departamento = new TextEdit();
            this.textEdit_Telefone = new TextEdit();
            this.textEdit_Telefone_Ramal = new TextEdit();
            this.textEdit_Celular = new TextEdit();
            this.textEdit_Email = new TextEdit();
            this.memoEdit_Observacoes = new MemoEdit();
            this.checkEdit_Inativo = new CheckEdit();
            this.simpleButton_Salvar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            this.labelControl_Cliente.Location = new Point(110, 12);
            this.Controls.Add(this.labelControl_Cliente);
            int y = 34;
            void Linha(string texto, Control controle, int altura)
            {
                this.Controls.Add(new LabelControl { Text = texto, Location = new Point(12, y + 3) });
                controle.Location = new Point(110, y);
                controle.Size = new Size(340, altura);
                this.Controls.Add(controle);
                y += altura + 8;
            }
            Linha("Nome:", this.textEdit_Nome, 20);
            Linha("Cargo:", this.textEdit_Cargo, 20);
            Linha("Departamento:", this.textEdit_Departamento, 20);
            Linha("Telefone:", this.textEdit_Telefone, 20);
            Linha("Ramal:", this.textEdit_Telefone_Ramal, 20);
            Linha("Celular:", this.textEdit_Celular, 20);
            Linha("E-mail:", this.textEdit_Email, 20);
            Linha("Observações:", this.memoEdit_Observacoes, 60);
            this.checkEdit_Inativo.Properties.Caption = "Inativo";
            Linha(string.Empty, this.checkEdit_Inativo, 20);
            this.simpleButton_Salvar.Location = new Point(294, y);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new Size(75, 23);
            this.simpleButton_Salvar.Text = "Salvar";
            this.simpleButton_Salvar.Click += new EventHandler(this.SimpleButton_Salvar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(375, y);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(462, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContato";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Contato";
            this.ResumeLayout(false);
        }
    }
}
