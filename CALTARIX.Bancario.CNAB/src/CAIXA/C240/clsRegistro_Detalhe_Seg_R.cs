/*
 * Builds the fixed-width line for a segment R detail record. The caller sets the properties and
 * then calls ToString. ToString starts with the control fields inherited from clsControle. It then
 * reads the sequence number, segment, CNAB and movement code from the shared clsServico at the
 * moment it runs, so those must already hold this record's values. After that it appends each
 * local field at its column width and strips accents from the finished line.
 */
using System;

namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    /// <summary>
    /// Segment R detail record: the second and third discounts, the fine, payer messages and
    /// debit-account data, laid out in 240 columns.
    /// </summary>
    public class clsRegistro_Detalhe_Seg_R : clsControle
    {
        /// <summary>
        /// This holds a reference to the service, not a copy, so changes made to the service after
        /// construction still show up in the output. A null service is accepted here but makes
        /// ToString throw when it reads the first service member.
        /// </summary>
        private clsServico myServico;

        /// <summary>
        /// Each discount and the fine default to "no discount" or "exempt", with an unset date and
        /// a zero value, so an untouched record writes neutral fields.
        /// </summary>
        private clsTipos_Enum.eCodigo_Desconto myDesconto2_Codigo =
            clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;

        /// <summary>
        /// DateTime.MinValue means no date. ToString writes it as eight zeros rather than
        /// formatting the year 0001.
        /// </summary>
        private DateTime myDesconto2_Data = DateTime.MinValue;

        private double myDesconto2_Valor = 0;

        private clsTipos_Enum.eCodigo_Desconto myDesconto3_Codigo =
            clsTipos_Enum.eCodigo_Desconto.Nao_Conceder_desconto;

        private DateTime myDesconto3_Data = DateTime.MinValue;

        private double myDesconto3_Valor = 0;

        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo =
            clsTipos_Enum.eCodigo_Multa.Isento;

        private DateTime myMulta_Data = DateTime.MinValue;

        private double myMulta_Valor = 0;

        /// <summary>
        /// This field gets only 10 columns, while the two information lines after it get 40 columns
        /// each.
        /// </summary>
        private string myInformação_Pagador = string.Empty;

        private string myInformacao_3 = string.Empty;

        private string myInformacao_4 = string.Empty;

        /// <summary>
        /// CNAB_1 and CNAB_2 have no public setter, so they stay empty and are written as blank
        /// filler.
        /// </summary>
        private string myCNAB_1 = string.Empty;

        private string myCodigo_Correncia_Pagador = string.Empty;

        private string myDados_Debito_Banco = string.Empty;

        private string myDados_Debito_Agencia = string.Empty;

        private string myDados_Debito_Agencia_DV = string.Empty;

        private string myDados_Debito_Conta_Corrente = string.Empty;

        private string myDados_Debito_Conta_Corrente_DV = string.Empty;

        private string myDados_Debito_DV = string.Empty;

        private string myAviso_Debito_Automatico = string.Empty;

        private string myCNAB_2 = string.Empty;

        /// <summary>
        /// The only setup is storing the service reference. There is no validation, and every other
        /// field keeps its declared default.
        /// </summary>
        public clsRegistro_Detalhe_Seg_R(clsServico myServico)
        {
            this.myServico = myServico;
        }

        public clsTipos_Enum.eCodigo_Desconto Desconto2_Codigo
        {
            get { return myDesconto2_Codigo; }
            set { myDesconto2_Codigo = value; }
        }

        /// <summary>
        /// Assigning DateTime.MinValue clears the date. Any other value writes only its day, month
        /// and year, and the time of day is dropped.
        /// </summary>
        public DateTime Desconto2_Data
        {
            get { return myDesconto2_Data; }
            set { myDesconto2_Data = value; }
        }

        public double Desconto2_Valor
        {
            get { return myDesconto2_Valor; }
            set { myDesconto2_Valor = value; }
        }

        public clsTipos_Enum.eCodigo_Desconto Desconto3_Codigo
        {
            get { return myDesconto3_Codigo; }
            set { myDesconto3_Codigo = value; }
        }

        public DateTime Desconto3_Data
        {
            get { return myDesconto3_Data; }
            set { myDesconto3_Data = value; }
        }

        public double Desconto3_Valor
        {
            get { return myDesconto3_Valor; }
            set { myDesconto3_Valor = value; }
        }

        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get { return myMulta_Codigo; }
            set { myMulta_Codigo = value; }
        }

        public DateTime Multa_Data
        {
            get { return myMulta_Data; }
            set { myMulta_Data = value; }
        }

        public double Multa_Valor
        {
            get { return myMulta_Valor; }
            set { myMulta_Valor = value; }
        }

        public string Informação_Pagador
        {
            get { return myInformação_Pagador; }
            set { myInformação_Pagador = value; }
        }

        public string Informacao_3
        {
            get { return myInformacao_3; }
            set { myInformacao_3 = value; }
        }

        public string Informacao_4
        {
            get { return myInformacao_4; }
            set { myInformacao_4 = value; }
        }

        /// <summary>
        /// No digit extraction is done on this or on the bank, agency and account fields. Any
        /// punctuation a caller leaves in stays in the text and uses up columns of the field.
        /// </summary>
        public string Codigo_Correncia_Pagador
        {
            get { return myCodigo_Correncia_Pagador; }
            set { myCodigo_Correncia_Pagador = value; }
        }

        public string Dados_Debito_Banco
        {
            get { return myDados_Debito_Banco; }
            set { myDados_Debito_Banco = value; }
        }

        public string Dados_Debito_Agencia
        {
            get { return myDados_Debito_Agencia; }
            set { myDados_Debito_Agencia = value; }
        }

        public string Dados_Debito_Agencia_DV
        {
            get { return myDados_Debito_Agencia_DV; }
            set { myDados_Debito_Agencia_DV = value; }
        }

        public string Dados_Debito_Conta_Corrente
        {
            get { return myDados_Debito_Conta_Corrente; }
            set { myDados_Debito_Conta_Corrente = value; }
        }

        public string Dados_Debito_Conta_Corrente_DV
        {
            get { return myDados_Debito_Conta_Corrente_DV; }
            set { myDados_Debito_Conta_Corrente_DV = value; }
        }

        public string Dados_Debito_DV
        {
            get { return myDados_Debito_DV; }
            set { myDados_Debito_DV = value; }
        }

        public string Aviso_Debito_Automatico
        {
            get { return myAviso_Debito_Automatico; }
            set { myAviso_Debito_Automatico = value; }
        }

        /// <summary>
        /// Widths sum to 240: a 17-column header, three blocks of 1+8+15 for the two discounts and
        /// the fine, then 10+40+40+20+8+3+5+1+12+1+1+1+9.
        /// </summary>
        public override string ToString()
        {
            // The record is built by appending fields in order. Inserting or resizing any field
            // moves every column after it.
            string aRetorno = "";

            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Codigo_Caixa, 3);
            // The lot number is zero-padded to 4 digits, so lot 1 is written as "0001".
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(Controle_Registro, 1);
            // The sequence number is read from the service at call time and zero-padded to 5
            // digits, so 12 becomes "00012".
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(
                myServico.Sequencia_Registro, 0, 5, '0');
            // The segment and CNAB values each take a single column.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.Segmento, 1);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico.CNAB, 1);
            // The movement code is cast to its number and formatted with "00", so 1 becomes "01".
            // These two columns complete the 17-column header: 3+4+1+5+1+1+2.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myServico.Cod_Mov_Remessa).ToString("00"), 2);
            // "0" writes the enum number as one digit. Codes must stay between 0 and 9, or the
            // single column is overrun.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myDesconto2_Codigo).ToString("0"), 1);

            // The date is day, month, then four-digit year in 8 columns. For example, 5 March 2024
            // becomes "05032024".
            if (myDesconto2_Data == DateTime.MinValue)
                aRetorno += "00000000"; // 8 digitos
            else
                aRetorno += myDesconto2_Data.ToString("ddMMyyyy");

            // The amount goes out with two decimal places in 15 columns. The same format is used
            // for the third discount and the fine.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myDesconto2_Valor, 2, 15);
            // The third discount code has the same one-digit limit as the second.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myDesconto3_Codigo).ToString("0"), 1);

            // The same MinValue check applies here, so an unset third-discount date is written as
            // eight zeros.
            if (myDesconto3_Data == DateTime.MinValue)
                aRetorno += "00000000"; // 8 digitos
            else
                aRetorno += myDesconto3_Data.ToString("ddMMyyyy");

            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myDesconto3_Valor, 2, 15);
            // The fine code is also written as one digit, so its enum numbers must stay between 0
            // and 9.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                ((int) myMulta_Codigo).ToString("0"), 1);

            // An unset fine date is written as eight zeros, just like the discount dates.
            if (myMulta_Data == DateTime.MinValue)
                aRetorno += "00000000"; // 8 digitos
            else
                aRetorno += myMulta_Data.ToString("ddMMyyyy");

            // The fine block ends at column 89: the 17-column header plus three blocks of 24.
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Numero_Largura_Fixa(myMulta_Valor, 2, 15);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformação_Pagador, 10);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_3, 40);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_4, 40);
            // This filler is never assigned, so it is written as 20 blank columns.
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_1, 20);
            // The payer occurrence code and the bank, agency and account fields are padded with
            // '0' to 8, 3, 5 and 12 columns.
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myCodigo_Correncia_Pagador, 8, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The bank code is padded with '0' on the Esquerda side, so "1" becomes "001".
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Banco, 3,
                    '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The agency is left-padded with '0' to 5 columns, so "123" becomes "00123".
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myDados_Debito_Agencia, 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Check digits are padded with the default character. An empty digit is written as a
            // blank, not as '0'.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_Agencia_DV,
                    1);
            // The account is left-padded with '0' to 12 columns, so "12345" becomes
            // "000000012345".
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myDados_Debito_Conta_Corrente, 12, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(
                myDados_Debito_Conta_Corrente_DV, 1);
            // This check digit, like the automatic-debit flag after it, takes a single column, and
            // an empty value is written as a blank.
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myDados_Debito_DV, 1);
            aRetorno +=
                CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myAviso_Debito_Automatico,
                    1);
            // These nine blank columns bring the record from column 231 to 240. The widths before
            // it are 199 up to the fillers, then 8+3+5+1+12+1+1+1.
            aRetorno += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_2, 9);

            // Accent removal runs last, on the whole line, so each field was measured before
            // stripping.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(aRetorno);
        }
    }
}
