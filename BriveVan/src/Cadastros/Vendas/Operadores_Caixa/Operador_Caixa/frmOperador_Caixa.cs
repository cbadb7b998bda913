// Written from its callers: uscManutencao_Operadores_Caixa opens it as Operador_Caixa.frmOperador_Caixa (new, ID, Carregar,
// ShowDialog == OK, then refocuses the grid on the ID the form holds); the form stands in no part of the first commit. It
// edits BriveVan.Objetos.clsOperador_Caixa, whose key is its employee's: a new operator picks an active employee who is no
// cash operator yet (the employee filter's Nao_Operadores_Caixa_e_Ativos list, as the production operators' form beside it
// does with Nao_Operadores_e_Ativos); an existing one keeps its employee. Fantasia and Habilitado are edited and saved
// through clsOperador_Caixa.Salvar.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Operadores_Caixa.Operador_Caixa
{
    public class frmOperador_Caixa : XtraForm
    {
        public string ID { get; set; } = string.Empty;

        private readonly CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit = new CALTARIXFiltro_Funcionario_searchLookUpEdit();
        private readonly TextEdit textEdit_Fantasia = new TextEdit();
        private readonly CheckEdit checkEdit_Habilitado = new CheckEdit { Checked = true };
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };
        private bool myCarregado;

        public frmOperador_Caixa()
        {
            Text = "Operador de caixa";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(520, 150);

            caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;

            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(tableLayoutPanel_Campos, "Colaborador", caltarixFiltro_Funcionario_searchLookUpEdit);
            Adicionar_Campo(tableLayoutPanel_Campos, "Fantasia", textEdit_Fantasia);
            Adicionar_Campo(tableLayoutPanel_Campos, "Habilitado", checkEdit_Habilitado);

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            // Only a new operator gets the list of employees still free; Carregar fills it for an existing one.
            Shown += (s, e) =>
            {
                if (myCarregado) return;
                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Especial(objConexao, CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp.Nao_Operadores_Caixa_e_Ativos);
                }
                catch (Exception ex)
                {
                    Util.Erros.Processar_Erro(ex);
                }
                finally
                {
                    objConexao?.Fechar();
                }
            };
            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        private static void Adicionar_Campo(TableLayoutPanel objTabela, string sRotulo, Control objEditor)
        {
            objTabela.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            objTabela.Controls.Add(objEditor);
            objEditor.Dock = DockStyle.Fill;
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Carregar_Todos(objConexao);
                caltarixFiltro_Funcionario_searchLookUpEdit.CALTARIX_Controle_SearchLookUpEdit.ReadOnly = true;
                myCarregado = true;

                clsOperador_Caixa o = new clsOperador_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (o.Carregar())
                {
                    caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = o.Funcionario;
                    textEdit_Fantasia.Text = o.Fantasia;
                    checkEdit_Habilitado.Checked = o.Habilitado;
                }
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsOperador_Caixa o = new clsOperador_Caixa(Util.Sessao.Sessao_Atual, objConexao);

                // An existing operator is read first (so Salvar updates it); a new one takes the employee chosen.
                if (!string.IsNullOrWhiteSpace(ID))
                {
                    o.ID = ID;
                    o.Carregar();
                }
                else if (caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario != null)
                {
                    o.Funcionario = caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario;
                }

                o.Fantasia = textEdit_Fantasia.Text.Trim();
                o.Habilitado = checkEdit_Habilitado.Checked;
                o.Salvar();
                ID = o.ID;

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
