using CALTARIX;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using System.Drawing;

namespace BriveVan.Componentes.Extensoes
{
    /// <summary>
    /// Extensão para a classe CheckButton.
    /// Esta classe estende funcionalidades da classe CheckButton, fornecendo
    /// métodos convenientes como ajuste de ícones e aparência de botões
    /// para uso na interface do usuário.
    /// </summary>
    /// <remarks>
    /// Utiliza o conceito de extensões em C#, permitindo que novos métodos
    /// sejam adicionados à classe CheckButton sem a necessidade de herdar ou
    /// modificar a classe original diretamente.
    /// </remarks>
    public static class ExtCheckButton
    {
        /// <summary>
        /// Método CALTARIX para ajuste de ícone de um CheckButton.
        /// Este método configura a aparência do botão, ajustando opções
        /// visuais do texto e a posição do ícone.
        /// </summary>
        /// <param name="objCheckButton">
        /// O CheckButton ao qual o método estende funcionalidades.
        /// Este parâmetro representa o controle de botão de verificação
        /// que está sendo estendido com o método <c>CALTARIX_Ajustar_Icone</c>.
        /// </param>
        /// <param name="objImagem">
        /// A imagem que será utilizada para o ícone no CheckButton.
        /// Este parâmetro é um objeto da classe <see cref="Image"/> que
        /// define o ícone visual do botão.
        /// </param>
        /// 
        /// <remarks>
        /// O método configura automaticamente as opções de texto e posição
        /// do ícone para garantir que o conteúdo do botão seja exibido
        /// corretamente.
        /// A posição da imagem (ImageLocation) é configurada para
        /// <see cref="ImageLocation.MiddleLeft"/> e o alinhamento do texto
        /// em relação à imagem (ImageToTextAlignment) é configurado para
        /// <see cref="ImageAlignToText.LeftCenter"/>. Caso seja necessário,
        /// esses parâmetros também podem ser ajustados.
        /// </remarks>
        public static void CALTARIX_Ajustar_Icone(this CheckButton objCheckButton, Image objImagem, ImageLocation imageLocation = ImageLocation.MiddleLeft, ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter)
        {
            // Configura as opções de texto para ajustar a quebra de linha (WordWrap)
            objCheckButton.Appearance.Options.UseTextOptions = true;

            // Define que o texto será exibido sem quebra de linha
            objCheckButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

            // Define a posição da imagem dentro do botão
            objCheckButton.ImageLocation = imageLocation;

            // Alinha o texto ao lado da imagem dentro do botão
            objCheckButton.ImageToTextAlignment = imageToTextAlignment;

            // Define a imagem que será exibida como ícone no botão
            objCheckButton.Image = objImagem;
        }

        /// <summary>
        /// Método CALTARIX para ajuste de ícone (SVG) de um CheckButton.
        /// Este método configura a aparência do botão, ajustando opções
        /// visuais do texto e utiliza uma imagem SVG como ícone.
        /// </summary>
        /// <param name="objCheckButton">
        /// O CheckButton ao qual o método estende funcionalidades.
        /// Este parâmetro representa o controle de botão de verificação
        /// que está sendo estendido com o método <c>CALTARIX_Ajustar_Icone</c>.
        /// </param>
        /// <param name="svgImage">
        /// A imagem SVG que será utilizada para o ícone no CheckButton.
        /// Este parâmetro é um objeto da classe <see cref="SvgImage"/> que
        /// suporta imagens no formato vetorial.
        /// </param>
        /// 
        /// <remarks>
        /// O método configura automaticamente as opções de texto e posição
        /// do ícone para garantir que o conteúdo do botão seja exibido
        /// corretamente.
        /// O SvgImage é adicionado a uma coleção de imagens SVG e o ícone
        /// é então exibido no botão com o alinhamento e posição definidos
        /// pelos parâmetros opcionais.
        /// </remarks>
        public static void CALTARIX_Ajustar_Icone(this CheckButton objCheckButton, SvgImage svgImage, int iTamanho, ImageLocation imageLocation = ImageLocation.MiddleLeft, ImageAlignToText imageToTextAlignment = ImageAlignToText.LeftCenter)
        {
            // Cria uma nova coleção de imagens SVG
            DevExpress.Utils.SvgImageCollection sLstImage = new DevExpress.Utils.SvgImageCollection();
            // The collection holds only this image, so index 0 is always svgImage. GetImage
            // renders it as a square raster of iTamanho pixels per side; for example, 16 gives a
            // 16x16 image, which is then passed to the Image overload.
            sLstImage.Add(svgImage); // Adiciona a imagem SVG à coleção

            // Chama o método CALTARIX_Ajustar_Icone com a imagem SVG na coleção
            CALTARIX_Ajustar_Icone
                (
                    objCheckButton,
                    sLstImage.GetImage(0, new Size(iTamanho, iTamanho)),
                    imageLocation,
                    imageToTextAlignment
                );

        }
    }
}
