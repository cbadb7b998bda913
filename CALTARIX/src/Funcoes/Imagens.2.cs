/*
 * Manipulates System.Drawing images: crop-to-fill resizing, aspect-preserving fit, fit plus white
 * padding to a requested size, joining bitmaps side by side or stacked, brightness adjustment, and
 * conversion to and from files, streams, byte arrays and Base64 text.
 * Redimensionar_Total_e_Completar is the composite path: it fits the image with
 * Redimensionar_Total, builds white bands with Criar_Retangulo_Preenchido, and stitches them with
 * Juntar_Imagens_Horizontalmente or Juntar_Imagens_Verticalmente. The resizing, joining and
 * brightness methods return a new bitmap and leave the input untouched, so disposing the result is
 * up to the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CALTARIX.Funcoes
{
    public static class Imagens
    {
        static Imagens()
        {
        }

        /// <summary>
        /// Square crop-to-fill: the same size is used for width and height.
        /// </summary>
        public static System.Drawing.Image Redimensionar(System.Drawing.Image objImagem, int iTamanho)
        {
            return Redimensionar(objImagem, iTamanho, iTamanho);
        }

        /// <summary>
        /// Fills the whole target rectangle, cropping the source around its centre along the axis
        /// that overflows instead of leaving empty margins.
        /// </summary>
        public static System.Drawing.Image Redimensionar(System.Drawing.Image objImagem, int iLargura, int iAltura)
        {
            System.Drawing.Bitmap objBitmap = new System.Drawing.Bitmap(iLargura, iAltura);
            
            using (System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromImage(objBitmap))
            {
                // The factor ends up as the larger of the width and height ratios, so the scaled
                // source covers both target sides. Example: a 400x200 source into 100x100 starts
                // at 0.25, but 200 * 0.25 = 50 falls short of 100, so it becomes 0.5.
                double dblResizeFactor = 1D * iLargura / objImagem.Width;
                if (objImagem.Height * dblResizeFactor < iAltura)
                    dblResizeFactor = 1D*iAltura/objImagem.Height;

                // The source region that maps onto the target: 100 / 0.5 by 100 / 0.5 = 200x200 in
                // the example; the int cast truncates.
                System.Drawing.Size objNewSize = new System.Drawing.Size((int)(iLargura / dblResizeFactor), (int) (iAltura / dblResizeFactor));

                // Centres that region in the source, so the example reads from x = (400 - 200) / 2
                // = 100, y = 0, dropping 100 pixels on each side.
                System.Drawing.Point objOffsetPoint = new System.Drawing.Point((objImagem.Width - objNewSize.Width) / 2, (objImagem.Height - objNewSize.Height) / 2);
                SmoothGraphics(objGraphics);

                objGraphics.DrawImage(objImagem, new System.Drawing.Rectangle(0, 0, iLargura, iAltura), new System.Drawing.Rectangle(objOffsetPoint, objNewSize), System.Drawing.GraphicsUnit.Pixel);
            }
            
            return objBitmap;
        }

        /// <summary>
        /// Shared high-quality rendering settings for Redimensionar; Redimensionar_Parcial sets the
        /// same four values inline.
        /// </summary>
        private static void SmoothGraphics(System.Drawing.Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        }

        /// <summary>
        /// The ref image is not reassigned; this and the other Exportar overloads only save in the
        /// named format to the given stream or file path.
        /// </summary>
        public static void Exportar_JPEG(ref System.Drawing.Image image, System.IO.Stream output)
        {
            image.Save(output, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        public static void Exportar_JPEG(ref System.Drawing.Image image, String fileName)
        {
            image.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        public static void Exportar_BMP(ref System.Drawing.Image image, System.IO.Stream output)
        {
            image.Save(output, System.Drawing.Imaging.ImageFormat.Bmp);
        }
        public static void Exportar_BMP(ref System.Drawing.Image image, String fileName)
        {
            image.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
        }

        public static void Exportar_GIF(ref System.Drawing.Image image, System.IO.Stream output)
        {
            image.Save(output, System.Drawing.Imaging.ImageFormat.Gif);
        }

        public static void Exportar_GIF(ref System.Drawing.Image image, String fileName)
        {
            image.Save(fileName, System.Drawing.Imaging.ImageFormat.Gif);
        }

        public static void Exportar_PNG(ref System.Drawing.Image image, System.IO.Stream output)
        {
            image.Save(output, System.Drawing.Imaging.ImageFormat.Png);
        }

        public static void Exportar_PNG(ref System.Drawing.Image image, String fileName)
        {
            image.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
        }

        public static void Exportar_TIFF(ref System.Drawing.Image image, System.IO.Stream output)
        {
            image.Save(output, System.Drawing.Imaging.ImageFormat.Tiff);
        }

        public static void Exportar_TIFF(ref System.Drawing.Image image, String fileName)
        {
            image.Save(fileName, System.Drawing.Imaging.ImageFormat.Tiff);
        }

        /// <summary>
        /// Encodes the image into a new in-memory byte array in the requested format.
        /// </summary>
        public static byte[] Converter(System.Drawing.Image objFoto, System.Drawing.Imaging.ImageFormat formato)
        {
            using (MemoryStream ms = new MemoryStream()) 
            {
                objFoto.Save(ms, formato);
                return ms.ToArray();
            }
        }

        public static System.Drawing.Image Converter(byte[] byteArray)
        {
            // The stream is not disposed because an image created by Image.FromStream keeps
            // reading its stream for as long as the image is used.
            MemoryStream ms = new MemoryStream(byteArray);
            {
                return System.Drawing.Image.FromStream(ms);    
            }            
        }

        /// <summary>
        /// Fits the image inside iWidth x iHeight while keeping its aspect ratio; unlike
        /// Redimensionar nothing is cropped and one side may end up smaller than requested. When
        /// both ratios exceed 1 the image is enlarged.
        /// </summary>
        public static System.Drawing.Image Redimensionar_Total(System.Drawing.Image objImagem_Original, int iWidth, int iHeight)
        {
            #region Contantes/Variaveis
            int iWidth_Original = objImagem_Original.Width;
            int iHeight_Original = objImagem_Original.Height;
            #endregion

            #region Pega o percentual a ser decrementado de acordo com a largura/altura
            double dPercentual_Widht = (double)iWidth / (double)iWidth_Original;
            double dPrecentual_Height = (double)iHeight / (double)iHeight_Original;
            // The smaller ratio wins so neither side exceeds its limit: 400x200 into 100x100 gives
            // ratios 0.25 and 0.5, hence 0.25.
            double dPercentual_Reducao = (dPercentual_Widht < dPrecentual_Height) ? dPercentual_Widht : dPrecentual_Height;
            #endregion

            #region Redimensiona a Imagem efetivamente
            // Pega altura e Largura
            int iHeight_Atual = Convert.ToInt32(iHeight_Original * dPercentual_Reducao);
            // Convert.ToInt32 rounds to the nearest integer instead of truncating, so the example
            // yields 100x50.
            int iWidth_Atual = Convert.ToInt32(iWidth_Original * dPercentual_Reducao);

            System.Drawing.Image objImagem_Redimensionada = new System.Drawing.Bitmap(iWidth_Atual, iHeight_Atual);
            System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromImage(objImagem_Redimensionada);

            objGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            objGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            objGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

            objGraphics.Clear(System.Drawing.Color.Transparent);
            objGraphics.DrawImage(objImagem_Original, 0, 0, iWidth_Atual, iHeight_Atual);
            #endregion

            return objImagem_Redimensionada;
        }

        /// <summary>
        /// Pads to the requested size: the fitted image from Redimensionar_Total is centred between
        /// two white bands along the axis it falls short on.
        /// </summary>
        public static System.Drawing.Image Redimensionar_Total_e_Completar(System.Drawing.Image objImagem_Original, int iWidth, int iHeight)
        {
            System.Drawing.Image objImagem_Final = null;

            System.Drawing.Bitmap objMaior_Metade_Diferenca = null;
            System.Drawing.Bitmap objMenor_Metade_Diferenca = null;
            int TotalDiferenca_Width_Height = 0;
            int Metade_Diferenca = 0;
            int Metade_Diferenca_Decrescida = 0;

            System.Drawing.Image objImagem_Redimensionada = Redimensionar_Total(objImagem_Original, iWidth, iHeight);

            // Only one axis is padded: width is checked first, and height only when the width is
            // not short.
            if (objImagem_Redimensionada.Width < iWidth)
            {
                #region Criar Faixa Retangular
                TotalDiferenca_Width_Height = iWidth - objImagem_Redimensionada.Width;

                // Integer division puts the rounded-down half first: a 51-pixel gap gives 25 for
                // the left or top band and 26 for the right or bottom band.
                Metade_Diferenca_Decrescida = Convert.ToInt16(TotalDiferenca_Width_Height / 2);
                Metade_Diferenca = TotalDiferenca_Width_Height - Metade_Diferenca_Decrescida;

                // A 1-pixel gap makes the first half 0, and a bitmap with a zero side cannot be
                // created, so only the second band is built in that case.
                if (Metade_Diferenca_Decrescida > 0)
                    objMaior_Metade_Diferenca = Criar_Retangulo_Preenchido(Metade_Diferenca_Decrescida, iHeight, System.Drawing.Brushes.White);
                objMenor_Metade_Diferenca = Criar_Retangulo_Preenchido(Metade_Diferenca, iHeight, System.Drawing.Brushes.White);
                #endregion
            }
            else if (objImagem_Redimensionada.Height < iHeight)
            {
                #region Criar Faixa Retangular
                TotalDiferenca_Width_Height = iHeight - objImagem_Redimensionada.Height;

                Metade_Diferenca_Decrescida = Convert.ToInt16(TotalDiferenca_Width_Height / 2);
                Metade_Diferenca = TotalDiferenca_Width_Height - Metade_Diferenca_Decrescida;

                if (Metade_Diferenca_Decrescida > 0)
                    objMaior_Metade_Diferenca = Criar_Retangulo_Preenchido(iWidth, Metade_Diferenca_Decrescida, System.Drawing.Brushes.White);
                objMenor_Metade_Diferenca = Criar_Retangulo_Preenchido(iWidth, Metade_Diferenca, System.Drawing.Brushes.White);
                #endregion
            }

            if (objMenor_Metade_Diferenca != null)
            {
                List<System.Drawing.Bitmap> objListaImagens = new List<System.Drawing.Bitmap>();

                if (objMaior_Metade_Diferenca != null)
                    objListaImagens.Add(objMaior_Metade_Diferenca);

                // Copying the fitted image into a Bitmap lets it join the Bitmap list; the list
                // order of first band, image, second band is the drawing order.
                objListaImagens.Add(new System.Drawing.Bitmap(objImagem_Redimensionada));
                objListaImagens.Add(objMenor_Metade_Diferenca);

                #region Faz a junção das imagens para formar a imagem final
                // Same test as the first branch above, so the bands and the join direction always
                // agree.
                if (objImagem_Redimensionada.Width < iWidth)
                    objImagem_Final = Juntar_Imagens_Horizontalmente(objListaImagens);
                else
                    objImagem_Final = Juntar_Imagens_Verticalmente(objListaImagens);
                #endregion

                // The parts and the intermediate fitted image are freed once the joined bitmap
                // holds their pixels; the caller's original is not touched.
                foreach (System.Drawing.Bitmap objParte in objListaImagens)
                    objParte.Dispose();
                objImagem_Redimensionada.Dispose();
            }
            else
            {
                // No gap on either axis: the fitted image is returned as it is, and the caller
                // owns it.
                objImagem_Final = objImagem_Redimensionada;
            }

            return objImagem_Final;
        }

        /// <summary>
        /// Same crop-to-fill computation as Redimensionar, but the source region size is truncated
        /// and passed through Convert.ToInt16, which throws OverflowException for values above
        /// 32767.
        /// </summary>
        public static System.Drawing.Image Redimensionar_Parcial(System.Drawing.Image objImagem, int iLargura, int iAltura)
        {
            System.Drawing.Bitmap objBitmap = new System.Drawing.Bitmap(iLargura, iAltura);

            using (System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromImage(objBitmap))
            {
                double dblResizeFactor = 1D * iLargura / objImagem.Width;
                if (objImagem.Height * dblResizeFactor < iAltura)
                    dblResizeFactor = 1D * iAltura / objImagem.Height;

                System.Drawing.Size objNewSize = new System.Drawing.Size((int)Convert.ToInt16(Math.Truncate(iLargura / dblResizeFactor)), (int)Convert.ToInt16(Math.Truncate(iAltura / dblResizeFactor)));

                System.Drawing.Point objOffsetPoint = new System.Drawing.Point((objImagem.Width - objNewSize.Width) / 2, (objImagem.Height - objNewSize.Height) / 2);

                objGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                objGraphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                objGraphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                objGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                objGraphics.DrawImage(objImagem, new System.Drawing.Rectangle(0, 0, iLargura, iAltura), new System.Drawing.Rectangle(objOffsetPoint, objNewSize), System.Drawing.GraphicsUnit.Pixel);
            }

            return objBitmap;
        }

        /// <summary>
        /// Places bitmaps left to right in list order, aligned to the top; the canvas is the sum of
        /// widths by the tallest height, and the area below shorter images stays transparent.
        /// </summary>
        public static System.Drawing.Bitmap Juntar_Imagens_Horizontalmente(IEnumerable<System.Drawing.Bitmap> images)
        {
            #region Transforma o Enumerable em uma Lista, caso seja necessário
            // Verifica se não é uma Lista e Tranforma em Lista a variavel images
            var imagesList = images as IList<System.Drawing.Bitmap> ?? images.ToList();
            #endregion

            #region Pega o tamanho da Imagem e Calcula o Tamanho Final
            int iWidth_Image_Final = 0;
            int iMaior_Height_Image = 0;

            foreach (System.Drawing.Bitmap image in imagesList)
            {
                iWidth_Image_Final += image.Width;
                // Tracks the tallest height so every image fits on the canvas; an empty sequence
                // leaves both sizes at 0, which the Bitmap constructor rejects.
                iMaior_Height_Image = image.Height > iMaior_Height_Image ? image.Height : iMaior_Height_Image;
            }
            #endregion

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(iWidth_Image_Final, iMaior_Height_Image);

            #region Faz o desenho da Imagem Final
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                var xOffset = 0;
                foreach (var image in imagesList)
                {
                    // Each image starts where the previous one ended: widths 30, 100 and 30 place
                    // them at x = 0, 30 and 130.
                    g.DrawImage(image, xOffset, 0);
                    xOffset += image.Width;
                }
            }
            #endregion

            return bitmap;
        }

        /// <summary>
        /// Vertical counterpart: stacks bitmaps top to bottom, aligned to the left, on a canvas as
        /// tall as their summed heights and as wide as the widest one.
        /// </summary>
        public static System.Drawing.Bitmap Juntar_Imagens_Verticalmente(IEnumerable<System.Drawing.Bitmap> images)
        {
            #region Transforma o Enumerable em uma Lista, caso seja necessário
            // Verifica se não é uma Lista e Tranforma em Lista a variavel images
            var imagesList = images as IList<System.Drawing.Bitmap> ?? images.ToList();
            #endregion

            #region Pega o tamanho da Imagem e Calcula o Tamanho Final
            int iHeight_Image_Final = 0;
            int iMaior_Width_Image = 0;

            foreach (System.Drawing.Bitmap image in imagesList)
            {
                iHeight_Image_Final += image.Height;
                iMaior_Width_Image = image.Width > iMaior_Width_Image ? image.Width : iMaior_Width_Image;
            }
            #endregion

            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(iMaior_Width_Image, iHeight_Image_Final);

            #region Faz o desenho da Imagem Final
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
            {
                var yOffset = 0;
                foreach (var image in imagesList)
                {
                    g.DrawImage(image, 0, yOffset);
                    yOffset += image.Height;
                }
            }
            #endregion

            return bitmap;
        }

        /// <summary>
        /// Creates a bitmap of the given size filled entirely with the brush;
        /// Redimensionar_Total_e_Completar uses it with white for the padding bands.
        /// </summary>
        public static System.Drawing.Bitmap Criar_Retangulo_Preenchido(int iLargura, int iAltura, System.Drawing.Brush Cor)
        {
            System.Drawing.Bitmap objBitmap = new System.Drawing.Bitmap(iLargura, iAltura);

            using (System.Drawing.Graphics objGraphics = System.Drawing.Graphics.FromImage(objBitmap))
            {
                System.Drawing.Rectangle objRetangulo = new System.Drawing.Rectangle(0, 0, iLargura, iAltura);
                objGraphics.FillRectangle(Cor, objRetangulo);
            }

            return objBitmap;
        }

        /// <summary>
        /// Shifts red, green and blue by brilho/255 of full intensity through a color matrix and
        /// leaves alpha alone; positive values lighten, negative ones darken, and results are
        /// clamped to the channel range.
        /// </summary>
        public static System.Drawing.Image Ajustar_Brilho(System.Drawing.Image imagemOriginal, int brilho)
        {
            #region Obtem o resultado da Matriz de Ajuste
            // brilho is in channel units: 51 becomes 0.2, so a channel at 100 becomes 151.
            float fAjuste = (float)brilho / 255.0f;

            // The last row is the translation row that adds fAjuste to R, G and B; the identity
            // diagonal keeps each channel's own value.
            float[][] matrizPonts = { 
                                       new float[] {1, 0, 0, 0, 0}, 
                                       new float[] {0, 1, 0, 0, 0}, 
                                       new float[] {0, 0, 1, 0, 0}, 
                                       new float[] {0, 0, 0, 1, 0}, 
                                       new float[] {  fAjuste,  fAjuste,  fAjuste, 0, 1}
                                   };

            System.Drawing.Imaging.ColorMatrix matrizCor = new System.Drawing.Imaging.ColorMatrix(matrizPonts);
            
            System.Drawing.Imaging.ImageAttributes atributosImagens = new System.Drawing.Imaging.ImageAttributes();
            
            atributosImagens.SetColorMatrix(matrizCor);
            #endregion

            #region Cria o Bitmap (Imagem) com Filtro Aplicado com Base na Matriz
            System.Drawing.Bitmap BitMap_Ajustado = new System.Drawing.Bitmap(imagemOriginal.Width, imagemOriginal.Height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(BitMap_Ajustado))
            {
                g.DrawImage(imagemOriginal,
                    new System.Drawing.Rectangle(0, 0, BitMap_Ajustado.Width, BitMap_Ajustado.Height),
                    0, 0, imagemOriginal.Width, imagemOriginal.Height, System.Drawing.GraphicsUnit.Pixel, atributosImagens);
            }
            #endregion

            return BitMap_Ajustado;
        }

        public static string Converter_Image_Para_Base64(System.Drawing.Image objImagem, System.Drawing.Imaging.ImageFormat Formato)
        {
            #region byte[] objByte
            // Encodes the image the same way as Converter and then returns the bytes as Base64
            // text.
            MemoryStream objMemoryStream = new MemoryStream();
            objImagem.Save(objMemoryStream, Formato);

            byte[] objByte = objMemoryStream.ToArray();
            #endregion

            #region Converte em Base 64
            return Convert.ToBase64String(objByte);
            #endregion
        }

        public static System.Drawing.Image Converter_Base64_Para_Image(string sBase64)
        {
            // Text that is not valid Base64 raises FormatException here.
            byte[] objByte = Convert.FromBase64String(sBase64);
            MemoryStream objMemoryStream = new MemoryStream(objByte, 0, objByte.Length);

            // The second argument turns on the image's embedded color management; the stream stays
            // open because the returned image keeps using it.
            return System.Drawing.Image.FromStream(objMemoryStream, true);
        }
    }
}
