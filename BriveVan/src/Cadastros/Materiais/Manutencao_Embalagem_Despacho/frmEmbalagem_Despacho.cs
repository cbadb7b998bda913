// Written from its callers: uscManutencao_Embalagem_Despacho_Sintetico opens it (new, ID, Carregar, ShowDialog == OK to reload its grid); the form
// stands in no part of the first commit. It edits BriveVan.Objetos.clsEmbalagem_Despacho: Carregar reads the record of ID,
// Salvar writes the fields shown back through clsEmbalagem_Despacho.Salvar (a new record when ID is empty).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Materiais.Manutencao_Embalagem_Despacho
{
    public class frmEmbalagem_Despacho : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Descricao = new TextEdit();
        private readonly SpinEdit spinEdit_Peso_Vazio = new SpinEdit();
        private readonly SpinEdit spinEdit_Peso_Capacidade_Maxima = new SpinEdit();
        private readonly TextEdit textEdit_Observacoes = new TextEdit();
        private readonly SpinEdit spinEdit_Altura = new SpinEdit();
        private readonly SpinEdit spinEdit_Largura = new SpinEdit();
        private readonly SpinEdit spinEdit_Comprimento = new SpinEdit();
        private readonly TextEdit textEdit_Dimensoes = new TextEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmEmbalagem_Despacho()
        {
            Text = "Embalagem de despacho";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 284);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Descricao", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Descricao);
            textEdit_Descricao.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Peso Vazio", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Peso_Vazio);
            spinEdit_Peso_Vazio.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Peso Capacidade Maxima", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Peso_Capacidade_Maxima);
            spinEdit_Peso_Capacidade_Maxima.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Observacoes", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Observacoes);
            textEdit_Observacoes.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Altura", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Altura);
            spinEdit_Altura.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Largura", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Largura);
            spinEdit_Largura.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Comprimento", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Comprimento);
            spinEdit_Comprimento.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Dimensoes", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Dimensoes);
            textEdit_Dimensoes.Dock = DockStyle.Fill;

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
            clsEmbalagem_Despacho o = new clsEmbalagem_Despacho(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

            // If no row loads, the fields stay blank.
            if (o.Carregar())
            {
                textEdit_Descricao.Text = o.Descricao ?? string.Empty;
                spinEdit_Peso_Vazio.Value = o.Peso_Vazio;
                spinEdit_Peso_Capacidade_Maxima.Value = o.Peso_Capacidade_Maxima;
                textEdit_Observacoes.Text = o.Observacoes ?? string.Empty;
                spinEdit_Altura.Value = o.Altura;
                spinEdit_Largura.Value = o.Largura;
                spinEdit_Comprimento.Value = o.Comprimento;
                textEdit_Dimensoes.Text = o.Dimensoes ?? string.Empty;
            }

            objConexao.Fechar();
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsEmbalagem_Despacho o = new clsEmbalagem_Despacho(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // An existing record is read first, so that what this form does not show is saved as it was.
                if (!string.IsNullOrEmpty(ID))
                {
                    o.Carregar();
                }

                o.Descricao = textEdit_Descricao.Text;
                o.Peso_Vazio = spinEdit_Peso_Vazio.Value;
                o.Peso_Capacidade_Maxima = spinEdit_Peso_Capacidade_Maxima.Value;
                o.Observacoes = textEdit_Observacoes.Text;
                o.Altura = spinEdit_Altura.Value;
                o.Largura = spinEdit_Largura.Value;
                o.Comprimento = spinEdit_Comprimento.Value;
                o.Dimensoes = textEdit_Dimensoes.Text;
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
