using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using ValroZa.Login;
using Xunit;

namespace ValroZa.Tests
{
    // The logon's filter (uscLogin, and frmBloqueio when the locked session is opened): an
    // inactive technician is refused before his rights are read from the admin base.
    public class LogonTests
    {
        [Fact]
        public void Usuario_Inativo_E_Recusado()
        {
            string sProblema = Util.Logon.Verificar_Acesso(new clsUsuario { Nome_Login = "tecnico", Inativo = true });

            Assert.Contains("tecnico está inativo", sProblema);
        }

        private static IEnumerable<Control> Todos(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (Control f in Todos(c)) yield return f;
            }
        }

        // The logon panel frmPrincipal opens on: without the CALTARIXAdmin server (keys.xml points
        // at this machine) the panel says so and nobody is logged on.
        [Fact]
        public void Logon_Sem_Servidor_Mostra_O_Erro_E_Nao_Entra()
        {
            using (Form form = new Form())
            {
                uscLogin login = new uscLogin();
                bool bEntrou = false;
                login.CALTARIX_Logon += (s, e) => bEntrou = true;
                form.Controls.Add(login);
                form.Show();

                Todos(login).OfType<TextEdit>().Single(c => c.Name == "textEdit_Usuario").Text = "tecnico";
                Todos(login).OfType<TextEdit>().Single(c => c.Name == "textEdit_Senha").Text = "senha";
                Todos(login).OfType<SimpleButton>().Single(c => c.Name == "simpleButton_Entrar").PerformClick();

                Assert.False(bEntrou);
                Assert.StartsWith("Não foi possível entrar", Todos(login).OfType<LabelControl>().Single(c => c.Name == "labelControl_Erro").Text);
                Assert.Null(BriveVan.Global.GlobalUtil.Logon.Usuario_Logado);
            }
        }
    }
}
