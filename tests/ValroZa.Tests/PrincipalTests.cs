/*
 * Checks frmPrincipal's startup layout and the Alreraismo panel without a logon. A recursive walk
 * over the control tree finds controls at any depth. The first test builds the main form and
 * compares the accordion menu's hidden state and its element texts, area by area. The second hosts
 * the panel alone in a plain form, shows it and looks for its history control.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using ValroZa.Login;
using Xunit;

namespace ValroZa.Tests
{
    // frmPrincipal as Program.Main starts it: only the logon panel shows, the menu of the tool's
    // areas waits hidden for the logon.
    public class PrincipalTests
    {
        /// <summary>
        /// Pre-order depth-first walk that yields every descendant, not only direct children, but
        /// never the starting control itself.
        /// </summary>
        private static IEnumerable<Control> Todos(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (Control f in Todos(c)) yield return f;
            }
        }

        /// <summary>
        /// Projects element texts in collection order, so the Assert.Equal calls below also check
        /// menu order.
        /// </summary>
        private static IEnumerable<string> Textos(AccordionControlElementCollection elementos)
        {
            return elementos.Cast<AccordionControlElement>().Select(x => x.Text);
        }

        [Fact]
        public void Abre_No_Logon_Com_O_Menu_Das_Areas_Escondido()
        {
            using (frmPrincipal form = new frmPrincipal())
            {
                // Exactly one logon panel anywhere in the tree, however deeply nested.
                Assert.Single(Todos(form).OfType<uscLogin>());

                AccordionControl menu = Todos(form).OfType<AccordionControl>().Single();
                Assert.False(menu.Visible);
                Assert.Equal(new[] { "Home", "Atendimento", "Clientes", "Publicação", "Time", "Utilitários" }, Textos(menu.Elements));
                // Elements[1] to [5] are the top-level areas after Home, in the order checked
                // above. Home's children are not checked.
                Assert.Equal(new[] { "Editor T-SQL", "Atualizar Bases", "Alreraismo de Tabelas", "Upload de Backup", "Teste de E-mail" }, Textos(menu.Elements[1].Elements));
                Assert.Equal(new[] { "Central de Ocorrências", "Licenças", "Cloud Storage" }, Textos(menu.Elements[2].Elements));
                Assert.Equal(new[] { "Pacotes do Updater", "Menus do ATMOS", "Release do ATMOS" }, Textos(menu.Elements[3].Elements));
                Assert.Equal(new[] { "Minha Área", "Administração" }, Textos(menu.Elements[4].Elements));
                Assert.Equal(new[] { "Explorer", "JalvoTra", "Atalhos", "Dicionário" }, Textos(menu.Elements[5].Elements));
            }
        }

        [Fact]
        public void Painel_Alreraismo_Abre_Com_Seu_Historico()
        {
            // frmPrincipal creates the panel on the menu element's click (`myAlreraismo ??= new uscAlreraismo()`)
            // and docks it in its container.
            using (Form form = new Form())
            {
                // The panel is built outside frmPrincipal, so no logon is needed to reach it.
                Alreraismo.uscAlreraismo painel = new Alreraismo.uscAlreraismo { Dock = DockStyle.Fill };
                form.Controls.Add(painel);
                // Showing creates the window handles and DoEvents processes pending messages, so
                // anything the panel adds once shown is present before the search.
                form.Show();
                Application.DoEvents();

                // Exactly one history control inside the panel.
                Assert.Single(Todos(painel).OfType<Alreraismo.uscAlreraismo_Historico>());
            }
        }
    }
}
