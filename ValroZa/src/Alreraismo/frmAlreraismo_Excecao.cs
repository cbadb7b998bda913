/*
 * A dialog that collects one column exception: a table, one of that table's columns, a scope, a
 * rule, a fixed value when the rule needs one, and a reason. The constructor fills the combos from
 * the caller's data and wires two handlers: a table change refills the columns through
 * Carregar_Colunas, and a rule change turns the value box on or off through Ajustar_Valor.
 * Confirmar checks the fields, builds a Regra_Coluna, rejects a key already in the caller's set,
 * then stores it in Excecao and closes with OK. Scope and rule are read by item index, so the item
 * order in the constructor is part of the contract.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Alreraismo;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValroZa.Alreraismo
{
    #region class frmAlreraismo_Excecao

    /// <summary>
    /// Inclusão de exceção de coluna: escolher tabela e coluna, dizer em que
    /// destinos vale (este ou todos) e o que copiar — ignorar, valor fixo ou
    /// só na inclusão. Cada regra tem motivo escrito.
    /// </summary>
    public class frmAlreraismo_Excecao : DevExpress.XtraEditors.XtraForm
    {
        #region Construtores

        /// <summary>
        /// Only builds the controls; the data constructor chains to it with this(), so every
        /// control exists before its items are filled.
        /// </summary>
        public frmAlreraismo_Excecao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// listColunas_Comuns gives the columns of each table by name. listExistentes holds the
        /// keys of exceptions already saved, and Confirmar checks against it. A null sTabela, or
        /// one not in listTabelas, leaves no table selected.
        /// </summary>
        internal frmAlreraismo_Excecao(IEnumerable<string> listTabelas,
                                        Dictionary<string, List<string>> listColunas_Comuns,
                                        HashSet<string> listExistentes,
                                        string sTabela)
            : this()
        {
            // Kept by reference rather than copied, so Carregar_Colunas reads the caller's
            // dictionary on every table change.
            myColunas_Comuns = listColunas_Comuns;
            // Only read here, by Confirmar; the dialog never adds the key of the exception it
            // creates.
            myExistentes = listExistentes;

            // The items are sorted here, so the index looked up for sTabela below refers to this
            // sorted order.
            comboBoxEdit_Tabela.Properties.Items.AddRange(listTabelas.OrderBy(t => t).Cast<object>().ToArray());

            // Index 0 is cntSo_Este and 1 is cntTodos; Confirmar decides the scope from the index,
            // so swapping these changes what is saved.
            comboBoxEdit_Geral.Properties.Items.AddRange(new object[] { cntSo_Este, cntTodos });
            comboBoxEdit_Geral.SelectedIndex = 0;

            comboBoxEdit_Regra.Properties.Items.AddRange(new object[] { cntIgnora, cntValor, cntInclusao });
            comboBoxEdit_Regra.SelectedIndex = 0;

            comboBoxEdit_Coluna.Properties.DropDownRows = 20;
            comboBoxEdit_Tabela.Properties.DropDownRows = 20;

            // Both handlers are attached after SelectedIndex is set on Geral and Regra, so those
            // first selections do not run Ajustar_Valor.
            comboBoxEdit_Tabela.SelectedIndexChanged += (s, e) => Carregar_Colunas();
            comboBoxEdit_Regra.SelectedIndexChanged += (s, e) => Ajustar_Valor();

            comboBoxEdit_Tabela.ToolTip = "Tabelas deste destino. Tabela nova entra antes pela aba Tabelas do destino.";
            comboBoxEdit_Coluna.ToolTip = "Só as colunas que existem nas duas bases.";
            comboBoxEdit_Geral.ToolTip = "Todos os destinos: a regra vale para qualquer base que recebe esta tabela. Só este destino: vale só aqui.";
            textEdit_Valor.ToolTip = "Expressão SQL gravada no destino. Exemplos: 0, '' (texto vazio), GETDATE().";
            textEdit_Motivo.ToolTip = "Por que a coluna tem regra própria. Fica no histórico e explica a regra a quem vier depois.";

            // IndexOf gives -1 for a table that is not in the list, which leaves the selection
            // empty.
            int iTab = comboBoxEdit_Tabela.Properties.Items.IndexOf(sTabela ?? string.Empty);
            comboBoxEdit_Tabela.SelectedIndex = iTab;
            // Called directly because the handler may not fire when the index stays -1.
            // Carregar_Colunas clears the list first, so running it again after the event is
            // harmless.
            Carregar_Colunas();
            // Needed because the rule handler was attached after index 0 was set; with index 0
            // (Ignora) this disables and empties the value box.
            Ajustar_Valor();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Refills the column list for the selected table and runs on each table change and once
        /// from the constructor. Example: choosing a table mapped to [A, B] leaves A and B listed
        /// with neither selected.
        /// </summary>
        private void Carregar_Colunas()
        {
            comboBoxEdit_Coluna.Properties.Items.Clear();
            // Drops the selection so a column of the previous table cannot be confirmed under the
            // new one.
            comboBoxEdit_Coluna.SelectedIndex = -1;

            // A table with no entry in myColunas_Comuns leaves the list empty, and Confirmar then
            // asks for the column.
            if (comboBoxEdit_Tabela.SelectedItem is string pTabela
                && !string.IsNullOrEmpty(pTabela)
                && myColunas_Comuns.TryGetValue(pTabela, out List<string> pCol))
            {
                // The columns keep the dictionary list's order and, unlike the tables, are not
                // sorted.
                comboBoxEdit_Coluna.Properties.Items.AddRange(pCol.Cast<object>().ToArray());
            }
        }

        /// <summary>
        /// Enables the value box only for the fixed-value rule; runs on each rule change and once
        /// from the constructor.
        /// </summary>
        private void Ajustar_Valor()
        {
            // Index 1 is cntValor, following the item order set in the constructor. Confirmar
            // relies on the same order.
            bool bV = comboBoxEdit_Regra.SelectedIndex == 1;
            textEdit_Valor.Enabled = bV;
            if (!bV)
            {
                // Cleared so text typed for a fixed-value rule is not kept after switching to
                // another rule.
                textEdit_Valor.Text = string.Empty;
            }
        }

        /// <summary>
        /// The steps run in order: read the selections, list every gap, build the rule, check for a
        /// duplicate, then close. Each failure returns with the dialog still open.
        /// </summary>
        private void Confirmar()
        {
            string sTab = comboBoxEdit_Tabela.SelectedItem as string;
            string sCol = comboBoxEdit_Coluna.SelectedItem as string;
            // Index 1 is cntTodos, following the item order set in the constructor.
            bool bGeral = comboBoxEdit_Geral.SelectedIndex == 1;
            // Codes follow the item order cntIgnora, cntValor, cntInclusao: 0 gives "I", 1 gives
            // "V" and 2 gives "N". Reordering the items changes the saved code. Any other index,
            // including -1, falls to "I".
            string sReg = comboBoxEdit_Regra.SelectedIndex == 1 ? "V"
                        : comboBoxEdit_Regra.SelectedIndex == 2 ? "N"
                        : "I";

            // Every missing field is gathered so that one message lists them all together.
            List<string> pFaltas = new List<string>();

            if (string.IsNullOrEmpty(sTab))
            {
                pFaltas.Add("Escolha a tabela.");
            }
            if (string.IsNullOrEmpty(sCol))
            {
                pFaltas.Add("Escolha a coluna.");
            }
            // A value is required only for rule V, and text made only of whitespace counts as
            // empty.
            if (sReg == "V" && string.IsNullOrWhiteSpace(textEdit_Valor.Text))
            {
                pFaltas.Add("Informe o valor fixo.");
            }
            if (string.IsNullOrWhiteSpace(textEdit_Motivo.Text))
            {
                pFaltas.Add("Informe o motivo.");
            }

            if (pFaltas.Count > 0)
            {
                // Example: with no table and no reason, the warning shows two lines, "Escolha a
                // tabela." and "Informe o motivo.".
                Util.Mensagem.Exibir_Aviso(string.Join("\n", pFaltas), this);
                return;
            }

            var pExcecao = new BriveVan.Negocios.Alreraismo.Alreraismo.Regra_Coluna
            {
                Tabela = sTab,
                Coluna = sCol,
                Geral = bGeral,
                Regra = sReg,
                Valor = sReg == "V" ? textEdit_Valor.Text.Trim() : string.Empty,
                Motivo = textEdit_Motivo.Text.Trim()
            };

            // The keys in myExistentes must come from this same Chave_Coluna, or duplicates go
            // unnoticed. On a match the dialog stays open and Excecao stays unset.
            if (myExistentes.Contains(uscAlreraismo_Regras.Chave_Coluna(pExcecao)))
            {
                // The message names the table, column and scope that collided and points to the
                // existing row in the grid.
                Util.Mensagem.Exibir_Aviso(sTab + "." + sCol + " já tem exceção para " + (bGeral ? "todos os destinos" : "este destino")
                    + ".\n\nAltere a que existe na grade.", this);
                return;
            }

            // Excecao is set only here, just before OK, so it stays null whenever the dialog
            // closes any other way.
            Excecao = pExcecao;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region InitializeComponent

        /// <summary>
        /// Releases the components container only when disposing is true, then lets the base form
        /// release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The four combos use DisableTextEditor, so only listed items can be chosen, and
        /// SelectedItem in Confirmar is either a listed string or null. MaxLength caps the value at
        /// 1000 characters and the reason at 500.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl_Tabela = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tabela = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Coluna = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Coluna = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Geral = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Geral = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Regra = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Regra = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Valor = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Motivo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Motivo = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabela.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Coluna.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Geral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Regra.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motivo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Tabela
            // 
            this.labelControl_Tabela.Location = new System.Drawing.Point(12, 17);
            this.labelControl_Tabela.Name = "labelControl_Tabela";
            this.labelControl_Tabela.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Tabela.TabIndex = 0;
            this.labelControl_Tabela.Text = "Tabela:";
            // 
            // comboBoxEdit_Tabela
            // 
            this.comboBoxEdit_Tabela.Location = new System.Drawing.Point(110, 14);
            this.comboBoxEdit_Tabela.Name = "comboBoxEdit_Tabela";
            this.comboBoxEdit_Tabela.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tabela.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tabela.Size = new System.Drawing.Size(390, 20);
            this.comboBoxEdit_Tabela.TabIndex = 0;
            // 
            // labelControl_Coluna
            // 
            this.labelControl_Coluna.Location = new System.Drawing.Point(12, 45);
            this.labelControl_Coluna.Name = "labelControl_Coluna";
            this.labelControl_Coluna.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Coluna.TabIndex = 0;
            this.labelControl_Coluna.Text = "Coluna:";
            // 
            // comboBoxEdit_Coluna
            // 
            this.comboBoxEdit_Coluna.Location = new System.Drawing.Point(110, 42);
            this.comboBoxEdit_Coluna.Name = "comboBoxEdit_Coluna";
            this.comboBoxEdit_Coluna.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Coluna.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Coluna.Size = new System.Drawing.Size(390, 20);
            this.comboBoxEdit_Coluna.TabIndex = 1;
            // 
            // labelControl_Geral
            // 
            this.labelControl_Geral.Location = new System.Drawing.Point(12, 73);
            this.labelControl_Geral.Name = "labelControl_Geral";
            this.labelControl_Geral.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Geral.TabIndex = 0;
            this.labelControl_Geral.Text = "Vale para:";
            // 
            // comboBoxEdit_Geral
            // 
            this.comboBoxEdit_Geral.Location = new System.Drawing.Point(110, 70);
            this.comboBoxEdit_Geral.Name = "comboBoxEdit_Geral";
            this.comboBoxEdit_Geral.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Geral.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Geral.Size = new System.Drawing.Size(390, 20);
            this.comboBoxEdit_Geral.TabIndex = 2;
            // 
            // labelControl_Regra
            // 
            this.labelControl_Regra.Location = new System.Drawing.Point(12, 101);
            this.labelControl_Regra.Name = "labelControl_Regra";
            this.labelControl_Regra.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Regra.TabIndex = 0;
            this.labelControl_Regra.Text = "Regra:";
            // 
            // comboBoxEdit_Regra
            // 
            this.comboBoxEdit_Regra.Location = new System.Drawing.Point(110, 98);
            this.comboBoxEdit_Regra.Name = "comboBoxEdit_Regra";
            this.comboBoxEdit_Regra.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Regra.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Regra.Size = new System.Drawing.Size(390, 20);
            this.comboBoxEdit_Regra.TabIndex = 3;
            // 
            // labelControl_Valor
            // 
            this.labelControl_Valor.Location = new System.Drawing.Point(12, 129);
            this.labelControl_Valor.Name = "labelControl_Valor";
            this.labelControl_Valor.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Valor.TabIndex = 0;
            this.labelControl_Valor.Text = "Valor fixo:";
            // 
            // textEdit_Valor
            // 
            this.textEdit_Valor.Location = new System.Drawing.Point(110, 126);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.MaxLength = 1000;
            this.textEdit_Valor.Size = new System.Drawing.Size(390, 20);
            this.textEdit_Valor.TabIndex = 4;
            // 
            // labelControl_Motivo
            // 
            this.labelControl_Motivo.Location = new System.Drawing.Point(12, 157);
            this.labelControl_Motivo.Name = "labelControl_Motivo";
            this.labelControl_Motivo.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Motivo.TabIndex = 0;
            this.labelControl_Motivo.Text = "Motivo:";
            // 
            // textEdit_Motivo
            // 
            this.textEdit_Motivo.Location = new System.Drawing.Point(110, 154);
            this.textEdit_Motivo.Name = "textEdit_Motivo";
            this.textEdit_Motivo.Properties.MaxLength = 500;
            this.textEdit_Motivo.Size = new System.Drawing.Size(390, 20);
            this.textEdit_Motivo.TabIndex = 5;
            // 
            // frmAlreraismo_Excecao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 230);
            this.Controls.Add(this.labelControl_Tabela);
            this.Controls.Add(this.comboBoxEdit_Tabela);
            this.Controls.Add(this.labelControl_Coluna);
            this.Controls.Add(this.comboBoxEdit_Coluna);
            this.Controls.Add(this.labelControl_Geral);
            this.Controls.Add(this.comboBoxEdit_Geral);
            this.Controls.Add(this.labelControl_Regra);
            this.Controls.Add(this.comboBoxEdit_Regra);
            this.Controls.Add(this.labelControl_Valor);
            this.Controls.Add(this.textEdit_Valor);
            this.Controls.Add(this.labelControl_Motivo);
            this.Controls.Add(this.textEdit_Motivo);
            this.MinimizeBox = false;
            this.Name = "frmAlreraismo_Excecao";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Incluir Exceção de Coluna";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tabela.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Coluna.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Geral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Regra.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Motivo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Null until Confirmar succeeds, so the caller reads it only after the dialog returns OK.
        /// </summary>
        internal BriveVan.Negocios.Alreraismo.Alreraismo.Regra_Coluna Excecao { get; private set; }

        #endregion

        #region Private fields
        /// <summary>
        /// Maps a table name to its column list. The lookup in Carregar_Colunas uses the
        /// dictionary's own key comparer.
        /// </summary>
        private readonly Dictionary<string, List<string>> myColunas_Comuns;
        /// <summary>
        /// Keys of saved exceptions, compared with the result of uscAlreraismo_Regras.Chave_Coluna.
        /// </summary>
        private readonly HashSet<string> myExistentes;

        /// <summary>
        /// InitializeComponent never assigns it, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Display texts only: the item positions, not these strings, decide the saved scope and
        /// rule code.
        /// </summary>
        private const string cntSo_Este = "Só este destino";
        private const string cntTodos = "Todos os destinos";
        private const string cntIgnora = "Ignora: a coluna não é copiada, o destino fica com o valor dele";
        private const string cntValor = "Valor fixo: grava no destino o valor informado abaixo";
        private const string cntInclusao = "Só na inclusão: copia quando o cadastro é criado e depois não altera mais";
        #endregion

        #endregion

        #region Controls
        private DevExpress.XtraEditors.LabelControl labelControl_Tabela;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tabela;
        private DevExpress.XtraEditors.LabelControl labelControl_Coluna;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Coluna;
        private DevExpress.XtraEditors.LabelControl labelControl_Geral;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Geral;
        private DevExpress.XtraEditors.LabelControl labelControl_Regra;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Regra;
        private DevExpress.XtraEditors.LabelControl labelControl_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.LabelControl labelControl_Motivo;
        private DevExpress.XtraEditors.TextEdit textEdit_Motivo;
        #endregion
    }

    #endregion
}
