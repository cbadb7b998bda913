/*
 * Lets the user build up a set of records by looking them up one at a time. Searches started in
 * the embedded lookup are passed to the screen through CALTARIX_Procurar. A single hit goes back
 * into the lookup, while several hits are added to the list directly. Each picked record's display
 * text is both the combo item and the dictionary key, with the record's key as the value. The
 * combo and the dictionary must therefore change together, as they do in Adicionar_Valor, the
 * remove button and Limpar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CALTARIX.Winforms.Componentes
{
    /// <summary>
    /// Several records chosen one by one: a code/description lookup (CALTARIXPersistencia_Simples) whose searches the
    /// screen answers through CALTARIX_Procurar, and a list below it of the records picked so far (Enter on a loaded
    /// record adds it; the button removes the one shown). CALTARIX_Chaves gives their keys.
    /// </summary>
    public class CALTARIXPersistencia_Combo : UserControl
    {
        private readonly CALTARIXPersistencia_Simples caltarixPersistencia_Simples = new CALTARIXPersistencia_Simples { Dock = DockStyle.Top, Name = "caltarixPersistencia_Simples" };
        private readonly ComboBoxEdit comboBoxEdit_Combo = new ComboBoxEdit { Dock = DockStyle.Fill, Name = "comboBoxEdit_Combo" };
        private readonly SimpleButton simpleButton_Remover = new SimpleButton { Dock = DockStyle.Right, Name = "simpleButton_Remover", Text = "X", Width = 24 };
        /// <summary>The lines shown ("code - description") and the key behind each.</summary>
        private readonly Dictionary<string, string> myDicionario = new Dictionary<string, string>();

        public event EventHandler<CALTARIXPesistencia_Combo_ProcurarEventArgs> CALTARIX_Procurar;

        [Browsable(false)]
        public List<string> CALTARIX_Chaves => myDicionario.Values.ToList();

        [Browsable(false)]
        public int CALTARIX_Count => myDicionario.Count;

        /// <summary>The keys for a SQL IN list, each in quotes with its quotes doubled; empty when there is none.</summary>
        [Browsable(false)]
        public string CALTARIX_Chaves_SQL_IN_Com_Aspa => string.Join(",", myDicionario.Values.Select(c => "'" + c.Replace("'", "''") + "'"));

        public int CALTARIX_Codigo_MaxLength
        {
            get => caltarixPersistencia_Simples.CALTARIX_Codigo_MaxLength;
            set => caltarixPersistencia_Simples.CALTARIX_Codigo_MaxLength = value;
        }

        public int CALTARIX_Codigo_Size
        {
            get => caltarixPersistencia_Simples.CALTARIX_Codigo_Size;
            set => caltarixPersistencia_Simples.CALTARIX_Codigo_Size = value;
        }

        public CALTARIXPersistencia_Combo()
        {
            comboBoxEdit_Combo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            Panel panel_Lista = new Panel { Dock = DockStyle.Top, Height = comboBoxEdit_Combo.Height, Name = "panel_Lista" };
            panel_Lista.Controls.Add(comboBoxEdit_Combo);
            panel_Lista.Controls.Add(simpleButton_Remover);
            // The lookup is added after the list panel, and WinForms docks the last added control
            // first, so the lookup takes the top edge and the list panel sits below it. In the
            // same way, the remove button is docked to the right before the combo fills the space
            // left over.
            Controls.Add(panel_Lista);
            Controls.Add(caltarixPersistencia_Simples);
            caltarixPersistencia_Simples.CALTARIX_Auto_Tab = false;
            // The height is fixed here from the children's heights at construction time.
            Height = caltarixPersistencia_Simples.Height + panel_Lista.Height;

            caltarixPersistencia_Simples.Procurar += CaltarixPersistencia_Simples_Procurar;
            caltarixPersistencia_Simples.CALTARIX_Controle_TextEdit_Descricao.KeyDown += (s, e) =>
            {
                // Enter adds a record only when the lookup holds a loaded one. Clearing the lookup
                // afterwards makes it ready for the next code.
                if (e.KeyCode == Keys.Return && caltarixPersistencia_Simples.CALTARIX_Carregado)
                {
                    Adicionar_Valor(caltarixPersistencia_Simples.CALTARIX_Chave_Primaria, caltarixPersistencia_Simples.CALTARIX_Codigo, caltarixPersistencia_Simples.CALTARIX_Descricao);
                    caltarixPersistencia_Simples.CALTARIX_Limpar();
                }
            };
            simpleButton_Remover.Click += (s, e) =>
            {
                if (comboBoxEdit_Combo.SelectedItem == null) { return; }
                // The dictionary is keyed by the shown text, so the selected item's text finds its
                // key. Afterwards the last item is selected, or none (-1) when the list is empty.
                myDicionario.Remove(comboBoxEdit_Combo.SelectedItem.ToString());
                comboBoxEdit_Combo.Properties.Items.Remove(comboBoxEdit_Combo.SelectedItem);
                comboBoxEdit_Combo.SelectedIndex = comboBoxEdit_Combo.Properties.Items.Count - 1;
            };
        }

        /// <summary>The screen finds the records: one found loads into the lookup, several go straight to the list.</summary>
        private void CaltarixPersistencia_Simples_Procurar(object sender, CALTARIXPesistencia_Simples_ProcurarEventArgs e)
        {
            // The origin is converted through its integer value, so both origin enums must keep
            // the same numbers. The typed code is passed on only for an Enter search; otherwise
            // the screen gets an empty string.
            CALTARIXPesistencia_Combo_ProcurarEventArgs objArgs = new CALTARIXPesistencia_Combo_ProcurarEventArgs
            {
                Origem_Solicitacao = (CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao)(int)e.Origem_Solicitacao,
                Codigo_Digitado = e.Origem_Solicitacao == CALTARIXPesistencia_Simples_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER ? e.Codigo : string.Empty
            };

            CALTARIX_Procurar?.Invoke(this, objArgs);

            // Exactly one result is handed back through e so that the lookup loads it. Zero
            // results add nothing, and two or more skip the lookup and go straight into the list.
            if (objArgs.Chaves.Count == 1)
            {
                e.Chave_Primaria = objArgs.Chaves[0].Chave_Primaria;
                e.Codigo = objArgs.Chaves[0].Codigo;
                e.Descricao = objArgs.Chaves[0].Descricao;
                return;
            }

            foreach (CALTARIXPesistencia_Combo_Chaves objChave in objArgs.Chaves)
            {
                Adicionar_Valor(objChave.Chave_Primaria, objChave.Codigo, objChave.Descricao);
            }
        }

        /// <summary>Adds a record to the list (a repeat is ignored) and shows it.</summary>
        public void Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            // The display text is also the dictionary key, so of two records with the same trimmed
            // code and description only the first is kept, even if their keys differ. For example,
            // code ' 7 ' and description 'Box ' give '7 - Box'. A null argument throws at Trim.
            string sValor = string.Format("{0} - {1}", sCodigo.Trim(), sDescricao.Trim());
            if (myDicionario.ContainsKey(sValor)) { return; }

            myDicionario.Add(sValor, sChave_Primaria.Trim());
            comboBoxEdit_Combo.Properties.Items.Add(sValor);
            comboBoxEdit_Combo.SelectedIndex = comboBoxEdit_Combo.Properties.Items.Count - 1;
        }

        public void Limpar()
        {
            myDicionario.Clear();
            comboBoxEdit_Combo.Properties.Items.Clear();
            // -1 leaves nothing selected. The lookup is cleared as well, so the whole control
            // returns to its empty state.
            comboBoxEdit_Combo.SelectedIndex = -1;
            caltarixPersistencia_Simples.CALTARIX_Limpar();
        }
    }
}
