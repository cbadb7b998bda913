/*
 * Displays an image file scaled to fit the window. Carregar reads the file and titles the form
 * with the file's name, and the image is released when the form is disposed.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>Shows an image file, scaled to the window; the file is read into memory and not kept open.</summary>
    public class frmGenerico_Imagem : XtraForm
    {
        private readonly PictureBox pictureBox_Imagem = new PictureBox { Dock = DockStyle.Fill, Name = "pictureBox_Imagem", SizeMode = PictureBoxSizeMode.Zoom };

        public frmGenerico_Imagem()
        {
            Controls.Add(pictureBox_Imagem);
            Size = new Size(800, 600);
        }

        public void Carregar(string sArquivo)
        {
            Text = Path.GetFileName(sArquivo);
            // Reading all the bytes first and then copying into a new Bitmap means neither the
            // file nor the stream has to stay open, which GDI+ otherwise requires for an image
            // made from a stream.
            using (MemoryStream objStream = new MemoryStream(File.ReadAllBytes(sArquivo)))
            {
                pictureBox_Imagem.Image = new Bitmap(Image.FromStream(objStream));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) pictureBox_Imagem.Image?.Dispose();
            base.Dispose(disposing);
        }
    }
}
