// Written from its callers: uscManutencao_Plano_Contas_Sintetico opens it to add an account (new, Novo(parent group, nature),
// ShowDialog == OK to reload its tree) and to detail one (new, ID, Carregar, ShowDialog == OK or Grupo_Alterado to reload);
// the form stands in no part of the first commit. It edits BriveVan.Objetos.clsConta_Fluxo_Caixa: Carregar reads the
// account of ID, Salvar writes the fields shown back through clsConta_Fluxo_Caixa.Salvar (a new account in the parent
// group when ID is empty). An existing account changes group through frmMover_Conta_Plano_Conta, which sets Grupo_Alterado.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{
    public class frmPlano_Conta : XtraForm
    {
        /// <summary>
        /// Empty means a new account. Salvar replaces it with the saved ID, so after OK the caller
        /// can read the ID of a just-created account.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        /// <summary>True once the account was moved to another group from here (the move is saved at once).</summary>
        public bool Grupo_Alterado { get; private set; }

        /// <summary>
        /// Set only by Novo and read only by Salvar for a new account; an existing account keeps
        /// the group it loads with.
        /// </summary>
        private clsGrupo_Conta_Fluxo_Caixa myGrupo_Pai;
        /// <summary>
        /// Fallback nature for Salvar when the radio group has no selection. Novo sets it from the
        /// parent group, and Carregar sets it from the stored account.
        /// </summary>
        private clsConta_Fluxo_Caixa.eNatureza myNatureza;

        private readonly TextEdit textEdit_Codigo = new TextEdit();
        private readonly TextEdit textEdit_Grupo = new TextEdit();
        private readonly TextEdit textEdit_Descricao = new TextEdit();
        private readonly TextEdit textEdit_Classificacao = new TextEdit();
        private readonly RadioGroup radioGroup_Natureza = new RadioGroup();
        private readonly TextEdit textEdit_Conta_Contabil = new TextEdit();
        private readonly ComboBoxEdit comboBoxEdit_Recorrencia = new ComboBoxEdit();
        private readonly ComboBoxEdit comboBoxEdit_Variacao = new ComboBoxEdit();
        private readonly CheckEdit checkEdit_Ignorar_Processo_Fluxo_Caixa = new CheckEdit();
        private readonly CheckEdit checkEdit_Contrapartida_Pagar = new CheckEdit();
        private readonly CheckEdit checkEdit_Inativo = new CheckEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();
        /// <summary>
        /// Mover needs an existing ID, so this button stays disabled until Carregar loads a row.
        /// </summary>
        private readonly SimpleButton simpleButton_Mover = new SimpleButton { Text = "Mover de grupo" };
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmPlano_Conta()
        {
            Text = "Conta do plano de contas";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(460, 420);

            // Code comes from the stored record, and the group changes only through Mover, so
            // neither is typed here.
            textEdit_Codigo.ReadOnly = true;
            textEdit_Grupo.ReadOnly = true;
            // Each item carries the enum value itself, so EditValue can be pattern-matched back to
            // eNatureza in Salvar.
            radioGroup_Natureza.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(clsConta_Fluxo_Caixa.eNatureza.Ingresso, "Ingresso"));
            radioGroup_Natureza.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(clsConta_Fluxo_Caixa.eNatureza.Desembolso, "Desembolso"));
            // With the text editor disabled, only list entries can be picked. The Nao_Especificado
            // defaults below mean the casts in Salvar always find an enum value, even for a new
            // account that Carregar never filled.
            comboBoxEdit_Recorrencia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Recorrencia.Properties.Items.AddRange(Enum.GetValues(typeof(clsConta_Fluxo_Caixa.eRecorrencia)));
            comboBoxEdit_Variacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Variacao.Properties.Items.AddRange(Enum.GetValues(typeof(clsConta_Fluxo_Caixa.eVariacao)));
            comboBoxEdit_Recorrencia.EditValue = clsConta_Fluxo_Caixa.eRecorrencia.Nao_Especificado;
            comboBoxEdit_Variacao.EditValue = clsConta_Fluxo_Caixa.eVariacao.Nao_Especificado;
            simpleButton_Mover.Enabled = false;

            // Column one holds the labels at 170 pixels, and column two gives each editor the
            // remaining width.
            TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8) };
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each call fills one row, so the order of these calls is the order of the fields on
            // screen.
            Adicionar_Campo(tableLayoutPanel_Campos, "Codigo", textEdit_Codigo);
            Adicionar_Campo(tableLayoutPanel_Campos, "Grupo", textEdit_Grupo);
            Adicionar_Campo(tableLayoutPanel_Campos, "Descricao", textEdit_Descricao);
            Adicionar_Campo(tableLayoutPanel_Campos, "Classificacao", textEdit_Classificacao);
            Adicionar_Campo(tableLayoutPanel_Campos, "Natureza", radioGroup_Natureza);
            radioGroup_Natureza.Height = 50;
            Adicionar_Campo(tableLayoutPanel_Campos, "Conta contabil", textEdit_Conta_Contabil);
            Adicionar_Campo(tableLayoutPanel_Campos, "Recorrencia", comboBoxEdit_Recorrencia);
            Adicionar_Campo(tableLayoutPanel_Campos, "Variacao", comboBoxEdit_Variacao);
            Adicionar_Campo(tableLayoutPanel_Campos, "Ignorar fluxo de caixa", checkEdit_Ignorar_Processo_Fluxo_Caixa);
            Adicionar_Campo(tableLayoutPanel_Campos, "Contrapartida a pagar", checkEdit_Contrapartida_Pagar);
            Adicionar_Campo(tableLayoutPanel_Campos, "Inativo", checkEdit_Inativo);
            Adicionar_Campo(tableLayoutPanel_Campos, "Observacoes", memoEdit_Observacoes);
            memoEdit_Observacoes.Height = 60;

            // Right-to-left flow puts the first button added at the far right: Cancelar, then
            // Salvar, then Mover.
            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Mover);
            // The fill panel is added before the bottom panel so the buttons claim their strip
            // first and the fields never run under them.
            Controls.Add(tableLayoutPanel_Campos);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Mover.Click += (s, e) => Mover();
            simpleButton_Salvar.Click += (s, e) => Salvar();
            // Cancel discards only unsaved edits. A move done through Mover is already saved, and
            // Grupo_Alterado still reports it.
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        /// <summary>
        /// Adds a label and then its editor, which is exactly one row of the two-column table.
        /// </summary>
        private static void Adicionar_Campo(TableLayoutPanel objTabela, string sRotulo, Control objEditor)
        {
            objTabela.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            objTabela.Controls.Add(objEditor);
            objEditor.Dock = DockStyle.Fill;
        }

        /// <summary>A new account under grupo_pai (null: none). A nature given is fixed; Indefinido leaves the choice to the user.</summary>
        public void Novo(clsGrupo_Conta_Fluxo_Caixa grupo_pai, clsGrupo_Conta_Fluxo_Caixa.eNatureza natureza)
        {
            ID = string.Empty;
            myGrupo_Pai = grupo_pai;
            // Converts the group nature to the account nature through its number, so it relies on
            // both enums giving the same number to the same nature.
            myNatureza = (clsConta_Fluxo_Caixa.eNatureza)(int)natureza;
            // Indefinido shows no selection and leaves the choice open; any other nature is shown
            // and locked.
            radioGroup_Natureza.EditValue = myNatureza == clsConta_Fluxo_Caixa.eNatureza.Indefinido ? null : (object)myNatureza;
            radioGroup_Natureza.ReadOnly = myNatureza != clsConta_Fluxo_Caixa.eNatureza.Indefinido;

            ConexaoSqlClient objConexao = null;

            try
            {
                // Shown when there is no parent. It also stays if loading the parent fails, while
                // myGrupo_Pai is still set and Salvar still uses it.
                textEdit_Grupo.Text = "<NÃO POSSUI>";
                if (grupo_pai != null)
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    // Reads the group again by ID, so the name and classification shown are the
                    // stored ones, not those of the object passed in.
                    clsGrupo_Conta_Fluxo_Caixa objGrupo = new clsGrupo_Conta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = grupo_pai.ID };
                    objGrupo.Carregar();
                    textEdit_Grupo.Text = Texto_Grupo(objGrupo);
                    // A new account starts with its group's classification, which the user then extends.
                    textEdit_Classificacao.Text = objGrupo.Classificacao;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and the form still opens, with whatever fields were filled
                // before the failure.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        /// <summary>
        /// Loads the account named by ID into the fields; ID must be set first. There is no catch
        /// here, so a load error reaches the caller, but the connection is still closed.
        /// </summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                clsConta_Fluxo_Caixa o = new clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // If no row loads, the fields stay blank.
                if (o.Carregar())
                {
                    textEdit_Codigo.Text = o.Codigo;
                    textEdit_Descricao.Text = o.Nome;
                    textEdit_Classificacao.Text = o.Classificacao;
                    // Keeping the stored nature here lets Salvar write it back unchanged when the
                    // radio group shows nothing.
                    myNatureza = o.Natureza;
                    radioGroup_Natureza.EditValue = o.Natureza == clsConta_Fluxo_Caixa.eNatureza.Indefinido ? null : (object)o.Natureza;
                    // A stored nature is kept; only an account without one gets a choice.
                    radioGroup_Natureza.ReadOnly = o.Natureza != clsConta_Fluxo_Caixa.eNatureza.Indefinido;
                    textEdit_Conta_Contabil.Text = o.Conta_Contabil;
                    comboBoxEdit_Recorrencia.EditValue = o.Recorrencia;
                    comboBoxEdit_Variacao.EditValue = o.Variacao;
                    checkEdit_Ignorar_Processo_Fluxo_Caixa.Checked = o.Ignorar_Processo_Fluxo_Caixa;
                    checkEdit_Contrapartida_Pagar.Checked = o.Contrapartida_Pagar;
                    checkEdit_Inativo.Checked = o.Inativo;
                    memoEdit_Observacoes.Text = o.Observacoes;
                    textEdit_Grupo.Text = o.Grupo_Plano_Contas == null ? "<NÃO POSSUI>" : Texto_Grupo(o.Grupo_Plano_Contas);
                    // Moving is allowed only once a stored account has been loaded.
                    simpleButton_Mover.Enabled = true;
                }
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Classification "1.2" with name "Receitas" gives "1.2 - Receitas"; a blank or whitespace
        /// classification gives just "Receitas".
        /// </summary>
        private static string Texto_Grupo(clsGrupo_Conta_Fluxo_Caixa objGrupo)
        {
            return string.IsNullOrWhiteSpace(objGrupo.Classificacao) ? objGrupo.Nome : objGrupo.Classificacao + " - " + objGrupo.Nome;
        }

        /// <summary>
        /// Opens the move dialog for this one account. Both a successful Carregar on the move
        /// dialog and an OK are needed. The reload then shows the new group but also replaces any
        /// field edits not yet saved.
        /// </summary>
        private void Mover()
        {
            using (frmMover_Conta_Plano_Conta objForm = new frmMover_Conta_Plano_Conta())
            {
                if (objForm.Carregar(new[] { ID }) && objForm.ShowDialog(this) == DialogResult.OK)
                {
                    Grupo_Alterado = true;
                    Carregar();
                }
            }
        }

        /// <summary>
        /// Builds the account from the fields and saves it. On success it closes with OK; on any
        /// exception it reports the error and stays open.
        /// </summary>
        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                clsConta_Fluxo_Caixa o = new clsConta_Fluxo_Caixa(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };

                // An existing account is read first, so that what this form does not show is saved as it was.
                if (!string.IsNullOrEmpty(ID))
                {
                    o.Carregar();
                }
                else
                {
                    // Only a new account takes its group from Novo; for an existing one, the group
                    // loaded above is kept.
                    o.Grupo_Plano_Contas = myGrupo_Pai;
                }

                o.Nome = textEdit_Descricao.Text;
                o.Classificacao = textEdit_Classificacao.Text;
                // A selected nature wins. With no selection, the field-held nature is used, so a
                // new account whose group was Indefinido is saved as Indefinido if the user picks
                // nothing.
                o.Natureza = radioGroup_Natureza.EditValue is clsConta_Fluxo_Caixa.eNatureza eNatureza ? eNatureza : myNatureza;
                o.Conta_Contabil = textEdit_Conta_Contabil.Text;
                // Unboxes the editor value directly, which relies on the combo always holding an
                // eRecorrencia, as the constructor default and the fixed list ensure.
                o.Recorrencia = (clsConta_Fluxo_Caixa.eRecorrencia)comboBoxEdit_Recorrencia.EditValue;
                o.Variacao = (clsConta_Fluxo_Caixa.eVariacao)comboBoxEdit_Variacao.EditValue;
                o.Ignorar_Processo_Fluxo_Caixa = checkEdit_Ignorar_Processo_Fluxo_Caixa.Checked;
                o.Contrapartida_Pagar = checkEdit_Contrapartida_Pagar.Checked;
                o.Inativo = checkEdit_Inativo.Checked;
                o.Observacoes = memoEdit_Observacoes.Text;
                o.Salvar();
                // Only reached if Salvar returned without throwing, so a new ID is published only
                // for a saved account.
                ID = o.ID;

                // OK only after Salvar returns: a failed save leaves the dialog open and the tree as it was.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // The dialog stays open with the user's edits, so the save can be retried.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}
