/*
 * Builds the fixed-width text line for a batch header: service columns for a credit operation with
 * payment type 98, then the company's inscription, agreement, account, name and address. Callers
 * set the properties plus the inherited Controle_Codigo_BB, Controle_Lote and Controle_Registro,
 * then call ToString. ToString sizes each column, joins them in order and removes accents from the
 * result. Four values are constants behind getter-only properties, so every line built here
 * carries the same operation, payment type, agreement code and account DV. Several string fields
 * have no initializer and must be set before ToString runs.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// Setters store values as given and all formatting waits for ToString, so the order in which
    /// properties are set does not matter.
    /// </summary>
    public class clsHeader_Lote_J : clsControle
    {
        #region Declarations

        private string myCNAB = string.Empty;

        /// <summary>
        /// Has no initializer, so it starts at the enum's zero value. Its integer value is written
        /// into a 1-character column.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo;
        private string myEmpresa_Inscricao_Numero = string.Empty;

        /// <summary>
        /// Starts null, and ToString calls .ToString() on it, which throws NullReferenceException
        /// unless a value is set first. Written 9 wide with '0' fill.
        /// </summary>
        private string myEmpresa_Convenio_Numero_Convenio;
        private string myEmpresa_Convenio_Reservado_Banco = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;

        /// <summary>
        /// The agency code and account number also start null. Both go through Texto.Pegar_Numeros
        /// before being sized to 5 and 12 columns with '0' fill.
        /// </summary>
        private string myEmpresa_Conta_Corrente_Agencia_Codigo;
        private string myEmpresa_Conta_Corrente_Agencia_DV = string.Empty;
        private string myEmpresa_Conta_Corrente_Conta_Numero;
        /// <summary>
        /// Filled or cut to exactly one character when the line is built, so later columns keep
        /// their place.
        /// </summary>
        private string myEmpresa_Conta_Corrente_Conta_DV = string.Empty;

        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;

        private string myEndereco_Empresa_Logradouro = string.Empty;
        /// <summary>
        /// Starts null and is read with .ToString(), so it must be set before building. It is sized
        /// to 5 columns with '0' fill, while the other address texts use spaces.
        /// </summary>
        private string myEndereco_Empresa_Numero;
        private string myEndereco_Empresa_Complemento = string.Empty;
        private string myEndereco_Empresa_Cidade = string.Empty;
        /// <summary>
        /// Starts null and, like the street number, must be set before ToString. It takes 5 columns
        /// with '0' fill, and Endereco_Empresa_Complemento_CEP takes the next 3.
        /// </summary>
        private string myEndereco_Empresa_CEP;
        private string myEndereco_Empresa_Complemento_CEP = string.Empty;
        private string myEndereco_Empresa_UF = string.Empty;

        private string myCNAB_2 = string.Empty;
        private string myOcorrencias = string.Empty;

        private clsTipos_Enum.eForma_Pagamento myServico_Forma_Pagamento;
        /// <summary>
        /// Starts null, and ToString calls .ToString() on it, so it must be set first. Sized to 3
        /// columns with '0' fill.
        /// </summary>
        private string myServico_Layout_Lote;
        private const string myServico_Tipo_Operacao = "C";                                // Tipo de operação (C - Crédito)
        private const int myServico_Tipo_Pagamento = 98;                                   // PAGAMENTOS DIVERSOS
        /// <summary>
        /// Already four characters, matching its 4-column width with '0' fill. It can only be read,
        /// through the getter-only Empresa_Convenio_Codigo.
        /// </summary>
        private const string myEmpresa_Convenio_Codigo = "0126";
        /// <summary>
        /// Its single character fills the column that follows the account DV.
        /// </summary>
        private const string myEmpresa_Conta_Corrente_DV = "0";


        #endregion

        public clsHeader_Lote_J()
        {
        }

        #region Propriedades

        /// <summary>
        /// Getter-only: callers can read the constant operation and payment type but cannot change
        /// them.
        /// </summary>
        public string Servico_Tipo_Operacao { get { return myServico_Tipo_Operacao; } }
        public int Servico_Tipo_Pagamento { get { return myServico_Tipo_Pagamento; } }
        public clsTipos_Enum.eForma_Pagamento Servico_Forma_Pagamento { get => myServico_Forma_Pagamento; set => myServico_Forma_Pagamento = value; }
        public string Servico_Layout_Lote { get => myServico_Layout_Lote; set => myServico_Layout_Lote = value; }

        public string CNAB { get => myCNAB; set => myCNAB = value; }

        public clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }

        public string Empresa_Convenio_Numero_Convenio { get => myEmpresa_Convenio_Numero_Convenio; set => myEmpresa_Convenio_Numero_Convenio = value; }
        public string Empresa_Convenio_Codigo { get => myEmpresa_Convenio_Codigo;}
        public string Empresa_Convenio_Reservado_Banco { get => myEmpresa_Convenio_Reservado_Banco; set => myEmpresa_Convenio_Reservado_Banco = value; }
        public string Empresa_Convenio_Arquivo_Teste { get => myEmpresa_Convenio_Arquivo_Teste; set => myEmpresa_Convenio_Arquivo_Teste = value; }

        public string Empresa_Conta_Corrente_Agencia_Codigo { get => myEmpresa_Conta_Corrente_Agencia_Codigo; set => myEmpresa_Conta_Corrente_Agencia_Codigo = value; }
        public string Empresa_Conta_Corrente_Agencia_DV { get => myEmpresa_Conta_Corrente_Agencia_DV; set => myEmpresa_Conta_Corrente_Agencia_DV = value; }
        public string Empresa_Conta_Corrente_Conta_Numero { get => myEmpresa_Conta_Corrente_Conta_Numero; set => myEmpresa_Conta_Corrente_Conta_Numero = value; }
        public string Empresa_Conta_Corrente_Conta_DV { get => myEmpresa_Conta_Corrente_Conta_DV; set => myEmpresa_Conta_Corrente_Conta_DV = value; }
        /// <summary>
        /// Has no setter, so the column after the account DV is always "0".
        /// </summary>
        public string Empresa_Conta_Corrente_DV { get => myEmpresa_Conta_Corrente_DV;  }

        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Informacao_1 { get => myInformacao_1; set => myInformacao_1 = value; }

        public string Endereco_Empresa_Logradouro { get => myEndereco_Empresa_Logradouro; set => myEndereco_Empresa_Logradouro = value; }
        public string Endereco_Empresa_Numero { get => myEndereco_Empresa_Numero; set => myEndereco_Empresa_Numero = value; }
        public string Endereco_Empresa_Complemento { get => myEndereco_Empresa_Complemento; set => myEndereco_Empresa_Complemento = value; }
        public string Endereco_Empresa_Cidade { get => myEndereco_Empresa_Cidade; set => myEndereco_Empresa_Cidade = value; }
        public string Endereco_Empresa_CEP { get => myEndereco_Empresa_CEP; set => myEndereco_Empresa_CEP = value; }
        public string Endereco_Empresa_Complemento_CEP { get => myEndereco_Empresa_Complemento_CEP; set => myEndereco_Empresa_Complemento_CEP = value; }
        public string Endereco_Empresa_UF { get => myEndereco_Empresa_UF; set => myEndereco_Empresa_UF = value; }

        public string CNAB_2 { get => myCNAB_2; set => myCNAB_2 = value; }

        public string Ocorrencias { get => myOcorrencias; set => myOcorrencias = value; }



        #endregion

        #region Metodos

        /// <summary>
        /// The columns take 3+4+1 = 8, then 1 for "C" and 2 for "98" (their string lengths). Then
        /// come 2+3+1+1+14+9+4+5+2+5+1+12+1 = 60 and 1 for the account DV constant, reaching 72.
        /// Finally 30+40+30+5+15+20+5+3+2+8+10 = 168 follow, for 240 in all. Forma_Pagamento is
        /// written as its integer, with '0' fill to 2 columns. Ocorrencias is sized to 10 with no
        /// fill character passed.
        /// </summary>
        public override string ToString()
        {
            // Accents are removed only after the whole line is built, so address and name text
            // need no cleaning beforehand. Servico_Tipo_Operacao, Servico_Tipo_Pagamento and
            // Empresa_Conta_Corrente_DV are joined without width handling. Any change in their length moves
            // every field after them.
            return  Texto.Remover_Acentos(
                Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3) +
                Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4,  '0') +
                Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1) +
                myServico_Tipo_Operacao +
                myServico_Tipo_Pagamento.ToString() +
                Texto.Pegar_Texto_Largura_Fixa(((int)Servico_Forma_Pagamento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Servico_Layout_Lote.ToString(), 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(CNAB, 1) +

                Texto.Pegar_Texto_Largura_Fixa(((int)Empresa_Inscricao_Tipo).ToString(), 1) +
                Texto.Pegar_Texto_Largura_Fixa(Empresa_Inscricao_Numero.ToString(), 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +

                Texto.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Numero_Convenio.ToString(), 9, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Codigo.ToString(), 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Reservado_Banco, 5, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Empresa_Convenio_Arquivo_Teste, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(Empresa_Conta_Corrente_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Empresa_Conta_Corrente_Agencia_DV, 1, '0') +
                Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(Empresa_Conta_Corrente_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Empresa_Conta_Corrente_Conta_DV, 1, '0') +
                Empresa_Conta_Corrente_DV +
                Texto.Pegar_Texto_Largura_Fixa(Empresa_Nome, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Informacao_1, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Logradouro, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Numero.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Complemento, 15, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Cidade, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Endereco_Empresa_CEP.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Endereco_Empresa_Complemento_CEP, 3, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Endereco_Empresa_UF, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(CNAB_2, 8, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                Texto.Pegar_Texto_Largura_Fixa(Ocorrencias, 10));
            
        }

        #endregion 
    }    
}
