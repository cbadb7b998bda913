/*
 * Shows the confirmation code control on a form, reads the code from its label and types it back
 * into its editor; CALTARIX_Conferir must accept it without a warning. It then clears the control,
 * types a wrong code, and expects refusal, a warning and an emptied editor.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCaptcha;
using BriveVan.Global;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The confirmation code control: the user types back the code it shows.</summary>
    public class CaptchaTests
    {
        private static Control Achar(Control objPai, string sNome)
        {
            return objPai.Controls.Find(sNome, true)[0];
        }

        [Fact]
        public void The_code_shown_typed_back_is_accepted_and_a_wrong_one_is_refused_with_a_warning()
        {
            using (var frm = new Form())
            {
                var objCaptcha = new CALTARIXCaptcha.CALTARIXCaptcha();
                frm.Controls.Add(objCaptcha);
                frm.Show();

                string sMostrado = Achar(objCaptcha, "labelControl_Codigo").Text;
                Assert.Equal(9, sMostrado.Length);   // five characters separated by spaces
                Control objDigitado = Achar(objCaptcha, "textEdit_Codigo");

                string sAviso = null;
                EventHandler<GlobalUtil.Mensagem.Exibir_Mensagem_EventArgs> objHost = (s, e) => sAviso = e.Mensagem;
                GlobalUtil.Mensagem.Executar_Exibir_Aviso += objHost;
                try
                {
                    // Typed one character at a time, as the editor refuses a paste of more than one.
                    foreach (char c in sMostrado.Replace(" ", string.Empty).ToLowerInvariant())
                        objDigitado.Text += c;
                    // The code is typed in lower case with the spaces removed, so the check is
                    // expected to ignore case and the separating spaces.
                    Assert.True(objCaptcha.CALTARIX_Conferir());
                    Assert.Null(sAviso);

                    objCaptcha.CALTARIX_Limpar();
                    foreach (char c in "00000")   // 0 is never drawn
                        objDigitado.Text += c;
                    Assert.False(objCaptcha.CALTARIX_Conferir());
                }
                finally
                {
                    GlobalUtil.Mensagem.Executar_Exibir_Aviso -= objHost;
                }
                // The warning comes from the failed check inside the try. The editor must be
                // emptied after a wrong code, as the last assertion requires.
                Assert.NotNull(sAviso);
                Assert.Equal(string.Empty, objDigitado.Text);
            }
        }
    }
}
