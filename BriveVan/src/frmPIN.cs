/*
 * Shows a borderless, centred prompt for a PIN of up to 6 digits. A KeyPress filter and a regex
 * mask keep the field to digits. The form accepts itself with OK as soon as the sixth digit
 * arrives, and Escape cancels it. The caller can set Mensagem and Mensagem_Erro beforehand, then
 * read PIN once the dialog returns. Because the event handlers are attached in Load, they are
 * wired once per load rather than in the constructor.
 */
namespace BriveVan
{
    public partial class frmPIN : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.GroupControl groupControl_Main;
        private DevExpress.XtraEditors.LabelControl labelControl_PIN_Invalido;
        private DevExpress.XtraEditors.TextEdit textEdit_PIN;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl_Mensagem;


        #region Propriedades

        /// <summary>
        /// The text is trimmed before it is shown, so a null value throws.
        /// </summary>
        public string Mensagem
        { 
            set { labelControl_Mensagem.Text = value.Trim(); }
        }

        /// <summary>
        /// The error label is hidden in the designer and becomes visible only when this is
        /// assigned.
        /// </summary>
        public string Mensagem_Erro
        {
            set
            {
                labelControl_PIN_Invalido.Text = value.Trim();
                labelControl_PIN_Invalido.Visible = true;
            }
        }

        /// <summary>
        /// Returns the raw text, which may hold fewer than 6 digits if the dialog was cancelled.
        /// </summary>
        public string PIN
        { 
            get{ return textEdit_PIN.Text; }
        }

        #endregion


        public frmPIN()
        {
            InitializeComponent();
        }

        private void frmPIN_Load(object sender, System.EventArgs e)
        {
            // The form's KeyDown sees Escape even while the text box has focus, because KeyPreview
            // is set in the designer.
            this.KeyDown += FrmPIN_KeyDown;
            textEdit_PIN.TextChanged += TextEdit_PIN_TextChanged;
            textEdit_PIN.KeyPress += TextEdit_PIN_KeyPress;

            Inicializar_Componentes();
        }

        private void TextEdit_PIN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Marking the key as handled drops it, so '7' and Backspace pass but 'a' is blocked.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));            
        }

        private void TextEdit_PIN_TextChanged(object sender, System.EventArgs e)
        {
            // The mask caps the input at 6 digits, so typing the sixth digit (for example
            // "123456") sets OK, which closes the modal dialog without needing Enter.
            if (textEdit_PIN.Text.Length == 6)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void FrmPIN_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void Inicializar_Componentes()
        {
            // The form icon is built from the bitmap's icon handle.
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_16.Token_1.GetHicon());

            // Reapplies at run time the same font, centring, \d{0,6} regex mask and password
            // character that the designer sets.
            textEdit_PIN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textEdit_PIN.Properties.Appearance.Options.UseFont = true;
            textEdit_PIN.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_PIN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_PIN.Properties.Mask.BeepOnError = true;
            textEdit_PIN.Properties.Mask.EditMask = "\\d{0,6}";
            textEdit_PIN.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEdit_PIN.Properties.PasswordChar = '●';
        }
    }
}
