/*
 * Builds one 400-character detail line for a DAYCOVAL CNAB 400 remittance from settable fields,
 * one per slot in the line. Callers fill the properties and then call ToString, which fits each
 * value to its slot width through Texto helpers, appends the slots in a fixed order, checks the
 * total length and removes accents. Enum fields are written as their two-digit integer codes from
 * clsTipos_Enum. ToString also writes back the padded forms of Agencia_Cobradora and Uso_Banco_1,
 * so reading those properties after a call returns the padded text.
 */
using System;
using CALTARIX.Funcoes;


namespace CALTARIX.Bancario.CNAB.Std.DAYCOVAL.C400
{
    public class clsRegistro_Detalhe
    {
        string myCodigo_Registro = "1";
        /// <summary>
        /// Written as its integer code in two digits, so the default CNPJ_cedente (2) becomes "02".
        /// </summary>
        clsTipos_Enum.eTipo_Inscricao_Empresa myTipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ_cedente;
        string myNumero_Inscricao = String.Empty;
        string myCodigo_Empresa = String.Empty;
        string myUso_Empresa_1 = String.Empty;
        string myNosso_Numero = String.Empty;
        string myComplemento = string.Empty;
        string myNosso_Numero_Repetir = string.Empty;

        string myUso_do_Banco = String.Empty;
        string myCodigo_Remessa = "6";
        clsTipos_Enum.eCodigo_Ocorrencia myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
        string mySeu_Numero = String.Empty;
        /// <summary>
        /// Left at MinValue, this date still formats under ddMMyy as "010101" (day 1, month 1, year
        /// 1), unlike the discount date, which has its own zero fallback in ToString.
        /// </summary>
        DateTime myVencimento = DateTime.MinValue;

        decimal myValor_Titulo;
        string myCodigo_Banco = "707";
        string myAgencia_Cobradora = String.Empty;
        string myDac_da_Agencia_Cobradora = String.Empty;


        clsTipos_Enum.eEspecie_Titulo myEspecie = clsTipos_Enum.eEspecie_Titulo.Duplicata;
        string myAceite = "N";
        DateTime myData_Emissao = DateTime.MinValue;
        string myBrancos_2 = String.Empty;
        string myBrancos_3 = String.Empty;

        decimal myJuros_Dia;
        /// <summary>
        /// ToString treats MinValue here as no discount date and writes six zeros instead of a
        /// date.
        /// </summary>
        DateTime myData_Limite_do_Desconto = DateTime.MinValue;
        decimal myValor_Desconto;
        string myUso_Banco_1 = String.Empty;
        decimal myValor_Abatimento;

        clsTipos_Enum.eTipo_Inscricao_Sacado mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ;
        string mySacado_Numero_Inscricao = String.Empty;
        string mySacado_Nome = String.Empty;
        string myBrancos_4 = String.Empty;
        string mySacado_Logradouro = String.Empty;
        string mySacado_Bairro = String.Empty;
        string mySacado_Cep = String.Empty;
        string mySacado_Cidade = String.Empty;
        string mySacado_Estado = String.Empty;
        string mySacador_Avalista = String.Empty;
        string myBrancos_5 = String.Empty;

        string myBrancos_6 = String.Empty;
        int myPrazo_Em_dias;
        string myMoeda = "0";
        /// <summary>
        /// Written as the last six characters of the line; nothing in this class numbers records,
        /// so the caller sets a value for each one.
        /// </summary>
        int myNumero_Sequencial;

        public clsRegistro_Detalhe()
        {

        }


        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Empresa Tipo_Inscricao
        {
            set { myTipo_Inscricao = value; }
            get { return myTipo_Inscricao; }
        }

        public string Numero_Inscricao
        {
            set { myNumero_Inscricao = value; }
            get { return myNumero_Inscricao; }
        }

        public string Codigo_Empresa
        {
            set { myCodigo_Empresa = value; }
            get { return myCodigo_Empresa; }
        }

        public string Uso_Empresa_1
        {
            set { myUso_Empresa_1 = value; }
            get { return myUso_Empresa_1; }
        }

        public string Nosso_Numero
        {
            set { myNosso_Numero = value; }
            get { return myNosso_Numero; }
        }

        /// <summary>
        /// This property reads and writes myUso_do_Banco, the 24-character slot that follows the
        /// repeated Nosso_Numero in the line.
        /// </summary>
        public string Uso_Empresa_2
        {
            set { myUso_do_Banco = value; }
            get { return myUso_do_Banco; }
        }

        public string Codigo_Remessa
        {
            set { myCodigo_Remessa = value; }
            get { return myCodigo_Remessa; }
        }

        public clsTipos_Enum.eCodigo_Ocorrencia Codigo_Ocorrencia
        {
            set { myCodigo_Ocorrencia = value; }
            get { return myCodigo_Ocorrencia; }
        }

        public string Seu_Numero
        {
            set { mySeu_Numero = value; }
            get { return mySeu_Numero; }
        }

        public DateTime Vencimento
        {
            set { myVencimento = value; }
            get { return myVencimento; }
        }

        public decimal Valor_Titulo
        {
            set { myValor_Titulo = value; }
            get { return myValor_Titulo; }
        }

        public string Codigo_Banco
        {
            set { myCodigo_Banco = value; }
            get { return myCodigo_Banco; }
        }

        /// <summary>
        /// ToString replaces this field with its value fitted to four characters with '0' on the
        /// Esquerda side, so the getter afterwards returns that padded form.
        /// </summary>
        public string Agencia_Cobradora
        {
            set { myAgencia_Cobradora = value; }
            get { return myAgencia_Cobradora; }
        }

        public string Dac_da_Agencia_Cobradora
        {
            set { myDac_da_Agencia_Cobradora = value; }
            get { return myDac_da_Agencia_Cobradora; }
        }

        public clsTipos_Enum.eEspecie_Titulo Especie
        {
            set { myEspecie = value; }
            get { return myEspecie; }
        }

        public string Aceite
        {
            set { myAceite = value; }
            get { return myAceite; }
        }

        public DateTime Data_Emissao
        {
            set { myData_Emissao = value; }
            get { return myData_Emissao; }
        }

        public string Brancos_2
        {
            set { myBrancos_2 = value; }
            get { return myBrancos_2; }
        }

        public string Brancos_3
        {
            set { myBrancos_3 = value; }
            get { return myBrancos_3; }
        }

        public decimal Juros_Dia
        {
            set { myJuros_Dia = value; }
            get { return myJuros_Dia; }
        }

        public DateTime Data_Limite_do_Desconto
        {
            set { myData_Limite_do_Desconto = value; }
            get { return myData_Limite_do_Desconto; }
        }
        public decimal Valor_Desconto
        {
            set { myValor_Desconto = value; }
            get { return myValor_Desconto; }
        }

        /// <summary>
        /// Like Agencia_Cobradora, this field is overwritten by ToString with its 13-character form
        /// padded with '0'.
        /// </summary>
        public string Uso_Banco_1
        {
            set { myUso_Banco_1 = value; }
            get { return myUso_Banco_1; }
        }
        public decimal Valor_Abatimento
        {
            set { myValor_Abatimento = value; }
            get { return myValor_Abatimento; }
        }

        public clsTipos_Enum.eTipo_Inscricao_Sacado Sacado_Tipo_Inscricao
        {
            set { mySacado_Tipo_Inscricao = value; }
            get { return mySacado_Tipo_Inscricao; }
        }

        public string Sacado_Numero_Inscricao
        {
            set { mySacado_Numero_Inscricao = value; }
            get { return mySacado_Numero_Inscricao; }
        }

        public string Sacado_Nome
        {
            set { mySacado_Nome = value; }
            get { return mySacado_Nome; }
        }

        public string Brancos_4
        {
            set { myBrancos_4 = value; }
            get { return myBrancos_4; }
        }

        public string Sacado_Logradouro
        {
            set { mySacado_Logradouro = value; }
            get { return mySacado_Logradouro; }
        }

        public string Sacado_Bairro
        {
            set { mySacado_Bairro = value; }
            get { return mySacado_Bairro; }
        }

        public string Sacado_Cep
        {
            set { mySacado_Cep = value; }
            get { return mySacado_Cep; }
        }

        public string Sacado_Cidade
        {
            set { mySacado_Cidade = value; }
            get { return mySacado_Cidade; }
        }

        public string Sacado_Estado
        {
            set { mySacado_Estado = value; }
            get { return mySacado_Estado; }
        }

        public string Sacador_Avalista
        {
            set { mySacador_Avalista = value; }
            get { return mySacador_Avalista; }
        }

        public string Brancos_5
        {
            set { myBrancos_5 = value; }
            get { return myBrancos_5; }
        }

        public string Brancos_6
        {
            set { myBrancos_6 = value; }
            get { return myBrancos_6; }
        }

        public int Prazo_Em_dias
        {
            set { myPrazo_Em_dias = value; }
            get { return myPrazo_Em_dias; }
        }

        public string Moeda
        {
            set { myMoeda = value; }
            get { return myMoeda; }
        }

        public int Numero_Sequencial
        {
            set { myNumero_Sequencial = value; }
            get { return myNumero_Sequencial; }
        }

        public string Complemento
        {
            set { myComplemento = value; }
            get { return myComplemento; }
        }

        public string Nosso_Numero_Repetir
        {
            set { myNosso_Numero_Repetir = value; }
            get { return myNosso_Numero_Repetir; }
        }

        /// <summary>
        /// Concatenates the slots in fixed order with widths summing to 400: positions 1 to 62, for
        /// example, hold the record code (1), company registration type (2) and number (14),
        /// company code (20) and Uso_Empresa_1 (25). Changing any width or the order shifts every
        /// later slot and trips the length check at the end.
        /// </summary>
        public override string ToString()
        {
            string myLinha = "";
            // Appended without padding, as are Codigo_Remessa and Aceite, so each must be exactly
            // one character or the total moves off 400 and ToString throws.
            myLinha += this.myCodigo_Registro;

            myLinha += Texto.Pegar_Texto_Largura_Fixa(((int)this.myTipo_Inscricao).ToString("00"), 2);
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myNumero_Inscricao, 14, ' ');

            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Empresa, 20, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myUso_Empresa_1, 25, ' ');
            // The value is fitted to 9 characters on the Esquerda side and then cut to its first
            // 8, so this slot is 8 characters wide, not 9; the repeated copy two lines below is
            // handled the same way.
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myNosso_Numero, 9, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda).Substring(0, 8);
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myComplemento, 5, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myNosso_Numero_Repetir, 9, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda).Substring(0, 8);


            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myUso_do_Banco, 24, ' ');
            // Raw one-character slot at position 108, right after the 24 characters of
            // myUso_do_Banco that end at 107.
            myLinha += this.myCodigo_Remessa;
            myLinha += Texto.Pegar_Texto_Largura_Fixa(((int)this.myCodigo_Ocorrencia).ToString("00"), 2);
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySeu_Numero, 10, ' ');

            // Written as six characters, day, month and two-digit year, with no fallback for an
            // unset date.
            myLinha += this.myVencimento.ToString("ddMMyy");

            // Money slots use Pegar_Numero_Largura_Fixa with 2 decimal places in 13 characters;
            // Juros_Dia, Valor_Desconto and Valor_Abatimento below use the same shape.
            myLinha += Texto.Pegar_Numero_Largura_Fixa(this.myValor_Titulo, 2, 13);
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myCodigo_Banco, 3, ' ');
            // The assignment inside the expression stores the padded agency back into the field
            // before it is appended, which is the side effect the getter then exposes.
            myLinha += (this.myAgencia_Cobradora = Texto.Pegar_Texto_Largura_Fixa(this.myAgencia_Cobradora, 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda));
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myDac_da_Agencia_Cobradora, 1, '0');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(((int)this.myEspecie).ToString("00"), 2);
            myLinha += this.myAceite;

            myLinha += this.myData_Emissao.ToString("ddMMyy");

            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myBrancos_2, 2, '0');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myBrancos_3, 2, '0');
            myLinha += Texto.Pegar_Numero_Largura_Fixa(this.myJuros_Dia, 2, 13);

            // MinValue stands for no discount limit: six '0' characters are written instead of
            // formatting the date, which would give "010101".
            if (this.myData_Limite_do_Desconto == DateTime.MinValue)
                myLinha += Texto.Pegar_Texto_Largura_Fixa("", 6, '0');
            else
                myLinha += this.myData_Limite_do_Desconto.ToString("ddMMyy");


            myLinha += Texto.Pegar_Numero_Largura_Fixa(this.myValor_Desconto, 2, 13);
            myLinha += (this.myUso_Banco_1 = Texto.Pegar_Texto_Largura_Fixa(this.myUso_Banco_1, 13, '0'));
            myLinha += Texto.Pegar_Numero_Largura_Fixa(this.myValor_Abatimento, 2, 13);


            myLinha += Texto.Pegar_Texto_Largura_Fixa(((int)this.mySacado_Tipo_Inscricao).ToString("00"), 2);
            // The payer's registration number is fitted to 14 characters with '0' on the Esquerda
            // side, while the company's number near the start of the line is padded with spaces.
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySacado_Numero_Inscricao, 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySacado_Nome, 30, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myBrancos_4, 10, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySacado_Logradouro, 40, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySacado_Bairro, 12, ' ');
            // The CEP passes through Texto.Pegar_Numeros before being fitted to 8 characters with
            // '0' on the Esquerda side.
            myLinha += Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(this.mySacado_Cep), 8, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySacado_Cidade, 15, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySacado_Estado, 2, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.mySacador_Avalista, 30, Convert.ToChar(" "), Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);


            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myBrancos_5, 4, ' ');
            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myBrancos_6, 6, ' ');
            // The day count is written as a whole number in 2 characters; with Moeda taking 1 and
            // the sequence 6, the line closes at position 400 after Brancos_6 ends at 391.
            myLinha += Texto.Pegar_Numero_Largura_Fixa((decimal)this.myPrazo_Em_dias, 0, 2);

            myLinha += Texto.Pegar_Texto_Largura_Fixa(this.myMoeda, 1, ' ');
            myLinha += Texto.Pegar_Numero_Largura_Fixa((decimal)this.myNumero_Sequencial, 0, 6);

            // Guards the layout: any slot that comes out at another width, such as a raw field set
            // to two characters, makes the sum differ from 400 and raises an Exception whose
            // message carries the actual length.
            if (myLinha.Length != 400)
                throw (new Exception(string.Format("Tamanho inválido da linha: {0} caracteres", myLinha.Length)));

            // Accents are removed only after the length check, so the check runs on the text as it
            // was before that conversion.
            return Texto.Remover_Acentos(myLinha);
        }
    }
}
