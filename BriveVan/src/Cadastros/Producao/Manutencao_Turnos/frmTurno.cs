// Written from its callers: uscManutencao_Turnos opens it (new, ID, Carregar, ShowDialog == OK to reload its grid); the form
// stands in no part of the first commit. It edits BriveVan.Objetos.clsTurno: Carregar reads the record of ID,
// Salvar writes the fields shown back through clsTurno.Salvar (a new record when ID is empty).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Producao.Manutencao_Turnos
{
    public class frmTurno : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly TextEdit textEdit_Nome = new TextEdit();
        private readonly TimeEdit timeEdit_Hora_Inicial = new TimeEdit();
        private readonly TimeEdit timeEdit_Hora_Final = new TimeEdit();
        private readonly SpinEdit spinEdit_Dia_Final = new SpinEdit();
        private readonly SpinEdit spinEdit_Disponibilidade = new SpinEdit();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmTurno()
        {
            Text = "Turno";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 200);

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Nome", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(textEdit_Nome);
            textEdit_Nome.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Hora Inicial", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(timeEdit_Hora_Inicial);
            timeEdit_Hora_Inicial.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Hora Final", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(timeEdit_Hora_Final);
            timeEdit_Hora_Final.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Dia Final", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Dia_Final);
            spinEdit_Dia_Final.Dock = DockStyle.Fill;
            tableLayoutPanel_Campos.Controls.Add(new Label { Text = "Disponibilidade", AutoSize = true, Anchor = AnchorStyles.Left });
            tableLayoutPanel_Campos.Controls.Add(spinEdit_Disponibilidade);
            spinEdit_Disponibilidade.Dock = DockStyle.Fill;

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
            clsTurno o = new clsTurno(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

            // If no row loads, the fields stay blank.
            if (o.Carregar())
            {
                textEdit_Nome.Text = o.Nome ?? string.Empty;
                timeEdit_Hora_Inicial.Time = o.Hora_Inicial;
                timeEdit_Hora_Final.Time = o.Hora_Final;
                spinEdit_Dia_Final.Value = o.Dia_Final;
                spinEdit_Disponibilidade.Value = o.Disponibilidade;
            }

            objConexao.Fechar();
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsTurno o = new clsTurno(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // An existing record is read first, so that what this form does not show is saved as it was.
                if (!string.IsNullOrEmpty(ID))
                {
                    o.Carregar();
                }

                o.Nome = textEdit_Nome.Text;
                o.Hora_Inicial = timeEdit_Hora_Inicial.Time;
                o.Hora_Final = timeEdit_Hora_Final.Time;
                o.Dia_Final = (int)spinEdit_Dia_Final.Value;
                o.Disponibilidade = (int)spinEdit_Disponibilidade.Value;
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
