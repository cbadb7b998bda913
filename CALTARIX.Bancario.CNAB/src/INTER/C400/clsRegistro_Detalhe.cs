/*
 * Builds one payment-slip detail line for the C400 layout from settable fields. Callers fill the
 * properties and then call ToString, which appends each field at a fixed width, in file order, and
 * strips accents from the finished line. The widths passed add up to 400 characters, the same
 * length as the invoice and trailer records. That total holds only while Codigo_Registro stays one
 * character, because it is appended without padding. Nothing is computed or counted between
 * fields, so amounts, dates and the sequence number are written exactly as set.
 */
using System;
using CALTARIX.Std;

namespace CALTARIX.Bancario.CNAB.INTER.C400
{
    /// <summary>
    /// Payment-slip detail record, with the record type "1", laid out by ToString in fixed-width
    /// fields.
    /// </summary>
    public class clsRegistro_Detalhe
    {
        #region DECLARAÇÃO DE VARIÁVEIS PRIVADAS

        /// <summary>
        /// Appended as is, with no width applied, so any value longer or shorter than one character
        /// shifts every later column.
        /// </summary>
        private string myCodigo_Registro = "1";
        private string myNumero_Inscricao = string.Empty;
        private string myCodigo_Empresa = string.Empty;
        private string myUso_Empresa_1 = string.Empty;
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// Enum fields are not written by name: ToString casts them to int, so the member's numeric
        /// value is what lands in the line.
        /// </summary>
        private clsTipos_Enum.eTipo_de_Multa myTipo_de_Multa = clsTipos_Enum.eTipo_de_Multa.Sem_Multa ;
        /// <summary>
        /// Amounts are doubles handed to Pegar_Numero_Largura_Fixa with 2 decimal places in 13
        /// characters.
        /// </summary>
        private double myValor_Multa = 0.0;
        /// <summary>
        /// Written with 2 decimal places in only 4 characters, far narrower than the 13 given to
        /// amounts.
        /// </summary>
        private double myPertentual_Multa = 0.0;
        /// <summary>
        /// Dates are written as day, month and two-digit year, always six characters, whatever the
        /// time part holds.
        /// </summary>
        private DateTime myData_Multa = DateTime.MinValue;
        /// <summary>
        /// Written 11 characters wide with '0' fill on the Esquerda side, unlike most text fields
        /// here, which use spaces and the helper's default side.
        /// </summary>
        private string myNosso_Numero = string.Empty;
        private string myBrancos_2 = string.Empty;
        private clsTipos_Enum.eCodigo_Ocorrencia myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
        /// <summary>
        /// Given ten space-filled columns in the line.
        /// </summary>
        private string mySeu_Numero = string.Empty;
        private DateTime myVencimento = DateTime.MinValue;
        private double myValor_Titulo = 0.0;
        /// <summary>
        /// Defaults to Trinta_Dias and is written with the "00" format, so a member whose value is
        /// 3 becomes "03".
        /// </summary>
        private clsTipos_Enum.eTempo_Limite_Pagamento myTempo_Limite_Pagamento = clsTipos_Enum.eTempo_Limite_Pagamento.Trinta_Dias;
        private string myBrancos_3 = string.Empty;
        private clsTipos_Enum.eEspecie_Titulo myEspecie = clsTipos_Enum.eEspecie_Titulo.Duplicata;
        private string myAceite = "N";
        private string myBrancos_4 = string.Empty;
        private string myBrancos_5 = string.Empty;
        private clsTipos_Enum.eTipo_de_Juros myTipo_de_Juros = clsTipos_Enum.eTipo_de_Juros.Sem_Juros;
        /// <summary>
        /// The interest group is written in this order: two-digit type, 13-character amount,
        /// 4-character percentage and six-character date.
        /// </summary>
        private double myValor_Juros_Dia_Atraso = 0.0;
        private double myPercentual_Juros = 0.0;
        private DateTime myData_Juros_Mora = DateTime.MinValue;
        /// <summary>
        /// The discount type takes a one-digit code, while the interest type takes two.
        /// </summary>
        private clsTipos_Enum.eTipo_de_Desconto myTipo_de_Desconto = clsTipos_Enum.eTipo_de_Desconto.Sem_Desconto;
        private double myValor_Desconto = 0.0;
        private double myPercentual_Desconto = 0.0;
        private DateTime myData_Limite_do_Desconto = DateTime.MinValue;
        /// <summary>
        /// Thirteen columns filled with '0', so leaving it empty writes thirteen zeros.
        /// </summary>
        private string myZeros_1 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ and is written as a two-digit code just ahead of the 14-character,
        /// zero-filled registration number.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Sacado mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ;
        private string mySacado_Numero_Inscricao = string.Empty;
        private string mySacado_Nome = string.Empty;
        private string mySacado_Endereco_Completo = string.Empty;
        /// <summary>
        /// The postal code occupies two slots of 5 and 3 characters, written one after the other
        /// with space fill, so callers split it before setting these two fields.
        /// </summary>
        private string mySacado_Cep_Prefixo = string.Empty;
        private string mySacado_Cep_Sufixo = string.Empty;
        /// <summary>
        /// Gets 70 columns, the widest field in the record.
        /// </summary>
        private string myMensagem_Livre = string.Empty;
        /// <summary>
        /// ToString writes this value as given and does not count lines, so the code assembling the
        /// file sets it for each line.
        /// </summary>
        private int myNumero_Sequencial = 0;

        #endregion

        #region PROPRIEDADES

        /// <summary>
        /// Sets nothing; every default comes from the field initializers above.
        /// </summary>
        public clsRegistro_Detalhe()
        {
        }

        /// <summary>
        /// Each property reads and writes its backing field directly, with no checks, so null or
        /// overlong values reach ToString unchanged.
        /// </summary>
        public string Codigo_Registro { get => myCodigo_Registro; set => myCodigo_Registro = value; }
        public string Numero_Inscricao { get => myNumero_Inscricao; set => myNumero_Inscricao = value; }
        public string Codigo_Empresa { get => myCodigo_Empresa; set => myCodigo_Empresa = value; }
        public string Uso_Empresa_1 { get => myUso_Empresa_1; set => myUso_Empresa_1 = value; }
        public string Brancos_1 { get => myBrancos_1; set => myBrancos_1 = value; }
        public clsTipos_Enum.eTipo_de_Multa Tipo_de_Multa { get => myTipo_de_Multa; set => myTipo_de_Multa = value; }
        public double Valor_Multa { get => myValor_Multa; set => myValor_Multa = value; }
        public double Pertentual_Multa { get => myPertentual_Multa; set => myPertentual_Multa = value; }
        public DateTime Data_Multa { get => myData_Multa; set => myData_Multa = value; }
        public string Nosso_Numero { get => myNosso_Numero; set => myNosso_Numero = value; }
        public string Brancos_2 { get => myBrancos_2; set => myBrancos_2 = value; }
        public clsTipos_Enum.eCodigo_Ocorrencia Codigo_Ocorrencia { get => myCodigo_Ocorrencia; set => myCodigo_Ocorrencia = value; }
        public string Seu_Numero { get => mySeu_Numero; set => mySeu_Numero = value; }
        public DateTime Vencimento { get => myVencimento; set => myVencimento = value; }
        public double Valor_Titulo { get => myValor_Titulo; set => myValor_Titulo = value; }
        public clsTipos_Enum.eTempo_Limite_Pagamento Tempo_Limite_Pagamento { get => myTempo_Limite_Pagamento; set => myTempo_Limite_Pagamento = value; }
        public string Brancos_3 { get => myBrancos_3; set => myBrancos_3 = value; }
        public clsTipos_Enum.eEspecie_Titulo Especie { get => myEspecie; set => myEspecie = value; }
        public string Aceite { get => myAceite; set => myAceite = value; }
        public string Brancos_4 { get => myBrancos_4; set => myBrancos_4 = value; }
        public string Brancos_5 { get => myBrancos_5; set => myBrancos_5 = value; }
        public clsTipos_Enum.eTipo_de_Juros Tipo_de_Juros { get => myTipo_de_Juros; set => myTipo_de_Juros = value; }
        public double Valor_Juros_Dia_Atraso { get => myValor_Juros_Dia_Atraso; set => myValor_Juros_Dia_Atraso = value; }
        public double Percentual_Juros { get => myPercentual_Juros; set => myPercentual_Juros = value; }
        public DateTime Data_Juros_Mora { get => myData_Juros_Mora; set => myData_Juros_Mora = value; }
        public clsTipos_Enum.eTipo_de_Desconto Tipo_de_Desconto { get => myTipo_de_Desconto; set => myTipo_de_Desconto = value; }
        public double Valor_Desconto { get => myValor_Desconto; set => myValor_Desconto = value; }
        public double Percentual_Desconto { get => myPercentual_Desconto; set => myPercentual_Desconto = value; }
        public DateTime Data_Limite_do_Desconto { get => myData_Limite_do_Desconto; set => myData_Limite_do_Desconto = value; }
        public string Zeros_1 { get => myZeros_1; set => myZeros_1 = value; }
        public clsTipos_Enum.eTipo_Inscricao_Sacado Sacado_Tipo_Inscricao { get => mySacado_Tipo_Inscricao; set => mySacado_Tipo_Inscricao = value; }
        public string Sacado_Numero_Inscricao { get => mySacado_Numero_Inscricao; set => mySacado_Numero_Inscricao = value; }
        public string Sacado_Nome { get => mySacado_Nome; set => mySacado_Nome = value; }
        public string Sacado_Endereco_Completo { get => mySacado_Endereco_Completo; set => mySacado_Endereco_Completo = value; }
        public string Sacado_Cep_Prefixo { get => mySacado_Cep_Prefixo; set => mySacado_Cep_Prefixo = value; }
        public string Sacado_Cep_Sufixo { get => mySacado_Cep_Sufixo; set => mySacado_Cep_Sufixo = value; }
        public string Mensagem_Livre { get => myMensagem_Livre; set => myMensagem_Livre = value; }
        public int Numero_Sequencial { get => myNumero_Sequencial; set => myNumero_Sequencial = value; }

        #endregion

        #region MÉTODOS

        /// <summary>
        /// Fields are concatenated in their file positions, so the order and widths here define the
        /// layout; changing either moves every later field.
        /// </summary>
        public override string ToString()
        {
            // Each step appends exactly one field, so a field's first column is one plus the sum
            // of the widths before it. For example, Codigo_Empresa starts at column 21, after 1 +
            // 19.
            string sRetorno = "";
            sRetorno += myCodigo_Registro;
            // Columns 2 to 20, space-filled.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNumero_Inscricao, 19, ' ');
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCodigo_Empresa, 17, ' ');
            // Columns 38 to 62.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myUso_Empresa_1, 25, '0');
            // Brancos_1 is padded with '0', not with spaces, even though it is named a blank
            // field.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_1, 3, '0');
            // Enum values are written as their integer codes, one digit here and two for the
            // fields formatted with "00".
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Multa).ToString("0"), 1);
            // Fine amount at columns 67 to 79, since 1 + 19 + 17 + 25 + 3 + 1 = 66 columns come
            // before it.
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 13);
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPertentual_Multa, 2, 4);
            // A date left at DateTime.MinValue is written as "010101"; only the discount limit
            // date below is written as zeros instead.
            sRetorno += myData_Multa.ToString("ddMMyy");
            // Columns 90 to 100.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myNosso_Numero, 11 , '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_2, 8, ' ');
            // Occurrence code at columns 109 and 110; Remessa is the default member.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myCodigo_Ocorrencia).ToString("00"), 2);
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySeu_Numero, 10, ' ');
            // Due date at columns 121 to 126.
            sRetorno += myVencimento.ToString("ddMMyy");
            // Slip amount at columns 127 to 139.
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myTempo_Limite_Pagamento).ToString("00"), 2);
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_3, 6, ' ');
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myEspecie).ToString("00"), 2);
            // Aceite is reset to "N" on every call but is not written to the line.
            myAceite = "N";
            // Both blank fields use myBrancos_5; myBrancos_4 is not written.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_5, 6, ' ');
            // Columns 156 to 158, after the six-column blank at 150 to 155.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myBrancos_5, 3, ' ');
            // Interest type at columns 159 and 160; its amount, percentage and date follow through
            // column 183.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Juros).ToString("00"), 2);
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Juros_Dia_Atraso, 2, 13);
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPercentual_Juros, 2, 4);
            sRetorno += myData_Juros_Mora.ToString("ddMMyy");
            // Discount type at column 184, one digit.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Desconto).ToString("0"), 1);
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myValor_Desconto, 2, 13);
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myPercentual_Desconto, 2, 4);
            // An unset discount limit date becomes six zeros rather than a formatted MinValue.
            if (myData_Limite_do_Desconto == DateTime.MinValue) sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa("", 6, '0');
            else sRetorno += myData_Limite_do_Desconto.ToString("ddMMyy");
            // Columns 208 to 220.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myZeros_1, 13, '0');
            // Columns 221 and 222, followed by the registration number in 223 to 236.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int)mySacado_Tipo_Inscricao).ToString("00"), 2);
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySacado_Numero_Inscricao, 14, '0', Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Name in columns 237 to 276 and address in 277 to 316, 40 columns each.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySacado_Nome, 40, ' ');
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySacado_Endereco_Completo, 40, ' ');
            // Postal code prefix in 317 to 321 and suffix in 322 to 324.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySacado_Cep_Prefixo, 5, ' ');
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(mySacado_Cep_Sufixo, 3, ' ');
            // Free message in columns 325 to 394, which leaves 395 to 400 for the sequence number.
            sRetorno += Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa( myMensagem_Livre, 70, ' ');
            // Sequence number with no decimals, six digits wide, which gives the record's position
            // in the file.
            sRetorno += Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myNumero_Sequencial,0 ,6);
            // Accents are stripped last so that the whole line, including the free-text fields, is
            // plain.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(sRetorno);
        }

        #endregion
    }
}
