/*
 * Renders the closing line of a return file. It writes record type "9", return code "2", service
 * "01" and bank code "637", then reserved runs of 98 and 289 positions and the six-position
 * sequence number, for 400 positions in all. Only the record type, bank code and sequence number
 * have properties, so the other values always keep their initial ones.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
   public class clsRetorno_Trailer_Arquivo
   {
      private string myCodigo_Registro = "9";
      private string myCodigo_Retorno = "2";
      private string myCodigo_Servico = "01";
      private string myBanco_Codigo = "637";
      private string myCNAB_01 = string.Empty;
      private string myCNAB_02 = string.Empty;
      private int myNumero_Sequencial = 0;
      #region Propriedades
      public string Codigo_Registro
      {
         get { return this.myCodigo_Registro; }
         set { this.myCodigo_Registro = value; }

      }
      public string Banco_Codigo
      {
         get { return this.myBanco_Codigo; }
         set { this.myBanco_Codigo = value; }
      }
      public int Numero_Sequencial
      {
         get { return this.myNumero_Sequencial; }
         set { this.myNumero_Sequencial = value; }
      }
      #endregion
      public clsRetorno_Trailer_Arquivo()
      {
      }
      /// <summary>
      /// The first reserved run is given '0' as filler and the second blanks. The result passes
      /// through Texto.Remover_Acentos without the length check the transaction record makes.
      /// </summary>
      public override string ToString()
      {
         return Texto.Remover_Acentos
         (
            "" +
            Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Registro, 1) +
            Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Retorno, 1) +
            Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Servico, 2) +
            Texto.Pegar_Texto_Largura_Fixa(this.myBanco_Codigo, 3, '0') +
            Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 98, '0') +
            Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 289, ' ') +
            Texto.Pegar_Numero_Largura_Fixa(this.myNumero_Sequencial, 0, 6)
         );
      }
   }
}
