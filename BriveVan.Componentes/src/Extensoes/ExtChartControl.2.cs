using DevExpress.Drawing;
using DevExpress.XtraCharts;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Classe de extensão para manipulação e exportação de gráficos a partir do controle ChartControl.
    /// </summary>
    /// <remarks>
    /// Utiliza o conceito de extensões em C#, permitindo adicionar métodos estáticos a controles existentes sem alterar ou herdar diretamente sua classe original.<br/>
    /// 
    /// Objetivo:<br/>
    /// - Permitir que ChartControl tenha novos métodos para exportar seu conteúdo em diferentes formatos (<see cref="System.Drawing.Image"/> e <c>byte[]</c>).<br/>
    /// 
    /// Os métodos presentes permitem a exportação de gráficos em diversos formatos de imagem amplamente utilizados, bastando informar o formato desejado.
    /// </remarks>
    public static class ExtChartControl
    {
        /// <summary>
        /// Exporta o conteúdo do gráfico (<paramref name="chartControl"/>) como um objeto <see cref="Image"/> no formato informado.
        /// </summary>
        /// <param name="chartControl">Controle do gráfico de onde será exportada a imagem.</param>
        /// <param name="format">Formato da imagem exportada (PNG, JPEG, BMP, etc).</param>
        /// <returns>Objeto <see cref="Image"/> correspondente ao gráfico exportado no formato solicitado.</returns>
        public static Image CALTARIX_Pegar_Imagem(this DevExpress.XtraCharts.ChartControl chartControl, ImageFormat format)
        {
            Image imgChart = null;
            using (var stream = new MemoryStream())
            {
                // This cast relies on a conversion from System.Drawing ImageFormat to
                // DXImageFormat, so format must be one that the conversion supports.
                chartControl.ExportToImage(stream, (DXImageFormat)format);
                // The Image is built from a copy of the exported bytes in a MemoryStream that stays open for the Image's lifetime.
                imgChart = Image.FromStream(new MemoryStream(stream.ToArray()));
            }
            return imgChart;
        }

        /// <summary>
        /// Exporta o conteúdo do gráfico (<paramref name="chartControl"/>) como bytes (array de <c>byte[]</c>) no formato informado.
        /// </summary>
        /// <param name="chartControl">Controle do gráfico de onde será exportado o array de bytes.</param>
        /// <param name="format">Formato da imagem exportada (PNG, JPEG, BMP, etc).</param>
        /// <returns>Array de bytes (<c>byte[]</c>) representando a imagem do gráfico exportado no formato solicitado.</returns>
        public static byte[] CALTARIX_Pegar_Imagem_Bytes(this ChartControl chartControl, ImageFormat format)
        {
            byte[] bytesChart;
            using (var stream = new MemoryStream())
            {
                chartControl.ExportToImage(stream, (DXImageFormat)format);
                // ToArray copies the whole buffer whatever the stream position is, so no rewind is
                // needed before it.
                bytesChart = stream.ToArray();
            }
            return bytesChart;
        }
    }
}
