/*
 * Checks the login form's visible texts and its empty-password handling with the form built
 * exactly as the program's startup builds it. Private controls are reached by reflection through
 * their field names, and the expected strings come from the program's own static message class
 * rather than from literals, so the tests follow any change to the wording. Each test holds the
 * bank-list helper from StartTests for its whole duration, shows the login, pumps messages, and
 * then reads controls or clicks the login button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The login's texts, with the login created as Program.Main creates it: its title, tab captions, field labels,
    /// buttons and language list are in words, and a login with the password left empty marks the field with the
    /// program's own "field empty" text.
    /// </summary>
    public class LoginTextsTests
    {
        /// <summary>
        /// Every reflection lookup below, whether for types, static fields or message properties,
        /// is made against the assembly that defines frmLogin.
        /// </summary>
        static readonly Assembly Programa = typeof(frmLogin).Assembly;

        static T Campo<T>(object objeto, string sNome)
        {
            // The field is looked up on the object's runtime type with both visibilities; a wrong
            // name makes GetField return null, so the call fails with a NullReferenceException.
            return (T)objeto.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(objeto);
        }

        static string Texto_Do_Programa(string sChave)
        {
            // The message class's key is a static property, so GetValue is passed null; the cast
            // requires the property to be a string.
            return (string)Programa.GetType("BriveVan.Idiomas.Mensagens_Telas").GetProperty(sChave, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>The login as Program.Main opens it, with the values it suggests.</summary>
        static frmLogin Login_Como_Program_Main()
        {
            Type program = Programa.GetType("BriveVan.Program");
            // The local function reads one static field of Program by name; the three values are
            // then cast to the constructor's parameter types.
            object Valor(string sNome) => program.GetField(sNome, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
            return new frmLogin((clsDatabase)Valor("Database_Sugerido"), (string)Valor("Usuario_Sugerido"), (string)Valor("Senha_Sugerido"));
        }

        [Fact]
        public void Login_mostra_titulo_abas_rotulos_botoes_e_idiomas()
        {
            // The returned disposable is kept for the test's whole body and disposed after the
            // login itself, since the usings close in reverse order.
            using (StartTests.Arquivo_Bancos_Na_Pasta_Do_Programa())
            using (frmLogin login = Login_Como_Program_Main())
            {
                login.Show();
                Application.DoEvents();

                Assert.False(string.IsNullOrWhiteSpace(login.Text));
                // The window title has to match the program's message for that key, which also
                // rules out a title left as the designer default.
                Assert.Equal(Texto_Do_Programa("frmLogin___Titulo_Janela"), login.Text);

                string[] controles = { "xtraTabPage_Login", "xtraTabPage_Conexao",
                                       "labelControl1", "labelControl2", "labelControl3", "labelControl8", "labelControl9",
                                       "labelControl4", "labelControl5", "labelControl6", "labelControl7",
                                       "simpleButton_Login", "simpleButton_Sair", "simpleButton_Token" };
                // Any control whose text is empty or whitespace is collected, so a failure names
                // every blank control rather than only the first.
                List<string> vazios = controles.Where(c => string.IsNullOrWhiteSpace(Campo<Control>(login, c).Text)).ToList();
                Assert.Empty(vazios);

                ImageComboBoxEdit idiomas = Campo<ImageComboBoxEdit>(login, "imageComboBoxEdit_Idioma");
                // Three languages are expected, and each of them must also have a description.
                Assert.Equal(3, idiomas.Properties.Items.Count);
                Assert.All(Enumerable.Range(0, idiomas.Properties.Items.Count), i => Assert.False(string.IsNullOrWhiteSpace(idiomas.Properties.Items[i].Description)));
            }
        }

        [Fact]
        public void Login_com_senha_vazia_marca_o_campo_com_o_texto_do_programa()
        {
            string sCampo_Vazio = Texto_Do_Programa("frmLogin___CampoVazio");
            // The expected text must exist before the form is checked, otherwise an empty error
            // text on the field would also compare equal.
            Assert.False(string.IsNullOrWhiteSpace(sCampo_Vazio));

            using (StartTests.Arquivo_Bancos_Na_Pasta_Do_Programa())
            using (frmLogin login = Login_Como_Program_Main())
            {
                login.Show();
                Application.DoEvents();
                Campo<TextEdit>(login, "textEdit_Usuario").Text = "usuario";
                TextEdit senha = Campo<TextEdit>(login, "textEdit_Senha");
                // The user field is filled so that the password is the only empty field the check
                // can find.
                senha.Text = string.Empty;

                // PerformClick runs the button's Click handlers just as a user click would.
                Campo<SimpleButton>(login, "simpleButton_Login").PerformClick();

                // The check stops the login before any connection: only the empty field is marked, with the text.
                DXErrorProvider marcas = Campo<DXErrorProvider>(login, "dxErrorProvider_Login");
                Assert.Equal(new Control[] { senha }, marcas.GetControlsWithError());
                Assert.Equal(sCampo_Vazio, senha.ErrorText);
                // The dialog result must not be OK and no logged-in user may be recorded, which
                // together show that the login was refused.
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Null(GlobalUtil.Logon.Usuario_Logado);
            }
        }
    }
}
