/*
 * Checks that setting the editor's text or HTML from code neither raises CALTARIX_Alterou nor
 * leaves CALTARIX_Alterado set, so loading stored content does not look like an unsaved user
 * change.
 */
using System.Windows.Forms;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The RTF/HTML editor: content put in by code is not a user edit.</summary>
    public class EditorRtfHtmlTests
    {
        [Fact]
        public void Content_loaded_by_code_does_not_mark_the_editor_changed()
        {
            using (var frm = new Form())
            {
                var objEditor = new CALTARIXEditor_RTF_HTML.CALTARIXEditor_RTF_HTML();
                frm.Controls.Add(objEditor);
                // The editor is hosted on a shown form so it runs with its window created, as it
                // does on a screen.
                frm.Show();
                int iAvisos = 0;
                // The handler is attached before any content is set, so a change notice raised by
                // either setter would be counted.
                objEditor.CALTARIX_Alterou += (s, e) => iAvisos++;

                objEditor.CALTARIX_Texto = "Prezado cliente";
                objEditor.CALTARIX_HTML = "<p>Prezado cliente</p>";

                Assert.False(objEditor.CALTARIX_Alterado);
                Assert.Equal(0, iAvisos);
            }
        }
    }
}
