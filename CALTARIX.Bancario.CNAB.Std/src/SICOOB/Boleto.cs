/*
 * Builds the 44-digit barcode and the 47-digit typeable line of a boleto from digit strings copied
 * out of a Boleto_Parametro. Both public methods compute the same values: a check digit over
 * agency, beneficiary and nosso numero, a due-date factor, and a modulo-11 barcode digit. They
 * then join these with the fixed-width fields, and the typeable line also adds three modulo-10
 * field digits. Field widths are never checked here, so callers must pass strings of the exact
 * width. Calling either public method also stores the nosso numero plus its check digit for
 * NossoNumeroCalculado.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB
{
  public class Boleto
  {
    private string myCompensacao = String.Empty;
    private string myMoeda = String.Empty;
    private string myCarteira = String.Empty;
    private System.DateTime myVencimento = System.DateTime.MinValue;
    private string myCodigoAgenciaCooperativa = String.Empty;
    private string myValorBoleto = String.Empty;
    private string myCodigoModalidade = String.Empty;
    private string myCodigoBeneficiarioCliente = String.Empty;
    private string myNossoNumero = String.Empty;
    private string myNumeroParcela = String.Empty;

    /// <summary>
    /// Empty until Codigo_Barras or Linha_digitavel runs; both set it to the nosso numero followed
    /// by its one check digit.
    /// </summary>
    private string myNossoNumeroCalculado = String.Empty;
    public string NossoNumeroCalculado
    {
      get { return myNossoNumeroCalculado; }
    }

    /// <summary>
    /// Copies the ten values once, so later changes to objParametro's properties do not affect this
    /// instance.
    /// </summary>
    public Boleto(Boleto_Parametro objParametro)
    {
      myCompensacao = objParametro.Compensacao;
      myMoeda = objParametro.Moeda;
      myCarteira = objParametro.Carteira;
      myVencimento = objParametro.Vencimento;
      myCodigoAgenciaCooperativa = objParametro.CodigoAgenciaCooperativa;
      myValorBoleto = objParametro.ValorBoleto;
      myCodigoModalidade = objParametro.CodigoModalidade;
      myCodigoBeneficiarioCliente = objParametro.CodigoBeneficiarioCliente;
      myNossoNumero = objParametro.NossoNumero;
      myNumeroParcela = objParametro.NumeroParcela;
    }

    /// <summary>
    /// Computes the barcode check digit over 43 digits in barcode order (3+1+4+10+1+4+2+7+7+1+3)
    /// and inserts it after the currency digit, giving 44 digits.
    /// </summary>
    public string Codigo_Barras()
    {
      // 4 agency digits + 3 zeros + 7 beneficiary digits + 7 nosso numero digits = 21, one digit
      // per weight in Digito_Nosso_Numero.
      string dado1 = Digito_Nosso_Numero(myCodigoAgenciaCooperativa + "000" + myCodigoBeneficiarioCliente + myNossoNumero);
      string fator = fator_Data(myVencimento).ToString();
      string dac_barra = Digito_Codigo_Barra(myCompensacao + myMoeda + fator + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + dado1 + myNumeroParcela);

      string barrasFinal = myCompensacao + myMoeda + dac_barra + fator + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + dado1 + myNumeroParcela;

      myNossoNumeroCalculado = myNossoNumero + dado1;

      return barrasFinal;
    }

    /// <summary>
    /// Three fields, each closed by a Digito_Verificador digit, then the barcode check digit,
    /// factor and value: 10 + 11 + 11 + 1 + 14 = 47 digits. The nosso numero is split so its first
    /// digit ends field two and its other six open field three.
    /// </summary>
    public string Linha_digitavel()
    {
      // 3 + 1 + 1 + 4 = 9 digits, which selects the 2,1,2 weights; the dv2 and dv3 inputs have 10
      // digits each and get 1,2,1,2.
      string dv1 = Digito_Verificador(myCompensacao + myMoeda + myCarteira + myCodigoAgenciaCooperativa);
      string dado1 = Digito_Nosso_Numero(myCodigoAgenciaCooperativa + "000" + myCodigoBeneficiarioCliente + myNossoNumero);
      string NossoNumeroDado5 = myNossoNumero.Substring(0, 1);
      string dv2 = Digito_Verificador(myCodigoModalidade + myCodigoBeneficiarioCliente + NossoNumeroDado5);
      string dv3 = Digito_Verificador(myNossoNumero.Substring(1, 6) + dado1 + myNumeroParcela);
      string fator = fator_Data(myVencimento).ToString();
      // Recomputed exactly as in Codigo_Barras, so the line carries the same barcode digit.
      string dac_barra = Digito_Codigo_Barra(myCompensacao + myMoeda + fator + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + dado1 + myNumeroParcela);

      string digitavel =
        myCompensacao
        + myMoeda
        + myCarteira
        + myCodigoAgenciaCooperativa
        + dv1
        + myCodigoModalidade
        + myCodigoBeneficiarioCliente
        + NossoNumeroDado5
        + dv2
        + myNossoNumero.Substring(1, 6)
        + dado1
        + myNumeroParcela
        + dv3
        + dac_barra
        + fator
        + myValorBoleto;

      myNossoNumeroCalculado = myNossoNumero + dado1;

      return digitavel;
    }

    /// <summary>
    /// Weights 3,1,9,7 repeat over at most 21 digits, and a longer input indexes past o_array. A
    /// remainder of 0 or 1 gives 0, so the result is always one digit; e.g. a sum of 47 gives 47 %
    /// 11 = 3 and 11 - 3 = 8.
    /// </summary>
    private string Digito_Nosso_Numero(string sNumero)
    {
      int TAM_AGENCIA = sNumero.Length;
      int[] o_array = new int[] { 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3 };
      string num = sNumero;
      int CalculoProduto = 0;
      int ValorAcumulado = 0;
      for (int i = 0; i < TAM_AGENCIA; i++)
      {
        CalculoProduto = System.Convert.ToInt32(num[i].ToString()) * o_array[i];
        ValorAcumulado = ValorAcumulado + CalculoProduto;
      }

      int CalculoRestoDivisao = 0;
      int CalculoDigito = 0;
      CalculoRestoDivisao = ValorAcumulado % 11;
      CalculoDigito = 11 - CalculoRestoDivisao;

      if (CalculoRestoDivisao == 0 | CalculoRestoDivisao == 1)
      {
        CalculoDigito = 0;
      }

      return CalculoDigito.ToString();
    }

    /// <summary>
    /// Each digit is multiplied by 1 or 2, and a two-digit product adds its digits (7 × 2 = 14 adds
    /// 1 + 4 = 5). The result is the gap to the next multiple of ten: a sum of 23 gives 30 - 23 =
    /// 7, and a sum of 30 gives 0.
    /// </summary>
    private string Digito_Verificador(string sNumero)
    {
      int TAM_VERIFICADOR = sNumero.Length;
      int[] o_array;
      if (TAM_VERIFICADOR == 9)
      {
        o_array = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
      }
      else
      {
        o_array = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
      }
      string num = sNumero;
      int CalculoProduto = 0;
      int ValorAcumulado = 0;
      for (int i = 0; i < TAM_VERIFICADOR; i++)
      {
        CalculoProduto = System.Convert.ToInt32(num[i].ToString()) * o_array[i];
        if (CalculoProduto >= 10)
        {
          ValorAcumulado = ValorAcumulado + System.Convert.ToInt32(CalculoProduto.ToString().Substring(0, 1)) + System.Convert.ToInt32(CalculoProduto.ToString().Substring(1, 1));
        }
        else
        {
          ValorAcumulado = ValorAcumulado + CalculoProduto;
        }
      }

      ValorAcumulado = (Multiplo10(ValorAcumulado) - ValorAcumulado);

      return ValorAcumulado.ToString();
    }

    /// <summary>
    /// Weights 4,3,2 and then 9 down to 2, repeating, cover 43 digits. Remainders 0, 1 and 10 all
    /// give 1, the others 11 - remainder; e.g. remainder 4 gives 7.
    /// </summary>
    private string Digito_Codigo_Barra(string sNumero)
    {
      int TAM_BARRA = sNumero.Length;
      int[] o_barra = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };

      string num = sNumero;
      int CalculoProduto = 0;
      int ValorAcumulado = 0;
      for (int i = 0; i < TAM_BARRA; i++)
      {
        CalculoProduto = System.Convert.ToInt32(num[i].ToString()) * o_barra[i];
        ValorAcumulado = ValorAcumulado + CalculoProduto;
      }

      int CalculoRestoDivisao = 0;
      int CalculoDigito = 0;
      CalculoRestoDivisao = ValorAcumulado % 11;
      CalculoDigito = 11 - CalculoRestoDivisao;

      if ((CalculoRestoDivisao <= 1) | (CalculoRestoDivisao > 9))
      {
        CalculoDigito = 1;
      }

      return CalculoDigito.ToString();
    }

    /// <summary>
    /// Counts days from the first base date, or, on and after the second, 1000 plus days from it,
    /// so the second date itself gives 1000 and the next day 1001. The cast drops any partial day.
    /// Values outside 1000..9999 would not print as four digits, and clsBoleto checks that range
    /// first.
    /// </summary>
    private int fator_Data(DateTime Data)
    {
      int Fator = 0;
      DateTime DataBase = new DateTime(1997, 10, 07);
      DateTime DataNova = new DateTime(2025, 02, 22);//22/02/2025

      Fator = (int)(Data - DataBase).TotalDays;

      if (Data >= DataNova)
      {
        Fator = (int)(Data - DataNova).TotalDays + 1000;
      }

      return Fator;
    }

    /// <summary>
    /// Maps a factor back to a date: 0 returns MinValue, otherwise the fixed date is shifted by
    /// fator - 1000 days, so 1000 returns that date.
    /// </summary>
    private DateTime Data_Fator(int fator)
    {
      DateTime Data = new DateTime(2000, 7, 3);

      if (fator == 0)
      {
        return DateTime.MinValue;
      }

      return Data.AddDays(fator - 1000);
    }

    /// <summary>
    /// Rounds up to the next multiple of ten and leaves multiples unchanged: 23 becomes 30 and 40
    /// stays 40.
    /// </summary>
    private int Multiplo10(int Numero)
    {
      int PotenciaDez = 0;

      if (Numero % 10 == 0)
      {
        PotenciaDez = Numero;
      }
      else
      {
        PotenciaDez = Numero - (Numero % 10) + 10;
      }

      return PotenciaDez;
    }
  }
}
