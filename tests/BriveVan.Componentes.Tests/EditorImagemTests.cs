/*
 * Exercises the static image operations on small bitmaps built in code: trimming to content,
 * cropping, padding to a square, resizing, and encoding to PNG or JPEG and loading the bytes back.
 * Every result is checked by exact size or by single pixel colours, so the coordinates in the
 * asserts follow directly from the red block drawn by Imagem_Com_Miolo. Each bitmap is disposed
 * through using blocks.
 */
using System.Drawing;
using System.Drawing.Imaging;
using BriveVan.Componentes.CALTARIXEditor_Imagem;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The image editor's operations (trim, square, crop, resize, encode).</summary>
    public class EditorImagemTests
    {
        private static Bitmap Imagem_Com_Miolo()
        {
            // 40 x 20, white, with a red block at columns 10..19 and rows 5..9.
            var objImagem = new Bitmap(40, 20, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(objImagem))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Red, 10, 5, 10, 5);
            }
            return objImagem;
        }

        [Fact]
        public void Trim_finds_the_content_and_crop_square_and_resize_keep_it()
        {
            using (var objImagem = Imagem_Com_Miolo())
            {
                // The border colour is the top-left pixel, which is white here. The content is the
                // tight box around every pixel of another colour: columns 10..19 and rows 5..9
                // give Rectangle(10, 5, 10, 5).
                Rectangle objMiolo = CALTARIXEditor_Imagem_Operacoes.Pegar_Area_Sem_Bordas(objImagem);
                Assert.Equal(new Rectangle(10, 5, 10, 5), objMiolo);

                // The crop copies exactly the rectangle, so the red block now fills the result
                // from (0,0) to (9,4).
                using (var objRecorte = CALTARIXEditor_Imagem_Operacoes.Cortar(objImagem, objMiolo))
                {
                    Assert.Equal(new Size(10, 5), objRecorte.Size);
                    Assert.Equal(Color.Red.ToArgb(), objRecorte.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), objRecorte.GetPixel(9, 4).ToArgb());
                }

                // The 40 x 20 image is centred in a 40 x 40 square. The 20 spare rows are split 10
                // above and 10 below, so rows 0..9 and 30..39 are padding. The red rows 5..9 move
                // to 15..19 while the columns stay the same, which puts (15,17) on red.
                using (var objQuadrada = CALTARIXEditor_Imagem_Operacoes.Deixar_Quadrada(objImagem, Color.Blue))
                {
                    Assert.Equal(new Size(40, 40), objQuadrada.Size);
                    Assert.Equal(Color.Blue.ToArgb(), objQuadrada.GetPixel(0, 9).ToArgb());    // padding above
                    Assert.Equal(Color.White.ToArgb(), objQuadrada.GetPixel(0, 10).ToArgb());  // image starts at row 10
                    Assert.Equal(Color.Red.ToArgb(), objQuadrada.GetPixel(15, 17).ToArgb());
                    Assert.Equal(Color.Blue.ToArgb(), objQuadrada.GetPixel(0, 30).ToArgb());   // padding below
                }

                // Redimensionar gives exactly the requested width and height. Here it halves both
                // sides, keeping the 2:1 shape.
                using (var objMenor = CALTARIXEditor_Imagem_Operacoes.Redimensionar(objImagem, 20, 10))
                {
                    Assert.Equal(new Size(20, 10), objMenor.Size);
                }
            }
        }

        [Fact]
        public void An_image_with_no_border_or_no_content_gives_an_empty_area()
        {
            // The two degenerate cases are an image of a single colour, which has no content, and
            // an image whose content touches every edge, which leaves no border to trim. Both
            // return Rectangle.Empty rather than a zero-size or full-size area.
            using (var objLisa = new Bitmap(8, 8))
            using (var objCheia = new Bitmap(8, 8))
            {
                using (var g = Graphics.FromImage(objLisa)) g.Clear(Color.White);
                using (var g = Graphics.FromImage(objCheia)) g.Clear(Color.Red);
                objCheia.SetPixel(0, 0, Color.Blue);   // the border colour is the top-left pixel: all else is content, up to every edge

                Assert.Equal(Rectangle.Empty, CALTARIXEditor_Imagem_Operacoes.Pegar_Area_Sem_Bordas(objLisa));
                Assert.Equal(Rectangle.Empty, CALTARIXEditor_Imagem_Operacoes.Pegar_Area_Sem_Bordas(objCheia));
            }
        }

        [Fact]
        public void Encoded_images_read_back_and_JPEG_drops_transparency_to_white()
        {
            using (var objImagem = new Bitmap(6, 6, PixelFormat.Format32bppArgb))
            {
                using (var g = Graphics.FromImage(objImagem)) g.Clear(Color.Transparent);

                // The last argument is a quality value passed the same way to both formats.
                byte[] bytPng = CALTARIXEditor_Imagem_Operacoes.Codificar(objImagem, eFormato_Imagem.PNG, 90);
                byte[] bytJpeg = CALTARIXEditor_Imagem_Operacoes.Codificar(objImagem, eFormato_Imagem.JPEG, 90);

                using (var objPng = CALTARIXEditor_Imagem_Operacoes.Carregar_Bytes(bytPng))
                using (var objJpeg = CALTARIXEditor_Imagem_Operacoes.Carregar_Bytes(bytJpeg))
                {
                    // PNG keeps the alpha channel, so a fully transparent pixel reads back with A
                    // = 0.
                    Assert.Equal(0, objPng.GetPixel(3, 3).A);
                    Color cJpeg = objJpeg.GetPixel(3, 3);
                    // JPEG has no alpha, so transparency comes back as white. The threshold of 240
                    // leaves room for compression error.
                    Assert.True(cJpeg.R > 240 && cJpeg.G > 240 && cJpeg.B > 240);
                }
            }
        }
    }
}
