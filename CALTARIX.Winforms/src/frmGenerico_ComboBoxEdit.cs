/*
 * Dialog that lets the user pick one string from a list: callers fill Itens and Instrucoes, and
 * after it closes DialogResult and Item_Selecionado carry the outcome. The designer hides the
 * combo's text editor, so only list items can be chosen. Button handlers are attached on Load; OK
 * enforces the required flag and asks for confirmation before setting DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Resources;

namespace CALTARIX.Winforms
{
    public partial class frmGenerico_ComboBoxEdit : DevExpress.XtraEditors.XtraForm
    {
        private bool myPreenchimento_Obrigatorio = false;
        private string myInstrucoes = string.Empty;

        public string Item_Selecionado
        {
            get
            {
                // With no selection SelectedIndex is -1 and the result is an empty string, e.g.
                // when Preenchimento_Obrigatorio is false and OK is pressed without picking
                // anything.
                if (this.comboBoxEdit_Generico.SelectedIndex >= 0) return this.comboBoxEdit_Generico.SelectedItem.ToString();
                else return string.Empty;
            }
        }

        public string[] Itens
        {
            // AddRange appends, so assigning twice keeps the earlier items too; there is no
            // getter.
            set { comboBoxEdit_Generico.Properties.Items.AddRange(value); }
        }

        public string Instrucoes
        {
            set
            {
                // Trim means a null value throws rather than clearing the panel.
                this.evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim();
            }
        }

        public bool Preenchimento_Obrigatorio
        {
            get
            {
                return this.myPreenchimento_Obrigatorio;
            }
            set
            {
                this.myPreenchimento_Obrigatorio = value;
            }
        }

        public frmGenerico_ComboBoxEdit()
        {
            InitializeComponent();
        }
        private void frmGenerico_ComboBoxEdit_Load(object sender, EventArgs e)
        {
            this.simpleButton_OK.Click += new EventHandler(simpleButton_OK_Click);
            this.simpleButton_Fechar.Click += new EventHandler(simpleButton_Fechar_Click);

            Inicializar_Componentes();
        }
        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // SelectedIndex below 0 means nothing was picked; the warning leaves the form open.
            if (this.myPreenchimento_Obrigatorio && this.comboBoxEdit_Generico.SelectedIndex < 0)
            {
                Util.Mensagem.Exibir_Aviso(this.Text, "O preenchimento é obrigatório.");
            }
            else
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(this.Text, "Confirma o item selecionado") == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                }
                // A No answer still closes the form, just without DialogResult.OK.
                this.Close();
            }
        }

        private void Inicializar_Componentes()
        {
            this.simpleButton_Fechar.Image = Icones_16.Fechar;
            this.simpleButton_OK.Image = Icones_16.Ok;
        }
    }
}
