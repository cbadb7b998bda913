using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.CALTARIXEditor_Imagem
{
   /// <summary>
   /// Opções de entrada do editor de imagens.
   /// </summary>
   public class clsEditor_Imagem_Opcoes
   {
      /// <summary>
      /// Quality used when the caller does not set one.
      /// </summary>
      public const int cntQualidade_JPEG_Padrao = 85;
      /// <summary>
      /// The camera window also uses this value to choose its default resolution.
      /// </summary>
      public const int cntLado_Maximo_Sugerido_Padrao = 1920;

      /// <summary>
      /// Título da tela. Quando vazio, é usado o título padrão.
      /// </summary>
      public string Titulo { get; set; }

      public eFormato_Imagem Formato_Padrao { get; set; }

      /// <summary>
      /// Qualidade do JPEG (de 1 a 100).
      /// </summary>
      public int Qualidade_JPEG { get; set; } = cntQualidade_JPEG_Padrao;

      /// <summary>
      /// Lado máximo sugerido para a imagem. Não é aplicado sozinho, apenas é
      /// sugerido pelo recurso de redimensionar.
      /// </summary>
      public int Lado_Maximo_Sugerido { get; set; } = cntLado_Maximo_Sugerido_Padrao;
   }

   /// <summary>
   /// Resultado devolvido pelo editor, já codificado nos bytes da imagem.
   /// </summary>
   public class clsEditor_Imagem_Resultado
   {
      public byte[] Bytes { get; set; }

      public eFormato_Imagem Formato { get; set; }

      public int Largura { get; set; }

      public int Altura { get; set; }

      public string Extensao
      {
         // Any format other than PNG maps to ".jpg", matching Codificar, which encodes every
         // non-PNG format as JPEG.
         get { return Formato == eFormato_Imagem.PNG ? ".png" : ".jpg"; }
      }
   }
}
