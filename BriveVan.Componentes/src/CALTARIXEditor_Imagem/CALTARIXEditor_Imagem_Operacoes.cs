/*
 * Loads, transforms and encodes images as GDI+ bitmaps for the editor. Image data enters through
 * Carregar_Arquivo or Carregar_Bytes, which decode it, copy it into a 32bpp ARGB bitmap with EXIF
 * orientation applied, and detach it from its source stream. The editing methods never change
 * their input: each draws into a new 96 DPI ARGB bitmap and returns it, so the caller must dispose
 * both the old and the new image. Pegar_Area_Sem_Bordas returns a rectangle that can be passed to
 * Cortar. Montar_Matriz_Cores builds the matrix that Ajustar_Cores applies. Codificar turns the
 * final bitmap into PNG or JPEG bytes.
 */
using BriveVan.Componentes.Idiomas;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
   /// <summary>
   /// Operações de imagem do editor: carregar, copiar, orientar, transformar,
   /// recortar, redimensionar, ajustar cores e codificar.
   /// </summary>
   public static class CALTARIXEditor_Imagem_Operacoes
   {
      /// <summary>
      /// Property id that Pegar_Orientacao looks for in the decoded image's metadata; its first two
      /// bytes choose the RotateFlipType.
      /// </summary>
      private const int cntExif_Orientacao = 274;
      private const float cntDpi_Padrao = 96.0f;

      /// <summary>
      /// Per-channel luminance weights used by Montar_Matriz_Cores; they add up to exactly 1.0, so
      /// a gray pixel (R = G = B) keeps its value when only saturation changes.
      /// </summary>
      private const float cntLuminancia_R = 0.3086f;
      private const float cntLuminancia_G = 0.6094f;
      private const float cntLuminancia_B = 0.0820f;

      /// <summary>
      /// Largest difference allowed per 8-bit channel, alpha included, for Cor_Proxima to treat two
      /// pixels as the same border color.
      /// </summary>
      private const int cntTolerancia_Borda = 12;

      /// <summary>
      /// Carrega o arquivo sem travá-lo e corrige a orientação EXIF.
      /// </summary>
      public static Bitmap Carregar_Arquivo(string sArquivo)
      {
         return Carregar_Bytes(File.ReadAllBytes(sArquivo));
      }

      /// <summary>
      /// Carrega os bytes e corrige a orientação EXIF.
      /// </summary>
      public static Bitmap Carregar_Bytes(byte[] bytImagem)
      {
         // The MemoryStream wraps the caller's array, and both the stream and the decoded image
         // are disposed when the method returns; only the copy outlives them.
         using (MemoryStream objFonte = new MemoryStream(bytImagem))
         using (Image objOriginal = Image.FromStream(objFonte))
         {
            // A imagem decodificada permanece presa ao stream. Sendo assim, é
            // copiada antes da liberação dos dois recursos.
            Bitmap objCorrigida = Copiar(objOriginal);

            // The orientation is read from objOriginal because the copy is a fresh bitmap without
            // the source's property items; the flip is applied to the copy in place.
            objCorrigida.RotateFlip(Pegar_Orientacao(objOriginal));

            return objCorrigida;
         }
      }

      /// <summary>
      /// Copia a imagem em formato ARGB, sem depender do formato da origem.
      /// </summary>
      public static Bitmap Copiar(Image objImagem)
      {
         // Every source pixel format, including indexed ones, becomes 32bpp ARGB here, so later
         // LockBits and Graphics calls can rely on one format.
         Bitmap objCopia = new Bitmap(objImagem.Width, objImagem.Height, PixelFormat.Format32bppArgb);
         objCopia.SetResolution(cntDpi_Padrao, cntDpi_Padrao);

         using (Graphics objGrafico = Graphics.FromImage(objCopia))
         {
            // SourceCopy writes source pixels, alpha included, directly instead of blending them
            // over the new bitmap's initial contents.
            objGrafico.CompositingMode = CompositingMode.SourceCopy;
            objGrafico.DrawImage(objImagem, new Rectangle(0, 0, objCopia.Width, objCopia.Height));
         }

         return objCopia;
      }

      private static RotateFlipType Pegar_Orientacao(Image objImagem)
      {
         if (!objImagem.PropertyIdList.Contains(cntExif_Orientacao))
         {
            return RotateFlipType.RotateNoneFlipNone;
         }

         // Values other than 2 through 8, including 1, fall to the default and leave the image
         // unchanged.
         switch (BitConverter.ToUInt16(objImagem.GetPropertyItem(cntExif_Orientacao).Value, 0))
         {
            case 2: return RotateFlipType.RotateNoneFlipX;
            case 3: return RotateFlipType.Rotate180FlipNone;
            case 4: return RotateFlipType.Rotate180FlipX;
            case 5: return RotateFlipType.Rotate90FlipX;
            case 6: return RotateFlipType.Rotate90FlipNone;
            case 7: return RotateFlipType.Rotate270FlipX;
            case 8: return RotateFlipType.Rotate270FlipNone;
            default: return RotateFlipType.RotateNoneFlipNone;
         }
      }

      /// <summary>
      /// Gira ou espelha.
      /// </summary>
      public static Bitmap Transformar(Bitmap objImagem, RotateFlipType Tipo)
      {
         // The input is copied first, so the caller's bitmap is untouched and the returned one is
         // a separate object.
         Bitmap objResultado = Copiar(objImagem);

         objResultado.RotateFlip(Tipo);

         return objResultado;
      }

      /// <summary>
      /// Recorta a área informada.
      /// </summary>
      public static Bitmap Cortar(Bitmap objImagem, Rectangle Area)
      {
         // Area is given in source pixel coordinates, and the result has exactly Area's size with
         // that region drawn at its origin.
         Bitmap objRecorte = new Bitmap(Area.Width, Area.Height, PixelFormat.Format32bppArgb);
         objRecorte.SetResolution(cntDpi_Padrao, cntDpi_Padrao);

         using (Graphics objGrafico = Graphics.FromImage(objRecorte))
         {
            objGrafico.CompositingMode = CompositingMode.SourceCopy;
            objGrafico.DrawImage
            (
               objImagem,
               new Rectangle(0, 0, Area.Width, Area.Height),
               Area,
               GraphicsUnit.Pixel
            );
         }

         return objRecorte;
      }

      /// <summary>
      /// Redimensiona com interpolação de alta qualidade.
      /// </summary>
      public static Bitmap Redimensionar(Bitmap objImagem, int iLargura, int iAltura)
      {
         Bitmap objRedimensionada = new Bitmap(iLargura, iAltura, PixelFormat.Format32bppArgb);
         objRedimensionada.SetResolution(cntDpi_Padrao, cntDpi_Padrao);

         using (Graphics objGrafico = Graphics.FromImage(objRedimensionada))
         using (ImageAttributes objAtributos = new ImageAttributes())
         {
            objGrafico.CompositingMode = CompositingMode.SourceCopy;
            objGrafico.CompositingQuality = CompositingQuality.HighQuality;
            objGrafico.InterpolationMode = InterpolationMode.HighQualityBicubic;
            objGrafico.PixelOffsetMode = PixelOffsetMode.HighQuality;
            // TileFlipXY mirrors pixels beyond the source edges, so the bicubic filter samples
            // real edge colors there and not transparent ones, which would otherwise darken or
            // fade the borders.
            objAtributos.SetWrapMode(WrapMode.TileFlipXY);

            objGrafico.DrawImage
            (
               objImagem,
               new Rectangle(0, 0, iLargura, iAltura),
               0, 0, objImagem.Width, objImagem.Height,
               GraphicsUnit.Pixel,
               objAtributos
            );
         }

         return objRedimensionada;
      }

      /// <summary>
      /// Envolve a imagem em um quadrado colorido, sem esticá-la.
      /// </summary>
      public static Bitmap Deixar_Quadrada(Bitmap objImagem, Color Fundo)
      {
         // Example: 400x300 gives a 400x400 canvas with the image at (0, 50). With an odd
         // difference, such as a height of 301, integer division gives an offset of 49, so the
         // extra row of background ends up at the bottom.
         int iLado = Math.Max(objImagem.Width, objImagem.Height);

         Bitmap objQuadrada = new Bitmap(iLado, iLado, PixelFormat.Format32bppArgb);
         objQuadrada.SetResolution(cntDpi_Padrao, cntDpi_Padrao);

         using (Graphics objGrafico = Graphics.FromImage(objQuadrada))
         {
            objGrafico.Clear(Fundo);

            // No SourceCopy here, so transparent pixels of the image blend over the Fundo color
            // painted by Clear.
            objGrafico.DrawImage
            (
               objImagem,
               new Rectangle
               (
                  (iLado - objImagem.Width) / 2,
                  (iLado - objImagem.Height) / 2,
                  objImagem.Width,
                  objImagem.Height
               )
            );
         }

         return objQuadrada;
      }

      /// <summary>
      /// Vasculha a imagem e retorna a área do conteúdo real, sem as bordas da
      /// mesma cor do canto superior esquerdo.
      /// </summary>
      public static Rectangle Pegar_Area_Sem_Bordas(Bitmap objImagem)
      {
         // Limites atuais do miolo. Vão diminuindo à medida que as bordas são
         // encontradas.
         int iEsquerda = objImagem.Width;
         // Right and bottom start at -1, so if they are still negative after the scan, no pixel
         // differed from the border color.
         int iDireita = -1;
         int iTopo = objImagem.Height;
         int iBase = -1;

         BitmapData objDados = objImagem.LockBits
         (
            new Rectangle(0, 0, objImagem.Width, objImagem.Height),
            ImageLockMode.ReadOnly,
            PixelFormat.Format32bppArgb
         );

         try
         {
            int[] aPixels = new int[objImagem.Width];
            int iCor_Borda = 0;

            for (int iLinha = 0; iLinha < objImagem.Height; iLinha++)
            {
               // Rows are copied one at a time through Stride, because a row in memory can be
               // longer than Width * 4 bytes; each int holds one ARGB pixel.
               System.Runtime.InteropServices.Marshal.Copy
               (
                  IntPtr.Add(objDados.Scan0, iLinha * objDados.Stride),
                  aPixels, 0, aPixels.Length
               );

               if (iLinha == 0)
               {
                  // The top-left pixel sets the border color for the whole scan.
                  iCor_Borda = aPixels[0];
               }

               for (int iColuna = 0; iColuna < aPixels.Length; iColuna++)
               {
                  // Any pixel that differs from the border color widens the bounding box. Example:
                  // a 100x80 image with a uniform 10-pixel frame gives columns 10..89 and rows
                  // 10..69.
                  if (!Cor_Proxima(aPixels[iColuna], iCor_Borda))
                  {
                     iEsquerda = Math.Min(iEsquerda, iColuna);
                     iDireita = Math.Max(iDireita, iColuna);
                     iTopo = Math.Min(iTopo, iLinha);
                     iBase = Math.Max(iBase, iLinha);
                  }
               }
            }
         }
         finally
         {
            objImagem.UnlockBits(objDados);
         }

         if (iDireita < 0)
         {
            return Rectangle.Empty;
         }

         // FromLTRB uses exclusive right and bottom edges, hence the +1; the example above becomes
         // (10, 10, 80x60).
         Rectangle objMiolo = Rectangle.FromLTRB(iEsquerda, iTopo, iDireita + 1, iBase + 1);

         // A box that covers the whole image means there is no border to remove, so this returns
         // Empty, as it does for an image of a single color.
         return objMiolo.Size == objImagem.Size ? Rectangle.Empty : objMiolo;
      }

      private static bool Cor_Proxima(int iCor_1, int iCor_2)
      {
         // Shifts 0, 8, 16 and 24 select B, G, R and A from the packed ARGB int. Example:
         // 0xFFFFFFFF against 0xFFF5F5F5 differs by 10 per channel and counts as close.
         for (int iCanal = 0; iCanal <= 24; iCanal += 8)
         {
            if (Math.Abs(((iCor_1 >> iCanal) & 0xFF) - ((iCor_2 >> iCanal) & 0xFF)) > cntTolerancia_Borda)
            {
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// Monta a matriz de cores a partir dos ajustes do editor.
      /// </summary>
      public static ColorMatrix Montar_Matriz_Cores(int iBrilho, int iContraste, int iSaturacao)
      {
         // Slider values are percentages: contrast 50 gives 1.5, saturation -100 gives 0, which
         // makes the output gray.
         float fContraste = 1.0f + (iContraste / 100.0f);
         float fSaturacao = 1.0f + (iSaturacao / 100.0f);

         // Transformação no eixo luminância, aplicada em seguida ao contraste.
         float fEspelho = (1.0f - fContraste) / 2.0f + (iBrilho / 200.0f);
         // For each input channel, this is the share it adds to all three outputs; fD adds to its
         // own channel only. The result is output = luminance * (1 - s) * k + channel * s * k.
         float fR = cntLuminancia_R * (1.0f - fSaturacao) * fContraste;
         float fG = cntLuminancia_G * (1.0f - fSaturacao) * fContraste;
         float fB = cntLuminancia_B * (1.0f - fSaturacao) * fContraste;
         float fD = fSaturacao * fContraste;

         // GDI+ multiplies the color as a row vector by this matrix, so the fifth row is an offset
         // added to each channel. All zero inputs give the identity matrix. Contrast 50 alone
         // gives 1.5c - 0.25, which keeps the midpoint 0.5 fixed, and brightness 100 adds 0.5.
         return new ColorMatrix(new float[][]
         {
            new float [] { fR + fD, fR, fR, 0.0f, 0.0f },
            new float [] { fG, fG + fD, fG, 0.0f, 0.0f },
            new float [] { fB, fB, fB + fD, 0.0f, 0.0f },
            new float [] { 0.0f, 0.0f, 0.0f, 1.0f, 0.0f },
            new float [] { fEspelho, fEspelho, fEspelho, 0.0f, 1.0f }
         });
      }

      /// <summary>
      /// Aplica brilho, contraste e saturação.
      /// </summary>
      public static Bitmap Ajustar_Cores(Bitmap objImagem, int iBrilho, int iContraste, int iSaturacao)
      {
         Bitmap objAjustada = new Bitmap(objImagem.Width, objImagem.Height, PixelFormat.Format32bppArgb);
         objAjustada.SetResolution(cntDpi_Padrao, cntDpi_Padrao);

         using (Graphics objGrafico = Graphics.FromImage(objAjustada))
         using (ImageAttributes objAtributos = new ImageAttributes())
         {
            // The matrix is applied per pixel during DrawImage; the alpha row and column stay as
            // they are, so transparency is unchanged.
            objAtributos.SetColorMatrix(Montar_Matriz_Cores(iBrilho, iContraste, iSaturacao));

            objGrafico.DrawImage
            (
               objImagem,
               new Rectangle(0, 0, objImagem.Width, objImagem.Height),
               0, 0, objImagem.Width, objImagem.Height,
               GraphicsUnit.Pixel,
               objAtributos
            );
         }

         return objAjustada;
      }

      /// <summary>
      /// Codifica a imagem no formato escolhido.
      /// </summary>
      public static byte[] Codificar(Bitmap objImagem, eFormato_Imagem Formato, int iQualidade_JPEG)
      {
         using (MemoryStream objSaida = new MemoryStream())
         {
            // PNG keeps the ARGB data, alpha included; any other format value is written as JPEG.
            if (Formato == eFormato_Imagem.PNG)
            {
               objImagem.Save(objSaida, ImageFormat.Png);
            }
            else
            {
               // O JPEG não guarda transparência. O fundo resultante fica branco.
               using (Bitmap objSemTransparencia = Tirar_Transparencia(objImagem))
               using (EncoderParameters objParametros = new EncoderParameters(1))
               {
                  // Quality goes straight to the encoder as a long and is not checked against the
                  // 1 to 100 range here.
                  objParametros.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)iQualidade_JPEG);

                  objSemTransparencia.Save
                  (
                     objSaida,
                     ImageCodecInfo.GetImageEncoders().First(objCodec => objCodec.FormatID == ImageFormat.Jpeg.Guid),
                     objParametros
                  );
               }
            }

            // ToArray returns a copy of the written bytes, so it stays valid after the stream is
            // disposed.
            return objSaida.ToArray();
         }
      }

      private static Bitmap Tirar_Transparencia(Bitmap objImagem)
      {
         // The 24bpp target has no alpha channel. Semi-transparent pixels blend with white,
         // because DrawImage uses the default blending mode.
         Bitmap objSemTransparencia = new Bitmap(objImagem.Width, objImagem.Height, PixelFormat.Format24bppRgb);
         objSemTransparencia.SetResolution(cntDpi_Padrao, cntDpi_Padrao);

         using (Graphics objGrafico = Graphics.FromImage(objSemTransparencia))
         {
            objGrafico.Clear(Color.White);
            objGrafico.DrawImage(objImagem, new Rectangle(0, 0, objImagem.Width, objImagem.Height));
         }

         return objSemTransparencia;
      }
   }
}
