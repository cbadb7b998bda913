/*
 * Resizes, pads, joins, brightens and serializes System.Drawing images. Redimensionar and
 * Redimensionar_Parcial crop a centred part of the source so it fills the target exactly.
 * Redimensionar_Total fits the whole image inside the target. Redimensionar_Total_e_Completar then
 * adds white bars, made by Criar_Retangulo_Preenchido and joined with the Juntar_Imagens helpers,
 * to reach the exact size. Methods returning an image create a new one that the caller must
 * dispose, and no state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace CALTARIX.Funcoes
{
  public static class Imagens
  {
    static Imagens()
    {
    }

    /// <summary>
    /// Square target: the source is cropped to a centred square and scaled to iTamanho on each
    /// side.
    /// </summary>
    public static Image Redimensionar(Image objImagem, int iTamanho)
    {
      return Redimensionar(objImagem, iTamanho, iTamanho);
    }

    public static Image Redimensionar(
      Image objImagem,
      int iLargura,
      int iAltura)
    {
      Bitmap bitmap = new Bitmap(iLargura, iAltura);
      using (Graphics objGrafico = Graphics.FromImage(bitmap))
      {
        // num is the scale that makes the source cover the target. It starts as the width ratio;
        // if that leaves the scaled height short, the height ratio is used instead, which is then
        // the larger one. For a 400x200 source into 100x100, 0.25 gives a height of 50, so num
        // becomes 0.5.
        double num = (double)iLargura / (double)objImagem.Width;
        if (objImagem.Height * num < iAltura)
          num = (double)iAltura / (double)objImagem.Height;
        // The source rectangle is the target size divided by the scale, centred in the source.
        // Continuing the example, it is 200x200 at (100,0), so the sides are cut off and nothing
        // is stretched.
        Size size = new Size((int)((double)iLargura / num), (int)((double)iAltura / num));
        Point location = new Point((objImagem.Width - size.Width) / 2, (objImagem.Height - size.Height) / 2);
        SmoothGraphics(objGrafico);
        objGrafico.DrawImage(objImagem, new Rectangle(0, 0, iLargura, iAltura), new Rectangle(location, size), GraphicsUnit.Pixel);
      }
      return (Image)bitmap;
    }

    /// <summary>
    /// Quality settings applied before drawing in Redimensionar; the other resize methods set
    /// similar modes inline.
    /// </summary>
    private static void SmoothGraphics(Graphics g)
    {
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
      g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
      g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
    }

    /// <summary>
    /// Each Exportar_ overload only calls Image.Save with a fixed format. The ref parameter is
    /// never reassigned, so the caller's variable keeps the same image.
    /// </summary>
    public static void Exportar_JPEG(ref Image image, System.IO.Stream output)
    {
      image.Save(output, ImageFormat.Jpeg);
    }

    public static void Exportar_JPEG(ref Image image, string fileName)
    {
      image.Save(fileName, ImageFormat.Jpeg);
    }

    public static void Exportar_BMP(ref Image image, System.IO.Stream output)
    {
      image.Save(output, ImageFormat.Bmp);
    }

    public static void Exportar_BMP(ref Image image, string fileName)
    {
      image.Save(fileName, ImageFormat.Bmp);
    }

    public static void Exportar_GIF(ref Image image, System.IO.Stream output)
    {
      image.Save(output, ImageFormat.Gif);
    }

    public static void Exportar_GIF(ref Image image, string fileName)
    {
      image.Save(fileName, ImageFormat.Gif);
    }

    public static void Exportar_PNG(ref Image image, System.IO.Stream output)
    {
      image.Save(output, ImageFormat.Png);
    }

    public static void Exportar_PNG(ref Image image, string fileName)
    {
      image.Save(fileName, ImageFormat.Png);
    }

    public static void Exportar_TIFF(ref Image image, System.IO.Stream output)
    {
      image.Save(output, ImageFormat.Tiff);
    }

    public static void Exportar_TIFF(ref Image image, string fileName)
    {
      image.Save(fileName, ImageFormat.Tiff);
    }

    /// <summary>
    /// Saves in the requested format to a memory stream and returns a copy of its bytes; the stream
    /// is disposed after the copy is taken.
    /// </summary>
    public static byte[] Converter(Image objFoto, ImageFormat formato)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        objFoto.Save(stream, formato);
        return stream.ToArray();
      }
    }

    public static Image Converter(byte[] byteArray)
    {
      // The stream stays open because the image reads from it for its whole lifetime.
      var ms = new MemoryStream(byteArray);
      {
        var returnImage = Image.FromStream(ms);
        return returnImage;
      }
    }

    /// <summary>
    /// Fits the whole image inside the box while keeping its aspect ratio, so one side may end up
    /// smaller than the box.
    /// </summary>
    public static Image Redimensionar_Total(Image objImagem_Original, int iWidth, int iHeight)
    {
      int iWidth_Original = objImagem_Original.Width;
      int iHeight_Original = objImagem_Original.Height;
      var nPercentW = (iWidth / (double)iWidth_Original);
      var nPercentH = (iHeight / (double)iHeight_Original);
      // The smaller ratio wins: 400x200 into 100x100 gives ratios 0.25 and 0.5, so the result is
      // 100x50. Convert.ToInt32 then rounds each side to the nearest integer.
      var nPercent = nPercentH < nPercentW ? nPercentH : nPercentW;
      var iNewHeight = Convert.ToInt32(iHeight_Original * nPercent);
      var iNewWidth = Convert.ToInt32(iWidth_Original * nPercent);
      var newBitmap = new Bitmap(iNewWidth, iNewHeight);
      var graph = Graphics.FromImage(newBitmap);
      graph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
      graph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      graph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
      graph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
      graph.Clear(Color.Transparent);
      graph.DrawImage(objImagem_Original, 0, 0, iNewWidth, iNewHeight);
      return newBitmap;
    }



    /// <summary>
    /// Returns exactly iWidth x iHeight. The image is first fitted with Redimensionar_Total, then
    /// white bars fill the short dimension. The fit makes one side equal to the box, so at most one
    /// dimension is short; that is why width is tested first and height only otherwise.
    /// </summary>
    public static Image Redimensionar_Total_e_Completar(Image objImagem_Original, int iWidth, int iHeight)
    {
      Image objImagem_final = null;
      Bitmap bmpDistancia_Esquerda = null;
      Bitmap bmpDistancia_Direita = null;
      int iDistancia_Esquerda = 0;
      int iDistancia_Direita = 0;
      var objImagem_Redimensionada = Redimensionar_Total(objImagem_Original, iWidth, iHeight);
      if (objImagem_Redimensionada.Width < iWidth)
      {
        var iSoma = (iWidth - objImagem_Redimensionada.Width);

        // The gap is split with the extra pixel on the right: a gap of 51 gives 25 and 26. A gap
        // of 1 gives 0 on the left, which is skipped because a zero-width Bitmap cannot be
        // created. The right bar is never zero because the gap is positive.
        iDistancia_Esquerda = Convert.ToInt16(iSoma / 2);
        iDistancia_Direita = iSoma - iDistancia_Esquerda;

        if (iDistancia_Esquerda > 0)
          bmpDistancia_Esquerda = Criar_Retangulo_Preenchido(iDistancia_Esquerda, iHeight, Brushes.White);

        bmpDistancia_Direita = Criar_Retangulo_Preenchido(iDistancia_Direita, iHeight, Brushes.White);
      }
      else if (objImagem_Redimensionada.Height < iHeight)
      {
        var iSoma = (iHeight - objImagem_Redimensionada.Height);

        // Same split for a short height, with the first bar on top and the second at the bottom.
        iDistancia_Esquerda = Convert.ToInt16(iSoma / 2);
        iDistancia_Direita = iSoma - iDistancia_Esquerda;

        if (iDistancia_Esquerda > 0)
          bmpDistancia_Esquerda = Criar_Retangulo_Preenchido(iWidth, iDistancia_Esquerda, Brushes.White);

        bmpDistancia_Direita = Criar_Retangulo_Preenchido(iWidth, iDistancia_Direita, Brushes.White);
      }

      // A non-null second bar means padding was needed; otherwise the fitted image is returned
      // unchanged.
      if (bmpDistancia_Direita != null)
      {
        var listaFigurasJuntas = new List<Bitmap>();
        if (bmpDistancia_Esquerda != null)
          listaFigurasJuntas.Add(bmpDistancia_Esquerda);
        // A copy of the fitted image goes into the list, so every entry can be disposed in one
        // loop after joining, while the fitted image itself is disposed separately.
        listaFigurasJuntas.Add(new Bitmap(objImagem_Redimensionada));
        listaFigurasJuntas.Add(bmpDistancia_Direita);
        // The same width test chooses the join direction: bars sit beside the image for a short
        // width, and above and below it for a short height.
        if (objImagem_Redimensionada.Width < iWidth)
          objImagem_final = Juntar_Imagens_Horizontalmente(listaFigurasJuntas);
        else
          objImagem_final = Juntar_Imagens_Verticalmente(listaFigurasJuntas);
        foreach (var bmpParte in listaFigurasJuntas)
          bmpParte.Dispose();
        objImagem_Redimensionada.Dispose();
      }
      else
      {
        objImagem_final = objImagem_Redimensionada;
      }

      return objImagem_final;
    }

   

    /// <summary>
    /// Método para redimencionar imagens modo parcial (Recorta as imagens caso a imagem original seja maior que o tamanho desejado)
    /// </summary>
    public static Image Redimensionar_Parcial(
      Image objImagem,
      int iLargura,
      int iAltura)
    {
      Bitmap bitmap = new Bitmap(iLargura, iAltura);
      using (Graphics objGrafico = Graphics.FromImage(bitmap))
      {
        // Same cover-and-crop calculation as Redimensionar, but the source size is truncated and
        // passed through Convert.ToInt16, which throws OverflowException for a value above 32767.
        double num1 = (double)iLargura / (double)objImagem.Width;
        if (objImagem.Height * num1 < iAltura)
          num1 = (double)iAltura / (double)objImagem.Height;
        Size size = new Size(System.Convert.ToInt16(System.Math.Truncate((double)iLargura / num1)), System.Convert.ToInt16(System.Math.Truncate((double)iAltura / num1)));
        Point location = new Point((objImagem.Width - size.Width) / 2, (objImagem.Height - size.Height) / 2);
        objGrafico.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
        objGrafico.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        objGrafico.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
        objGrafico.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        objGrafico.DrawImage(objImagem, new Rectangle(0, 0, iLargura, iAltura), new Rectangle(location, size), GraphicsUnit.Pixel);
      }

      return (Image)bitmap;


    }

    /// <summary>
    /// Places bitmaps left to right, top aligned. The canvas is the summed width by the tallest
    /// height, so shorter images leave an empty strip below them. An empty sequence gives a
    /// zero-size canvas, which the Bitmap constructor rejects.
    /// </summary>
    public static Bitmap Juntar_Imagens_Horizontalmente(IEnumerable<Bitmap> images)
    {
      // Materializing once lets the list be walked twice, for measuring and then for drawing,
      // without enumerating a lazy source again.
      IList<Bitmap> imageList = images as IList<Bitmap> ?? images.ToList();
      var width = 0;
      var height = 0;

      foreach (var image in imageList)
      {
        width += image.Width;
        height = image.Height > height ? image.Height : height;
      }

      var bitmap = new Bitmap(width, height);
      using (var g = Graphics.FromImage(bitmap))
      {
        var offset = 0;
        foreach (var image in imageList)
        {
          g.DrawImage(image, offset, 0);
          offset += image.Width;
        }
      }
      return bitmap;
    }

    /// <summary>
    /// Vertical counterpart: heights are summed, the widest width is kept, and images are stacked
    /// top to bottom in list order, left aligned.
    /// </summary>
    public static Bitmap Juntar_Imagens_Verticalmente(IEnumerable<Bitmap> images)
    {
      IList<Bitmap> imageList = images as IList<Bitmap> ?? images.ToList();
      var width = 0;
      var height = 0;

      foreach (var image in imageList)
      {
        height += image.Height;
        width = image.Width > width ? image.Width : width;
      }

      var bitmap = new Bitmap(width, height);
      using (var g = Graphics.FromImage(bitmap))
      {
        var offset = 0;
        foreach (var image in imageList)
        {
          g.DrawImage(image, 0, offset);
          offset += image.Height;
        }
      }
      return bitmap;
    }

    /// <summary>
    /// The brush is only used, never disposed, so shared brushes such as Brushes.White can be
    /// passed in.
    /// </summary>
    public static Bitmap Criar_Retangulo_Preenchido(int iLargura, int iAltura, Brush Cor)
    {
      var bitmap = new Bitmap(iLargura, iAltura);
      using (var g = Graphics.FromImage(bitmap))
      {
        Rectangle rect = new Rectangle(0, 0, iLargura, iAltura);
        g.FillRectangle(Cor, rect);
      }
      return bitmap;
    }

    /// <summary>
    /// Ajusta o brilho de uma imagem.
    /// </summary>
    /// <param name="imagemOriginal">A imagem original.</param>
    /// <param name="brilho">O percentual de brilho (0-255). Pode-se predefinir também.</param>
    /// <returns>A imagem com o brilho ajustado.</returns>
    public static Image Ajustar_Brilho(Image imagemOriginal, int brilho)
    {
      // Calcula o valor float do brilho.
      float fBrilho = brilho / 255.0f;

      // Cria os atributos da imagem.
      var ia = new ImageAttributes();

      // Cria a ColorMatrix com o percentual de brilho.
      var cm = new ColorMatrix(
                            new float[][] 
                                {
                                    new float[] {1, 0, 0, 0, 0},
                                    new float[] {0, 1, 0, 0, 0},
                                    new float[] {0, 0, 1, 0, 0},
                                    new float[] {0, 0, 0, 1, 0},
                                    new float[] {fBrilho, fBrilho, fBrilho, 0, 1}
                                });

      // Envia a matrix para os atributos da imagem.
      ia.SetColorMatrix(cm);

      // Cria a imagem que receberá a renderização alterada.
      var result = new Bitmap(imagemOriginal.Width, imagemOriginal.Height);

      // The last matrix row adds fBrilho to red, green and blue on a 0-1 scale, so brilho 51 adds
      // 0.2, about 51 of 255. Negative values darken, results are clamped, alpha is unchanged, and
      // the whole source is drawn at the same size.
      using (var g = Graphics.FromImage(result))
        g.DrawImage(imagemOriginal, new Rectangle(0, 0, result.Width, result.Height), 0, 0,
                    imagemOriginal.Width, imagemOriginal.Height, GraphicsUnit.Pixel, ia);

      // Retorna o resultado.
      return result;
    }

    /// <summary>
    /// Encodes whatever bytes Image.Save writes, so the string's content follows the chosen
    /// Formato.
    /// </summary>
    public static String Converter_Image_Para_Base64(Image objImagem, ImageFormat Formato)
    {

      using (MemoryStream objMemoryStr = new MemoryStream())
      {
        objImagem.Save(objMemoryStr, Formato);
        return Convert.ToBase64String(objMemoryStr.ToArray());
      }

    }

    /// <summary>
    /// Invalid Base64 throws FormatException before any image is read. The memory stream is not
    /// disposed here because the image keeps reading from it.
    /// </summary>
    public static Image Converter_Base64_Para_Image(String sBase64)
    {
      byte[] bytes = Convert.FromBase64String(sBase64);
      return Image.FromStream(new System.IO.MemoryStream(
        bytes, 0, bytes.Length), true);
    }
  }
}
