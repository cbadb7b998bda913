using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>Shows a PDF file in the system's web browser control (which hands it to the installed PDF viewer).</summary>
    public class frmGenerico_PDF : XtraForm
    {
        private readonly WebBrowser webBrowser_PDF = new WebBrowser { Dock = DockStyle.Fill, Name = "webBrowser_PDF" };

        public frmGenerico_PDF()
        {
            Controls.Add(webBrowser_PDF);
            Size = new System.Drawing.Size(800, 600);
            Text = "PDF";
        }

        public void Carregar(string sArquivo)
        {
            Text = System.IO.Path.GetFileName(sArquivo);
            webBrowser_PDF.Navigate(new System.Uri(System.IO.Path.GetFullPath(sArquivo)));
        }
    }
}
