/*
 * Carries the ten digit strings and the date that Boleto's constructor copies, each through a
 * plain get/set property with a default value. Boleto concatenates these strings without padding
 * or checks. Each value set here must therefore already have its exact width: in declaration
 * order, skipping the date, 3, 1, 1, 4, 10, 2, 7, 7 and 3 digits.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB
{
  public class Boleto_Parametro
  {
    private string myCompensacao = "756";
    public string Compensacao
    {
      set
      {
        myCompensacao = value;
      }
      get
      {
        return myCompensacao;
      }
    }

    private string myMoeda = "9";
    public string Moeda
    {
      set
      {
        myMoeda = value;
      }
      get
      {
        return myMoeda;
      }
    }

    private string myCarteira = "1";
    public string Carteira
    {
      set
      {
        myCarteira = value;
      }
      get
      {
        return myCarteira;
      }
    }

    /// <summary>
    /// DateTime.Now is read when the instance is created, so this default includes the time of day.
    /// </summary>
    private System.DateTime myVencimento = System.DateTime.Now;
    public System.DateTime Vencimento
    {
      set
      {
        myVencimento = value;
      }
      get
      {
        return myVencimento;
      }
    }

    private string myCodigoAgenciaCooperativa = "3207";
    public string CodigoAgenciaCooperativa
    {
      set
      {
        myCodigoAgenciaCooperativa = value;
      }
      get
      {
        return myCodigoAgenciaCooperativa;
      }
    }
    /// <summary>
    /// Must be ten characters; any other length shifts every later barcode field.
    /// </summary>
    private string myValorBoleto = "0000100050";
    public string ValorBoleto
    {
      set
      {
        myValorBoleto = value;
      }
      get
      {
        return myValorBoleto;
      }
    }

    private string myCodigoModalidade = "01";
    public string CodigoModalidade
    {
      set
      {
        myCodigoModalidade = value;
      }
      get
      {
        return myCodigoModalidade;
      }
    }


    private string myCodigoBeneficiarioCliente = "0269964";
    public string CodigoBeneficiarioCliente
    {
      set
      {
        myCodigoBeneficiarioCliente = value;
      }
      get
      {
        return myCodigoBeneficiarioCliente;
      }
    }

    /// <summary>
    /// Boleto reads its first digit and the next six separately, so this must be seven digits long.
    /// </summary>
    private string myNossoNumero = "0000000";
    public string NossoNumero
    {
      set
      {
        myNossoNumero = value;
      }
      get
      {
        return myNossoNumero;
      }
    }
    private string myNumeroParcela = "000";
    public string NumeroParcela
    {
      set
      {
        myNumeroParcela = value;
      }
      get
      {
        return myNumeroParcela;
      }
    }
  }
}
