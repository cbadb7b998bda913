// Written from its callers: uscManutencao_Tipo_Pedido_Venda_Sintetico opens it (new, ID, Carregar, ShowDialog == OK to reload its grid); the form
// stands in no part of the first commit. It edits BriveVan.Objetos.clsTipo_Pedido_Venda: Carregar reads the record of ID,
// Salvar writes the fields shown back through clsTipo_Pedido_Venda.Salvar (a new record when ID is empty).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Tipo_Pedido
{
    public class frmTipo_Pedido_Venda : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly SpinEdit spinEdit_Cor = new SpinEdit();
        private readonly SpinEdit spinEdit_Entrega_Padrao_Dias = new SpinEdit();
        private readonly CheckEdit checkEdit_Posicao_Default = new CheckEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmTipo_Pedido_Venda()
        {
            Text = "Tipo de pedido de venda";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 172);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Nome", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Nome);
            textEdit_Nome.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Cor", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Cor);
            spinEdit_Cor.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Entrega Padrao Dias", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Entrega_Padrao_Dias);
            spinEdit_Entrega_Padrao_Dias.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Posicao Default", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Posicao_Default);
            checkEdit_Posicao_Default.Dock = DockStyle.Fill;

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
            clsTipo_Pedido_Venda o = new clsTipo_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

            // If no row loads, the fields stay blank.
            if (o.Carregar())
            {
                textEdit_Nome.Text = o.Nome ?? string.Empty;
                spinEdit_Cor.Value = o.Cor;
                spinEdit_Entrega_Padrao_Dias.Value = o.Entrega_Padrao_Dias;
                checkEdit_Posicao_Default.Checked = o.Posicao_Default;
            }

            objConexao.Fechar();
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsTipo_Pedido_Venda o = new clsTipo_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // An existing record is read first, so that what this form does not show is saved as it was.
                if (!string.IsNullOrEmpty(ID))
                {
                    o.Carregar();
                }

                o.Nome = textEdit_Nome.Text;
                o.Cor = spinEdit_Cor.Value;
                o.Entrega_Padrao_Dias = spinEdit_Entrega_Padrao_Dias.Value;
                o.Posicao_Default = checkEdit_Posicao_Default.Checked;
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
