/*
 * Holds three control values with defaults (a code string, a lot number kept as Decimal and a
 * record-type string) with no logic and no checks.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
  public class clsControle
  {
    private String myControle_Codigo_Sicoob = "756";
    private Decimal myControle_Lote = 1;
    private String myControle_Registro = "0";

    #region Propriedades*
    public String Controle_Codigo_Sicoob { get => myControle_Codigo_Sicoob; set => myControle_Codigo_Sicoob = value; }
    public Decimal Controle_Lote { get => myControle_Lote; set => myControle_Lote = value; }
    public String Controle_Registro { get => myControle_Registro; set => myControle_Registro = value; }
    #endregion
  }
}
