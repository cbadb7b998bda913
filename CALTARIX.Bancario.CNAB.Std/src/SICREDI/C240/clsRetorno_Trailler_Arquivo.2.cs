/*
 * Represents the file trailer record of a 240-position return file and formats it as one
 * fixed-width line. The line is built from control fields inherited from clsControle, three
 * zero-filled counts and two blank filler areas.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
  public class clsRetorno_Trailler_Arquivo : clsControle
  {

    // Alinhamento à direita, completar com ZEROS
    private decimal myTotais_Qtde_Lotes = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotais_Qtde_Registros = 0;
    // Alinhamento à direita, completar com ZEROS
    private decimal myTotais_Qtde_Contas_Concil = 0;
    // Alinhamento à esquerda, completar com brancos
    private string myCNAB_01 = string.Empty; // 9
    // Alinhamento à esquerda, completar com brancos
    private string myCNAB_02 = string.Empty; // 205

    public clsRetorno_Trailler_Arquivo()
    {
    }

    public decimal Totais_Qtde_Lotes
    {
      
      get { return myTotais_Qtde_Lotes; }
      set { myTotais_Qtde_Lotes = value; }
    }

    public decimal Totais_Qtde_Registros
    {
      
      get { return myTotais_Qtde_Registros; }
      set { myTotais_Qtde_Registros = value; }
    }

    public decimal Totais_Qtde_Contas_Concil
    {
      
      get { return myTotais_Qtde_Contas_Concil; }
      set { myTotais_Qtde_Contas_Concil = value; }
    }

    public override string ToString()
    {
      string myResultado = "";

      // Widths 3 + 4 + 1 + 9 + 6 + 6 + 6 + 205 add up to 240 characters.
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Sicred, 3);
      // The batch number is zero-filled to four positions.
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9);
      // Counts are stored as decimal and take 6 positions each, with 0 as the second argument.
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Lotes, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Registros, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(myTotais_Qtde_Contas_Concil, 0, 6);
      myResultado += CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 205, ' ');

      // Accents are removed once, from the finished line rather than from each field.
      return CALTARIX.Funcoes.Texto.Remover_Acentos(myResultado);
    }
  }
}
