// Written from its callers: uscManutencao_Tipo_Fornecedor opens it (new, ID, Carregar, ShowDialog == OK to reload its grid); the form
// stands in no part of the first commit. It edits BriveVan.Objetos.clsTipo_Fornecedor: Carregar reads the record of ID,
// Salvar writes the fields shown back through clsTipo_Fornecedor.Salvar (a new record when ID is empty).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Materiais.Manutencao_Tipos_Fornecedor
{
    public class frmTipo_Fornecedor : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Codigo = new TextEdit();
        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Cnpj_Cpf = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Ie_Rg = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Endereco = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Cidade = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Estado = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Telefone = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Ramo_Atividade = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Data_Nascimento = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Email_Comercial = new CheckEdit();
        private readonly CheckEdit checkEdit_Obrigatorio_Email_NFe = new CheckEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmTipo_Fornecedor()
        {
            Text = "Tipo de fornecedor";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 396);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Codigo", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Codigo);
            textEdit_Codigo.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Nome", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Nome);
            textEdit_Nome.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Cnpj Cpf", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Cnpj_Cpf);
            checkEdit_Obrigatorio_Cnpj_Cpf.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Ie Rg", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Ie_Rg);
            checkEdit_Obrigatorio_Ie_Rg.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Endereco", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Endereco);
            checkEdit_Obrigatorio_Endereco.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Cidade", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Cidade);
            checkEdit_Obrigatorio_Cidade.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Estado", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Estado);
            checkEdit_Obrigatorio_Estado.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Telefone", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Telefone);
            checkEdit_Obrigatorio_Telefone.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Ramo Atividade", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Ramo_Atividade);
            checkEdit_Obrigatorio_Ramo_Atividade.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Data Nascimento", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Data_Nascimento);
            checkEdit_Obrigatorio_Data_Nascimento.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Email Comercial", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Email_Comercial);
            checkEdit_Obrigatorio_Email_Comercial.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Obrigatorio Email NFe", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Obrigatorio_Email_NFe);
            checkEdit_Obrigatorio_Email_NFe.Dock = DockStyle.Fill;

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            clsTipo_Fornecedor o = new clsTipo_Fornecedor(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

            // If no row loads, the fields stay blank.
            if (o.Carregar())
            {
                textEdit_Codigo.Text = o.Codigo ?? string.Empty;
                textEdit_Nome.Text = o.Nome ?? string.Empty;
                checkEdit_Obrigatorio_Cnpj_Cpf.Checked = o.Obrigatorio_Cnpj_Cpf;
                checkEdit_Obrigatorio_Ie_Rg.Checked = o.Obrigatorio_Ie_Rg;
                checkEdit_Obrigatorio_Endereco.Checked = o.Obrigatorio_Endereco;
                checkEdit_Obrigatorio_Cidade.Checked = o.Obrigatorio_Cidade;
                checkEdit_Obrigatorio_Estado.Checked = o.Obrigatorio_Estado;
                checkEdit_Obrigatorio_Telefone.Checked = o.Obrigatorio_Telefone;
                checkEdit_Obrigatorio_Ramo_Atividade.Checked = o.Obrigatorio_Ramo_Atividade;
                checkEdit_Obrigatorio_Data_Nascimento.Checked = o.Obrigatorio_Data_Nascimento;
                checkEdit_Obrigatorio_Email_Comercial.Checked = o.Obrigatorio_Email_Comercial;
                checkEdit_Obrigatorio_Email_NFe.Checked = o.Obrigatorio_Email_NFe;
            }

            objConexao.Fechar();
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsTipo_Fornecedor o = new clsTipo_Fornecedor(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // An existing record is read first, so that what this form does not show is saved as it was.
                if (!string.IsNullOrEmpty(ID))
                {
                    o.Carregar();
                }

                o.Codigo = textEdit_Codigo.Text;
                o.Nome = textEdit_Nome.Text;
                o.Obrigatorio_Cnpj_Cpf = checkEdit_Obrigatorio_Cnpj_Cpf.Checked;
                o.Obrigatorio_Ie_Rg = checkEdit_Obrigatorio_Ie_Rg.Checked;
                o.Obrigatorio_Endereco = checkEdit_Obrigatorio_Endereco.Checked;
                o.Obrigatorio_Cidade = checkEdit_Obrigatorio_Cidade.Checked;
                o.Obrigatorio_Estado = checkEdit_Obrigatorio_Estado.Checked;
                o.Obrigatorio_Telefone = checkEdit_Obrigatorio_Telefone.Checked;
                o.Obrigatorio_Ramo_Atividade = checkEdit_Obrigatorio_Ramo_Atividade.Checked;
                o.Obrigatorio_Data_Nascimento = checkEdit_Obrigatorio_Data_Nascimento.Checked;
                o.Obrigatorio_Email_Comercial = checkEdit_Obrigatorio_Email_Comercial.Checked;
                o.Obrigatorio_Email_NFe = checkEdit_Obrigatorio_Email_NFe.Checked;
                o.Salvar();

                // OK only after Salvar returns: a failed save leaves the dialog open and the grid as it was.
                DialogResult = DialogResult.OK;
                Close();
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
