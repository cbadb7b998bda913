/*
 * Builds one detail line of a CNAB 400 remittance. Each field sits in a private backing field
 * behind a plain get/set property, and ToString joins them in a fixed order into a single record.
 * Text goes through Texto.Pegar_Texto_Largura_Fixa with a width and fill character, and amounts
 * through Texto.Pegar_Numero_Largura_Fixa. Dates are written with ToString("ddMMyy") and enum
 * choices as their integer values. The requested widths add up to 400 characters, so the order of
 * the appends is the column layout, and reordering them shifts every later field.
 */
using System;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.INTER.C400
{
    /// <summary>
    /// Set the properties first and call ToString afterwards; it reads the fields at call time and
    /// builds the line from scratch on each call.
    /// </summary>
    public class clsRegistro_Detalhe
    {
        #region Atributos

        /// <summary>
        /// These fields have no initialiser, so they start at zero. Tipo_de_Multa, Tipo_de_Juros
        /// and Tipo_de_Desconto therefore begin as Sem_Multa, Sem_Juros and Sem_Desconto (value 0),
        /// and the amounts and Numero_Sequencial begin at 0.
        /// </summary>
        private clsTipos_Enum.eTipo_de_Multa myTipo_de_Multa;
        private decimal myValor_Multa;
        private decimal myPertentual_Multa;
        private decimal myValor_Titulo;
        private clsTipos_Enum.eTipo_de_Juros myTipo_de_Juros;
        private decimal myValor_Juros_Dia_Atraso;
        private decimal myPercentual_Juros;
        private clsTipos_Enum.eTipo_de_Desconto myTipo_de_Desconto;
        private decimal myValor_Desconto;
        private decimal myPercentual_Desconto;
        /// <summary>
        /// Written into the last 6 columns of the line; the caller supplies the running line
        /// number.
        /// </summary>
        private int myNumero_Sequencial;






        /// <summary>
        /// Appended raw, with no width helper, so it must stay exactly one character or every later
        /// column moves.
        /// </summary>
        private string myCodigo_Registro = "1";
        private string myNumero_Inscricao = string.Empty;
        private string myCodigo_Empresa = string.Empty;
        private string myUso_Empresa_1 = string.Empty;
        private string myBrancos_1 = string.Empty;
        /// <summary>
        /// DateTime.MinValue formatted as "ddMMyy" prints "010101". ToString writes zeros in place
        /// of MinValue only for Data_Limite_do_Desconto.
        /// </summary>
        private DateTime myData_Multa = DateTime.MinValue;
        private string myNosso_Numero = string.Empty;
        private string myBrancos_2 = string.Empty;
        /// <summary>
        /// Defaults: occurrence Remessa ("01"), 30-day payment limit ("30"), Duplicata ("01") and a
        /// CNPJ payer ("02"). A caller that never sets these fields gets these codes.
        /// </summary>
        private clsTipos_Enum.eCodigo_Ocorrencia myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
        private string mySeu_Numero = string.Empty;
        private DateTime myVencimento = DateTime.MinValue;
        private clsTipos_Enum.eTempo_Limite_Pagamento myTempo_Limite_Pagamento = clsTipos_Enum.eTempo_Limite_Pagamento.Trinta_Dias;
        private string myBrancos_3 = string.Empty;
        private clsTipos_Enum.eEspecie_Titulo myEspecie = clsTipos_Enum.eEspecie_Titulo.Duplicata;
        private string myAceite = "N";
        private string myBrancos_4 = string.Empty;
        private string myBrancos_5 = string.Empty;
        private DateTime myData_Juros_Mora = DateTime.MinValue;
        private DateTime myData_Limite_do_Desconto = DateTime.MinValue;
        private string myZeros_1 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Sacado mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ;
        private string mySacado_Numero_Inscricao = string.Empty;
        private string mySacado_Nome = string.Empty;
        private string mySacado_Endereco_Completo = string.Empty;
        private string mySacado_Cep_Prefixo = string.Empty;
        private string mySacado_Cep_Sufixo = string.Empty;
        private string myMensagem_Livre = string.Empty;

        #endregion

        #region Construtores

        public clsRegistro_Detalhe()
        {
            
        }

        #endregion

        #region Propriedades

        public string Codigo_Registro
        {
            get { return myCodigo_Registro; }
            set { myCodigo_Registro = value; }
        }

        public string Numero_Inscricao
        {
            get { return myNumero_Inscricao; }
            set { myNumero_Inscricao = value; }
        }

        public string Codigo_Empresa
        {
            get { return myCodigo_Empresa; }
            set { myCodigo_Empresa = value; }
        }

        public string Uso_Empresa_1
        {
            get { return myUso_Empresa_1; }
            set { myUso_Empresa_1 = value; }
        }

        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }

        public clsTipos_Enum.eTipo_de_Multa Tipo_de_Multa
        {
             get { return myTipo_de_Multa; }
            set { myTipo_de_Multa = value; }
        }

        public decimal Valor_Multa
        {
            get { return myValor_Multa; }
            set { myValor_Multa = value; }
        }

        public decimal Pertentual_Multa
        {
            get { return myPertentual_Multa; }
            set { myPertentual_Multa = value; }
        }

        public DateTime Data_Multa
        {
            get { return myData_Multa; }
            set { myData_Multa = value; }
        }

        public string Nosso_Numero
        {
            get { return myNosso_Numero; }
            set { myNosso_Numero = value; }
        }

        public string Brancos_2
        {
            get { return myBrancos_2; }
            set { myBrancos_2 = value; }
        }

        public clsTipos_Enum.eCodigo_Ocorrencia Codigo_Ocorrencia
        {
            get { return myCodigo_Ocorrencia; }
            set { myCodigo_Ocorrencia = value; }
        }

        public string Seu_Numero
        {
            get { return mySeu_Numero; }
            set { mySeu_Numero = value; }
        }

        public DateTime Vencimento
        {
            get { return myVencimento; }
            set { myVencimento = value; }
        }

        public decimal Valor_Titulo
        {
            get { return myValor_Titulo; }
            set { myValor_Titulo = value; }
        }

        public clsTipos_Enum.eTempo_Limite_Pagamento Tempo_Limite_Pagamento
        {
            get { return myTempo_Limite_Pagamento; }
            set { myTempo_Limite_Pagamento = value; }
        }

        public string Brancos_3
        {
            get { return myBrancos_3; }
            set { myBrancos_3 = value; }
        }

        public clsTipos_Enum.eEspecie_Titulo Especie
        {
            get { return myEspecie; }
            set { myEspecie = value; }
        }

        public string Aceite
        {
            get { return myAceite; }
            set { myAceite = value; }
        }

        public string Brancos_4
        {
            get { return myBrancos_4; }
            set { myBrancos_4 = value; }
        }

        public string Brancos_5
        {
            get { return myBrancos_5; }
            set { myBrancos_5 = value; }
        }

        public clsTipos_Enum.eTipo_de_Juros Tipo_de_Juros
        {
            get { return myTipo_de_Juros; }
            set { myTipo_de_Juros = value; }
        }

        public decimal Valor_Juros_Dia_Atraso
        {
            get { return myValor_Juros_Dia_Atraso; }
            set { myValor_Juros_Dia_Atraso = value; }
        }

        public decimal Percentual_Juros
        {
            get { return myPercentual_Juros; }
            set { myPercentual_Juros = value; }
        }

        public DateTime Data_Juros_Mora
        {
            get { return myData_Juros_Mora; }
            set { myData_Juros_Mora = value; }
        }

        public clsTipos_Enum.eTipo_de_Desconto Tipo_de_Desconto
        {
            get { return myTipo_de_Desconto; }
            set { myTipo_de_Desconto = value; }
        }

        public decimal Valor_Desconto
        {
            get { return myValor_Desconto; }
            set { myValor_Desconto = value; }
        }

        public decimal Percentual_Desconto
        {
            get { return myPercentual_Desconto; }
            set { myPercentual_Desconto = value; }
        }

        public DateTime Data_Limite_do_Desconto
        {
            get { return myData_Limite_do_Desconto; }
            set { myData_Limite_do_Desconto = value; }
        }

        public string Zeros_1
        {
            get { return myZeros_1; }
            set { myZeros_1 = value; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Sacado Sacado_Tipo_Inscricao
        {
            get { return mySacado_Tipo_Inscricao; }
            set { mySacado_Tipo_Inscricao = value; }
        }

        public string Sacado_Numero_Inscricao
        {
            get { return mySacado_Numero_Inscricao; }
            set { mySacado_Numero_Inscricao = value; }
        }

        public string Sacado_Nome
        {
            get { return mySacado_Nome; }
            set { mySacado_Nome = value; }
        }

        public string Sacado_Endereco_Completo
        {
            get { return mySacado_Endereco_Completo; }
            set { mySacado_Endereco_Completo = value; }
        }

        public string Sacado_Cep_Prefixo
        {
            get { return mySacado_Cep_Prefixo; }
            set { mySacado_Cep_Prefixo = value; }
        }

        public string Sacado_Cep_Sufixo
        {
            get { return mySacado_Cep_Sufixo; }
            set { mySacado_Cep_Sufixo = value; }
        }

        public string Mensagem_Livre
        {
            get { return myMensagem_Livre; }
            set { myMensagem_Livre = value; }
        }

        public int Numero_Sequencial
        {
            get { return myNumero_Sequencial; }
            set { myNumero_Sequencial = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Concatenates the fields in column order and returns one line. The column ranges given
        /// below follow from the widths requested in each call.
        /// </summary>
        public override string ToString()
        {
            string vdetalhe = "";

            // Column 1: the record type, "1" by default.
            vdetalhe += myCodigo_Registro;
            // Columns 2–20 hold Numero_Inscricao, filled with spaces; columns 21–37 hold
            // Codigo_Empresa, also space-filled.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myNumero_Inscricao, 19, ' ');
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Empresa, 17, ' ');
            // Columns 38–62 hold Uso_Empresa_1 and columns 63–65 hold Brancos_1; both are filled
            // with '0', not spaces.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_1, 25, '0');
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 3, '0');
            // Column 66: the fine type as one digit via the "0" format. For example,
            // Percentual_de_Multa becomes "2".
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Multa).ToString("0"), 1);
            // Money and percentage fields pass 2 as the second argument, with width 13 for amounts
            // and 4 for percentages. The fine amount takes columns 67–79 and the fine percentage
            // 80–83.
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 13);
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myPertentual_Multa, 2, 4);
            // Columns 84–89.
            vdetalhe += myData_Multa.ToString("ddMMyy");
            // Columns 90–100, zero-filled.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 11, '0');
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 8, ' ');
            // Columns 109–110: the occurrence as two digits. For example, Remessa (1) becomes
            // "01".
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Ocorrencia).ToString("00"), 2);
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 10, ' ');
            // Due date in columns 121–126, followed by the title amount in columns 127–139.
            vdetalhe += myVencimento.ToString("ddMMyy");
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);
            // Columns 140–141: Trinta_Dias (30) is written as "30" and Zero_Dias as "00".
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(((int)myTempo_Limite_Pagamento).ToString("00"), 2);
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myBrancos_3, 6, ' ');
            // Columns 148–149: Duplicata (1) becomes "01".
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie).ToString("00"), 2);
            myAceite = "N";
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 6, ' ');
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 3, ' ');
            // Columns 159–160: the interest type is written with the "00" format, so it takes two
            // digits, for example "02" for Percentual_de_Juros. The fine and discount types are
            // written with a single digit.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Juros).ToString("00"), 2);
            // Daily interest amount in columns 161–173, interest percentage in 174–177, and the
            // interest date in 178–183.
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myValor_Juros_Dia_Atraso, 2, 13);
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myPercentual_Juros, 2, 4);
            vdetalhe += myData_Juros_Mora.ToString("ddMMyy");
            // Column 184 holds the discount type as one digit; the discount amount and percentage
            // follow in columns 185–201.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Desconto).ToString("0"), 1);
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myValor_Desconto, 2, 13);
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myPercentual_Desconto, 2, 4);

            // An unset discount deadline becomes six '0' characters in columns 202–207, not the
            // "010101" that MinValue would print.
            if (myData_Limite_do_Desconto == DateTime.MinValue)
            {
                vdetalhe += Texto.Pegar_Texto_Largura_Fixa("", 6, '0');
            }
            else
            {
                vdetalhe += myData_Limite_do_Desconto.ToString("ddMMyy");
            }

            // Columns 208–220, zero-filled.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myZeros_1, 13, '0');
            // Columns 221–222: CPF becomes "01" and CNPJ "02". Columns 223–236 hold the payer's
            // document number, zero-filled.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(((int)mySacado_Tipo_Inscricao).ToString("00"), 2);
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(mySacado_Numero_Inscricao, 14, '0');
            // The name and address take 40 columns each (237–316). The postal code is split into 5
            // + 3 columns (317–324).
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(mySacado_Nome, 40, ' ');
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(mySacado_Endereco_Completo, 40, ' ');
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(mySacado_Cep_Prefixo, 5, ' ');
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(mySacado_Cep_Sufixo, 3, ' ');
            // Columns 325–394 hold the free message.
            vdetalhe += Texto.Pegar_Texto_Largura_Fixa(myMensagem_Livre, 70, ' ');
            // Columns 395–400: the line counter. The second argument is 0 here because the counter
            // has no decimals.
            vdetalhe += Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            // The finished line is passed through Texto.Remover_Acentos once, as a whole, not
            // field by field.
            return Texto.Remover_Acentos(vdetalhe);
        }

        #endregion
    }
}
