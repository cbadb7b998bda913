/*
 * Builds the payment slip barcode and its typed line from values copied out of a Boleto_Parametro.
 * It adds three kinds of check digit: one over the nosso número, one mod-10 digit per typed-line
 * field, and one mod-11 digit over the whole barcode. Every input is a digit string concatenated
 * as it stands, so each must already have its fixed length and padding. Codigo_Barras and
 * Linha_digitavel each recompute the digits on their own, and either one fills
 * NossoNumeroCalculado, which stays empty until one of them has run.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB
{

  public class Boleto
  {
    private string myCompensacao = string.Empty;
    private string myMoeda = string.Empty;
    private string myCarteira = string.Empty;
    private System.DateTime myVencimento = DateTime.MinValue;
    private string myCodigoAgenciaCooperativa = string.Empty;
    private string myValorBoleto = string.Empty;
    private string myCodigoModalidade = string.Empty;
    private string myCodigoBeneficiarioCliente = string.Empty;
    private string myNossoNumero = string.Empty;
    private string myNumeroParcela = string.Empty;
    /// <summary>
    /// Nosso número followed by its check digit, written as a side effect of Codigo_Barras or
    /// Linha_digitavel.
    /// </summary>
    private string myNossoNumeroCalculado = string.Empty;

    public string NossoNumeroCalculado
    {
      
      get { return myNossoNumeroCalculado; }
    }

    /// <summary>
    /// Copies each value once, so later changes to the parameter object do not reach this instance;
    /// a null argument throws NullReferenceException on the first read.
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
    /// Metodo que gera o codigo de barras dado os parametros informados.
    /// </summary>
    public string Codigo_Barras()
    {
      string myCodigo_Barras = "";
      // The check digit covers agency, three zeros, beneficiary code and nosso número: with the
      // default lengths that is 4 + 3 + 7 + 7 = 21 digits, exactly the size of the weight table in
      // Digito_Nosso_Numero.
      string DG_NossoNumero = Digito_Nosso_Numero(myCodigoAgenciaCooperativa + "000" + myCodigoBeneficiarioCliente + myNossoNumero);
      string Fator = fator_Data(myVencimento).ToString();
      // The check digit is computed over the 43 digits that exclude it (3+1+4+10+1+4+2+7+7+1+3
      // with default lengths and a four-digit factor), one per weight in Digito_Codigo_Barra.
      string DG_CodigoBarras = Digito_Codigo_Barra(myCompensacao + myMoeda + Fator + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + DG_NossoNumero + myNumeroParcela);
      // The digit is then inserted as the fifth character, after bank code and currency, giving 44
      // characters.
      myCodigo_Barras = myCompensacao + myMoeda + DG_CodigoBarras + Fator + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + DG_NossoNumero + myNumeroParcela;
      myNossoNumeroCalculado = myNossoNumero + DG_NossoNumero;
      return myCodigo_Barras;
    }

    /// <summary>
    /// Metodo que gera a Linha Digitavel do titulo
    /// </summary>
    public string Linha_digitavel()
    {
      string myLinhaDigitavel = "";
      // Field 1 is 9 digits with default lengths, so Digito_Verificador uses its weights starting
      // at 2.
      string DG_01 = Digito_Verificador(myCompensacao + myMoeda + myCarteira + myCodigoAgenciaCooperativa);
      string DG_NossoNumero = Digito_Nosso_Numero(myCodigoAgenciaCooperativa + "000" + myCodigoBeneficiarioCliente + myNossoNumero);
      // Substring(1, 6) below needs NossoNumero to have at least 7 characters, or
      // ArgumentOutOfRangeException is thrown.
      string MinhaCarteira = myNossoNumero.Substring(0, 1);
      // Field 2 is 10 digits by default (2 + 7 + 1), weighted starting at 1.
      string DG_03 = Digito_Verificador(myCodigoModalidade + myCodigoBeneficiarioCliente + MinhaCarteira);
      string DG_04 = Digito_Verificador(myNossoNumero.Substring(1, 6) + DG_NossoNumero + myNumeroParcela);
      string Fator = fator_Data(myVencimento).ToString();
      string DG_CodigoBarras = Digito_Codigo_Barra(myCompensacao + myMoeda + Fator + myValorBoleto + myCarteira + myCodigoAgenciaCooperativa + myCodigoModalidade + myCodigoBeneficiarioCliente + myNossoNumero + DG_NossoNumero + myNumeroParcela);
      // Fields are joined with no separators: 10 + 11 + 11 characters, then the barcode check
      // digit, factor and value, 47 characters with default lengths.
      myLinhaDigitavel = myCompensacao + myMoeda + myCarteira + myCodigoAgenciaCooperativa + DG_01 + myCodigoModalidade + myCodigoBeneficiarioCliente + MinhaCarteira + DG_03 + myNossoNumero.Substring(1, 6) + DG_NossoNumero + myNumeroParcela + DG_04 + DG_CodigoBarras + Fator + myValorBoleto;
      myNossoNumeroCalculado = myNossoNumero + DG_NossoNumero;
      return myLinhaDigitavel;
    }

    /// <summary>
    ///     Método para cálculo do dígito verificador do nosso número.
    /// </summary>
    /// <param name="sNumero">
    ///     Nosso número a ser conferido, acrescido do 0, Agencia e Conta do beneficiário.
    /// </param>
    private string Digito_Nosso_Numero(string sNumero)
    {
      // Each character goes through Convert.ToInt32, so a non-digit throws FormatException, and
      // input longer than the 21 weights throws IndexOutOfRangeException.
      int iTamanho = sNumero.Length;
      int[] iPesos = new int[] { 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3, 1, 9, 7, 3 };
      string iNumero = sNumero;
      int multiplicador = 0;
      int total = 0;

      // Calcular digito 
      for (int i = 0; i < iTamanho; i++)
      {
        multiplicador = Convert.ToInt32(iNumero[i].ToString()) * iPesos[i];
        total = total + multiplicador;
      }

      int resto = 0;
      int digito = 0;

      // Remainders 0 and 1 give digit 0; otherwise the digit is 11 minus the remainder, so a total
      // of 50 (remainder 6) gives 5.
      resto = total % 11;
      digito = 11 - resto;

      if ((resto == 0) || (resto == 1))
        digito = 0;

      return digito.ToString();
    }
    /// <summary>
    ///     Método para cálculo do dígito verificador.
    /// </summary>
    /// <param name="sNumero">
    ///     Número a ser calculado.
    /// </param>
    private string Digito_Verificador(string sNumero)
    {
      // Weights are aligned from the left, so starting at 2 for exactly 9 digits and at 1
      // otherwise keeps the rightmost digit weighted 2 in both the 9- and 10-digit fields.
      int iTamanho = sNumero.Length;
      int[] iPesos;
      if (iTamanho == 9)
        iPesos = new int[] { 2, 1, 2, 1, 2, 1, 2, 1, 2 };
      else
        iPesos = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };
      string iNumero = sNumero;
      int multiplicador = 0;
      int total = 0;
      // Calcular digito 
      for (int i = 0; i < iTamanho; i++)
      {
        multiplicador = Convert.ToInt32(iNumero[i].ToString()) * iPesos[i];
        // A two-digit product is replaced by the sum of its digits, e.g. 7 * 2 = 14 adds 1 + 4 =
        // 5.
        if (multiplicador >= 10)
        {
          total = total + Convert.ToInt32(multiplicador.ToString().Substring(0, 1)) + Convert.ToInt32(multiplicador.ToString().Substring(1, 1));
        }
        else
        {
          total = total + multiplicador;
        }

      }

      // Distance up to the next multiple of ten: a total of 23 gives 30 - 23 = 7, and a total of
      // 30 gives 0, so the result is a single digit.
      total = Multiplo10(total) - total;
      return total.ToString();
    }

    /// <summary>
    ///     Método para cálculo do dígito do Código de Barras.
    /// </summary>
    /// <param name="sNumero">
    ///     Número a ser calculado.
    /// </param>
    private string Digito_Codigo_Barra(string sNumero)
    {
      int iTamanho = sNumero.Length;
      // Read from the right end, the weights cycle 2 to 9.
      int[] iPesos = new int[] { 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 };
      string iNumero = sNumero;
      int multiplicador = 0;
      int total = 0;

      // Calcular digito 
      for (int i = 0; i < iTamanho; i++)
      {
        multiplicador = Convert.ToInt32(iNumero[i].ToString()) * iPesos[i];
        total = total + multiplicador;
      }
      int resto = 0;
      int digito = 0;

      // Remainders 0, 1 and 10 all give 1: a total of 100 (remainder 1) gives 1, and 105
      // (remainder 6) gives 5.
      resto = total % 11;
      digito = 11 - resto;

      if ((resto <= 1) || (resto > 9))
        digito = 1;

      return digito.ToString();
    }

    /// <summary>
    ///     Método para cálcular fator a partir de uma determinada data.
    /// </summary>
    /// <param name="Data"></param>
    private int fator_Data(DateTime Data)
    {
      int myFator = 0;
      DateTime myDataBase = new DateTime(1997, 10, 7);
      DateTime myDataFinal = new DateTime(2025, 2, 22);

      // Whole days from the base date; the cast drops a time of day, so a Vencimento carrying a
      // time still counts as its day.
      int fator = (int)(Data - myDataBase).TotalDays;
      myFator = fator;

      // From the cutoff date on, counting restarts at 1000: the cutoff day gives 1000 and seven
      // days later gives 1007. The result is not padded, so its digit count goes straight into the
      // output lengths.
      if (Data >= myDataFinal)
      {
        myFator = fator = (int)(Data - myDataFinal).TotalDays + 1000;

      }

      return myFator;
    }

    /// <summary>
    ///     Método que calcula a data a partir do fator de vencimento.
    /// </summary>
    /// <param name="fator"></param>
    private DateTime Data_Fator(int fator)
    {
      // For factors from before the cutoff, this base date is exactly 1000 days after the base in
      // fator_Data, so factor 1000 maps back to it and each unit adds a day; factor 0 yields
      // DateTime.MinValue.
      DateTime myDataBase = new DateTime(2000, 07, 03);

      if (fator == 0)
      {
        return DateTime.MinValue;
      }
      return myDataBase.AddDays(fator - 1000);
    }
    /// <summary>
    ///     Método Múltiplo de 10.
    /// </summary>
    /// <param name="Numero"></param>
    private int Multiplo10(int Numero)
    {

      // Rounds up to a multiple of 10, leaving multiples unchanged: 47 gives 50 and 40 gives 40.
      int myNumero = 0;
      if ((Numero % 10) == 0)
      {
        myNumero = Numero;
      }
      else
      {
        myNumero = Numero - (Numero % 10) + 10;
      }
      return myNumero;

    }
  }
}
