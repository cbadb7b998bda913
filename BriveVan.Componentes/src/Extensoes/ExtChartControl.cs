namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extension methods that render a chart through an in-memory stream, so no file is written to
    /// disk.
    /// </summary>
    public static class ExtChartControl
    {
        /// <summary>
        ///  Exemplo de uso: 
        ///  Image imagem = this.chartControl1.CALTARIX_Pegar_Imagem(ImageFormat.Png);
        ///  bitmap = new Bitmap(imagem);
        /// </summary>
        /// <param name="chartControl">Este DevExpress.XtraCharts.ChartControl.</param>
        /// <param name="format">Um System.Drawing.Imaging.ImageFormat com o formato da imagem que será gerada.</param>
        /// <returns>Retorna um System.Drawing.Image.</returns>
        public static System.Drawing.Image CALTARIX_Pegar_Imagem(this DevExpress.XtraCharts.ChartControl chartControl, System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Image image = null;

            using (System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream())
            {
                chartControl.ExportToImage(objMemoryStream, (DevExpress.Drawing.DXImageFormat)format);
                image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(objMemoryStream.ToArray()));
            }

            return image;
        }

        /// <param name="format">Formato Gif -> ImageFormat.Gif</param>
        public static byte[] CALTARIX_Pegar_Imagem_Bytes(this DevExpress.XtraCharts.ChartControl chartControl, System.Drawing.Imaging.ImageFormat format)
        {
            // The byte array is taken before the stream is disposed and stays valid after it.
            byte[] image;

            using (System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream())
            {
                chartControl.ExportToImage(objMemoryStream, (DevExpress.Drawing.DXImageFormat)format);
                // ToArray copies the whole buffer whatever the stream position, so no rewind is
                // needed after the export.
                image = objMemoryStream.ToArray();
            }

            return image;
        }
    }
}
