/*
 * Dialog for free-text notes: callers set Instrucoes, Observacoes and Preenchimento_Obrigatorio,
 * then read Observacoes and DialogResult after it closes. Unlike the combo and date dialogs, OK
 * skips the confirmation question and closes with DialogResult.OK as soon as the required check
 * passes.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using CALTARIX.Resources;

namespace CALTARIX.Winforms
{
    public partial class frmGenerico_MemoEdit : XtraForm
    {
        private bool myPreenchimento_Obrigatorio = false;
        private string myInstrucoes = string.Empty;

        /// <summary>
        /// Both accessors trim, so "  note  " is stored and returned as "note"; assigning null
        /// throws.
        /// </summary>
        public string Observacoes
        {
            get
            {
                return this.memoEdit_Observacoes.Text.Trim();
            }
            set
            {
                this.memoEdit_Observacoes.Text = value.Trim();
            }
        }

        public string Instrucoes
        {
            set
            {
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

        public frmGenerico_MemoEdit()
        {
            InitializeComponent();
        }
        private void frmObservacoes_Genericas_Load(object sender, EventArgs e)
        {
            // Wired on Load, so the buttons respond only once the form has loaded.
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
            // IsNullOrWhiteSpace treats text of only spaces or line breaks as empty, so such text
            // fails the required check.
            if (this.myPreenchimento_Obrigatorio && string.IsNullOrWhiteSpace(this.memoEdit_Observacoes.Text))
            {
                Util.Mensagem.Exibir_Aviso(this.Text, "O preenchimento é obrigatório.");
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Button icons come from the shared Icones_16 resources and are set on Load.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.simpleButton_Fechar.Image = Icones_16.Fechar;
            this.simpleButton_OK.Image = Icones_16.Ok;
        }
    }
}
