using System;
using System.Globalization;

namespace BriveVan.Negocios.Financeiro.CNAB.Remessa
{
   // Funções de formatação de campo do CNAB 400, para os geradores de remessa em que o registro de 400 posições
   // se monta campo a campo.
   internal static class Campo
   {
      private static readonly CultureInfo myCultura = new CultureInfo("pt-BR");

      //======================================================
      // Apara espaços à esquerda e à direita.
      public static string Aparar(string sTexto)
      {
         // Only spaces are trimmed; tabs and line breaks stay.
         return (sTexto ?? string.Empty).Trim(' ');
      }

      //======================================================
      // Número justificado à direita com zeros à esquerda, sem separador de milhar nem sinal. Valor maior que o campo é cortado
      // pela esquerda.
      public static string Num(string sValor, int iTamanho)
      {
         // Separators are dropped rather than read as decimals: "1.234,56" becomes "123456".
         string sLimpo = Aparar(sValor).Replace(".", string.Empty).Replace(",", string.Empty).Replace("\\", string.Empty)
            .Replace("/", string.Empty).Replace("-", string.Empty);

         // Keeps the rightmost digits: "1234567" in 5 positions gives "34567".
         if (sLimpo.Length > iTamanho)
            return sLimpo.Substring(sLimpo.Length - iTamanho);

         return sLimpo.PadLeft(iTamanho, '0');
      }

      //======================================================
      public static string Num(long iValor, int iTamanho)
      {
         return Num(iValor.ToString(CultureInfo.InvariantCulture), iTamanho);
      }

      //======================================================
      // Texto alfanumérico (nome, endereço) alinhado à esquerda e preenchido com espaços à direita.
      // Texto maior que o campo é cortado na direita.
      public static string Alfa(string sValor, int iTamanho)
      {
         string sLimpo = Aparar(sValor);

         // "ABCDEF" in 4 positions gives "ABCD"; shorter text is padded with spaces.
         if (sLimpo.Length > iTamanho)
            return sLimpo.Substring(0, iTamanho);

         return sLimpo.PadRight(iTamanho, ' ');
      }

      //======================================================
      // Valor monetário em centavos inteiros: 1234,56 -> "123456", no campo inteiro sem casas decimais.
      public static string Centavos(decimal dValor)
      {
         // 12,345 becomes 1234,5 and is rounded away from zero to 1235.
         decimal dCentavos = Math.Round(dValor * 100, 0, MidpointRounding.AwayFromZero);

         return dCentavos.ToString("0", CultureInfo.InvariantCulture);
      }

      //======================================================
      // Arredondamento em duas casas: metade para o par (4,565 -> 4,56) ou metade para cima (4,565 -> 4,57).
      public static decimal Arredondar(decimal dValor, bool bBanqueiro)
      {
         return Math.Round(dValor, 2, bBanqueiro ? MidpointRounding.ToEven : MidpointRounding.AwayFromZero);
      }

      //======================================================
      // Data no formato ddMMyy. Data vazia (DateTime.MinValue) sai em branco.
      public static string Data(DateTime dData)
      {
         return dData == DateTime.MinValue ? string.Empty : dData.ToString("ddMMyy", CultureInfo.InvariantCulture);
      }

      //======================================================
      // "1.234,56" ou "0,04" -> 1234.56 ou 0.04. Texto vazio ou que não é número vale zero.
      public static decimal Numero(string sTexto)
      {
         string sApared = Aparar(sTexto);
         if (sApared == string.Empty)
            return 0;

         // Com vírgula, o ponto é separador de milhar e a vírgula separa as casas decimais.
         if (sApared.Contains(","))
            sApared = sApared.Replace(".", string.Empty).Replace(",", ".");

         decimal dValor;
         return decimal.TryParse(sApared, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor) ? dValor : 0;
      }

      //======================================================
      // Diz se o texto é um número.
      public static bool Numero_Valido(string sTexto)
      {
         string sApared = Aparar(sTexto);
         // Same comma rule as Numero, so both methods agree on which texts are numbers.
         if (sApared.Contains(","))
            sApared = sApared.Replace(".", string.Empty).Replace(",", ".");

         decimal dValor;
         return decimal.TryParse(sApared, NumberStyles.Number, CultureInfo.InvariantCulture, out dValor);
      }

      //======================================================
      // Separa um valor com dígito verificador no formato "AAAAAA-D", como guardado na conta bancária. Sem o hífen o DV sai vazio.
      public static void Separar_DV(string sTexto, out string sValor, out string sDV)
      {
         sTexto = sTexto ?? string.Empty;
         // The last hyphen is used, so "12-3-4" gives value "12-3" and DV "4".
         int iPosicao = sTexto.LastIndexOf('-');
         if (iPosicao < 0)
         {
            sValor = sTexto;
            sDV = string.Empty;
         }
         else
         {
            sValor = Aparar(sTexto.Substring(0, iPosicao));
            sDV = Aparar(sTexto.Substring(iPosicao + 1));
         }
      }

      //======================================================
      public static string Sem_Acentos( string sTexto )
      {
         // Line breaks become spaces so the text cannot split a fixed-width record.
         System.Text.StringBuilder sb = new System.Text.StringBuilder( (sTexto ?? string.Empty).Replace( "\r\n", " " ) );
         string acentos       = "çÇüûùúÜÛÙÚëêèéËÊÈÉäâàáãÄÂÀÁÃïîìíÏÎÌÍöôòóõÖÔÒÓÕÿºª";
         string semAcentos    = "cCuuuuUUUUeeeeEEEEaaaaaAAAAAiiiiIIIIoooooOOOOOyoa";
         // Characters map one to one by position, so both strings must keep the same length and
         // order.
         for (int i = 0; i < acentos.Length; i++)
            sb.Replace( acentos[i], semAcentos[i] );
         return sb.Replace( "°", string.Empty ).ToString( );
      }
   }
}
