using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Chat
{
    /// <summary>
    /// Pictures of the chat screens. Their art is not in the first commit: blank placeholders.
    /// </summary>
    internal static class Chat_Imagens
    {
        /// <summary>Close button picture (blank placeholder).</summary>
        internal static DevExpress.Utils.Svg.SvgImage Fechar { get; } = new DevExpress.Utils.Svg.SvgImage();

        /// <summary>
        /// One 12x12 picture per status of the status combo (available, away, busy, offline), in the order of its
        /// items (blank placeholders).
        /// </summary>
        internal static ImageList Criar_Bolinhas_Status()
        {
            ImageList objLista = new ImageList { ImageSize = new Size(12, 12) };
            for (int i = 0; i < 4; i++)
                objLista.Images.Add(new Bitmap(12, 12));
            return objLista;
        }
    }
}
