/*
 * Holds the values for one bill and turns them into a single fixed-width line of the remittance
 * file. Callers set the public properties, each a plain get/set over a private field with a
 * default, then call ToString. ToString appends every field in a fixed column order through the
 * Funcoes.Texto padding and number helpers and throws if the result is not 444 characters. Five
 * fields have no property, so in this class they keep their empty defaults and fill their columns
 * with blanks. The object keeps no other state, and ToString can be called again after a property
 * changes.
 */
using System;
using System.Linq;

namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C444
{
    /// <summary>
    /// Builds the transaction record (code "1") for one bill. It is the only record that checks its
    /// length, and it must come to exactly 444 characters.
    /// </summary>
    public class clsRemessa_Registro_Transacao
    {
        private string myCodigo_Registro = "1";

        /// <summary>
        /// Written as a two-digit code in columns 2-3 of the line.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao_Transacao myInscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Transacao.CNPJ_Cedente;

        private string myInscricao_Numero = string.Empty;

        private string myEmpresa_Codigo = string.Empty;

        private string myUso_Empresa = string.Empty;

        /// <summary>
        /// Only reaches the line when myCarteira is Cobranca_Expressa_Sofisa; otherwise its columns
        /// are zeros whatever it holds.
        /// </summary>
        private string myNosso_Numero = string.Empty;

        private string myNosso_Numero_Banco_Correspondente = string.Empty;

        /// <summary>
        /// No property sets this field, so here it stays empty and its three columns (87-89) are
        /// written as blanks.
        /// </summary>
        private string myCarteira_no_Correspondente = string.Empty;

        private clsTipos_Enum.eCodigo_Multa myMulta_Codigo = clsTipos_Enum.eCodigo_Multa.Sem_Multa;

        /// <summary>
        /// Written in columns 91-103 with two decimals, the same way as every other decimal amount
        /// in the record.
        /// </summary>
        private decimal myMulta_Valor_Taxa = 0;

        private int myMulta_Numero_Dias = 0;

        /// <summary>
        /// No property sets this, so columns 106-107 stay blank.
        /// </summary>
        private string myUso_Banco = string.Empty;

        private clsTipos_Enum.eCodigo_Carteira myCarteira = clsTipos_Enum.eCodigo_Carteira.Cobranca_Normal_Emissao_Banco;

        private clsTipos_Enum.eCodigo_Ocorrencia_Remessa myCodigo_Ocorrencia = clsTipos_Enum.eCodigo_Ocorrencia_Remessa.Remessa;

        private string mySeu_Numero = string.Empty;

        /// <summary>
        /// If never set, DateTime.MinValue (1 January year 1) is formatted as "010101", not zeros.
        /// Only myDesconto_Ate gets the all-zeros case.
        /// </summary>
        private DateTime myVencimento = DateTime.MinValue;

        private decimal myValor_Titulo = 0;

        /// <summary>
        /// This default is written into columns 140-142 unless Banco_Codigo is changed.
        /// </summary>
        private string myBanco_Codigo = "637";

        private string myAgencia_Cobradora = string.Empty;

        /// <summary>
        /// One-column value for column 147; a caller's value must render to one character or the
        /// length check throws.
        /// </summary>
        private string myAgencia_Cobradora_DAC = "0";

        private clsTipos_Enum.eEspecie_Titulo myEspecie_Titulo = clsTipos_Enum.eEspecie_Titulo.Duplicata;

        private clsTipos_Enum.eIdentificacao_Titulo myAceite = clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite;

        /// <summary>
        /// Like myVencimento, an unset value comes out as "010101".
        /// </summary>
        private DateTime myData_Emissao = DateTime.MinValue;

        /// <summary>
        /// The two-character defaults fill columns 157-158 and 159-160 when no instruction is set.
        /// </summary>
        private string myInstrucao_1 = "00";

        private string myInstrucao_2 = "00";

        private decimal myJuros_1_Dia = 0;

        /// <summary>
        /// DateTime.MinValue acts as "no discount date" here, and ToString writes it as "000000".
        /// </summary>
        private DateTime myDesconto_Ate = DateTime.MinValue;

        private decimal myValor_Desconto = 0;

        private decimal myValor_IOF = 0;

        private decimal myValor_Abatimento = 0;

        private clsTipos_Enum.eTipo_Inscricao_Pessoa mySacado_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Pessoa.CNPJ;

        private string mySacado_Inscricao_Numero = string.Empty;

        private string mySacado_Nome = string.Empty;

        /// <summary>
        /// myCNAB_01, myCNAB_02 and myCNAB_03 have no properties; they stay empty and become 10, 4
        /// and 6 blank columns.
        /// </summary>
        private string myCNAB_01 = string.Empty;

        private string mySacado_Logradouro = string.Empty;

        private string mySacado_Bairro = string.Empty;

        private string mySacado_CEP = string.Empty;

        private string mySacado_Cidade = string.Empty;

        private string mySacado_Estado = string.Empty;

        private string mySacador_Avalista = string.Empty;

        private string myCNAB_02 = string.Empty;

        private string myCNAB_03 = string.Empty;

        private int myPrazo_Protesto = 0;

        private clsTipos_Enum.eCodigo_Moeda myMoeda = clsTipos_Enum.eCodigo_Moeda.Moeda_Corrente_Nacional;

        /// <summary>
        /// Written in the six columns that end at column 400.
        /// </summary>
        private int myNumero_Sequencial = 0;

        private string myChave_NFe = string.Empty;

        public string Codigo_Registro
        {
            get
            {
                return myCodigo_Registro;
            }
            set
            {
                myCodigo_Registro = value;
            }
        }

        public clsTipos_Enum.eTipo_Inscricao_Transacao Inscricao_Tipo
        {
            get
            {
                return myInscricao_Tipo;
            }
            set
            {
                myInscricao_Tipo = value;
            }
        }

        public string Inscricao_Numero
        {
            get
            {
                return myInscricao_Numero;
            }
            set
            {
                myInscricao_Numero = value;
            }
        }

        public string Empresa_Codigo
        {
            get
            {
                return myEmpresa_Codigo;
            }
            set
            {
                myEmpresa_Codigo = value;
            }
        }

        public string Uso_Empresa
        {
            get
            {
                return myUso_Empresa;
            }
            set
            {
                myUso_Empresa = value;
            }
        }

        /// <summary>
        /// Changing this alters the line only when Carteira is Cobranca_Expressa_Sofisa, because
        /// ToString checks the portfolio before writing it.
        /// </summary>
        public string Nosso_Numero
        {
            get
            {
                return myNosso_Numero;
            }
            set
            {
                myNosso_Numero = value;
            }
        }

        public string Nosso_Numero_Banco_Correspondente
        {
            get
            {
                return myNosso_Numero_Banco_Correspondente;
            }
            set
            {
                myNosso_Numero_Banco_Correspondente = value;
            }
        }

        public clsTipos_Enum.eCodigo_Multa Multa_Codigo
        {
            get
            {
                return myMulta_Codigo;
            }
            set
            {
                myMulta_Codigo = value;
            }
        }

        public decimal Multa_Valor_Taxa
        {
            get
            {
                return myMulta_Valor_Taxa;
            }
            set
            {
                myMulta_Valor_Taxa = value;
            }
        }

        public int Multa_Numero_Dias
        {
            get
            {
                return myMulta_Numero_Dias;
            }
            set
            {
                myMulta_Numero_Dias = value;
            }
        }

        /// <summary>
        /// Besides its own column (108), this value decides whether Nosso_Numero or eleven zeros
        /// fill columns 63-73.
        /// </summary>
        public clsTipos_Enum.eCodigo_Carteira Carteira
        {
            get
            {
                return myCarteira;
            }
            set
            {
                myCarteira = value;
            }
        }

        public clsTipos_Enum.eCodigo_Ocorrencia_Remessa Codigo_Ocorrencia
        {
            get
            {
                return myCodigo_Ocorrencia;
            }
            set
            {
                myCodigo_Ocorrencia = value;
            }
        }

        /// <summary>
        /// Any length is accepted here; ToString keeps only the last 10 characters and does not
        /// strip non-digits.
        /// </summary>
        public string Seu_Numero
        {
            get
            {
                return mySeu_Numero;
            }
            set
            {
                mySeu_Numero = value;
            }
        }

        public DateTime Vencimento
        {
            get
            {
                return myVencimento;
            }
            set
            {
                myVencimento = value;
            }
        }

        public decimal Valor_Titulo
        {
            get
            {
                return myValor_Titulo;
            }
            set
            {
                myValor_Titulo = value;
            }
        }

        public string Banco_Codigo
        {
            get
            {
                return myBanco_Codigo;
            }
            set
            {
                myBanco_Codigo = value;
            }
        }

        public string Agencia_Cobradora
        {
            get
            {
                return myAgencia_Cobradora;
            }
            set
            {
                myAgencia_Cobradora = value;
            }
        }

        public string Agencia_Cobradora_DAC
        {
            get
            {
                return myAgencia_Cobradora_DAC;
            }
            set
            {
                myAgencia_Cobradora_DAC = value;
            }
        }

        public clsTipos_Enum.eEspecie_Titulo Especie_Titulo
        {
            get
            {
                return myEspecie_Titulo;
            }
            set
            {
                myEspecie_Titulo = value;
            }
        }

        /// <summary>
        /// Only Nao_Aceite produces "N" in column 150; every other enum member gives "A".
        /// </summary>
        public clsTipos_Enum.eIdentificacao_Titulo Aceite
        {
            get
            {
                return myAceite;
            }
            set
            {
                myAceite = value;
            }
        }

        public DateTime Data_Emissao
        {
            get
            {
                return myData_Emissao;
            }
            set
            {
                myData_Emissao = value;
            }
        }

        public string Instrucao_1
        {
            get
            {
                return myInstrucao_1;
            }
            set
            {
                myInstrucao_1 = value;
            }
        }

        public string Instrucao_2
        {
            get
            {
                return myInstrucao_2;
            }
            set
            {
                myInstrucao_2 = value;
            }
        }

        public decimal Juros_1_Dia
        {
            get
            {
                return myJuros_1_Dia;
            }
            set
            {
                myJuros_1_Dia = value;
            }
        }

        /// <summary>
        /// Leave this at DateTime.MinValue to write "000000" in columns 174-179.
        /// </summary>
        public DateTime Desconto_Ate
        {
            get
            {
                return myDesconto_Ate;
            }
            set
            {
                myDesconto_Ate = value;
            }
        }

        public decimal Valor_Desconto
        {
            get
            {
                return myValor_Desconto;
            }
            set
            {
                myValor_Desconto = value;
            }
        }

        public decimal Valor_IOF
        {
            get
            {
                return myValor_IOF;
            }
            set
            {
                myValor_IOF = value;
            }
        }

        public decimal Valor_Abatimento
        {
            get
            {
                return myValor_Abatimento;
            }
            set
            {
                myValor_Abatimento = value;
            }
        }

        public clsTipos_Enum.eTipo_Inscricao_Pessoa Sacado_Inscricao_Tipo
        {
            get
            {
                return mySacado_Inscricao_Tipo;
            }
            set
            {
                mySacado_Inscricao_Tipo = value;
            }
        }

        public string Sacado_Inscricao_Numero
        {
            get
            {
                return mySacado_Inscricao_Numero;
            }
            set
            {
                mySacado_Inscricao_Numero = value;
            }
        }

        public string Sacado_Nome
        {
            get
            {
                return mySacado_Nome;
            }
            set
            {
                mySacado_Nome = value;
            }
        }

        public string Sacado_Logradouro
        {
            get
            {
                return mySacado_Logradouro;
            }
            set
            {
                mySacado_Logradouro = value;
            }
        }

        public string Sacado_Bairro
        {
            get
            {
                return mySacado_Bairro;
            }
            set
            {
                mySacado_Bairro = value;
            }
        }

        public string Sacado_CEP
        {
            get
            {
                return mySacado_CEP;
            }
            set
            {
                mySacado_CEP = value;
            }
        }

        public string Sacado_Cidade
        {
            get
            {
                return mySacado_Cidade;
            }
            set
            {
                mySacado_Cidade = value;
            }
        }

        public string Sacado_Estado
        {
            get
            {
                return mySacado_Estado;
            }
            set
            {
                mySacado_Estado = value;
            }
        }

        public string Sacador_Avalista
        {
            get
            {
                return mySacador_Avalista;
            }
            set
            {
                mySacador_Avalista = value;
            }
        }

        public int Prazo_Protesto
        {
            get
            {
                return myPrazo_Protesto;
            }
            set
            {
                myPrazo_Protesto = value;
            }
        }

        public clsTipos_Enum.eCodigo_Moeda Moeda
        {
            get
            {
                return myMoeda;
            }
            set
            {
                myMoeda = value;
            }
        }

        public int Numero_Sequencial
        {
            get
            {
                return myNumero_Sequencial;
            }
            set
            {
                myNumero_Sequencial = value;
            }
        }

        public string Chave_NFe
        {
            get
            {
                return myChave_NFe;
            }
            set
            {
                myChave_NFe = value;
            }
        }

        /// <summary>
        /// Parameterless; every field starts from its initializer, so callers only set what differs
        /// from the defaults.
        /// </summary>
        public clsRemessa_Registro_Transacao()
        {
        }

        /// <summary>
        /// The widths in order are
        /// 1,2,14,20,25,11,13,3,1,13,2,2,1,2,10,6,13,3,4,1,2,1,6,2,2,13,6,13,13,13,2,14,30,10,40,12,8,15,2,30,4,6,2,1,6,44,
        /// which total 444. The sequence number ends at column 400, and the 44-column NFe key
        /// follows it.
        /// </summary>
        public override string ToString()
        {
            // Fields are appended in column order, so moving or adding a line here shifts every
            // later column and changes the total checked at the end.
            string xResultado = "";

            // Column 1.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCodigo_Registro, 1);

            // The enum's integer is formatted with two digits, e.g. 2 becomes "02", for columns
            // 2-3.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myInscricao_Tipo).ToString("00"), 2);

            // Digits only, zero-filled on the left into columns 4-17; e.g. "123.456.789-09"
            // becomes "00012345678909".
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myInscricao_Numero), 14, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Columns 18-37, space-filled with the Direita side option, and kept as given without
            // digit filtering.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Codigo, 20, ' ', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);

            // Columns 38-62, filled with spaces.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myUso_Empresa, 25, ' ');

            // Nosso_Numero is written only for the Cobranca_Expressa_Sofisa portfolio. For every
            // other portfolio the 11 columns are all zeros.
            if (myCarteira == clsTipos_Enum.eCodigo_Carteira.Cobranca_Expressa_Sofisa)
                xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myNosso_Numero), 11, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            else
                xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(string.Empty, 11, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Columns 74-86, written as given with no digit filtering, unlike Nosso_Numero.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myNosso_Numero_Banco_Correspondente, 13, ' ');

            // Always blank in this class because the field has no setter.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCarteira_no_Correspondente, 3, ' ');

            // The enum value is written with ToString() and no format, so it is expected to fit in
            // one column. The same applies to the portfolio and currency codes.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myMulta_Codigo).ToString(), 1);

            // Written with 2 decimals in 13 columns, using the same helper as the other money
            // fields.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myMulta_Valor_Taxa, 2, 13);

            // Days are written with zero decimals in the two columns 104-105.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myMulta_Numero_Dias, 0, 2);

            // Columns 106-107.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myUso_Banco, 2, ' ');

            // Column 108; an enum integer of 10 or more would give two characters and make the
            // final check throw.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCarteira).ToString(), 1);

            // Columns 109-110, two-digit format.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myCodigo_Ocorrencia).ToString("00"), 2);

            // A null Seu_Numero is treated as empty and becomes ten zeros.
            string Seu_Numero = mySeu_Numero ?? string.Empty;

            // Only the last 10 characters are kept. For example, "AB1234567890" becomes
            // "1234567890". Shorter values are then zero-filled on the left.
            Seu_Numero = Seu_Numero.Substring(Math.Max(0, Seu_Numero.Length - 10));

            // Columns 111-120; letters kept from the last ten characters stay, e.g. "AB12" becomes
            // "000000AB12".
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Seu_Numero, 10, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Dates are written as ddMMyy. For example, 5 March 2024 becomes "050324".
            xResultado += myVencimento.ToString("ddMMyy");

            // Columns 127-139, two decimals.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Titulo, 2, 13);

            // Columns 140-142, '0' as the fill character.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myBanco_Codigo, 3, '0');

            // Columns 143-146, zero-filled on the left, e.g. "123" becomes "0123".
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora, 4, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Column 147.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myAgencia_Cobradora_DAC, 1, '0');

            // Columns 148-149, two-digit format of the enum integer.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEspecie_Titulo).ToString("00"), 2);

            // Any value other than Nao_Aceite is written as "A".
            if (myAceite == clsTipos_Enum.eIdentificacao_Titulo.Nao_Aceite)
                xResultado += "N";
            else
                xResultado += "A";

            // No MinValue check here, so an unset issue date is written as "010101" in columns
            // 151-156.
            xResultado += myData_Emissao.ToString("ddMMyy");

            // Columns 157-158, '0' as the fill character.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInstrucao_1, 2, '0');

            // Columns 159-160.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInstrucao_2, 2, '0');

            // Columns 161-173, two decimals.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myJuros_1_Dia, 2, 13);

            // An unset discount date (DateTime.MinValue) is written as "000000" instead of a
            // formatted date.
            if (myDesconto_Ate == DateTime.MinValue)
                xResultado += "000000";
            else
                xResultado += myDesconto_Ate.ToString("ddMMyy");

            // Columns 180-192.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Desconto, 2, 13);

            // Columns 193-205.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_IOF, 2, 13);

            // Columns 206-218.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myValor_Abatimento, 2, 13);

            // Columns 219-220, two digits.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)mySacado_Inscricao_Tipo).ToString("00"), 2);

            // Columns 221-234, digits only, zero-filled on the left like the company's own
            // registration number.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(mySacado_Inscricao_Numero), 14, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Special characters are removed before fitting, so the text that fills columns
            // 235-264 is the cleaned name.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(mySacado_Nome), 30, ' ');

            // Ten blank columns, 265-274.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 10, ' ');

            // Columns 275-314, cleaned of special characters first.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(mySacado_Logradouro), 40, ' ');

            // Columns 315-326, cleaned first.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(mySacado_Bairro), 12, ' ');

            // Digits only, zero-filled on the left to 8 columns (327-334); e.g. "12345-678"
            // becomes "12345678".
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(mySacado_CEP), 8, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Columns 335-349, cleaned first.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(mySacado_Cidade), 15, ' ');

            // Columns 350-351, written as given with no special-character removal.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(mySacado_Estado, 2, ' ');

            // Columns 352-381, cleaned first.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Remover_Caracter_Especial(mySacador_Avalista), 30, ' ');

            // Columns 382-385 and then 386-391 are filled with spaces.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 4, ' ');

            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_03, 6, ' ');

            // Columns 392-393, zero decimals.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myPrazo_Protesto, 0, 2);

            // Column 394; as with the portfolio, a two-digit enum integer breaks the 444 total.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myMoeda).ToString(), 1);

            // Columns 395-400, zero decimals.
            xResultado += Funcoes.Texto.Pegar_Numero_Largura_Fixa(myNumero_Sequencial, 0, 6);

            // The NFe key keeps only its digits and is zero-filled on the left to 44 columns, so
            // an empty key becomes 44 zeros.
            xResultado += Funcoes.Texto.Pegar_Texto_Largura_Fixa(Funcoes.Texto.Pegar_Numeros(myChave_NFe), 44, '0', Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The length is checked before accents are removed. A field that comes out wider or
            // narrower than its slot makes the method throw instead of returning a shifted line.
            if (xResultado.Length != 444)
                throw new Exception(string.Format("Tamanho inválido da linha: {0} caracteres", xResultado.Length));

            // The returned string is the line that passed the length check, with accents removed
            // as the last step.
            return Funcoes.Texto.Remover_Acentos(xResultado);
        }
    }
}
