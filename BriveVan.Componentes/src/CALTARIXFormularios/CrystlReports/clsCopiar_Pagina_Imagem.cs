using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXFormularios.CrystlReports
{
    /// <summary>
    /// Copies one page of a report to the clipboard as a picture: the report's PDF is drawn at that page (1 = first);
    /// with bEditar the picture opens in the image editor first and only a confirmed edit is copied.
    /// </summary>
    public static class clsCopiar_Pagina_Imagem
    {
        /// <summary>Pixels of the longer side of the drawn page.</summary>
        private const int cntLado_Maior = 2000;

        public static async Task Copiar(Form objDono, Func<byte[]> funcPegar_Pdf, int iPagina, bool bEditar)
        {
            try
            {
                objDono.UseWaitCursor = true;
                byte[] bytPdf = funcPegar_Pdf();
                byte[] bytImagem = await Task.Run(() => Desenhar_Pagina(bytPdf, iPagina));
                objDono.UseWaitCursor = false;

                if (bEditar)
                {
                    if (!new CALTARIXFormularios().CALTARIX_Exibir_Editor_Imagem(bytImagem, null, out CALTARIXEditor_Imagem.clsEditor_Imagem_Resultado objResultado)) { return; }
                    bytImagem = objResultado.Bytes;
                }

                using (MemoryStream objStream = new MemoryStream(bytImagem))
                using (Image objImagem = Image.FromStream(objStream))
                {
                    Clipboard.SetImage(objImagem);
                }
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
            }
            finally
            {
                objDono.UseWaitCursor = false;
            }
        }

        private static byte[] Desenhar_Pagina(byte[] bytPdf, int iPagina)
        {
            using (DevExpress.Pdf.PdfDocumentProcessor objProcessador = new DevExpress.Pdf.PdfDocumentProcessor())
            using (MemoryStream objPdf = new MemoryStream(bytPdf))
            {
                objProcessador.LoadDocument(objPdf);
                using (Bitmap objPagina = objProcessador.CreateBitmap(iPagina, cntLado_Maior))
                using (MemoryStream objSaida = new MemoryStream())
                {
                    objPagina.Save(objSaida, ImageFormat.Png);
                    return objSaida.ToArray();
                }
            }
        }
    }
}
