using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Xunit;

namespace GallaNia.Tests
{
    // The program's two windows, created as Program.Main creates the first one. The listing's
    // query runs on Shown against the local count database (OLE DB), which Mono does not provide,
    // so the windows are created and their commands used without showing them.
    public class JanelasTests
    {
        private static IEnumerable<Control> Todos(Control pai)
        {
            foreach (Control c in pai.Controls)
            {
                yield return c;
                foreach (var f in Todos(c)) yield return f;
            }
        }

        [Fact]
        public void Listagem_Tem_Imprimir_E_Fechar_E_Fechar_Fecha()
        {
            var form = new frmListagem();
            var ribbon = Todos(form).OfType<RibbonControl>().Single();
            var itens = ribbon.Items.Cast<BarItem>().Where(i => i is BarButtonItem && i.Caption != "").ToList();
            Assert.Equal(new[] { "Imprimir", "Fechar" }, itens.Select(i => i.Caption));

            bool fechou = false;
            form.CreateControl();
            form.FormClosed += (s, e) => fechou = true;
            form.Disposed += (s, e) => fechou = true;
            itens.Single(i => i.Caption == "Fechar").PerformClick();

            Assert.True(fechou);
        }

        [Fact]
        public void Alreraizar_Tem_Importar_E_Fechar_E_Fechar_Fecha()
        {
            var form = new frmAlreraizar();
            var botoes = Todos(form).OfType<SimpleButton>().ToList();
            Assert.Contains(botoes, b => b.Name == "simpleButton_Importar");
            var fechar = botoes.Single(b => b.Name == "simpleButton_Fechar");

            bool fechou = false;
            form.Show();
            form.FormClosed += (s, e) => fechou = true;
            form.Disposed += (s, e) => fechou = true;
            fechar.PerformClick();

            Assert.True(fechou);
        }
    }
}
