/*
 * Formats numbers as text for display and for SQL, tests whether a value parses as a number, and
 * draws random integers. Every display overload funnels into _Formatar_Numero, which picks a
 * standard format specifier and applies the named culture, pt-BR by default. String inputs are
 * parsed with the current culture first, and decimal inputs are converted to double. The only
 * shared state is one Random instance.
 */
using System;
using System.Globalization;

namespace CALTARIX.Funcoes
{
  public class Numeros
  {
    /// <summary>
    /// One instance serves all calls, so successive numbers continue a single sequence instead of
    /// each call creating and seeding its own generator.
    /// </summary>
    private static readonly System.Random _random = new System.Random();
    #region Privados

    private static string _Formatar_Numero(double dNumero,
                                           int iNumeros_Decimais,
                                           bool bCurrency,
                                           bool bSeparadorMilhar,
                                           string sCultureInfo)
    {
      CultureInfo priCulture = new CultureInfo(sCultureInfo);
      String specifier;
      // Currency gives C; otherwise N is used with group separators and F without them. For 1234.5
      // with two decimals and pt-BR, N2 gives 1.234,50, F2 gives 1234,50, and C2 adds the
      // culture's currency symbol. A new CultureInfo is built on each call, and an unknown name
      // throws CultureNotFoundException.
      if (!bCurrency)
      {
        if (bSeparadorMilhar)
          specifier = "N" + iNumeros_Decimais.ToString();
        else
          specifier = "F" + iNumeros_Decimais.ToString();
      }
      else
      {
        specifier = "C" + iNumeros_Decimais.ToString();
      }

      return dNumero.ToString(specifier, priCulture);
    }

    #endregion

    public static String Formatar_Numero(String sNumero,
                                         int iNumeros_Decimais = 2,
                                              bool bSeparadorMilhar = true,
                                              string sCultureInfo = "pt-BR")
    {
      // The text is parsed with the current culture, not sCultureInfo, so '1.234,5' reads as
      // 1234.5 only when the current culture uses comma decimals; unparsable text throws
      // FormatException.
      return _Formatar_Numero(Convert.ToDouble(sNumero, CultureInfo.CurrentCulture),
                              iNumeros_Decimais,
                              false,
                              bSeparadorMilhar,
                              sCultureInfo);
    }

    public static String Formatar_Numero(double dNumero,
                                         int iNumeros_Decimais = 2,
                                              bool bSeparadorMilhar = true,
                                              string sCultureInfo = "pt-BR")
    {
      return _Formatar_Numero(dNumero,
                              iNumeros_Decimais,
                              false,
                              bSeparadorMilhar,
                              sCultureInfo);
    }

    public static String Formatar_Numero(decimal dNumero,
                                         int iNumeros_Decimais = 2,
                                            bool bSeparadorMilhar = true,
                                            string sCultureInfo = "pt-BR")
    {
      // Converting decimal to double can lose digits beyond about 15 significant digits before
      // formatting.
      return _Formatar_Numero(Convert.ToDouble(dNumero),
                              iNumeros_Decimais,
                              false,
                              bSeparadorMilhar,
                              sCultureInfo);
    }

    public static String Formatar_Numero_Moeda(String sNumero,
                                               int iNumeros_Decimais = 2,
                                               string sCultureInfo = "pt-BR")
    {
      // Currency always uses the C specifier, which includes group separators, so no separator
      // flag is offered here.
      return _Formatar_Numero(Convert.ToDouble(sNumero, CultureInfo.CurrentCulture),
                              iNumeros_Decimais,
                              true,
                              true,
                              sCultureInfo);
    }

    public static String Formatar_Numero_Moeda(double dNumero,
                                               int iNumeros_Decimais = 2,
                                               string sCultureInfo = "pt-BR")
    {
      return _Formatar_Numero(dNumero,
                              iNumeros_Decimais,
                              true,
                              true,
                              sCultureInfo);
    }

    public static String Formatar_Numero_Moeda(decimal dNumero,
                                               int iNumeros_Decimais = 2,
                                               string sCultureInfo = "pt-BR")
    {
      return _Formatar_Numero(Convert.ToDouble(dNumero),
                              iNumeros_Decimais,
                              true,
                              true,
                              sCultureInfo);
    }

    public static int Gerar_Numero_Aleatorio(int iLimite_Inferior, int iLimite_Superior)
    {
      // The upper bound is exclusive: (1, 10) returns 1 to 9. Equal bounds return the lower one,
      // and a lower bound above the upper throws ArgumentOutOfRangeException.
      return _random.Next(iLimite_Inferior, iLimite_Superior);
    }

    public static int Gerar_Numero_Aleatorio(int iLimite_Superior)
    {
      // Returns 0 up to iLimite_Superior minus 1; a limit of zero returns 0, and a negative limit
      // throws.
      return _random.Next(iLimite_Superior);
    }

    public static string Formatar_Numero_SQL(decimal numero, int numerosDecimais = 2)
    {
      // Custom format with one mandatory integer digit and exactly numerosDecimais decimals:
      // 1234.567 with 2 becomes 1234.57 and 0.5 becomes 0.50, never with group separators.
      string myFormat = "0." + new String('0', numerosDecimais);
      return numero.ToString(myFormat, CultureInfo.InvariantCulture); // Informa para não usar o DecimalSeparator da thread atual!
    }

    public static bool Eh_Numero(Object Expressao)
    {
      if (Expressao == null || Expressao == System.DBNull.Value)
        return false;

      double retNum;
      // Convert.ToString uses the current culture, then parsing applies invariant rules with
      // NumberStyles.Any, which accepts signs, exponents, parentheses and comma group separators.
      // So '1,5' counts as a number (fifteen), while text such as 'abc' returns false.
      return double.TryParse(Convert.ToString(Expressao), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out retNum);
    }

  }
}
