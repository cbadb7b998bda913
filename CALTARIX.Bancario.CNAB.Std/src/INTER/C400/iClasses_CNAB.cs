/*
 * Builds the 400-position lines of a CNAB 400 remittance file for bank code 077. Each record class
 * holds the fields of one line with default values. Its ToString pads every field to a fixed width
 * with the Texto helpers, joins the fields in layout order and runs Texto.Remover_Acentos over the
 * whole result. The header, detail, NF-e and trailer records default to codes 0, 1, 4 and 9, and
 * each ends with a 6-digit sequence number that the caller assigns, so line order and numbering
 * are decided outside these classes. clsRegistro_Retorno only carries values, and clsTipos_Enum
 * supplies the numeric codes the detail line writes.
 */
using System;
using CALTARIX.Extensions;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.INTER.C400
{
    /// <summary>
    /// Header line of type 0. The widths passed in ToString add up to 400 when Codigo_Banco has
    /// three characters.
    /// </summary>
    public class clsRegistro_Header
    {

        private string myCodigo_Registro = "0";
        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }

        private string myCodigo_Remessa = "1";
        public string Codigo_Remessa
        {
            set { myCodigo_Remessa = value; }
            get { return myCodigo_Remessa; }
        }

        private string myLiteral_Remessa = "REMESSA";
        public string Literal_Remessa
        {
            set { myLiteral_Remessa = value; }
            get { return myLiteral_Remessa; }
        }

        private string myCodigo_Servico = "01";
        public string Codigo_Servico
        {
            set { myCodigo_Servico = value; }
            get { return myCodigo_Servico; }
        }

        private string myLiteral_Servico = "COBRANCA";
        public string Literal_Servico
        {
            set { myLiteral_Servico = value; }
            get { return myLiteral_Servico; }
        }

        /// <summary>
        /// Exposed as Codigo_Empresa. It is padded to 20 positions with the helper's default fill
        /// character, because no fill character is passed.
        /// </summary>
        private string myCodigo_Empresa_Convenio = string.Empty;
        public string Codigo_Empresa
        {
            set { myCodigo_Empresa_Convenio = value; }
            get { return myCodigo_Empresa_Convenio; }
        }

        private string myNome_Empresa = string.Empty;
        public string Nome_Empresa
        {
            set { myNome_Empresa = value; }
            get { return myNome_Empresa; }
        }

        /// <summary>
        /// Appended without padding. A value that is not three characters long shifts every later
        /// field and changes the line length.
        /// </summary>
        private string myCodigo_Banco = "077";
        public string Codigo_Banco
        {
            set { myCodigo_Banco = value; }
            get { return myCodigo_Banco; }
        }

        private string myNome_Banco = "INTER";
        public string Nome_Banco
        {
            set { myNome_Banco = value; }
            get { return myNome_Banco; }
        }

        /// <summary>
        /// Written as ddMMyy. Left at MinValue it formats as 010101, because the header has no
        /// special case for an unset date.
        /// </summary>
        private DateTime myData_Gravacao = DateTime.MinValue;
        public DateTime Data_Gravacao
        {
            set { myData_Gravacao = value; }
            get { return myData_Gravacao; }
        }

        private string myBrancos_01 = string.Empty;
        public string Brancos_01
        {
            set { myBrancos_01 = value; }
            get { return myBrancos_01; }
        }


        /// <summary>
        /// Written as a 7-digit number in positions 111-117. It is separate from Sequencial, which
        /// is the line counter.
        /// </summary>
        private int mySequencial_Remessa = 0;
        public int Sequencial_Remessa
        {
            set { mySequencial_Remessa = value; }
            get { return mySequencial_Remessa; }
        }

        /// <summary>
        /// 277 blank positions that fill the line up to the counter.
        /// </summary>
        private string myBrancos_02 = string.Empty;
        public string Brancos_02
        {
            set { myBrancos_02 = value; }
            get { return myBrancos_02; }
        }


        private int mySequencial = 0;
        public int Sequencial
        {
            set { mySequencial = value; }
            get { return mySequencial; }
        }

        public clsRegistro_Header()
        {

        }

        /// <summary>
        /// Positions, counting from 1: codes and literals 1-26, company code 27-46, company name
        /// 47-76, bank code 77-79, bank name 80-94, date 95-100, blanks 101-110, remittance number
        /// 111-117, blanks 118-394, counter 395-400. Changing any width moves every field after it.
        /// </summary>
        public override string ToString()
        {
            string sRetorno = "";

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Remessa, 1, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myLiteral_Remessa, 7, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Servico, 2, '0');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myLiteral_Servico, 15, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Empresa_Convenio, 20);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNome_Empresa, 30);
            sRetorno += myCodigo_Banco;
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNome_Banco, 15, ' ');
            sRetorno += myData_Gravacao.ToString("ddMMyy");
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_01, 10, ' ');
            sRetorno += Texto.Pegar_Numero_Largura_Fixa((decimal)Sequencial_Remessa, 0, 7);

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_02, 277, ' ');

            sRetorno += Texto.Pegar_Numero_Largura_Fixa((decimal)Sequencial, 0, 6);

            return Texto.Remover_Acentos(sRetorno);
        }


    }


    /// <summary>
    /// Detail line of type 1, one per boleto. The widths in its ToString also add up to 400.
    /// </summary>
    public class clsRegistro_Detalhe
    {

        private string myCodigo_Registro = "1";
        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }

        private string myNumero_Inscricao = string.Empty;
        public string Numero_Inscricao
        {
            set { myNumero_Inscricao = value; }
            get { return myNumero_Inscricao; }
        }


        private string myCodigo_Empresa = string.Empty;
        public string Codigo_Empresa
        {
            set { myCodigo_Empresa = value; }
            get { return myCodigo_Empresa; }
        }

        /// <summary>
        /// Campo denominação livre para a empresa.
        /// </summary>
        private string myUso_Empresa_1 = string.Empty;
        public string Uso_Empresa_1
        {
            set { myUso_Empresa_1 = value; }
            get { return myUso_Empresa_1; }
        }

        private string myBrancos_1 = string.Empty;
        public string Brancos_1
        {
            set { myBrancos_1 = value; }
            get { return myBrancos_1; }
        }

        /// <summary>
        /// Written as a single digit from 0 to 2. ToString writes Valor_Multa (13 positions) and
        /// Pertentual_Multa (4 positions) whatever type is chosen.
        /// </summary>
        private clsTipos_Enum.eTipo_de_Multa myTipo_de_Multa = clsTipos_Enum.eTipo_de_Multa.Sem_Multa;
        public clsTipos_Enum.eTipo_de_Multa Tipo_de_Multa
        {
            set { myTipo_de_Multa = value; }
            get { return myTipo_de_Multa; }
        }

        private decimal myValor_Multa = 0;
        public decimal Valor_Multa
        {
            set { myValor_Multa = value; }
            get { return myValor_Multa; }
        }

        private decimal myPertentual_Multa = 0;
        public decimal Pertentual_Multa
        {
            set { myPertentual_Multa = value; }
            get { return myPertentual_Multa; }
        }

        /// <summary>
        /// Left at MinValue it is written as 010101. Only Data_Limite_do_Desconto has a zero case.
        /// </summary>
        private DateTime myData_Multa = DateTime.MinValue;
        public DateTime Data_Multa
        {
            set { myData_Multa = value; }
            get { return myData_Multa; }
        }

        /// <summary>
        /// Zero-filled to 11 positions with the Esquerda side option.
        /// </summary>
        private string myNosso_Numero = string.Empty;
        public string Nosso_Numero
        {
            set { myNosso_Numero = value; }
            get { return myNosso_Numero; }
        }

        private string myBrancos_2 = string.Empty;
        public string Brancos_2
        {
            set { myBrancos_2 = value; }
            get { return myBrancos_2; }
        }

        /// <summary>
        /// Written as two digits, so Remessa gives 01.
        /// </summary>
        private clsTipos_Enum.eCodigo_Ocorrencia myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia.Remessa;
        public clsTipos_Enum.eCodigo_Ocorrencia Codigo_Ocorrencia
        {
            set { myCodigo_Ocorrencia = value; }
            get { return myCodigo_Ocorrencia; }
        }

        private string mySeu_Numero = string.Empty;
        public string Seu_Numero
        {
            set { mySeu_Numero = value; }
            get { return mySeu_Numero; }
        }

        /// <summary>
        /// Written as ddMMyy with no zero case, so the due date should be set before ToString.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;
        public DateTime Vencimento
        {
            set { myVencimento = value; }
            get { return myVencimento; }
        }

        /// <summary>
        /// Written with two decimal places in 13 positions, like every other amount in this line.
        /// </summary>
        private decimal myValor_Titulo = 0;
        public decimal Valor_Titulo
        {
            set { myValor_Titulo = value; }
            get { return myValor_Titulo; }
        }

        /// <summary>
        /// The enum value is the day count itself, written as two digits: Trinta_Dias gives 30.
        /// </summary>
        private clsTipos_Enum.eTempo_Limite_Pagamento myTempo_Limite_Pagamento = clsTipos_Enum.eTempo_Limite_Pagamento.Trinta_Dias;
        public clsTipos_Enum.eTempo_Limite_Pagamento Tempo_Limite_Pagamento
        {
            set { myTempo_Limite_Pagamento = value; }
            get { return myTempo_Limite_Pagamento; }
        }

        private string myBrancos_3 = string.Empty;
        public string Brancos_3
        {
            set { myBrancos_3 = value; }
            get { return myBrancos_3; }
        }


        /// <summary>
        /// Written as two digits: Duplicata gives 01.
        /// </summary>
        private clsTipos_Enum.eEspecie_Titulo myEspecie = clsTipos_Enum.eEspecie_Titulo.Duplicata;
        public clsTipos_Enum.eEspecie_Titulo Especie
        {
            set { myEspecie = value; }
            get { return myEspecie; }
        }

        private string myAceite = "N";
        public string Aceite
        {
            set { myAceite = value; }
            get { return myAceite; }
        }

        private string myBrancos_4 = string.Empty;
        public string Brancos_4
        {
            set { myBrancos_4 = value; }
            get { return myBrancos_4; }
        }

        private string myBrancos_5 = string.Empty;
        public string Brancos_5
        {
            set { myBrancos_5 = value; }
            get { return myBrancos_5; }
        }

        /// <summary>
        /// Written as two digits here, while Tipo_de_Multa and Tipo_de_Desconto take one digit
        /// each.
        /// </summary>
        private clsTipos_Enum.eTipo_de_Juros myTipo_de_Juros = clsTipos_Enum.eTipo_de_Juros.Sem_Juros;
        public clsTipos_Enum.eTipo_de_Juros Tipo_de_Juros
        {
            set { myTipo_de_Juros = value; }
            get { return myTipo_de_Juros; }
        }

        private decimal myValor_Juros_Dia_Atraso = 0;
        public decimal Valor_Juros_Dia_Atraso
        {
            set { myValor_Juros_Dia_Atraso = value; }
            get { return myValor_Juros_Dia_Atraso; }
        }

        private decimal myPercentual_Juros = 0;
        public decimal Percentual_Juros
        {
            set { myPercentual_Juros = value; }
            get { return myPercentual_Juros; }
        }

        /// <summary>
        /// Like Data_Multa, an unset value formats as 010101.
        /// </summary>
        private DateTime myData_Juros_Mora = DateTime.MinValue;
        public DateTime Data_Juros_Mora
        {
            set { myData_Juros_Mora = value; }
            get { return myData_Juros_Mora; }
        }

        private clsTipos_Enum.eTipo_de_Desconto myTipo_de_Desconto = clsTipos_Enum.eTipo_de_Desconto.Sem_Desconto;
        public clsTipos_Enum.eTipo_de_Desconto Tipo_de_Desconto
        {
            set { myTipo_de_Desconto = value; }
            get { return myTipo_de_Desconto; }
        }

        private decimal myValor_Desconto = 0;
        public decimal Valor_Desconto
        {
            set { myValor_Desconto = value; }
            get { return myValor_Desconto; }
        }

        private decimal myPercentual_Desconto = 0;
        public decimal Percentual_Desconto
        {
            set { myPercentual_Desconto = value; }
            get { return myPercentual_Desconto; }
        }

        private DateTime myData_Limite_do_Desconto = DateTime.MinValue;
        public DateTime Data_Limite_do_Desconto
        {
            set { myData_Limite_do_Desconto = value; }
            get { return myData_Limite_do_Desconto; }
        }

        /// <summary>
        /// 13 positions filled with zeros after the discount date.
        /// </summary>
        private string myZeros_1 = string.Empty;
        public string Zeros_1
        {
            set { myZeros_1 = value; }
            get { return myZeros_1; }
        }

        /// <summary>
        /// Written as two digits: CNPJ gives 02 and CPF gives 01.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Sacado mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao_Sacado.CNPJ;
        public clsTipos_Enum.eTipo_Inscricao_Sacado Sacado_Tipo_Inscricao
        {
            set { mySacado_Tipo_Inscricao = value; }
            get { return mySacado_Tipo_Inscricao; }
        }

        /// <summary>
        /// Informe sem pontos e traços.
        /// </summary>
        private string mySacado_Numero_Inscricao = string.Empty;
        public string Sacado_Numero_Inscricao
        {
            set { mySacado_Numero_Inscricao = value; }
            get { return mySacado_Numero_Inscricao; }
        }

        private string mySacado_Nome = string.Empty;
        public string Sacado_Nome
        {
            set { mySacado_Nome = value; }
            get { return mySacado_Nome; }
        }

        private string mySacado_Endereco_Completo = string.Empty;
        public string Sacado_Endereco_Completo
        {
            set { mySacado_Endereco_Completo = value; }
            get { return mySacado_Endereco_Completo; }
        }

        /// <summary>
        /// The postal code is split into a 5-position prefix and a 3-position suffix, written one
        /// after the other.
        /// </summary>
        private string mySacado_Cep_Prefixo = string.Empty;
        public string Sacado_Cep_Prefixo
        {
            set { mySacado_Cep_Prefixo = value; }
            get { return mySacado_Cep_Prefixo; }
        }

        private string mySacado_Cep_Sufixo = string.Empty;
        public string Sacado_Cep_Sufixo
        {
            set { mySacado_Cep_Sufixo = value; }
            get { return mySacado_Cep_Sufixo; }
        }

        /// <summary>
        /// Mensagem_Livre takes 70 positions, right before the line counter.
        /// </summary>
        private string myMensagem_Livre = string.Empty;
        public string Mensagem_Livre
        {
            set { myMensagem_Livre = value; }
            get { return myMensagem_Livre; }
        }

        /// <summary>
        /// Line counter in the last six positions. Nothing in this class increments it.
        /// </summary>
        private int myNumero_Sequencial = 0;
        public int Numero_Sequencial
        {
            set { myNumero_Sequencial = value; }
            get { return myNumero_Sequencial; }
        }


        /// <summary>
        /// Positions, counting from 1: nosso numero 90-100, ocorrencia 109-110, due date 121-126,
        /// value 127-139, payer registration 223-236, name 237-276, address 277-316, postal code
        /// 317-324, message 325-394, counter 395-400. Changing any width moves every field after
        /// it.
        /// </summary>
        public override string ToString()
        {
            string sRetorno = "";

            // Appended without padding, so it must stay one character for the line to keep 400
            // positions.
            sRetorno += myCodigo_Registro;
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNumero_Inscricao, 19, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Empresa, 17, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa_1, 25, '0');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 3, '0');
            // The enum is cast to its number: Percentual_de_Multa writes 2.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Multa).ToString("0"), 1);
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Multa, 2, 13); // Decimal
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myPertentual_Multa, 2, 4); // Decimal
            sRetorno += myData_Multa.ToString("ddMMyy");
            // The Esquerda side option with fill character '0' lets a shorter nosso numero still
            // take exactly 11 positions.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero, 11, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_2, 8, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Ocorrencia).ToString("00"), 2);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySeu_Numero, 10, ' ');
            sRetorno += myVencimento.ToString("ddMMyy");
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13); // Decimal
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myTempo_Limite_Pagamento).ToString("00"), 2);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_3, 6, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie).ToString("00"), 2);
            myAceite = "N";
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 6, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_5, 3, ' ');          
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Juros).ToString("00"), 2);
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Juros_Dia_Atraso, 2, 13); // Decimal
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myPercentual_Juros, 2, 4); // Decimal
            sRetorno += myData_Juros_Mora.ToString("ddMMyy");
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myTipo_de_Desconto).ToString("0"), 1);
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Desconto, 2, 13); // Decimal
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myPercentual_Desconto, 2, 4); // Decimal            
            // When the date is unset this writes six zeros in place of the 010101 that MinValue
            // would format to.
            if (myData_Limite_do_Desconto == DateTime.MinValue)
                sRetorno += Texto.Pegar_Texto_Largura_Fixa("", 6, '0');
            else
                sRetorno += myData_Limite_do_Desconto.ToString("ddMMyy");
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myZeros_1, 13, '0');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)mySacado_Tipo_Inscricao).ToString("00"), 2);
            // A registration number shorter than 14 digits is zero-filled using the Esquerda side
            // option, as with the nosso numero.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacado_Numero_Inscricao, 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacado_Nome, 40, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacado_Endereco_Completo, 40, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacado_Cep_Prefixo, 5, ' ');
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(mySacado_Cep_Sufixo, 3, ' ');

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myMensagem_Livre, 70, ' ');

            sRetorno += Texto.Pegar_Numero_Largura_Fixa((decimal)myNumero_Sequencial, 0, 6);

            return Texto.Remover_Acentos(sRetorno);
        }

    }


    /// <summary>
    /// Trailer line of type 9, with 1 + 6 + 387 + 6 = 400 positions.
    /// </summary>
    public class clsRegistro_Trailler
    {

        private string myCodigo_Registro = "9";
        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }

        /// <summary>
        /// The caller supplies this count. It is not derived from the detail lines.
        /// </summary>
        private int myQtd_Boletos = 0;
        public int Qtd_Boletos
        {
            set { myQtd_Boletos = value; }
            get { return myQtd_Boletos; }
        }

        private string myBrancos = string.Empty;
        public string Brancos
        {
            set { myBrancos = value; }
            get { return myBrancos; }
        }

        /// <summary>
        /// Written in the last six positions, like the other records.
        /// </summary>
        private int myNumero_Sequencial = 0;
        public int Numero_Sequencial
        {
            set { myNumero_Sequencial = value; }
            get { return myNumero_Sequencial; }
        }


        public override string ToString()
        {
            string sRetorno = "";

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1, ' ');
            // The boleto count is padded with zeros to 6 positions.
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myQtd_Boletos.ToString(), 6, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos, 387, ' ');

            sRetorno += Texto.Pegar_Numero_Largura_Fixa((decimal)myNumero_Sequencial, 0, 6);

            return Texto.Remover_Acentos(sRetorno);
        }


    }


    /// <summary>
    /// Line of type 4 that carries NF-e data. Its widths are 1 + 15 + 13 + 6 + 13 + 44 + 302 + 6 =
    /// 400.
    /// </summary>
    public class clsRegistro_Nfe
    {

        private string myCodigo_Registro = "4";
        public string Codigo_Registro
        {
            set { myCodigo_Registro = value; }
            get { return myCodigo_Registro; }
        }

        /// <summary>
        /// Zero-filled to 15 positions with the Esquerda side option.
        /// </summary>
        private string myNumero_Nfe = string.Empty;
        public string Numero_Nfe
        {
            set { myNumero_Nfe = value; }
            get { return myNumero_Nfe; }
        }

        private decimal myValor_Nota = 0;
        public decimal Valor_Nota
        {
            set { myValor_Nota = value; }
            get { return myValor_Nota; }
        }

        private DateTime myData_Emissao = DateTime.MinValue;
        public DateTime Data_Emissao
        {
            set { myData_Emissao = value; }
            get { return myData_Emissao; }
        }

        /// <summary>
        /// Written right after Data_Emissao, in the same two-decimal, 13-position form as
        /// Valor_Nota.
        /// </summary>
        private decimal myValor_Titulo = 0;
        public decimal Valor_Titulo
        {
            set { myValor_Titulo = value; }
            get { return myValor_Titulo; }
        }

        /// <summary>
        /// Given 44 positions and filled with blanks when shorter.
        /// </summary>
        private string myChave_Acesso_Nfe = string.Empty;
        public string Chave_Acesso_Nfe
        {
            set { myChave_Acesso_Nfe = value; }
            get { return myChave_Acesso_Nfe; }
        }

        private string myBrancos_1 = string.Empty;
        public string Brancos_1
        {
            set { myBrancos_1 = value; }
            get { return myBrancos_1; }
        }

        private int myNumero_Sequencial = 0;
        public int Numero_Sequencial
        {
            set { myNumero_Sequencial = value; }
            get { return myNumero_Sequencial; }
        }


        public override string ToString()
        {
            string sRetorno = "";

            // Appended without padding, so it must be one character long.
            sRetorno += myCodigo_Registro;
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myNumero_Nfe, 15, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Nota, 2, 13); // Decimal
            sRetorno += myData_Emissao.ToString("ddMMyy");
            sRetorno += Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);
            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myChave_Acesso_Nfe, 44, ' ');

            sRetorno += Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 302, ' ');

            sRetorno += Texto.Pegar_Numero_Largura_Fixa((decimal)myNumero_Sequencial, 0, 6);

            return Texto.Remover_Acentos(sRetorno);
        }

    }


    /// <summary>
    /// Holds the values of a return line. It has no ToString and no parsing, only properties that
    /// default to zero, empty strings and MinValue.
    /// </summary>
    public class clsRegistro_Retorno
    {

        private string myDocumento = string.Empty;
        public string Documento
        {
            set { myDocumento = value; }
            get { return myDocumento; }
        }

        private string myID_Titulo = string.Empty;
        public string ID_Titulo
        {
            set { myID_Titulo = value; }
            get { return myID_Titulo; }
        }

        private decimal myValor_Titulo = 0;
        public decimal Valor_Titulo
        {
            set { myValor_Titulo = value; }
            get { return myValor_Titulo; }
        }

        private string myBanco_Retorno = string.Empty;
        public string Banco_Retorno
        {
            set { myBanco_Retorno = value; }
            get { return myBanco_Retorno; }
        }

        private string myOcorrencia = string.Empty;
        public string Ocorrencia
        {
            set { myOcorrencia = value; }
            get { return myOcorrencia; }
        }

        private decimal myValor_Pago = 0;
        public decimal Valor_Pago
        {
            set { myValor_Pago = value; }
            get { return myValor_Pago; }
        }

        private decimal myValor_Acrescimo = 0;
        public decimal Valor_Acrescimo
        {
            set { myValor_Acrescimo = value; }
            get { return myValor_Acrescimo; }
        }

        private decimal myValor_Abatimento = 0;
        public decimal Valor_Abatimento
        {
            set { myValor_Abatimento = value; }
            get { return myValor_Abatimento; }
        }

        private decimal myValor_Desconto = 0;
        public decimal Valor_Desconto
        {
            set { myValor_Desconto = value; }
            get { return myValor_Desconto; }
        }

        private decimal myValor_Outras_Despesas = 0;
        public decimal Valor_Outras_Despesas
        {
            set { myValor_Outras_Despesas = value; }
            get { return myValor_Outras_Despesas; }
        }

        private string myNosso_Numero = string.Empty;
        public string Nosso_Numero
        {
            set { myNosso_Numero = value; }
            get { return myNosso_Numero; }
        }

        private DateTime myData_Credito = DateTime.MinValue;
        public DateTime Data_Credito
        {
            set { myData_Credito = value; }
            get { return myData_Credito; }
        }

    }


    #region "Enums"


    /// <summary>
    /// The enum values are the codes written into the detail line through int casts. Changing a
    /// number changes what the file contains.
    /// </summary>
    public class clsTipos_Enum
    {
        public enum eTipo_Inscricao_Empresa
        {
            /// <summary>
            /// Fisica.
            /// </summary>
            CPF_cedente = 1,
            /// <summary>
            /// Juridica.
            /// </summary>
            CNPJ_cedente = 2,
            /// <summary>
            /// Fisica.
            /// </summary>
            CPF_Sacador = 3,
            /// <summary>
            /// Juridica.
            /// </summary>
            CNPJ_Sacador = 4
        }

        /// <summary>
        /// Written as 01 or 02 in positions 221-222 of the detail line.
        /// </summary>
        public enum eTipo_Inscricao_Sacado
        {
            CPF = 1,
            CNPJ = 2
        }

        /// <summary>
        /// Written as one digit in position 66 of the detail line.
        /// </summary>
        public enum eTipo_de_Multa
        {
            /// <summary>
            /// Livre de Multa.
            /// </summary>
            Sem_Multa = 0,
            /// <summary>
            /// Valor fixo de Multa.
            /// </summary>
            Valor_Fixo_de_Multa = 1,
            /// <summary>
            /// Percentual de Multa.
            /// </summary>
            Percentual_de_Multa = 2

        }

        public enum eTipo_de_Juros
        {
            /// <summary>
            /// Livre de Juros.
            /// </summary>
            Sem_Juros = 0,
            /// <summary>
            /// Valor fixo de Juros.
            /// </summary>
            Valor_Fixo_de_Juros = 1,
            /// <summary>
            /// Percentual de Juros sobre o valor do titulo.
            /// </summary>
            Percentual_de_Juros = 2
        }

        /// <summary>
        /// This enum has a single member, so a declared value always writes 0.
        /// </summary>
        public enum eTipo_de_Desconto
        {
            /// <summary>
            /// Livre de Desconto.
            /// </summary>
            Sem_Desconto = 0
        }

        /// <summary>
        /// The leading zeros are plain decimal literals, since C# has no octal literals. The values
        /// are 1 to 7, and ToString("00") puts the zero back.
        /// </summary>
        public enum eCodigo_Ocorrencia
        {
            Remessa = 01,
            Pedido_de_Baixa = 02,
            Concessão_de_Abatimento = 03,
            Alteração_de_Vencimento = 04,
            Protestar = 05,
            Pedido_de_nao_protestar = 06,
            Sustar_pPotesto = 07
        }

        /// <summary>
        /// The values are day counts written as two digits, and zero gives 00.
        /// </summary>
        public enum eTempo_Limite_Pagamento
        {
            Zero_Dias = 0,
            Trinta_Dias = 30,
            Sessenta_Dias = 60
        }

        /// <summary>
        /// Written as 01 to 04 in positions 148-149 of the detail line.
        /// </summary>
        public enum eEspecie_Titulo
        {
            Duplicata = 1,
            Recibo = 2,
            Duplicata_de_Serviço = 3,
            Outros = 4
        }


    }

    #endregion


}
