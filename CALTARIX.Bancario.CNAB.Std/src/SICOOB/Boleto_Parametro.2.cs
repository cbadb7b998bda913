/*
 * Mutable holder of the barcode inputs that the Boleto constructor copies; every field starts with
 * a default, so an untouched instance still yields complete strings.
 */
using System;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB
{
  public class Boleto_Parametro
  {
     
    public string Compensacao
    {
      
      get { return myCompensacao; }
      set { myCompensacao = value; }
    }

     
    public string Moeda
    {
      
      get { return myMoeda; }
      set { myMoeda = value; }
    }

     
    public string Carteira
    {
      
      get { return myCarteira; }
      set { myCarteira = value; }
    }

     
    public System.DateTime Vencimento
    {
      
      get { return myVencimento; }
      set { myVencimento = value; }
    }

     
    public string CodigoAgenciaCooperativa
    {
      
      get { return myCodigoAgenciaCooperativa; }
      set { myCodigoAgenciaCooperativa = value; }
    }

     
    public string ValorBoleto
    {
      
      get { return myValorBoleto; }
      set { myValorBoleto = value; }
    }

     
    public string CodigoModalidade
    {
      
      get { return myCodigoModalidade; }
      set { myCodigoModalidade = value; }
    }

     
    public string CodigoBeneficiarioCliente
    {
      
      get { return myCodigoBeneficiarioCliente; }
      set { myCodigoBeneficiarioCliente = value; }
    }

     
    /// <summary>
    /// The typed line splits off the first digit and the next six, so the value needs at least
    /// seven digits.
    /// </summary>
    public string NossoNumero
    {
      
      get { return myNossoNumero; }
      set { myNossoNumero = value; }
    }

     
    public string NumeroParcela
    {
      
      get { return myNumeroParcela; }
      set { myNumeroParcela = value; }
    }

    /// <summary>
    /// Defaults have the lengths Boleto concatenates without padding: 3, 1, 1 and 4 digits, 10 for
    /// the value, 2 for modality, 7 for beneficiary and nosso número, 3 for the installment;
    /// replacement values need the same lengths.
    /// </summary>
    private string myCompensacao = "756";
    private string myMoeda = "9";
    private string myCarteira = "1";
    /// <summary>
    /// Evaluated when the instance is created, so the default due date carries the current time of
    /// day, which fator_Data truncates away.
    /// </summary>
    private System.DateTime myVencimento = DateTime.Now;
    private string myCodigoAgenciaCooperativa = "3207";
    private string myValorBoleto = "0000100050";
    private string myCodigoModalidade = "01";
    private string myCodigoBeneficiarioCliente = "0269964";
    private string myNossoNumero = "0000000";
    private string myNumeroParcela = "000";
  }
}
