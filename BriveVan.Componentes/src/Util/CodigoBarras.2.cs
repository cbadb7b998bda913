/*
 * Helpers for barcode images. CortarBordasBrancas trims near-white margins by finding the bounding
 * box of every darker pixel. The other two methods work on the Util_Imagem table: one deletes the
 * rows whose session column equals the current session ID, and the other inserts one JPEG-encoded
 * image through a stored procedure, passing that same session ID and a caller-supplied key.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using CALTARIX;
using CALTARIX.Funcoes;
using BriveVan.Global;

namespace BriveVan.Componentes.Util
{
    internal static class CodigoBarras
    {
        internal static Bitmap CortarBordasBrancas(Image origem, int limiar = 250)
        {
            Bitmap src = new Bitmap(origem);
            int minX = src.Width, maxX = 0;
            int minY = src.Height, maxY = 0;
            bool achou = false;

            for (int y = 0; y < src.Height; y++)
            {
                for (int x = 0; x < src.Width; x++)
                {
                    Color c = src.GetPixel(x, y);

                    // A pixel counts as content unless all three channels reach the threshold.
                    // With limiar 250, (250,255,255) is margin and (249,255,255) is content.
                    if (!(c.R >= limiar && c.G >= limiar && c.B >= limiar))
                    {
                        if (x < minX) minX = x;
                        if (x > maxX) maxX = x;
                        if (y < minY) minY = y;
                        if (y > maxY) maxY = y;
                        achou = true;
                    }
                }
            }

            // When every pixel is near-white, the full-size copy is returned uncropped, and the
            // caller owns it either way.
            if (!achou) return src; // imagem vazia (branca pura)

            // The bounds are inclusive, hence the +1. Content spanning x 10..19 gives a width of
            // 10.
            Rectangle corte = new Rectangle(minX, minY, maxX - minX + 1, maxY - minY + 1);
            var cropado = src.Clone(corte, src.PixelFormat);
            src.Dispose();
            return (Bitmap)cropado;
        }


        internal static void Resetar_Helper_Imagem_CodBar(CALTARIX.ConexaoSqlClient objConexao)
        {
            objConexao.Executar_Sql("DELETE FROM Util_Imagem WHERE utimg_sessa_id = " + GlobalUtil.Sessao.Sessao_Atual.ID);
        }


        internal static void Gravar_Imagem_CodBar(CALTARIX.ConexaoSqlClient objConexao, int iChave_Id, Image img)
        {
            CALTARIX.Stored_Procedure spUltimg_inserir = new CALTARIX.Stored_Procedure("sp_Util_Imagem_Inserir");
            spUltimg_inserir.Adicionar_Parametro("@utimg_sessa_id", SqlDbType.Int, GlobalUtil.Sessao.Sessao_Atual.ID, false);
            spUltimg_inserir.Adicionar_Parametro("@utimg_chave_id", SqlDbType.Int, iChave_Id, false);
            // With a null image the binary parameter is not added at all, so the procedure gets
            // only the session and key.
            if (img != null) spUltimg_inserir.Adicionar_Parametro("@utimg_imagem_bin", SqlDbType.VarBinary, Imagens.Converter(img, ImageFormat.Jpeg), false);
            objConexao.Executar_Stored_Procedure(spUltimg_inserir);
        }
    }
}
