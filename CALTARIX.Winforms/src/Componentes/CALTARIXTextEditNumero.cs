/*
 * Wraps a single DevExpress TextEdit as a numeric entry field with a monetary mask by default.
 * Load matches the control's height to the editor, hooks focus, click, spin and resize handlers,
 * and applies right alignment and the numeric mask held in myMascara. Valor parses the editor's
 * text in pt-BR culture and falls back to zero. Text, Font, ReadOnly and LostFocus pass straight
 * through to the inner editor.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using System;
using System.Windows.Forms;

namespace CALTARIX.Winforms.Componentes
{
    public partial class CALTARIXTextEditNumero : UserControl
    {
        /// <summary>
        /// Hides the inherited LostFocus and is raised from the inner editor's LostFocus with this
        /// control as sender.
        /// </summary>
        public event EventHandler LostFocus;

        public override System.Drawing.Font Font
        {
            get { return textEdit_Usc.Font; }
            set
            {
                base.Font = value;
                textEdit_Usc.Font = value;
            }
        }

        // Mascara default representa um Valor Monetário;
        private const string myMascara_Default = "#,###,###,##0.00";

        /// <summary>
        /// Kept apart from the editor's mask so that a Mascara set before Load survives
        /// Configura_TextEdit, which applies myMascara on Load.
        /// </summary>
        private string myMascara = myMascara_Default;

        [System.ComponentModel.DefaultValue(myMascara_Default)]
        public string Mascara
        {
            get { return textEdit_Usc.Properties.Mask.EditMask; }
            set
            {
                textEdit_Usc.Properties.Mask.EditMask = value;
                myMascara = value;
            }
        }

        [System.ComponentModel.DefaultValue(false)]
        public bool ReadOnly
        {
            get { return textEdit_Usc.Properties.ReadOnly; }
            set { textEdit_Usc.Properties.ReadOnly = value; }
        }

        public string Text
        {
            get { return textEdit_Usc.Text; }
            set { textEdit_Usc.Text = value; }
        }

        [System.ComponentModel.DefaultValue(typeof(decimal), "0")]
        public decimal Valor
        {
            get
            {
                // pt-BR uses '.' for thousands and ',' for decimals, so "1.234,56" parses as
                // 1234.56.
                System.Globalization.CultureInfo cultura_local = new System.Globalization.CultureInfo("pt-BR");

                try
                {
                    return Convert.ToDecimal(textEdit_Usc.Text, cultura_local);
                }
                catch (Exception)
                {
                    // Primeira tentativa falhou, vamos insistir mais um pouco... ;)

                    try
                    {
                        // Currency style also accepts the culture's currency symbol, so "R$
                        // 1.234,56" succeeds here after the first parse rejects it.
                        return Decimal.Parse(textEdit_Usc.Text, System.Globalization.NumberStyles.Currency, cultura_local);
                    }
                    catch (Exception)
                    {
                        // Unparsable text, including an empty field, is replaced by zero in the
                        // editor, so reading Valor can change what the user sees.
                        textEdit_Usc.EditValue = 0m;

                        return 0;
                    }
                }
            }
            set { textEdit_Usc.EditValue = value; }
        }

        public TextEdit Controle_TextEdit
        {
            get { return textEdit_Usc; }
        }

        #region Construtor

        public CALTARIXTextEditNumero()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventos

        private void EVRANOTextEditNumero_Load(object sender, EventArgs e)
        {
            // The control's height follows the inner editor's: the designer height of 101 is
            // replaced here and again on every Resize.
            this.Size = new System.Drawing.Size(this.Size.Width, textEdit_Usc.Size.Height);

            this.Resize += EVRANOTextEditNumero_Resize;
            textEdit_Usc.GotFocus += textEdit_Usc_GotFocus;
            textEdit_Usc.Click += textEdit_Usc_Click;
            textEdit_Usc.Spin += textEdit_Usc_Spin;
            textEdit_Usc.LostFocus += textEdit_Usc_LostFocus;

            Configura_TextEdit();
        }

        private void textEdit_Usc_LostFocus(object sender, EventArgs e)
        {
            if (LostFocus != null) LostFocus(this, e);
        }

        private void textEdit_Usc_Spin(object sender, SpinEventArgs e)
        {
            // Marking Spin as handled stops spinning from changing the value.
            e.Handled = true;
        }

        /// <summary>
        /// Selecting all on click and on focus lets a new number replace the old one instead of
        /// being inserted into it.
        /// </summary>
        private void textEdit_Usc_Click(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        private void textEdit_Usc_GotFocus(object sender, EventArgs e)
        {
            (sender as TextEdit).SelectAll();
        }

        private void EVRANOTextEditNumero_Resize(object sender, EventArgs e)
        {
            this.Size = new System.Drawing.Size(this.Size.Width, textEdit_Usc.Size.Height);
        }
        #endregion

        #region Métodos

        private void Configura_TextEdit()
        {
            // Alinhamento à direita nos números ;)
            textEdit_Usc.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;

            // Configurando o modo de mascara do campo;
            textEdit_Usc.Properties.Mask.MaskType = MaskType.Numeric;
            // With the mask also used as the display format, the number stays formatted when the
            // editor is not focused.
            textEdit_Usc.Properties.Mask.UseMaskAsDisplayFormat = true; ;

            // Configurando a mascara em si;
            textEdit_Usc.Properties.Mask.EditMask = myMascara;

            // E para inicializar o campo, colocar 0 neste controle;
            if (textEdit_Usc.EditValue == null) textEdit_Usc.EditValue = 0m;
        }

        #endregion

    }
}
