/*
 * Shows a small dialog that asks for one line of text. The Load handler attaches the button and
 * key handlers and sets the button icons. OK enforces a non-blank entry when
 * Preenchimento_Obrigatorio is set, then asks the user to confirm. Only a Yes answer sets
 * DialogResult to OK.
 */
namespace CALTARIX.Winforms
{
    public partial class frmGenerico_TextEdit : DevExpress.XtraEditors.XtraForm
    {
        #region Variaveis/Propriedades

        #region Propriedades

        /// <summary>
        /// Both accessors trim, so surrounding spaces typed by the user never reach the caller.
        /// </summary>
        public string Texto
        {
            set => textEdit_Texto.Text = value.Trim();
            get => textEdit_Texto.Text.Trim();
        }

        public string Instrucoes { set => evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim(); }

        public bool Preenchimento_Obrigatorio
        {
            set => myPreenchimento_Obrigatorio = value;
            get => myPreenchimento_Obrigatorio;
        }

        #endregion Propriedades

        #region Locais

        private bool myPreenchimento_Obrigatorio = false;
        private string myInstrucoes = string.Empty;

        #endregion Locais

        #endregion Variaveis/Propriedades

        #region Construtor

        public frmGenerico_TextEdit()
        {
            InitializeComponent();
        }

        #endregion Construtor

        #region Eventos

        private void FrmGenerico_TextEdit_Load(object sender, System.EventArgs e)
        {
            // The handlers are attached here and not in the designer file, so they are wired only
            // once the form loads.
            simpleButton_OK.Click += new System.EventHandler(simpleButton_OK_Click);
            simpleButton_Fechar.Click += new System.EventHandler(simpleButton_Fechar_Click);
            textEdit_Texto.KeyDown += new System.Windows.Forms.KeyEventHandler(TextEdit_Texto_KeyDown);
            Inicializar_Componentes();
        }

        private void TextEdit_Texto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter acts as OK and Escape as Cancel. Both call the click handlers directly with
            // null arguments, which neither handler reads.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                simpleButton_OK_Click(null, null);
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                simpleButton_Fechar_Click(null, null);
        }

        private void simpleButton_Fechar_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void simpleButton_OK_Click(object sender, System.EventArgs e)
        {
            // The raw text is tested with IsNullOrWhiteSpace, so an entry of only spaces counts as
            // empty, matching what the trimmed Texto getter would return.
            if (myPreenchimento_Obrigatorio && string.IsNullOrWhiteSpace(textEdit_Texto.Text))
            {
                Util.Mensagem.Exibir_Aviso(this.Text, "O preenchimento é obrigatório.");
            }
            else
            {
                // Close runs after either answer, so answering No also closes the dialog, without
                // a DialogResult of OK.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(this.Text, "Confirma as informações preenchidas?") == System.Windows.Forms.DialogResult.Yes)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }

                this.Close();
            }
        }
        #endregion Eventos

        #region Métodos

        private void Inicializar_Componentes()
        {
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            simpleButton_OK.Image = CALTARIX.Resources.Icones_16.Ok;
        }

#endregion Métodos
    }
}
