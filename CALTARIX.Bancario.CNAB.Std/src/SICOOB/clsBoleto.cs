/*
 * Validates raw boleto inputs, fits each into its fixed width and hands them to Boleto through a
 * Boleto_Parametro. It returns the barcode, a formatted typeable line, and the nosso numero with
 * its check digit. Gerar_Dados_Boleto stops at the first failing check, returning a result with
 * Sucesso false and only Erro set. After Boleto runs, the lengths of both outputs are checked
 * again before the line is split into its printed groups.
 */
using System;

using CALTARIX.Extensions;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB
{
  public class clsBoleto
  {
    /// <summary>
    /// Result of Gerar_Dados_Boleto; whenever Erro is set, Sucesso stays false and the output
    /// strings stay empty.
    /// </summary>
    public class clsBoleto_Preenchido
    {
      public Boolean Sucesso { get; set; }
      public String Erro { get; set; } = String.Empty;
      public String IPTE_Formatado { get; set; } = String.Empty;
      public String Codigo_Barras { get; set; } = String.Empty;
      public String DAC_Nosso_Numero { get; set; } = String.Empty;
      public String Nosso_Numero_Calculado { get; set; } = String.Empty;
    }

    //Constantes do layout do boleto Sicoob
    private const String COMPENSACAO = "756";             //Codigo Sicoob na Camara de Compensacao
    private const String MOEDA = "9";                     //Numero da moeda: Real
    private const Int32 TAM_AGENCIA = 4;                  //Agencia / Cooperativa (sem digito)
    private const Int32 TAM_CARTEIRA = 1;                 //Carteira de cobranca
    private const Int32 TAM_MODALIDADE = 2;               //Modalidade
    private const Int32 TAM_BENEFICIARIO = 7;             //Codigo do beneficiario / cliente (sem digito)
    private const Int32 TAM_NOSSO_NUMERO = 7;             //Nosso numero (sem digito verificador)
    private const Int32 TAM_PARCELA = 3;                  //Numero da parcela
    private const Int32 TAM_VALOR = 10;                   //Valor nominal do titulo
    private const Int32 TAM_FATOR = 4;                    //Fator de vencimento
    private const Int32 TAM_CODIGO_BARRAS = 44;           //Tamanho esperado do codigo de barras
    /// <summary>
    /// The line carries all 44 barcode digits in another order, plus one check digit for each of
    /// its first three fields.
    /// </summary>
    private const Int32 TAM_IPTE = TAM_CODIGO_BARRAS + 3; //Tamanho da linha digitavel

    /// <summary>
    /// Checks run in parameter order, then the due-date factor, then the value; the first failure
    /// sets Erro and returns at once.
    /// </summary>
    public static clsBoleto_Preenchido Gerar_Dados_Boleto(String agencia, String codigo_beneficiario, String carteira, String codigo_modalidade, String nosso_numero, String numero_parcela, DateTime vencimento, Decimal valor)
    {
      clsBoleto_Preenchido dados = new clsBoleto_Preenchido();

      String f_agencia = Normalizar(agencia, TAM_AGENCIA);
      if (f_agencia == null)
      {
        dados.Erro = "Agencia / cooperativa invalida. Esperado ate " + TAM_AGENCIA.ToString() + " digitos numericos.";
        return dados;
      }

      String f_beneficiario = Normalizar(codigo_beneficiario, TAM_BENEFICIARIO);
      if (f_beneficiario == null)
      {
        dados.Erro = "Codigo do beneficiario invalido. Esperado ate " + TAM_BENEFICIARIO.ToString() + " digitos numericos.";
        return dados;
      }

      String f_carteira = Normalizar(carteira, TAM_CARTEIRA);
      if (f_carteira == null)
      {
        dados.Erro = "Carteira invalida. Esperado " + TAM_CARTEIRA.ToString() + " digito numerico.";
        return dados;
      }

      String f_modalidade = Normalizar(codigo_modalidade, TAM_MODALIDADE);
      if (f_modalidade == null)
      {
        dados.Erro = "Codigo da modalidade invalido. Esperado ate " + TAM_MODALIDADE.ToString() + " digitos numericos.";
        return dados;
      }

      String f_nosso = Normalizar(nosso_numero, TAM_NOSSO_NUMERO);
      if (f_nosso == null)
      {
        dados.Erro = "Nosso numero invalido. Esperado ate " + TAM_NOSSO_NUMERO.ToString() + " digitos numericos, sem o digito verificador.";
        return dados;
      }

      String f_parcela = Normalizar(numero_parcela, TAM_PARCELA);
      if (f_parcela == null)
      {
        dados.Erro = "Numero da parcela invalido. Esperado ate " + TAM_PARCELA.ToString() + " digitos numericos.";
        return dados;
      }

      // Without this check, a factor outside 1000..9999 would not print as four digits and the
      // barcode length would change.
      if (!Conferir_Fator_Vencimento(vencimento))
      {
        dados.Erro = "Data de vencimento fora da faixa suportada pelo fator de vencimento (4 posicoes).";
        return dados;
      }

      if (valor <= 0m)
      {
        dados.Erro = "Valor do titulo deve ser maior que zero.";
        return dados;
      }

      // Rounding first lets 99999999.994 pass, while 99999999.995 rounds to 100000000.00 and is
      // rejected.
      if (Math.Round(valor, 2, MidpointRounding.AwayFromZero) > 99999999.99m)
      {
        dados.Erro = "Valor do titulo excede o limite de " + TAM_VALOR.ToString() + " posicoes do codigo de barras (R$ 99.999.999,99).";
        return dados;
      }

      // If this string does not have TAM_VALOR characters, the length checks after Boleto runs
      // report it.
      String f_valor = valor.CALTARIX_Pegar_Numero_Largura_Fixa(2, TAM_VALOR);

      Boleto_Parametro parametro = new Boleto_Parametro
      {
        Compensacao = COMPENSACAO,
        Moeda = MOEDA,
        Carteira = f_carteira,
        Vencimento = vencimento,
        CodigoAgenciaCooperativa = f_agencia,
        ValorBoleto = f_valor,
        CodigoModalidade = f_modalidade,
        CodigoBeneficiarioCliente = f_beneficiario,
        NossoNumero = f_nosso,
        NumeroParcela = f_parcela
      };

      Boleto boleto = new Boleto(parametro);
      // NossoNumeroCalculado is read only after these calls, because Boleto sets it inside them.
      String barras = boleto.Codigo_Barras();
      String ipte = boleto.Linha_digitavel();
      String nosso_calculado = boleto.NossoNumeroCalculado;

      // Catches any field that reached Boleto with the wrong width.
      if (barras.Length != TAM_CODIGO_BARRAS)
      {
        dados.Erro = "O codigo de barras gerado tem " + barras.Length.ToString() + " posicoes em vez de " + TAM_CODIGO_BARRAS.ToString() + ".";
        return dados;
      }

      if (ipte.Length != TAM_IPTE)
      {
        dados.Erro = "A linha digitavel gerada tem " + ipte.Length.ToString() + " digitos em vez de " + TAM_IPTE.ToString() + ".";
        return dados;
      }

      // Splits the 47 digits into groups of 5.5, 5.6, 5.6, 1 and 14, with dots and spaces, giving
      // 54 characters.
      String formatado = ipte.Substring(0, 5) + "." + ipte.Substring(5, 5) + " ";
      formatado += ipte.Substring(10, 5) + "." + ipte.Substring(15, 6) + " ";
      formatado += ipte.Substring(21, 5) + "." + ipte.Substring(26, 6) + " ";
      formatado += ipte.Substring(32, 1) + " " + ipte.Substring(33, 14);

      dados.Codigo_Barras = barras;
      dados.IPTE_Formatado = formatado;
      dados.Nosso_Numero_Calculado = nosso_calculado;
      // Digito_Nosso_Numero always returns one digit, so the last character is exactly that check
      // digit.
      dados.DAC_Nosso_Numero = nosso_calculado.CALTARIX_Pegar_Direita(1);
      dados.Sucesso = true;

      return dados;
    }

    /// <summary>
    /// Returns null when the string from CALTARIX_Pegar_Numeros is empty or longer than iTamanho;
    /// otherwise CALTARIX_Preencher_Zeros brings it to iTamanho. E.g. with iTamanho 4, a
    /// five-character result is rejected.
    /// </summary>
    private static String Normalizar(String sValor, Int32 iTamanho)
    {
      String numeros = sValor.CALTARIX_Pegar_Numeros();

      if (numeros.Length == 0 || numeros.Length > iTamanho)
      {
        return null;
      }

      return numeros.CALTARIX_Preencher_Zeros(iTamanho);
    }

    /// <summary>
    /// Repeats Boleto.fator_Data on the date part only, so the time of day is ignored, and accepts
    /// only factors that print as four digits.
    /// </summary>
    private static Boolean Conferir_Fator_Vencimento(DateTime dVencimento)
    {
      DateTime dBase = new DateTime(1997, 10, 7);
      DateTime dNova = new DateTime(2025, 2, 22);         //Nova data base (fator volta a 1000)

      Int32 iFator = (Int32)(dVencimento.Date - dBase).TotalDays;
      if (dVencimento.Date >= dNova)
      {
        iFator = (Int32)(dVencimento.Date - dNova).TotalDays + 1000;
      }

      // Both ends are inclusive: the second base date itself gives 1000 and passes.
      return iFator >= 1000 && iFator <= 9999;
    }
  }
}
