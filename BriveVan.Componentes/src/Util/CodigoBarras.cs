/*
 * Helpers for barcode images: one crops near-white margins from a bitmap, and the others clear or
 * insert rows in Util_Imagem keyed by the current session ID. The insert stores the image as JPEG
 * bytes through a stored procedure.
 */
using System.Drawing;
using System.Drawing.Imaging;
using CALTARIX;
using static BriveVan.Global.GlobalUtil;
using static CALTARIX.Funcoes.Imagens;

namespace BriveVan.Componentes.Util {

    internal static class CodigoBarras {

        /// <summary>
        /// Scans every pixel. A pixel counts as content when any channel is below limiar, and the
        /// result is the smallest rectangle holding all content pixels.
        /// </summary>
        internal static Bitmap CortarBordasBrancas(Image origem, int limiar = 250) {

            Bitmap bmp = new Bitmap(origem);

            // The extremes start inverted so the first content pixel sets all four.
            int minX = bmp.Width;
            int minY = bmp.Height;
            int maxX = 0;
            int maxY = 0;
            bool encontrou = false;

            for (int y = 0; y < bmp.Height; y++) {

                for (int x = 0; x < bmp.Width; x++) {

                    Color c = bmp.GetPixel(x, y);

                    // Se não for branco puro (aproximadamente)
                    if (c.R < limiar || c.G < limiar || c.B < limiar) {

                        if (x < minX) minX = x;
                        if (x > maxX) maxX = x;
                        if (y < minY) minY = y;
                        if (y > maxY) maxY = y;

                        encontrou = true;
                    }
                }
            }

            // An all-white image returns the uncropped copy, which the caller then owns and must
            // dispose.
            if (!encontrou)
                return bmp;

            // Bounds are inclusive, hence the +1. Example: content from x 3 to x 10 gives a width
            // of 8.
            Rectangle area = new Rectangle(
                minX,
                minY,
                maxX - minX + 1,
                maxY - minY + 1);

            Bitmap resultado = bmp.Clone(area, bmp.PixelFormat);
            // The full-size working copy is released, and the caller owns the cropped clone.
            bmp.Dispose();

            return resultado;
        }


        internal static void Resetar_Helper_Imagem_CodBar(ConexaoSqlClient objConexao) {

            // Removes every image row stored for the current session.
            objConexao.Executar_Sql("DELETE FROM Util_Imagem WHERE utimg_sessa_id = " + Sessao.Sessao_Atual.ID);
        }

        internal static void Gravar_Imagem_CodBar(ConexaoSqlClient objConexao, int iChave_Id, Image img) {

            var spCommand = new Stored_Procedure("sp_Util_Imagem_Inserir");

            spCommand.Adicionar_Parametro("@utimg_sessa_id", System.Data.SqlDbType.Int, Sessao.Sessao_Atual.ID, false);
            spCommand.Adicionar_Parametro("@utimg_chave_id", System.Data.SqlDbType.Int, iChave_Id, false);

            // With no image, the image parameter is left out of the stored procedure call.
            if (img != null) {
                spCommand.Adicionar_Parametro("@utimg_imagem_bin", System.Data.SqlDbType.VarBinary, CALTARIX.Funcoes.Imagens.Converter(img, ImageFormat.Jpeg), false);
            }

            objConexao.Executar_Stored_Procedure(spCommand);
        }
    }
}
