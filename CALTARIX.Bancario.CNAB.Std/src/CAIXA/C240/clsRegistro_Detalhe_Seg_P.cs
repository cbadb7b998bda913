/*
 * Builds one 240-column Segment P detail line of a CNAB 240 remittance by formatting stored title
 * values into fixed-width columns. Callers fill the public properties, then call ToString, which
 * reads the lot and record-type fields inherited from clsControle and, at the moment it runs, the
 * sequence number, segment letter, filler and movement code from the clsServico given to the
 * constructor. Values go through the Funcoes.Texto width helpers, some after a digit filter, and
 * accent removal runs once over the finished line. The defaults give zero amounts, no discount, no
 * protest and fixed values in columns 031-039.
 */
using System;
using System.Web;
using CALTARIX.Funcoes;
using static CALTARIX.Bancario.CNAB.Std.CAIXA.C240.clsTipos_Enum;

namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Segment P detail line. ToString joins the fixed-width fields in file order, so the order of
    /// the statements is the column order.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_P : clsControle
    {
        /// <summary>
        /// Must be non-null before ToString, which reads columns 009-017 from it.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// Stored as given, punctuation included; the digit filter runs only in ToString, so
        /// "1.234" becomes 1234 before it is filled to the 5 columns 018-022.
        /// </summary>
        private string myCC_Agencia_Codigo = string.Empty;
        /// <summary>
        /// Written raw into column 023 with no digit filter, unlike the account check digit at 030.
        /// </summary>
        private string myCC_Agencia_DV = string.Empty;
        /// <summary>
        /// Only its digits reach columns 024-029, filled with zeros to 6 columns.
        /// </summary>
        private string myCC_Conta_Numero = string.Empty;
        /// <summary>
        /// Passes through the digit filter before column 030, so a non-digit check digit is dropped
        /// rather than written.
        /// </summary>
        private string myCC_Conta_Numero_Digito = string.Empty;

        /// <summary>
        /// Not exposed as properties, so columns 031-039 always hold these values.
        /// </summary>
        private string myExclusivo_Caixa = "0000000";
        private string myFiller1 = "00";
        private string myNosso_Numero = string.Empty;
        /// <summary>
        /// Default "1", written as given into the single column 058.
        /// </summary>
        private string myCaracteristica_Cobranca_Carteira = "1";
        /// <summary>
        /// Default "0", written as given into column 059.
        /// </summary>
        private string myCaracteristica_Cobranca_Cadastramento = "0";
        /// <summary>
        /// Empty by default, so column 060 gets only the helper's fill for an empty string unless a
        /// caller sets it.
        /// </summary>
        private string myCaracteristica_Cobranca_Documento = string.Empty;
        /// <summary>
        /// Written at 061 as the enum's number with no format string, in a single column.
        /// </summary>
        private eIdentificacao_Emissao_Boleto myCaracteristica_Cobranca_Emissao_Boleto = eIdentificacao_Emissao_Boleto.Beneficiario_Emite;
        /// <summary>
        /// Written at 062 the same way as the issue flag, as a plain number in one column.
        /// </summary>
        private eIdentificacao_Distribuicao_Boleto myCaracteristica_Cobranca_Distrib_Boleto = eIdentificacao_Distribuicao_Boleto.Banco_Distribui;
        /// <summary>
        /// Zero-filled to 11 columns at 063-073, but with no digit filter, unlike the slip number,
        /// so punctuation is kept.
        /// </summary>
        private string myNum_Documento = string.Empty;
        /// <summary>
        /// An empty value filled with spaces to 4 columns for 074-077.
        /// </summary>
        private string myFiller2 = "";
        /// <summary>
        /// Always formatted, even when unset: DateTime.MinValue gives "01010001" at 078-085. It
        /// also stands in for an unset issue date at 110-117.
        /// </summary>
        private DateTime myData_Vencimento = DateTime.MinValue;
        /// <summary>
        /// Formatted with 2 decimals into 15 columns at 086-100.
        /// </summary>
        private decimal myValor_Titulo = 0;
        /// <summary>
        /// Written as given into 5 columns at 101-105, with no digit filter or zero fill argument.
        /// </summary>
        private string myAgencia_Cobradora = string.Empty;
        private string myAgencia_DV = string.Empty;
        /// <summary>
        /// Default DM; written with format "00" into 107-108, so an enum value of 2 appears as
        /// "02".
        /// </summary>
        private eEspecie_Titulo myEspecie_Titulo = eEspecie_Titulo.DM_Duplicata_Mercantil;
        /// <summary>
        /// Default Aceite, so column 109 holds "A" unless Nao_Aceite is set.
        /// </summary>
        private eIdentificacao_Titulo myAceite = eIdentificacao_Titulo.Aceite;
        /// <summary>
        /// Left at DateTime.MinValue, columns 110-117 repeat the due date instead of "01010001".
        /// </summary>
        private DateTime myData_Emissao_Titulo = DateTime.MinValue;
        /// <summary>
        /// Default Taxa_Mensal, written as its number in the single column 118.
        /// </summary>
        private eCodigo_Juros_Mora myJuros_Mora_Codigo = eCodigo_Juros_Mora.Taxa_Mensal;
        /// <summary>
        /// At DateTime.MinValue, columns 119-126 hold "00000000"; any other value is written
        /// ddMMyyyy.
        /// </summary>
        private DateTime myJuros_Data_Mora = DateTime.MinValue;
        private decimal myJuros_Mora_Percentual = 0;
        /// <summary>
        /// Default Isento, written as its number in the single column 142.
        /// </summary>
        private eCodigo_Desconto myDesconto_Codigo = eCodigo_Desconto.Isento;
        /// <summary>
        /// At DateTime.MinValue, columns 143-150 hold "00000000".
        /// </summary>
        private DateTime myDesconto_Data = DateTime.MinValue;
        /// <summary>
        /// Formatted with 2 decimals into 15 columns at 151-165.
        /// </summary>
        private decimal myDesconto_Desconto = 0;
        /// <summary>
        /// Formatted with 2 decimals into 15 columns at 166-180.
        /// </summary>
        private decimal myVarlor_IOF = 0;
        /// <summary>
        /// Formatted with 2 decimals into 15 columns at 181-195.
        /// </summary>
        private decimal myValor_Abatimento = 0;
        /// <summary>
        /// Free text for the issuer, written into 25 columns at 196-220.
        /// </summary>
        private string myUso_Empresa_Beneficiario = string.Empty;
        /// <summary>
        /// Written with format "0" into column 221.
        /// </summary>
        private eCodigo_Protesto myCodigo_Protesto = eCodigo_Protesto.Nao_Protestar;
        /// <summary>
        /// Written with format "00" into 222-223, so 5 appears as "05".
        /// </summary>
        private ePrazo_Protesto myPrazo_Protesto = ePrazo_Protesto.Nao_Protestar;
        /// <summary>
        /// Written into column 224 with zero fill on the EsquerdaNumero side, the only 1-column
        /// field given a fill character.
        /// </summary>
        private string myCodigo_Baixa_Devolucao = "0"; // Não baixar / não devolver
        /// <summary>
        /// Empty by default; written into 3 columns at 225-227 with no fill character argument.
        /// </summary>
        private string myPrazo_Baixa_Devolucao = string.Empty;
        /// <summary>
        /// Default Real, written with format "00" into 228-229.
        /// </summary>
        private eCodigo_Moeda myCodigo_Moeda = eCodigo_Moeda.Real;
        /// <summary>
        /// Ten zeros fill 230-239 when no contract is given.
        /// </summary>
        private string myNumero_Contrato = "0000000000";
        /// <summary>
        /// A single space for column 240, the last column of the line.
        /// </summary>
        private string myCNAB = " ";

        public string CC_Agencia_Codigo
        {
            get { return myCC_Agencia_Codigo; }
            set { myCC_Agencia_Codigo = value; }
        }

        public string CC_Agencia_DV
        {
            get { return myCC_Agencia_DV; }
            set { myCC_Agencia_DV = value; }
        }

        public string CC_Conta_Numero
        {
            get { return myCC_Conta_Numero; }
            set { myCC_Conta_Numero = value; }
        }

        public string CC_Conta_Numero_Digito
        {
            get { return myCC_Conta_Numero_Digito; }
            set { myCC_Conta_Numero_Digito = value; }
        }

        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        public string Caracteristica_Cobranca_Carteira
        {
            get { return myCaracteristica_Cobranca_Carteira; }
            set { myCaracteristica_Cobranca_Carteira = value; }
        }

        public string Caracteristica_Cobranca_Cadastramento
        {
            get { return myCaracteristica_Cobranca_Cadastramento; }
            set { myCaracteristica_Cobranca_Cadastramento = value; }
        }

        public string Caracteristica_Cobranca_Documento
        {
            get { return myCaracteristica_Cobranca_Documento; }
            set { myCaracteristica_Cobranca_Documento = value; }
        }

        public eIdentificacao_Emissao_Boleto Caracteristica_Cobranca_Emissao_Boleto
        {
            get { return myCaracteristica_Cobranca_Emissao_Boleto; }
            set { myCaracteristica_Cobranca_Emissao_Boleto = value; }
        }

        public eIdentificacao_Distribuicao_Boleto Caracteristica_Cobranca_Distrib_Boleto
        {
            get { return myCaracteristica_Cobranca_Distrib_Boleto; }
            set { myCaracteristica_Cobranca_Distrib_Boleto = value; }
        }

        public string Num_Documento
        {
            get { return myNum_Documento; }
            set { myNum_Documento = value; }
        }

        public DateTime Data_Vencimento
        {
            get { return myData_Vencimento; }
            set { myData_Vencimento = value; }
        }

        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        public string Agencia_Cobradora
        {
            get { return myAgencia_Cobradora; }
            set { myAgencia_Cobradora = value; }
        }

        public string Agencia_DV
        {
            get { return myAgencia_DV; }
            set { myAgencia_DV = value; }
        }

        public eEspecie_Titulo Especie_Titulo
        {
            get { return myEspecie_Titulo; }
            set { myEspecie_Titulo = value; }
        }

        public eIdentificacao_Titulo Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }

        public DateTime Data_Emissao_Titulo
        {
            get { return myData_Emissao_Titulo; }
            set { myData_Emissao_Titulo = value; }
        }

        public eCodigo_Juros_Mora Juros_Mora_Codigo
        {
            get { return myJuros_Mora_Codigo; }
            set { myJuros_Mora_Codigo = value; }
        }

        public DateTime Juros_Data_Mora
        {
            get { return myJuros_Data_Mora; }
            set { myJuros_Data_Mora = value; }
        }

        /// <summary>
        /// Backs the mora value written at 127-141 with two decimals.
        /// </summary>
        public decimal Juros_Mora
        {
            // Reads the field named myJuros_Mora_Percentual; the property and field names differ
            // but hold one value.
            get { return myJuros_Mora_Percentual; }
            set { myJuros_Mora_Percentual = value; }
        }

        public eCodigo_Desconto Desconto_Codigo
        {
            get { return myDesconto_Codigo; }
            set { myDesconto_Codigo = value; }
        }

        public DateTime Desconto_Data
        {
            get { return myDesconto_Data; }
            set { myDesconto_Data = value; }
        }

        public decimal Desconto_Desconto
        {
            get { return myDesconto_Desconto; }
            set { myDesconto_Desconto = value; }
        }

        /// <summary>
        /// The misspelled name Varlor_IOF is part of the public surface and matches its backing
        /// field.
        /// </summary>
        public decimal Varlor_IOF
        {
            get { return myVarlor_IOF; }
            set { myVarlor_IOF = value; }
        }

        public decimal Valor_Abatimento
        {
            get { return myValor_Abatimento; }
            set { myValor_Abatimento = value; }
        }

        public string Uso_Empresa_Beneficiario
        {
            get { return myUso_Empresa_Beneficiario; }
            set { myUso_Empresa_Beneficiario = value; }
        }

        public eCodigo_Protesto Codigo_Protesto
        {
            get { return myCodigo_Protesto; }
            set { myCodigo_Protesto = value; }
        }

        public ePrazo_Protesto Prazo_Protesto
        {
            get { return myPrazo_Protesto; }
            set { myPrazo_Protesto = value; }
        }

        public string Codigo_Baixa_Devolucao
        {
            get { return myCodigo_Baixa_Devolucao; }
            set { myCodigo_Baixa_Devolucao = value; }
        }

        public string Prazo_Baixa_Devolucao
        {
            get { return myPrazo_Baixa_Devolucao; }
            set { myPrazo_Baixa_Devolucao = value; }
        }

        public eCodigo_Moeda Codigo_Moeda
        {
            get { return myCodigo_Moeda; }
            set { myCodigo_Moeda = value; }
        }

        public string Numero_Contrato
        {
            get { return myNumero_Contrato; }
            set { myNumero_Contrato = value; }
        }

        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }

        /// <summary>
        /// The header columns 009-017 come from whichever service object is set when ToString runs,
        /// not when this object was built.
        /// </summary>
        public clsServico Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }

        /// <summary>
        /// The service is stored without a null check; a null one fails only later, inside
        /// ToString.
        /// </summary>
        public clsRegistro_Detalhe_Seg_P(clsServico myServico)
        {
            this.myServico = myServico;
        }

        /// <summary>
        /// Enum fields are written as their numeric values, so renumbering an enum changes the
        /// file. Only the discount and interest dates turn DateTime.MinValue into eight zeros; an unset issue
        /// date takes the due date; the other dates are always formatted ddMMyyyy. Aceite writes N only for
        /// Nao_Aceite and A for every other value.
        /// </summary>
        public override string ToString()
        {
            // Columns count from 001 at this empty string: the header ends at 017, the account
            // block at 039, the document number at 073.
            string retorno = "";

            // Controle de registro
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            // 004-007 Lot, whole number, zero-filled to 4 columns.
            retorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            // Column 008, the record type, from the clsControle base.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);

            // Registro de serviço
            retorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myServico.Sequencia_Registro, 0, 5, '0');
            // Column 014, the segment letter taken from the service object.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            // Column 015, the filler taken from the service object.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // 016-017 Movement code, as the enum's number in two digits.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // 018-022 Agency, digits only, zero-filled on the EsquerdaNumero side. 023 holds its
            // check digit.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myCC_Agencia_Codigo), 5, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.EsquerdaNumero);
            // No digit filter here, so any character given as the agency check digit reaches
            // column 023.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCC_Agencia_DV, 1);
            // 024-029 Account, digits only, 6 columns. 030 holds its check digit, also digits
            // only.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myCC_Conta_Numero), 6, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.EsquerdaNumero);
            // Column 030: the digit filter runs before the 1-column width is applied.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myCC_Conta_Numero_Digito), 1);
            // Columns 031-037, from a field with no property, so callers cannot change it.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myExclusivo_Caixa, 7);
            // Columns 038-039, also fixed because the field has no property.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFiller1, 2);
            // 040-057 Slip number, digits only, filled with spaces to 18 columns on the helper's
            // default side.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myNosso_Numero), 18, ' ', default(Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado));
            // 058-058 Carteira
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Carteira, 1);
            // 059-059 Forma de cadastramento
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Cadastramento, 1);
            // 060-060 Tipo de documento
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCaracteristica_Cobranca_Documento, 1);
            // 061-061 Emissão do boleto
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Emissao_Boleto).ToString(), 1);
            // 062-062 Distribuição do boleto
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCaracteristica_Cobranca_Distrib_Boleto).ToString(), 1);
            // 063-073 Número do Documento de Cobrança
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNum_Documento, 11, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.EsquerdaNumero);
            // 074-077 Filler
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myFiller2, 4, ' ');
            // 078-085 Data de Vencimento
            retorno += myData_Vencimento.ToString("ddMMyyyy");
            // 086-100 Valor Nominal do Título
            retorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 15);
            // 101-106 Agência cobradora
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 5);
            // Column 106. The 5-column agency before it takes 101-105.
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_DV, 1);
            // 107-108 Espécie
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);
            // 109-109 Aceite
            if (myAceite == eIdentificacao_Titulo.Nao_Aceite)
                retorno += "N";
            else
                retorno += "A";
            // 110-117 Data de Emissão do Título
            retorno += (myData_Emissao_Titulo == DateTime.MinValue ? myData_Vencimento : myData_Emissao_Titulo).ToString("ddMMyyyy");
            // 118-118 Código do Juros
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myJuros_Mora_Codigo).ToString(), 1);
            // 119-126 Data de Juros
            if (myJuros_Data_Mora == DateTime.MinValue)
                retorno += "00000000";
            else
                retorno += myJuros_Data_Mora.ToString("ddMMyyyy");
            // 127-141 Juros
            retorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myJuros_Mora_Percentual, 2, 15);
            // 142-142 Código do Desconto
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myDesconto_Codigo).ToString(), 1);
            // 143-150 Data do Desconto
            if (myDesconto_Data == DateTime.MinValue)
                retorno += "00000000";
            else
                retorno += myDesconto_Data.ToString("ddMMyyyy");
            // 151-165 Valor/Desconto
            retorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myDesconto_Desconto, 2, 15);
            // 166-180 Valor IOF
            retorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myVarlor_IOF, 2, 15);
            // 181-195 Valor Abatimento
            retorno += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 15);
            // 196-220 Uso da empresa beneficiária
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_Beneficiario, 25);
            // 221-221 Código de protesto
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Protesto).ToString("0"), 1);
            // 222-223 Prazo para protesto
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myPrazo_Protesto).ToString("00"), 2);
            // 224-224 Código p/ Baixa/Devolução
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Baixa_Devolucao, 1, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.EsquerdaNumero);
            // 225-227 Número de dias baixa/Devolução
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myPrazo_Baixa_Devolucao, 3);
            // 228-229 Código da moeda
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Moeda).ToString("00"), 2);
            // 230-239 Número do contrato
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNumero_Contrato, 10);
            // 240-240 CNAB
            retorno += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // Accents are removed from the whole assembled line as the last step, so no field goes
            // out with them.
            return Funcoes.Texto.Remover_Acentos(retorno);
        }
    }
}
