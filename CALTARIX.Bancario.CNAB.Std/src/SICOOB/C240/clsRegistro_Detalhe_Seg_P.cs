/*
 * Builds one 240-position segment P line of a remittance file, describing a single title. A caller
 * constructs it with a service object, sets the public properties, then calls ToString. ToString
 * reads the inherited control fields, then the service's sequence, segment, filler and movement
 * code, then every field of this class in layout order. Each value goes through the fixed-width
 * text or number helpers, and enums are written as their integer codes. No state is kept between
 * calls, so each call rebuilds the line from the current values.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SICOOB.C240
{
  /// <summary>
  /// One 240-position segment P line. Field order and widths define the layout: 17 control, 40
  /// account, 5 characteristics, 38 title, 6 agency, then the remaining codes, amounts and filler.
  /// </summary>
  public class clsRegistro_Detalhe_Seg_P : clsControle
  {
    /// <summary>
    /// Supplies sequence, segment, filler and movement code. ToString dereferences it without a
    /// check, so it must be non-null.
    /// </summary>
    private clsServico myServico;

    private String myCC_Agencia_Codigo = String.Empty;
    private String myCC_Agencia_DV = String.Empty;
    private String myCC_Conta_Numero = String.Empty;
    private String myCC_Conta_DV = String.Empty;
    private String myCC_DV = String.Empty;
    private String myNosso_Numero = String.Empty;

    /// <summary>
    /// The default portfolio "1" and registration "0" are written verbatim, one position each, at
    /// positions 58 and 59.
    /// </summary>
    private String myCaracteristica_Cobranca_Carteira = "1";
    private String myCaracteristica_Cobranca_Cadastramento = "0";
    private String myCaracteristica_Cobranca_Documento = String.Empty;
    /// <summary>
    /// Both default enum choices are written by ToString as their plain integer value, so each must
    /// be a single digit to fill its one position.
    /// </summary>
    private clsTipos_Enum.eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = clsTipos_Enum.eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
    private clsTipos_Enum.eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = clsTipos_Enum.eIdentificacao_Distribuicao_Boleto.Beneficiario_Distribui;

    private String myNum_Documento = String.Empty;
    private DateTime myData_Vencimento = DateTime.MinValue;
    private Decimal myValor_Titulo = 0m;

    private String myAgencia_Cobradora = String.Empty;
    private String myAgencia_DV = String.Empty;

    private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.DM_Duplicata_Mercantil;

    private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Aceite;

    private DateTime myData_Emissao_Titulo = DateTime.MinValue;
    private clsTipos_Enum.eCodigo_Juros_Mora myJuros_Mora_Codigo = clsTipos_Enum.eCodigo_Juros_Mora.Taxa_Mensal;
    /// <summary>
    /// DateTime.MinValue is the "no date" marker here: ToString writes eight zeros instead of
    /// formatting it.
    /// </summary>
    private DateTime myJuros_Data_Mora = DateTime.MinValue;
    private Decimal myJuros_Mora_Percentual = 0m;
    private clsTipos_Enum.eCodigo_Desconto myDesconto_Codigo = clsTipos_Enum.eCodigo_Desconto.Sem_Desconto;
    private DateTime myDesconto_Data = DateTime.MinValue;
    private Decimal myDesconto_Desconto = 0m;
    private Decimal myVarlor_IOF = 0m;
    private Decimal myValor_Abatimento = 0m;
    private String myUso_Empresa_Beneficiario = String.Empty;
    private clsTipos_Enum.eCodigo_Protesto myCodigo_Protesto = clsTipos_Enum.eCodigo_Protesto.Nao_Protestar;
    /// <summary>
    /// No initializer, so it is the enum's zero value and is written as "00".
    /// </summary>
    private clsTipos_Enum.ePrazo_Protesto myPrazo_Protesto;
    /// <summary>
    /// This and the following deadline are passed through unchanged, so callers supply codes
    /// already in the bank's form.
    /// </summary>
    private String myCodigo_Baixa_Devolucao = "0";
    private String myPrazo_Baixa_Devolucao = String.Empty;
    private clsTipos_Enum.eCodigo_Moeda myCodigo_Moeda = clsTipos_Enum.eCodigo_Moeda.Real;
    /// <summary>
    /// Ten positions, zero-filled by default.
    /// </summary>
    private String myNumero_Contrato = "0000000000";
    /// <summary>
    /// One-position filler.
    /// </summary>
    private String myCNAB = " ";//Opcional





    #region Propriedades
    public String CC_Agencia_Codigo { get => myCC_Agencia_Codigo; set => myCC_Agencia_Codigo = value; }
    public String CC_Agencia_DV { get => myCC_Agencia_DV; set => myCC_Agencia_DV = value; }
    public String CC_Conta_Numero { get => myCC_Conta_Numero; set => myCC_Conta_Numero = value; }
    public String CC_Conta_DV { get => myCC_Conta_DV; set => myCC_Conta_DV = value; }
    public String CC_DV { get => myCC_DV; set => myCC_DV = value; }
    public String Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }

    public String Caracteristica_Cobranca_Carteira { get => myCaracteristica_Cobranca_Carteira; set => myCaracteristica_Cobranca_Carteira = value; }
    public String Caracteristica_Cobranca_Cadastramento { get => myCaracteristica_Cobranca_Cadastramento; set => myCaracteristica_Cobranca_Cadastramento = value; }
    public String Caracteristica_Cobranca_Documento { get => myCaracteristica_Cobranca_Documento; set => myCaracteristica_Cobranca_Documento = value; }
    public clsTipos_Enum.eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto { get => myCaracteristica_Cobranca_Emissao_Boleto; set => myCaracteristica_Cobranca_Emissao_Boleto = value; }
    public clsTipos_Enum.eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto { get => myCaracteristica_Cobranca_Distrib_Boleto; set => myCaracteristica_Cobranca_Distrib_Boleto = value; }

    public String Num_Documento { get => myNum_Documento; set => myNum_Documento = value; }
    public DateTime Data_Vencimento { get => myData_Vencimento; set => myData_Vencimento = value; }

    public decimal Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }

    public String Agencia_Cobradora { get => myAgencia_Cobradora; set => myAgencia_Cobradora = value; }
    public String Agencia_DV { get => myAgencia_DV; set => myAgencia_DV = value; }

    public clsTipos_Enum.eEspecie_Titulo Especie_Titulo { get => myEspecie_Titulo; set => myEspecie_Titulo = value; }

    public clsTipos_Enum.eIdentificacao_Titulo Aceite { get => myAceite; set => myAceite = value; }

    public DateTime Data_Emissao_Titulo { get => myData_Emissao_Titulo; set => myData_Emissao_Titulo = value; }
    public clsTipos_Enum.eCodigo_Juros_Mora Juros_Mora_Codigo { get => myJuros_Mora_Codigo; set => myJuros_Mora_Codigo = value; }
    public DateTime Juros_Data_Mora { get => myJuros_Data_Mora; set => myJuros_Data_Mora = value; }
    /// <summary>
    /// Backed by myJuros_Mora_Percentual, which ToString writes like a money amount: two decimals,
    /// 15 positions.
    /// </summary>
    public decimal Juros_Mora { get => myJuros_Mora_Percentual; set => myJuros_Mora_Percentual = value; }
    public clsTipos_Enum.eCodigo_Desconto Desconto_Codigo { get => myDesconto_Codigo; set => myDesconto_Codigo = value; }
    public DateTime Desconto_Data { get => myDesconto_Data; set => myDesconto_Data = value; }
    public decimal Desconto_Desconto { get => myDesconto_Desconto; set => myDesconto_Desconto = value; }
    public decimal Varlor_IOF { get => myVarlor_IOF; set => myVarlor_IOF = value; }
    public decimal Valor_Abatimento { get => myValor_Abatimento; set => myValor_Abatimento = value; }
    public String Uso_Empresa_Beneficiario { get => myUso_Empresa_Beneficiario; set => myUso_Empresa_Beneficiario = value; }
    public clsTipos_Enum.eCodigo_Protesto Codigo_Protesto { get => myCodigo_Protesto; set => myCodigo_Protesto = value; }
    public clsTipos_Enum.ePrazo_Protesto Prazo_Protesto { get => myPrazo_Protesto; set => myPrazo_Protesto = value; }
    public String Codigo_Baixa_Devolucao { get => myCodigo_Baixa_Devolucao; set => myCodigo_Baixa_Devolucao = value; }
    public String Prazo_Baixa_Devolucao { get => myPrazo_Baixa_Devolucao; set => myPrazo_Baixa_Devolucao = value; }
    public clsTipos_Enum.eCodigo_Moeda Codigo_Moeda { get => myCodigo_Moeda; set => myCodigo_Moeda = value; }
    public String Numero_Contrato { get => myNumero_Contrato; set => myNumero_Contrato = value; }
    public String CNAB { get => myCNAB; set => myCNAB = value; }
    /// <summary>
    /// The setter can replace the service object after construction, and ToString reads whichever
    /// object is held when it runs.
    /// </summary>
    public clsServico Servico { get => myServico; set => myServico = value; }
    #endregion

    #region Construtores
    public clsRegistro_Detalhe_Seg_P(clsServico myServico)
    {
      // Only the reference is stored, so sequence, segment and movement code are read from the
      // service each time ToString runs, not captured here.
      this.myServico = myServico;
    }
    #endregion


    /// <summary>
    /// Widths in order are 17 control, 40 account, 5 characteristics, 38 title, 6 agency, 2
    /// species, 1 acceptance, 8 emission date, 24 interest, 24 discount, 15 IOF, 15 rebate, 25
    /// company use, 3 protest, 4 write-off, 2 currency, 10 contract and 1 filler, which sum to 240.
    /// Inserting or resizing any field shifts every later position.
    /// </summary>
    public override String ToString()
    {
      String texto = "";

      // Positions 1-17: control fields, then the service fields from Servico.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_Sicoob, 3);
      // Controle_ values are inherited from clsControle; the batch number is written with no
      // decimals and '0' fill in four positions.
      texto += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

      texto += Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.myServico.Sequencia_Registro, 0, 5, '0');
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.Segmento, 1);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.myServico.CNAB, 1);
      // The movement code is cast to its integer and formatted "00", so code 1 becomes "01" before
      // the width-2 helper sees it.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)this.myServico.Cod_Mov_Remessa).ToString("00"), 2);

      // Positions 18-57. Only digits are kept from agency, account and our-number, so separators
      // such as hyphens are dropped before padding.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_Agencia_Codigo.Pegar_Numeros(), 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
      // Check digits are written as given, with no digit filtering, one position each.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);
      // An account typed as 12345-6 reaches the helper as 123456 and gains six fill zeros to reach
      // 12 positions.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_Conta_Numero.Pegar_Numeros(), 12, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_Conta_DV, 1);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_DV, 1);
      // The our-number is filled with spaces; agency and account are filled with zeros.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero.Pegar_Numeros(), 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
      // ToString() with no format does not pad, so an enum value of 10 or more would give two
      // characters for a one-position field.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);

      // Positions 63-100: document number (15), due date (8), title value (15, two implied
      // decimals).
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNum_Documento, 15, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
      // Written as is, so a date left at DateTime.MinValue prints as 01010001; only the interest
      // and discount dates map MinValue to zeros.
      texto += myData_Vencimento.ToString("ddMMyyyy");
      texto += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);

      // Collecting agency and its digit default to empty and use the helper's default fill.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);

      // The species code is formatted "00", so a single-digit value gains a leading zero.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myEspecie_Titulo).ToString("00"), 2);

      // Any value other than Nao_Aceite prints "A".
      if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
      {
        // Only this branch writes "N"; the default myAceite is Aceite, so an untouched record
        // writes "A".
        texto += "N";
      }
      else
      {
        texto += "A";
      }

      // Like the due date, the emission date has no MinValue check, so it must be set before
      // ToString runs.
      texto += myData_Emissao_Titulo.ToString("ddMMyyyy");

      // Interest code, date and amount take 1, 8 and 15 positions, 24 in all, ending at position
      // 141.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myJuros_Mora_Codigo).ToString(), 1);
      texto += myJuros_Data_Mora == DateTime.MinValue ? "00000000" : myJuros_Data_Mora.ToString("ddMMyyyy");
      // The rate is passed with two decimals, the same shape as the money amounts.
      texto += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);

      // Discount code, date and amount mirror the interest block and end at position 165.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myDesconto_Codigo).ToString(), 1);
      // MinValue means no discount date and becomes eight zeros.
      if (myDesconto_Data == DateTime.MinValue)
      {
        texto += "00000000";
      }
      else
      {
        texto += myDesconto_Data.ToString("ddMMyyyy");
      }

      texto += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);

      // IOF and rebate amounts use the same two-decimal, 15-position form and end at position 195.
      texto += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
      texto += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);

      // Free text for the company's own use, 25 positions, ending at 220.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);


      // Protest code is one unpadded digit; the deadline is formatted "00", and its default zero
      // value becomes "00".
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myCodigo_Protesto).ToString(), 1);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myPrazo_Protesto).ToString("00"), 2);

      // Padded with '0', unlike the neighbouring text fields.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0');
      // The write-off deadline defaults to empty and fills three positions, ending at 227.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);

      // The currency code is formatted "00", then the ten-position contract number follows, ending
      // at 239.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((Int32)myCodigo_Moeda).ToString("00"), 2);
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);

      // The final filler brings the line to position 240.
      texto += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1);

      // Accents are stripped from the whole assembled line.
      return texto.Remover_Acentos();
    }
  }
}
