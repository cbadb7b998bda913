/*
 * Puts the session-detail control on a shown form and reads its user and date labels by name,
 * searching child controls recursively. A null session with the zero-tick date leaves both labels
 * blank. Once a session and a date are set, the labels change with no extra refresh call.
 */
using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The "who and when" line of a record (creation or last change).</summary>
    public class SessaoDetalheTests
    {
        [Fact]
        public void It_shows_the_sessions_user_and_the_date_and_nothing_when_they_are_empty()
        {
            using (var frm = new Form())
            {
                var objDetalhe = new CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe { CALTARIX_Sessao = null, CALTARIX_Data = new DateTime(0) };
                frm.Controls.Add(objDetalhe);
                frm.Show();
                Control Rotulo(string sNome) => objDetalhe.Controls.Find(sNome, true)[0];
                Assert.Equal(string.Empty, Rotulo("labelControl_Usuario").Text);
                Assert.Equal(string.Empty, Rotulo("labelControl_Data").Text);

                var dData = new DateTime(2024, 3, 5, 14, 30, 0);
                objDetalhe.CALTARIX_Sessao = new clsSessao(new clsUsuario { Nome = "Ana" }) { Nome_Estacao = "CAIXA01 " };
                objDetalhe.CALTARIX_Data = dData;

                // The station name's trailing space is trimmed before it goes in parentheses after
                // the user's name.
                Assert.Equal("Ana (CAIXA01)", Rotulo("labelControl_Usuario").Text);
                // The date uses the current culture's short "g" pattern, so the expected text is
                // built the same way and does not depend on the machine's culture.
                Assert.Equal(dData.ToString("g"), Rotulo("labelControl_Data").Text);
            }
        }
    }
}
