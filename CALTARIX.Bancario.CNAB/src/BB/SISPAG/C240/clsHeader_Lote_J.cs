/*
 * Builds one fixed-layout text record from service, company, account and address data. The caller
 * sets the properties, then ToString appends the three control values inherited from clsControle,
 * followed by every field in a fixed order, each at a fixed requested width. Service type "C",
 * payment type 98, agreement code "0126" and the trailing account digit "0" are constants, so
 * their properties have no setters. Number-like fields are requested with '0' fill and free text
 * with space fill, and agency and account first go through Pegar_Numeros. The requested widths add
 * up to 240, and the finished string passes through Remover_Acentos once before it is returned.
 */
namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    using CALTARIX.Std.Funcoes;

    public class clsHeader_Lote_J : clsControle
    {
        private const string myServico_Tipo_Operacao = "C";

        /// <summary>
        /// ToString writes this through int.ToString(), which gives the two characters "98" with no
        /// width request of its own, so this value must stay two digits for the later columns to
        /// keep their places.
        /// </summary>
        private const int myServico_Tipo_Pagamento = 98;

        /// <summary>
        /// ToString casts this to int before requesting width 2 with '0' fill, so the enum's number
        /// reaches the line, not its name.
        /// </summary>
        private clsTipos_Enum.eForma_Pagamento myServico_Forma_Pagamento;

        /// <summary>
        /// Starts null, and ToString calls ToString() on it, so it must be set before the line is
        /// built or a NullReferenceException is thrown. It is requested at width 3 with '0' fill.
        /// </summary>
        private string myServico_Layout_Lote;

        /// <summary>
        /// Requested at width 1 with the helper's default fill, right after the layout field.
        /// </summary>
        private string myCNAB = string.Empty;

        /// <summary>
        /// Cast to int and requested at width 1, so the enum's number is what gets written.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo;

        /// <summary>
        /// Requested at width 14 with '0' fill. Unlike agency and account, it is not passed through
        /// Pegar_Numeros first.
        /// </summary>
        private string myEmpresa_Inscricao_Numero = string.Empty;

        /// <summary>
        /// Starts null, and ToString calls ToString() on it, so it must be set first. It is
        /// requested at width 9 with '0' fill.
        /// </summary>
        private string myEmpresa_Convenio_Numero_Convenio;

        /// <summary>
        /// Already four characters, which matches the width of 4 requested for it in ToString.
        /// </summary>
        private const string myEmpresa_Convenio_Codigo = "0126";

        /// <summary>
        /// Requested at width 5 with space fill. It starts empty, so an unset value gives a blank
        /// column block.
        /// </summary>
        private string myEmpresa_Convenio_Reservado_Banco = string.Empty;

        /// <summary>
        /// Requested at width 2 with space fill, directly after the reserved block.
        /// </summary>
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;

        /// <summary>
        /// Starts null. ToString passes it through Pegar_Numeros before requesting width 5 with '0'
        /// fill, so only what Pegar_Numeros returns is written.
        /// </summary>
        private string myEmpresa_Conta_Corrente_Agencia_Codigo;

        private string myEmpresa_Conta_Corrente_Agencia_DV = string.Empty;

        /// <summary>
        /// Starts null. Like the agency, it goes through Pegar_Numeros and is then requested at
        /// width 12 with '0' fill.
        /// </summary>
        private string myEmpresa_Conta_Corrente_Conta_Numero;

        /// <summary>
        /// Written in one column, zero-filled when empty.
        /// </summary>
        private string myEmpresa_Conta_Corrente_Conta_DV = string.Empty;

        /// <summary>
        /// Appended as is, with no width request, right after the account check digit. Its one
        /// character counts toward the 240 total.
        /// </summary>
        private const string myEmpresa_Conta_Corrente_DV = "0";

        /// <summary>
        /// Requested at width 30 with space fill. Accents are handled by the single Remover_Acentos
        /// call over the whole line, not per field.
        /// </summary>
        private string myEmpresa_Nome = string.Empty;

        /// <summary>
        /// Requested at width 40 with space fill, the widest single field in the line.
        /// </summary>
        private string myInformacao_1 = string.Empty;

        private string myEndereco_Empresa_Logradouro = string.Empty;

        /// <summary>
        /// Starts null, and ToString calls ToString() on it. Although it is a string, it is
        /// requested with '0' fill at width 5, like the number fields.
        /// </summary>
        private string myEndereco_Empresa_Numero;

        private string myEndereco_Empresa_Complemento = string.Empty;

        private string myEndereco_Empresa_Cidade = string.Empty;

        /// <summary>
        /// Starts null and is dereferenced by ToString. It is requested at width 5 with '0' fill;
        /// its 3-column complement follows separately.
        /// </summary>
        private string myEndereco_Empresa_CEP;

        /// <summary>
        /// Requested at width 3 with space fill, immediately after the 5-column CEP.
        /// </summary>
        private string myEndereco_Empresa_Complemento_CEP = string.Empty;

        private string myEndereco_Empresa_UF = string.Empty;

        /// <summary>
        /// Requested at width 8 with space fill, just before the last field.
        /// </summary>
        private string myCNAB_2 = string.Empty;

        /// <summary>
        /// The last field, requested at width 10 with the helper's default fill.
        /// </summary>
        private string myOcorrencias = string.Empty;

        public string Servico_Tipo_Operacao
        {
            get
            {
                return "C";
            }
        }

        /// <summary>
        /// Read-only: it reports the constant that ToString writes as "98".
        /// </summary>
        public int Servico_Tipo_Pagamento
        {
            get
            {
                return myServico_Tipo_Pagamento;
            }
        }

        public clsTipos_Enum.eForma_Pagamento Servico_Forma_Pagamento
        {
            get
            {
                return myServico_Forma_Pagamento;
            }
            set
            {
                myServico_Forma_Pagamento = value;
            }
        }

        public string Servico_Layout_Lote
        {
            get
            {
                return myServico_Layout_Lote;
            }
            set
            {
                myServico_Layout_Lote = value;
            }
        }

        public string CNAB
        {
            get
            {
                return myCNAB;
            }
            set
            {
                myCNAB = value;
            }
        }

        public clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get
            {
                return myEmpresa_Inscricao_Tipo;
            }
            set
            {
                myEmpresa_Inscricao_Tipo = value;
            }
        }

        public string Empresa_Inscricao_Numero
        {
            get
            {
                return myEmpresa_Inscricao_Numero;
            }
            set
            {
                myEmpresa_Inscricao_Numero = value;
            }
        }

        public string Empresa_Convenio_Numero_Convenio
        {
            get
            {
                return myEmpresa_Convenio_Numero_Convenio;
            }
            set
            {
                myEmpresa_Convenio_Numero_Convenio = value;
            }
        }

        /// <summary>
        /// Read-only, because the code is a constant.
        /// </summary>
        public string Empresa_Convenio_Codigo
        {
            get
            {
                return myEmpresa_Convenio_Codigo;
            }
        }

        public string Empresa_Convenio_Reservado_Banco
        {
            get
            {
                return myEmpresa_Convenio_Reservado_Banco;
            }
            set
            {
                myEmpresa_Convenio_Reservado_Banco = value;
            }
        }

        public string Empresa_Convenio_Arquivo_Teste
        {
            get
            {
                return myEmpresa_Convenio_Arquivo_Teste;
            }
            set
            {
                myEmpresa_Convenio_Arquivo_Teste = value;
            }
        }

        public string Empresa_Conta_Corrente_Agencia_Codigo
        {
            get
            {
                return myEmpresa_Conta_Corrente_Agencia_Codigo;
            }
            set
            {
                myEmpresa_Conta_Corrente_Agencia_Codigo = value;
            }
        }

        public string Empresa_Conta_Corrente_Agencia_DV
        {
            get
            {
                return myEmpresa_Conta_Corrente_Agencia_DV;
            }
            set
            {
                myEmpresa_Conta_Corrente_Agencia_DV = value;
            }
        }

        public string Empresa_Conta_Corrente_Conta_Numero
        {
            get
            {
                return myEmpresa_Conta_Corrente_Conta_Numero;
            }
            set
            {
                myEmpresa_Conta_Corrente_Conta_Numero = value;
            }
        }

        public string Empresa_Conta_Corrente_Conta_DV
        {
            get
            {
                return myEmpresa_Conta_Corrente_Conta_DV;
            }
            set
            {
                myEmpresa_Conta_Corrente_Conta_DV = value;
            }
        }

        /// <summary>
        /// Read-only; ToString appends this constant unchanged.
        /// </summary>
        public string Empresa_Conta_Corrente_DV
        {
            get
            {
                return myEmpresa_Conta_Corrente_DV;
            }
        }

        public string Empresa_Nome
        {
            get
            {
                return myEmpresa_Nome;
            }
            set
            {
                myEmpresa_Nome = value;
            }
        }

        public string Informacao_1
        {
            get
            {
                return myInformacao_1;
            }
            set
            {
                myInformacao_1 = value;
            }
        }

        public string Endereco_Empresa_Logradouro
        {
            get
            {
                return myEndereco_Empresa_Logradouro;
            }
            set
            {
                myEndereco_Empresa_Logradouro = value;
            }
        }

        public string Endereco_Empresa_Numero
        {
            get
            {
                return myEndereco_Empresa_Numero;
            }
            set
            {
                myEndereco_Empresa_Numero = value;
            }
        }

        public string Endereco_Empresa_Complemento
        {
            get
            {
                return myEndereco_Empresa_Complemento;
            }
            set
            {
                myEndereco_Empresa_Complemento = value;
            }
        }

        public string Endereco_Empresa_Cidade
        {
            get
            {
                return myEndereco_Empresa_Cidade;
            }
            set
            {
                myEndereco_Empresa_Cidade = value;
            }
        }

        public string Endereco_Empresa_CEP
        {
            get
            {
                return myEndereco_Empresa_CEP;
            }
            set
            {
                myEndereco_Empresa_CEP = value;
            }
        }

        public string Endereco_Empresa_Complemento_CEP
        {
            get
            {
                return myEndereco_Empresa_Complemento_CEP;
            }
            set
            {
                myEndereco_Empresa_Complemento_CEP = value;
            }
        }

        public string Endereco_Empresa_UF
        {
            get
            {
                return myEndereco_Empresa_UF;
            }
            set
            {
                myEndereco_Empresa_UF = value;
            }
        }

        public string CNAB_2
        {
            get
            {
                return myCNAB_2;
            }
            set
            {
                myCNAB_2 = value;
            }
        }

        public string Ocorrencias
        {
            get
            {
                return myOcorrencias;
            }
            set
            {
                myOcorrencias = value;
            }
        }

        /// <summary>
        /// Builds the line by appending fields to one string in column order. Moving or resizing
        /// any append shifts every later column. Fields left null that are dereferenced here make
        /// the call throw.
        /// </summary>
        public override string ToString()
        {
            string tReturn = "";

            // Inherited control values come first: bank code at width 3, batch number at width 4
            // with '0' fill, and record type at width 1, for 8 columns so far.
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(base.Controle_Codigo_BB, 3);
            tReturn += Textos.Pegar_Numero_Largura_Fixa(base.Controle_Lote, 0, 4, '0');
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(base.Controle_Registro, 1);

            // Service block: "C" (1), "98" (2), payment form (2), layout (3) and CNAB (1) take the
            // running total from 8 to 17.
            tReturn += "C";
            tReturn += myServico_Tipo_Pagamento.ToString();
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int) myServico_Forma_Pagamento).ToString(), 2, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote.ToString(), 3, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // Inscription type (1) and number (14) bring the total to 32.
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(((int) myEmpresa_Inscricao_Tipo).ToString(), 1);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero.ToString(), 14, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Agreement block: number 9, code 4, reserved 5 and test flag 2 bring the total to 52.
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Numero_Convenio.ToString(), 9, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo.ToString(), 4, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado_Banco, 5, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // Account block: agency 5 plus its digit 1, account 12 plus its digit 1, then the
            // fixed "0", bringing the total to 72.
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myEmpresa_Conta_Corrente_Agencia_Codigo), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // No side argument is passed here, unlike the surrounding fields, so the helper's
            // default side applies to this one-column digit.
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Agencia_DV, 1, '0');
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(CALTARIX.Std.Funcoes.Textos.Pegar_Numeros(myEmpresa_Conta_Corrente_Conta_Numero), 12, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Conta_DV, 1, '0');
            tReturn += myEmpresa_Conta_Corrente_DV;

            // Name 30 and information 40, then address: street 30, number 5, complement 15, city
            // 20, CEP 5, CEP complement 3 and state 2, bringing the total to 222.
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myInformacao_1, 40, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Logradouro, 30, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Numero.ToString(), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento, 15, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cidade, 20, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_CEP.ToString(), 5, '0', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento_CEP, 3, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_UF, 2, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The closing fields, 8 and 10 columns, complete the requested total of 240.
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myCNAB_2, 8, ' ', CALTARIX.Std.Funcoes.Textos.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            tReturn += CALTARIX.Std.Funcoes.Textos.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // Accent removal runs once on the finished string, after every width has been applied.
            return CALTARIX.Std.Funcoes.Textos.Remover_Acentos(tReturn);
        }
    }
}
