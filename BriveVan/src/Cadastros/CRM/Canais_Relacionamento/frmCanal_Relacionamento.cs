// Written from its callers: uscManutencao_Canais_Relacionamento_Sintetico opens it (new, ID, Carregar, ShowDialog == OK to reload
// its grid); the form stands in no part of the first commit. It edits BriveVan.Objetos.clsCRM_Canal (the cana_ records the list
// shows): Carregar reads the record of ID, Salvar writes the fields shown back through clsCRM_Canal.Salvar (a new record when ID
// is empty).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.CRM.Canais_Relacionamento
{
    public class frmCanal_Relacionamento : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();
        private readonly CheckEdit checkEdit_Padrao = new CheckEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmCanal_Relacionamento()
        {
            Text = "Canal de relacionamento";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 200);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Descricao", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Nome);
            textEdit_Nome.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Observacoes", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(memoEdit_Observacoes);
            memoEdit_Observacoes.Dock = DockStyle.Fill;
            memoEdit_Observacoes.Height = 60;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Padrao", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(checkEdit_Padrao);
            checkEdit_Padrao.Dock = DockStyle.Fill;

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
            clsCRM_Canal o = new clsCRM_Canal(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

            // If no row loads, the fields stay blank.
            if (o.Carregar())
            {
                textEdit_Nome.Text = o.Nome ?? string.Empty;
                memoEdit_Observacoes.Text = o.Observacoes ?? string.Empty;
                checkEdit_Padrao.Checked = o.Padrao;
            }

            objConexao.Fechar();
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsCRM_Canal o = new clsCRM_Canal(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // An existing record is read first, so that what this form does not show is saved as it was.
                if (!string.IsNullOrEmpty(ID))
                {
                    o.Carregar();
                }

                o.Nome = textEdit_Nome.Text;
                o.Observacoes = memoEdit_Observacoes.Text;
                o.Padrao = checkEdit_Padrao.Checked;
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
