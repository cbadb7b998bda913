// Written from its caller (frmManutencao_Plano_Contas_Contabil: "Novo" shows it empty; "Detalhes" sets ID then Carregar;
// "Duplicar" sets ID then Duplicar; each refreshes its grid on OK): one account of the chart of accounts (clsConta_Contabil):
// classification, reduced code, name, kind (Sintético/Analítico), level, nature, the grouped classification and reduced
// code, notes. No part lists the natures, so the nature is given by its key and shown with its description
// (clsConta_Contabil_Natureza.Carregar). Saved through clsConta_Contabil.Salvar with the server's date as the change date.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan.Fiscal
{
    /// <summary>
    /// Dialog for one account; ID decides what Salvar does, so callers set ID before calling
    /// Carregar or Duplicar, and read it back after OK.
    /// </summary>
    public class frmPlano_Conta_Contabil : XtraForm
    {
        /// <summary>The account (plcta_id); empty for a new one.</summary>
        public string ID { get; set; } = string.Empty;

        private TextEdit textEdit_Classificacao;
        private TextEdit textEdit_Codigo_Reduzido;
        private TextEdit textEdit_Nome;
        private ComboBoxEdit comboBoxEdit_Tipo;
        private SpinEdit spinEdit_Nivel;
        /// <summary>
        /// Typed as free text; both the description lookup and the save check only that it parses
        /// as an integer.
        /// </summary>
        private TextEdit textEdit_Natureza_ID;
        /// <summary>
        /// Shows "code - description" for the typed natureza key, or stays empty when there is
        /// none.
        /// </summary>
        private LabelControl labelControl_Natureza;
        private TextEdit textEdit_Classificacao_Aglutinada;
        private TextEdit textEdit_Codigo_Reduzido_Aglutinado;
        private MemoEdit memoEdit_Observacoes;
        private SimpleButton simpleButton_Salvar;
        private SimpleButton simpleButton_Fechar;

        public frmPlano_Conta_Contabil()
        {
            InitializeComponent();
            // Each item's key is the enum's integer as a string; Carregar and the save handler use
            // that key to move between the item and the enum.
            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item(((int)clsConta_Contabil.eTipo_Conta_Contabil.Sintetico).ToString(), "Sintético");
            comboBoxEdit_Tipo.CALTARIX_Adicionar_Item(((int)clsConta_Contabil.eTipo_Conta_Contabil.Analitico).ToString(), "Analítico");
            // Index 1 is the second item added, Analítico, which a new account starts with.
            comboBoxEdit_Tipo.SelectedIndex = 1;
            // The lookup runs when focus leaves the key field, not on every keystroke.
            textEdit_Natureza_ID.Leave += (s, e) => Mostrar_Natureza();
        }

        /// <summary>Loads the account ID into the fields.</summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsConta_Contabil objConta = new clsConta_Contabil(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                // When the account is not found, the fields keep their current values. There is no
                // catch here, so errors reach the caller after finally closes the connection.
                if (!objConta.Carregar()) return;
                textEdit_Classificacao.Text = objConta.Classificacao;
                textEdit_Codigo_Reduzido.Text = objConta.Codigo_Reduzido;
                textEdit_Nome.Text = objConta.Nome;
                comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(((int)objConta.Tipo).ToString());
                // The spin editor accepts 1 to 99 (set in InitializeComponent).
                spinEdit_Nivel.Value = objConta.Nivel;
                clsConta_Contabil_Natureza objNatureza = objConta.Natureza;
                textEdit_Natureza_ID.Text = objNatureza == null ? string.Empty : objNatureza.ID;
                labelControl_Natureza.Text = objNatureza == null ? string.Empty : objNatureza.Codigo + " - " + objNatureza.Descricao;
                textEdit_Classificacao_Aglutinada.Text = objConta.Classificacao_Aglutinada;
                textEdit_Codigo_Reduzido_Aglutinado.Text = objConta.Codigo_Reduzido_Aglutinado;
                memoEdit_Observacoes.Text = objConta.Observacoes;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>Loads the account ID as the start of a new one: saving inserts a copy, edited or not.</summary>
        public void Duplicar()
        {
            Carregar();
            // Cleared only after Carregar, because Carregar reads ID to find the source account.
            ID = string.Empty;
        }

        private void Mostrar_Natureza()
        {
            // Cleared first so an invalid or unknown key never leaves an earlier description
            // showing.
            labelControl_Natureza.Text = string.Empty;
            // Skips the database for text like "" or "A1".
            if (!int.TryParse(textEdit_Natureza_ID.Text.Trim(), out _)) return;
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsConta_Contabil_Natureza objNatureza = new clsConta_Contabil_Natureza(Sessao.Sessao_Atual, objConexao) { ID = textEdit_Natureza_ID.Text.Trim() };
                // When Carregar finds nothing, the label stays empty.
                if (objNatureza.Carregar()) labelControl_Natureza.Text = objNatureza.Codigo + " - " + objNatureza.Descricao;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // The classification, name and natureza key are required; the natureza is not checked
            // to exist here, and the other fields may be empty.
            if (textEdit_Classificacao.Text.Trim() == string.Empty || textEdit_Nome.Text.Trim() == string.Empty || !int.TryParse(textEdit_Natureza_ID.Text.Trim(), out _))
            {
                Mensagem.Exibir_Aviso("Informe a classificação, o nome e a natureza da conta.", this);
                return;
            }
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                clsConta_Contabil objConta = new clsConta_Contabil(Sessao.Sessao_Atual, objConexao) { ID = this.ID };
                objConta.Classificacao = textEdit_Classificacao.Text.Trim();
                objConta.Codigo_Reduzido = textEdit_Codigo_Reduzido.Text.Trim();
                objConta.Nome = textEdit_Nome.Text.Trim();
                // The type editor does not allow typing, so the selected item is always one of the
                // two keys added in the constructor.
                objConta.Tipo = (clsConta_Contabil.eTipo_Conta_Contabil)int.Parse(comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Chave);
                objConta.Nivel = (int)spinEdit_Nivel.Value;
                // Only the key is set; the natureza is not loaded before saving.
                objConta.Natureza = new clsConta_Contabil_Natureza(Sessao.Sessao_Atual, objConexao) { ID = textEdit_Natureza_ID.Text.Trim() };
                objConta.Classificacao_Aglutinada = textEdit_Classificacao_Aglutinada.Text.Trim();
                objConta.Codigo_Reduzido_Aglutinado = textEdit_Codigo_Reduzido_Aglutinado.Text.Trim();
                objConta.Observacoes = memoEdit_Observacoes.Text.Trim();
                objConta.Data_Alteracao = objConexao.Pegar_Data_Servidor();
                objConta.Salvar();
                // Keeps the saved account's ID, so a new account's ID is available after the
                // dialog closes.
                ID = objConta.ID;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
                // Returning here skips setting OK, so the form stays open with the user's input;
                // finally still closes the connection.
                return;
            }
            finally
            {
                objConexao.Fechar();
            }
            // OK tells the caller to refresh its grid.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds the layout in code: Linha puts a caption at x 12 and the editor at x 170 on row
        /// y, then moves y down by the editor height plus 8. For example, rows start at 12 and 40,
        /// and the memo row adds 78. The natureza label is placed at x 300 on the key field's row
        /// before Linha advances y, and the buttons and client height follow the final y.
        /// </summary>
        private void InitializeComponent()
        {
            this.textEdit_Classificacao = new TextEdit();
            this.textEdit_Codigo_Reduzido = new TextEdit();
            this.textEdit_Nome = new TextEdit();
            this.comboBoxEdit_Tipo = new ComboBoxEdit();
            this.spinEdit_Nivel = new SpinEdit();
            this.textEdit_Natureza_ID = new TextEdit();
            this.labelControl_Natureza = new LabelControl();
            this.textEdit_Classificacao_Aglutinada = new TextEdit();
            this.textEdit_Codigo_Reduzido_Aglutinado = new TextEdit();
            this.memoEdit_Observacoes = new MemoEdit();
            this.simpleButton_Salvar = new SimpleButton();
            this.simpleButton_Fechar = new SimpleButton();
            this.SuspendLayout();
            int y = 12;
            void Linha(string texto, Control controle, int largura, int altura)
            {
                this.Controls.Add(new LabelControl { Text = texto, Location = new Point(12, y + 3) });
                controle.Location = new Point(170, y);
                controle.Size = new Size(largura, altura);
                this.Controls.Add(controle);
                y += altura + 8;
            }
            Linha("Classificação:", this.textEdit_Classificacao, 330, 20);
            Linha("Código Reduzido:", this.textEdit_Codigo_Reduzido, 120, 20);
            Linha("Nome:", this.textEdit_Nome, 330, 20);
            Linha("Tipo:", this.comboBoxEdit_Tipo, 120, 20);
            Linha("Nível:", this.spinEdit_Nivel, 120, 20);
            this.labelControl_Natureza.Location = new Point(300, y + 3);
            this.Controls.Add(this.labelControl_Natureza);
            Linha("Natureza (código interno):", this.textEdit_Natureza_ID, 120, 20);
            Linha("Classificação Aglutinada:", this.textEdit_Classificacao_Aglutinada, 330, 20);
            Linha("Código Reduzido Aglutinado:", this.textEdit_Codigo_Reduzido_Aglutinado, 120, 20);
            Linha("Observações:", this.memoEdit_Observacoes, 330, 70);
            this.comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.spinEdit_Nivel.Properties.IsFloatValue = false;
            this.spinEdit_Nivel.Properties.MinValue = 1;
            this.spinEdit_Nivel.Properties.MaxValue = 99;
            this.spinEdit_Nivel.Value = 1;
            this.simpleButton_Salvar.Location = new Point(344, y);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new Size(75, 23);
            this.simpleButton_Salvar.Text = "Salvar";
            this.simpleButton_Salvar.Click += new EventHandler(this.SimpleButton_Salvar_Click);
            this.simpleButton_Fechar.DialogResult = DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new Point(425, y);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new Size(75, 23);
            this.simpleButton_Fechar.Text = "Fechar";
            this.Controls.Add(this.simpleButton_Salvar);
            this.Controls.Add(this.simpleButton_Fechar);
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new Size(512, y + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPlano_Conta_Contabil";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Conta Contábil";
            this.ResumeLayout(false);
        }
    }
}
