/*
 * Draws a random five-character code, shows it spaced out in a large label, and checks what the
 * user types against it. The constructor sends the Enter key in the text box out as the
 * CALTARIX_Enter event. It also refuses any single edit that makes the text more than one
 * character longer, so multi-character pastes are rejected. It then draws the first code.
 * CALTARIX_Sortear replaces the code and clears the input. CALTARIX_Conferir compares the typed
 * text with the code and, on a mismatch, warns, clears and refocuses.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Funcoes;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXCaptcha
{
    public partial class CALTARIXCaptcha : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Drawn from these 31 symbols: letters without I, L and O, and digits 2 to 9.
        /// </summary>
        private const string cntCaracteres = "ABCDEFGHJKMNPQRSTUVWXYZ23456789";
        private const int cntTamanho_Codigo = 5;
        /// <summary>
        /// A single static instance is shared by every captcha, so all draws go through the lock in
        /// CALTARIX_Sortear.
        /// </summary>
        private static readonly Random myRandom = new Random();

        private string myCodigo = string.Empty;
        public event EventHandler CALTARIX_Enter;

        public CALTARIXCaptcha()
        {
            InitializeComponent();
            this.textEdit_Codigo.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Marking the key handled keeps Enter from being processed further by the
                    // editor.
                    e.Handled = true;
                    CALTARIX_Enter?.Invoke(this, EventArgs.Empty);
                }
            };

            this.textEdit_Codigo.EditValueChanging += delegate (object s, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
            {
                string oldText = Convert.ToString(e.OldValue) ?? string.Empty;
                string newText = Convert.ToString(e.NewValue) ?? string.Empty;
                // Example: old "AB" and new "ABCD" gives 4 > 3, so the change is cancelled; typing
                // or deleting one character at a time always passes.
                if (newText.Length > oldText.Length + 1)
                    e.Cancel = true;
            };

            CALTARIX_Sortear();
        }

        public void CALTARIX_Sortear()
        {
            var sb = new StringBuilder();
            lock (myRandom)
            {
                for (int i = 0; i < cntTamanho_Codigo; i++)
                {
                    sb.Append(cntCaracteres[myRandom.Next(cntCaracteres.Length)]);
                }
            }
            myCodigo = sb.ToString();
            // A code "K7MPX" is shown as "K 7 M P X", which is why CALTARIX_Conferir strips spaces
            // before comparing.
            labelControl_Codigo.Text = string.Join(" ", myCodigo.ToCharArray());
            CALTARIX_Limpar();
        }

        public void CALTARIX_Limpar() => textEdit_Codigo.Text = string.Empty;
        public void CALTARIX_Focar() => textEdit_Codigo.Focus();

        public bool CALTARIX_Conferir()
        {
            // Input " k7m px " becomes "K7MPX" and matches; the comparison is exact after
            // upper-casing.
            if (textEdit_Codigo.Text.Replace(" ", string.Empty).Trim().ToUpperInvariant() == myCodigo)
                return true;

            GlobalUtil.Mensagem.Exibir_Aviso("O código digitado não confere. Digite o código exibido na tela para confirmar a operação.");
            CALTARIX_Limpar();
            CALTARIX_Focar();
            return false;
        }
    }
}
