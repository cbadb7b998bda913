// Written from its callers: uscManutencao_Condicao_Pagamento opens it (new, ID, Carregar, ShowDialog == OK to reload its grid); the form
// stands in no part of the first commit. It edits BriveVan.Objetos.clsCondicao_Pagamento: Carregar reads the record of ID,
// Salvar writes the fields shown back through clsCondicao_Pagamento.Salvar (a new record when ID is empty).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Condicao_Pagamento
{
    public class frmCondicao_Pagamento : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Codigo = new TextEdit();
        private readonly TextEdit textEdit_Tipo = new TextEdit();
        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly SpinEdit spinEdit_Dia_Util = new SpinEdit();
        private readonly TextEdit textEdit_Observacao = new TextEdit();
        private readonly CheckEdit checkEdit_Seguranca = new CheckEdit();
        private readonly SpinEdit spinEdit_Desconto = new SpinEdit();
        private readonly SpinEdit spinEdit_Dia_Ajustado = new SpinEdit();
        private readonly SpinEdit spinEdit_Acrescimo = new SpinEdit();
        private readonly TextEdit textEdit_Desvio_Sigla = new TextEdit();
        private readonly CheckEdit checkEdit_Embutir_IPI = new CheckEdit();
        private readonly CheckEdit checkEdit_Embutir_Frete = new CheckEdit();
        private readonly CheckEdit checkEdit_Embutir_ST = new CheckEdit();
        private readonly CheckEdit checkEdit_Inativo = new CheckEdit();
        private readonly TextEdit textEdit_Serie = new TextEdit();
        private readonly CheckEdit checkEdit_Habilitado_Para_Adiantamentos = new CheckEdit();
        private readonly CheckEdit checkEdit_Disponivel_Compras = new CheckEdit();
        private readonly CheckEdit checkEdit_Disponivel_Vendas = new CheckEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmCondicao_Pagamento()
        {
            Text = "Condição de pagamento";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 564);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Codigo", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Codigo);
            textEdit_Codigo.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Tipo", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Tipo);
            textEdit_Tipo.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Nome", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Nome);
            textEdit_Nome.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Dia Util", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Dia_Util);
            spinEdit_Dia_Util.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Observacao", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Observacao);
            textEdit_Observacao.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Seguranca", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Seguranca);
            checkEdit_Seguranca.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Desconto", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Desconto);
            spinEdit_Desconto.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Dia Ajustado", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Dia_Ajustado);
            spinEdit_Dia_Ajustado.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Acrescimo", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Acrescimo);
            spinEdit_Acrescimo.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Desvio Sigla", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Desvio_Sigla);
            textEdit_Desvio_Sigla.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Embutir IPI", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Embutir_IPI);
            checkEdit_Embutir_IPI.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Embutir Frete", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Embutir_Frete);
            checkEdit_Embutir_Frete.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Embutir ST", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Embutir_ST);
            checkEdit_Embutir_ST.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Inativo", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Inativo);
            checkEdit_Inativo.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Serie", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Serie);
            textEdit_Serie.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Habilitado Para Adiantamentos", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Habilitado_Para_Adiantamentos);
            checkEdit_Habilitado_Para_Adiantamentos.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Disponivel Compras", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Disponivel_Compras);
            checkEdit_Disponivel_Compras.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Disponivel Vendas", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Disponivel_Vendas);
            checkEdit_Disponivel_Vendas.Dock = DockStyle.Fill;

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
            clsCondicao_Pagamento o = new clsCondicao_Pagamento(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

            // If no row loads, the fields stay blank.
            if (o.Carregar())
            {
                textEdit_Codigo.Text = o.Codigo ?? string.Empty;
                textEdit_Tipo.Text = o.Tipo ?? string.Empty;
                textEdit_Nome.Text = o.Nome ?? string.Empty;
                spinEdit_Dia_Util.Value = o.Dia_Util;
                textEdit_Observacao.Text = o.Observacao ?? string.Empty;
                checkEdit_Seguranca.Checked = o.Seguranca;
                spinEdit_Desconto.Value = o.Desconto;
                spinEdit_Dia_Ajustado.Value = o.Dia_Ajustado;
                spinEdit_Acrescimo.Value = o.Acrescimo;
                textEdit_Desvio_Sigla.Text = o.Desvio_Sigla ?? string.Empty;
                checkEdit_Embutir_IPI.Checked = o.Embutir_IPI;
                checkEdit_Embutir_Frete.Checked = o.Embutir_Frete;
                checkEdit_Embutir_ST.Checked = o.Embutir_ST;
                checkEdit_Inativo.Checked = o.Inativo;
                textEdit_Serie.Text = o.Serie ?? string.Empty;
                checkEdit_Habilitado_Para_Adiantamentos.Checked = o.Habilitado_Para_Adiantamentos;
                checkEdit_Disponivel_Compras.Checked = o.Disponivel_Compras;
                checkEdit_Disponivel_Vendas.Checked = o.Disponivel_Vendas;
            }

            objConexao.Fechar();
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCondicao_Pagamento o = new clsCondicao_Pagamento(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // An existing record is read first, so that what this form does not show is saved as it was.
                if (!string.IsNullOrEmpty(ID))
                {
                    o.Carregar();
                }

                o.Codigo = textEdit_Codigo.Text;
                o.Tipo = textEdit_Tipo.Text;
                o.Nome = textEdit_Nome.Text;
                o.Dia_Util = (int)spinEdit_Dia_Util.Value;
                o.Observacao = textEdit_Observacao.Text;
                o.Seguranca = checkEdit_Seguranca.Checked;
                o.Desconto = spinEdit_Desconto.Value;
                o.Dia_Ajustado = (int)spinEdit_Dia_Ajustado.Value;
                o.Acrescimo = spinEdit_Acrescimo.Value;
                o.Desvio_Sigla = textEdit_Desvio_Sigla.Text;
                o.Embutir_IPI = checkEdit_Embutir_IPI.Checked;
                o.Embutir_Frete = checkEdit_Embutir_Frete.Checked;
                o.Embutir_ST = checkEdit_Embutir_ST.Checked;
                o.Inativo = checkEdit_Inativo.Checked;
                o.Serie = textEdit_Serie.Text;
                o.Habilitado_Para_Adiantamentos = checkEdit_Habilitado_Para_Adiantamentos.Checked;
                o.Disponivel_Compras = checkEdit_Disponivel_Compras.Checked;
                o.Disponivel_Vendas = checkEdit_Disponivel_Vendas.Checked;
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
