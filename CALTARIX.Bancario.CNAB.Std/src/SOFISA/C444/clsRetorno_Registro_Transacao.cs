/*
 * Models one detail line of a 400-character return file and renders it back to text. Callers fill
 * the typed properties (enums, strings, dates and amounts), and ToString then writes each value in
 * a fixed order and at a fixed width through the Texto helpers, ending with the sequence number.
 * The CNAB_ fields have no properties, so they keep their initial blank or zero values. ToString
 * throws if the assembled line is not exactly 400 characters, and otherwise returns it after
 * Texto.Remover_Acentos.
 */
using System;

using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
   public class clsRetorno_Registro_Transacao
   {
      /// <summary>
      /// Record type, written as the first character of the line; defaults to "1", and ToString
      /// gives it a width of 1.
      /// </summary>
      private string myCodigo_Registro = "1";
      private clsTipos_Enum.eTipo_Inscricao_Pessoa myInscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ;
      private string myInscricao_Numero = string.Empty;
      private string myEmpresa_Codigo = string.Empty;
      private string myUso_Empresa = string.Empty;
      private string myNosso_Numero = string.Empty;
      /// <summary>
      /// CNAB_01 to CNAB_07 have no property and nothing in this class assigns them, so every line
      /// carries their initial values: empty strings for the text ones and zero for CNAB_05.
      /// </summary>
      private string myCNAB_01 = string.Empty;
      private clsTipos_Enum.eCodigo_Carteira_Retorno myCarteira = clsTipos_Enum.eCodigo_Carteira_Retorno.Cobranca_Simples;
      private string myCNAB_02 = string.Empty;
      private string myNosso_Numero_Correspondente = string.Empty;
      private string myCarteira_Codigo = string.Empty;
      private clsTipos_Enum.eCodigo_Ocorrencia_Retorno myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia_Retorno.Entrada_Confirmada;
      /// <summary>
      /// Dates start at DateTime.MinValue. ToString formats Data_Ocorrencia and Vencimento as
      /// "ddMMyy" without checking them, so an unset value appears as "010101", while
      /// Data_Gravacao_Credito is special-cased to zeros.
      /// </summary>
      private DateTime myData_Ocorrencia = DateTime.MinValue;
      private string mySeu_Numero = string.Empty;
      private string myCNAB_03 = string.Empty;
      private DateTime myVencimento = DateTime.MinValue;
      private decimal myValor_Titulo = decimal.Zero;
      /// <summary>
      /// Bank code defaults to "637", the same value used by the trailer record and the C240
      /// control class.
      /// </summary>
      private string myBanco_Codigo = "637";
      private string myAgencia_Cobradora = string.Empty;
      private string myAgencia_Cobradora_DAC = string.Empty;
      private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata;
      private decimal myTarifa_Cobranca = decimal.Zero;
      private string myCNAB_04 = string.Empty;
      private decimal myValor_IOF = decimal.Zero;
      private decimal myValor_Abatimento = decimal.Zero;
      private decimal myValor_Desconto = decimal.Zero;
      private decimal myValor_Pago = decimal.Zero;
      private decimal myJuros_Mora_Multa = decimal.Zero;
      private decimal myCNAB_05 = decimal.Zero;
      private string myCNAB_06 = string.Empty;
      private clsTipos_Enum.eCodigo_Moeda myMoeda = clsTipos_Enum.eCodigo_Moeda.Moeda_Corrente_Nacional;
      private string myCodigo_Erro_1 = string.Empty;
      private string myCodigo_Erro_2 = string.Empty;
      private string myCodigo_Erro_3 = string.Empty;
      private string myCodigo_Erro_4 = string.Empty;
      private DateTime myData_Gravacao_Credito = DateTime.MinValue;
      private string myCNAB_07 = string.Empty;
      /// <summary>
      /// Position of this line in the file; it is written as the last six characters, with no
      /// decimals.
      /// </summary>
      private int myNumero_Sequencial = 0;
      #region Propriedades
      public string Codigo_Registro
      {
         get { return this.myCodigo_Registro; }
         set { this.myCodigo_Registro = value; }
      }
      public clsTipos_Enum.eTipo_Inscricao_Pessoa Inscricao_Tipo
      {
         get { return this.myInscricao_Tipo; }
         set { this.myInscricao_Tipo = value; }
      }
      public string Inscricao_Numero
      {
         get { return this.myInscricao_Numero; }
         set { this.myInscricao_Numero = value; }
      }
      public string Empresa_Codigo
      {
         get { return this.myEmpresa_Codigo; }
         set { this.myEmpresa_Codigo = value; }
      }
      public string Uso_Empresa
      {
         get { return this.myUso_Empresa; }
         set { this.myUso_Empresa = value; }
      }
      public string Nosso_Numero
      {
         get { return this.myNosso_Numero; }
         set { this.myNosso_Numero = value; }
      }
      public clsTipos_Enum.eCodigo_Carteira_Retorno Carteira
      {
         get { return this.myCarteira; }
         set { this.myCarteira = value; }
      }
      public string Nosso_Numero_Correspondente
      {
         get { return this.myNosso_Numero_Correspondente; }
         set { this.myNosso_Numero_Correspondente = value; }
      }
      public string Carteira_Codigo
      {
         get { return this.myCarteira_Codigo; }
         set { this.myCarteira_Codigo = value; }
      }
      public clsTipos_Enum.eCodigo_Ocorrencia_Retorno Codigo_Ocorrencia
      {
         get { return this.myCodigo_Ocorrencia; }
         set { this.myCodigo_Ocorrencia = value; }
      }
      public DateTime Data_Ocorrencia
      {
         get { return this.myData_Ocorrencia; }
         set { this.myData_Ocorrencia = value; }
      }
      public string Seu_Numero
      {
         get { return this.mySeu_Numero; }
         set { this.mySeu_Numero = value; }
      }
      public DateTime Vencimento
      {
         get { return this.myVencimento; }
         set { this.myVencimento = value; }
      }
      public decimal Valor_Titulo
      {
         get { return this.myValor_Titulo; }
         set { this.myValor_Titulo = value; }
      }
      public string Banco_Codigo
      {
         get { return this.myBanco_Codigo; }
         set { this.myBanco_Codigo = value; }
      }
      public string Agencia_Cobradora
      {
         get { return this.myAgencia_Cobradora; }
         set { this.myAgencia_Cobradora = value; }
      }
      public string Agencia_Cobradora_DAC
      {
         get { return this.myAgencia_Cobradora_DAC; }
         set { this.myAgencia_Cobradora_DAC = value; }
      }
      public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
      {
         get { return this.myEspecie_Titulo; }
         set { this.myEspecie_Titulo = value; }
      }
      public decimal Tarifa_Cobranca
      {
         get { return this.myTarifa_Cobranca; }
         set { this.myTarifa_Cobranca = value; }
      }
      public decimal Valor_IOF
      {
         get { return this.myValor_IOF; }
         set { this.myValor_IOF = value; }
      }
      public decimal Valor_Abatimento
      {
         get { return this.myValor_Abatimento; }
         set { this.myValor_Abatimento = value; }
      }
      public decimal Valor_Desconto
      {
         get { return this.myValor_Desconto; }
         set { this.myValor_Desconto = value; }
      }
      public decimal Valor_Pago
      {
         get { return this.myValor_Pago; }
         set { this.myValor_Pago = value; }
      }
      public decimal Juros_Mora_Multa
      {
         get { return this.myJuros_Mora_Multa; }
         set { this.myJuros_Mora_Multa = value; }
      }
      public clsTipos_Enum.eCodigo_Moeda Moeda
      {
         get { return this.myMoeda; }
         set { this.myMoeda = value; }
      }
      public string Codigo_Erro_1
      {
         get { return this.myCodigo_Erro_1; }
         set { this.myCodigo_Erro_1 = value; }
      }
      public string Codigo_Erro_2
      {
         get { return this.myCodigo_Erro_2; }
         set { this.myCodigo_Erro_2 = value; }
      }
      public string Codigo_Erro_3
      {
         get { return this.myCodigo_Erro_3; }
         set { this.myCodigo_Erro_3 = value; }
      }
      public string Codigo_Erro_4
      {
         get { return this.myCodigo_Erro_4; }
         set { this.myCodigo_Erro_4 = value; }
      }
      public DateTime Data_Gravacao_Credito
      {
         get { return this.myData_Gravacao_Credito; }
         set { this.myData_Gravacao_Credito = value; }
      }
      public int Numero_Sequencial
      {
         get { return this.myNumero_Sequencial; }
         set { this.myNumero_Sequencial = value; }
      }
      #endregion

      public clsRetorno_Registro_Transacao()
      {
      }
      /// <summary>
      /// Builds the line left to right. Taking the width passed to each Texto call (the last
      /// numeric argument for amounts) and six characters per date, the fields add up to 400.
      /// Widening one field therefore needs another to shrink, or the check at the end throws.
      /// </summary>
      public override string ToString()
      {
         string xTexto = "";

         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Registro, 1);
         // Enum fields are written as their integer value, with a format that sets the number of
         // digits; for example CNPJ (2) becomes "02".
         xTexto += Texto.Pegar_Texto_Largura_Fixa(((int)this.myInscricao_Tipo).ToString("00"), 2);
         // The inscription number passes through Texto.Pegar_Numeros and is then given 14
         // positions with '0' filler on the Esquerda side; Nosso_Numero below is handled the same
         // way in 11 positions.
         xTexto += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(this.myInscricao_Numero), 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myEmpresa_Codigo, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myUso_Empresa, 25, ' ');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(this.myNosso_Numero), 11, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_01, 9, ' ');
         // Portfolio is written as the three-digit eCodigo_Carteira_Retorno value, so the default
         // Cobranca_Simples becomes "001".
         xTexto += Texto.Pegar_Texto_Largura_Fixa(((int)this.myCarteira).ToString("000"), 3);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_02, 9, ' ');
         // Unlike Nosso_Numero, this number is not passed through Texto.Pegar_Numeros before being
         // placed in its 13 '0'-filled positions.
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myNosso_Numero_Correspondente, 13, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCarteira_Codigo, 1);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Ocorrencia).ToString("00"), 2);
         // The "ddMMyy" format always yields six digits: two each for day, month and two-digit
         // year.
         xTexto += this.myData_Ocorrencia.ToString("ddMMyy");
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.mySeu_Numero, 10, ' ');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_03, 20, ' ');
         xTexto += this.myVencimento.ToString("ddMMyy");
         // Amounts go through Texto.Pegar_Numero_Largura_Fixa with 2 decimals in 13 positions; the
         // same call shape repeats for the fee and for the five values from IOF to
         // Juros_Mora_Multa.
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myValor_Titulo, 2, 13);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myBanco_Codigo, 3, '0');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myAgencia_Cobradora, 4, '0');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myAgencia_Cobradora_DAC, 1, '0');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(((int)this.myEspecie_Titulo).ToString("00"), 2);
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myTarifa_Cobranca, 2, 13);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_04, 26, ' ');
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myValor_IOF, 2, 13);
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myValor_Abatimento, 2, 13);
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myValor_Desconto, 2, 13);
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myValor_Pago, 2, 13);
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myJuros_Mora_Multa, 2, 13);
         // CNAB_05 uses 0 decimals, unlike the amounts before it, and keeps its initial zero
         // because nothing sets it.
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myCNAB_05, 0, 13);
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_06, 84, ' ');
         // Currency uses plain ToString with a width of 1, which every named eCodigo_Moeda value
         // fits because each is one digit; Moeda_Corrente_Nacional is written as "1".
         xTexto += Texto.Pegar_Texto_Largura_Fixa(((int)this.myMoeda).ToString(), 1);
         // Each of the four error codes takes two positions and is filled with blanks.
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Erro_1, 2, ' ');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Erro_2, 2, ' ');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Erro_3, 2, ' ');
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Erro_4, 2, ' ');

         // An unset credit date (DateTime.MinValue) is written as six zeros instead of being
         // formatted; any other value uses "ddMMyy".
         if (this.myData_Gravacao_Credito == DateTime.MinValue)
         {
            xTexto += "000000";
         }
         else
         {
            xTexto += this.myData_Gravacao_Credito.ToString("ddMMyy");
         }


         // CNAB_07 keeps its empty initial value and is given '0' as filler across three
         // positions, unlike the blank-filled reserved fields before it.
         xTexto += Texto.Pegar_Texto_Largura_Fixa(this.myCNAB_07, 3, '0');
         // The sequence number closes the line in six positions with no decimals.
         xTexto += Texto.Pegar_Numero_Largura_Fixa(this.myNumero_Sequencial, 0, 6);

         // The length check runs on the text before accents are removed, so it guards the sum of
         // the field widths; on a mismatch the exception message reports the actual count.
         if (xTexto.Length != 400)
         {
            throw new Exception(string.Format("Tamanho inválido da linha: {0} caracteres", xTexto.Length));
         }

         return Texto.Remover_Acentos(xTexto);
      }
   }
}
