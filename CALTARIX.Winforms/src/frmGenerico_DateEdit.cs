/*
 * Dialog that asks for one date: callers set Instrucoes, and optionally Data and
 * Preenchimento_Obrigatorio, then read Data and DialogResult after it closes. Button handlers are
 * attached on Load; OK rejects an empty editor when the date is required, otherwise asks for
 * confirmation and closes, setting DialogResult.OK only on Yes.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using CALTARIX.Resources;

namespace CALTARIX.Winforms
{
    public partial class frmGenerico_DateEdit : XtraForm
    {
        private bool myPreenchimento_Obrigatorio = false;
        private string myInstrucoes = string.Empty;

        public DateTime Data
        {
            get
            {
                // Returns the editor's DateTime; emptiness is judged separately through EditValue
                // in the OK handler.
                return dateEdit_Data.DateTime;
            }
            set
            {
                dateEdit_Data.DateTime = value;
            }
        }

        public string Instrucoes
        {
            set
            {
                // Trimmed before display; a null value throws.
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

        public frmGenerico_DateEdit()
        {
            InitializeComponent();
        }
        private void frmInput_Box_Load(object sender, EventArgs e)
        {
            // Handlers are wired on Load, not in the constructor, so the buttons react only after
            // the form loads.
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
            // The designer starts the editor with EditValue null, so with the flag set OK only
            // passes once a date is entered.
            if (this.myPreenchimento_Obrigatorio && this.dateEdit_Data.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso(this.Text, "O preenchimento é obrigatório.");
            }
            else
            {
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(this.Text, "Confirma as informações preenchidas?") == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.OK;
                }
                // Closes even on No; only Yes sets DialogResult.OK.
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
