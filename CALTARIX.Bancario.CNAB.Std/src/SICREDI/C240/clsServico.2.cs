/*
 * Holds the service fields of one detail record in a 240-position batch: its sequence number
 * within the batch, segment letter, filler, and one movement code each for remittance and return.
 * It does no formatting of its own.
 */
namespace CALTARIX.Bancario.CNAB.Std.SICREDI.C240
{
  public class clsServico
  {

    /// Número da sequência registro lote
    private decimal mySequencia_Registro = 0;
    /// Segmento
    private string mySegmento = "P";
    /// <summary>
    /// Filler with its layout width noted as 230.
    /// </summary>
    private string myCNAB = string.Empty; // 230
    /// Código Movimento
    private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
    /// Código Movimento
    private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;

    public decimal Sequencia_Registro
    {
      
      get { return mySequencia_Registro; }
      set { mySequencia_Registro = value; }
    }

    public string Segmento
    {
      
      get { return mySegmento; }
      set { mySegmento = value; }
    }

    public string CNAB
    {
      
      get { return myCNAB; }
      set { myCNAB = value; }
    }

    public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa
    {
      
      get { return myCod_Mov_Remessa; }
      set { myCod_Mov_Remessa = value; }
    }

    public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno
    {
      
      get { return myCod_Mov_Retorno; }
      set { myCod_Mov_Retorno = value; }
    }
  }
}
