/*
 * Holds the values of one batch header record and writes them as a single line of text. The caller
 * creates the object, sets the writable properties and calls ToString. ToString first writes the
 * three control values inherited from clsControle, then this class's fields in a fixed order. Each
 * value has its own width, fill character and side, and a few are constants that no caller can
 * change. Properties only store and return their fields with no validation, so all formatting and
 * fitting happens in ToString. The finished line goes through Texto.Remover_Acentos before it is
 * returned.
 */
using CALTARIX.AcessoBancoDados.Informix;
using CALTARIX.Tipos;
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// ToString reads the inherited Controle_Codigo_BB, Controle_Lote and Controle_Registro as well
    /// as the fields below, so the control values must be set on the base part before the line is
    /// built.
    /// </summary>
    public class clsHeader_Lote_ON : clsControle
    {
        #region "Propriedades Privadas"
        /// <summary>
        /// Constant fields like this one have only a getter and go into every header line
        /// unchanged, so editing one changes every line this class produces.
        /// </summary>
        private const string myServico_Tipo_Operacao = "C";
        /// <summary>
        /// ToString appends this int directly rather than through the width helper, so it fills
        /// exactly two characters only because 98 has two digits.
        /// </summary>
        private const int myServico_Tipo_Pagamento = 98;
        /// <summary>
        /// ToString writes this enum as its underlying integer, not its name, with width 2.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_ON_Forma_Pagamento myServico_Forma_Pagamento;
        private int myServico_Layout_Lote;
        /// <summary>
        /// Text fields start as string.Empty, so a field that is never set reaches the formatter as
        /// an empty string and not as null.
        /// </summary>
        private string myCNAB = string.Empty;
        /// <summary>
        /// This field uses the enum type named for the J header; ToString writes its integer value
        /// in a single character.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo;
        private int myEmpresa_Inscricao_Numero;
        private int myEmpresa_Convenio_Numero_Convenio;
        /// <summary>
        /// ToString writes this fixed code 126 through the helper with width 4 and '0' as the fill
        /// character.
        /// </summary>
        private const int myEmpresa_Convenio_Codigo = 126;
        private string myEmpresa_Convenio_Reservado_Banco = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
        private int myEmpresa_Conta_Corrente_Agencia_Codigo;
        private string myEmpresa_Conta_Corrente_Agencia_DV = string.Empty;
        private int myEmpresa_Conta_Corrente_Conta_Numero = 0;
        private string myEmpresa_Conta_Corrente_Conta_DV = string.Empty;
        /// <summary>
        /// ToString appends this constant zero with plain ToString, which gives the single
        /// character "0" and needs no width helper.
        /// </summary>
        private const int myEmpresa_Conta_Corrente_DV = 0;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_1 = string.Empty;
        private string myEndereco_Empresa_Logradouro = string.Empty;
        private int myEndereco_Empresa_Numero;
        private string myEndereco_Empresa_Complemento = string.Empty;
        private string myEndereco_Empresa_Cidade = string.Empty;
        private int myEndereco_Empresa_CEP;
        private string myEndereco_Empresa_Complemento_CEP = string.Empty;
        private string myEndereco_Empresa_UF = string.Empty;
        private string myCNAB_2 = string.Empty;
        private string myOcorrencias = string.Empty;
        #endregion
        #region "Construtor"
        /// <summary>
        /// The constructor does nothing, so every value comes from the field initializers above or
        /// from later property sets.
        /// </summary>
        public clsHeader_Lote_ON()
        {
        }
        #endregion
        #region "Propriedades"
        /// <summary>
        /// This property is read-only because its field is a constant.
        /// </summary>
        public string Servico_Tipo_Operacao
        {
            get
            {
                return myServico_Tipo_Operacao;
            }
        }
        public int Servico_Tipo_Pagamento
        {
            get
            {
                return myServico_Tipo_Pagamento;
            }
        }
        /// <summary>
        /// The setter accepts any enum value, including undefined ones, and ToString writes
        /// whatever integer the field holds.
        /// </summary>
        public clsTipos_Enum.eHeader_Lote_ON_Forma_Pagamento Servico_Forma_Pagamento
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
        public int Servico_Layout_Lote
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
        /// <summary>
        /// As an int this value has at most 10 digits (up to 2147483647), while ToString gives it a
        /// 14-character slot filled with '0'.
        /// </summary>
        public int Empresa_Inscricao_Numero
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
        public int Empresa_Convenio_Numero_Convenio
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
        /// This property is read-only and returns the constant 126.
        /// </summary>
        public int Empresa_Convenio_Codigo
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
        public int Empresa_Conta_Corrente_Agencia_Codigo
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
        public int Empresa_Conta_Corrente_Conta_Numero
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
        /// This property is read-only and always returns 0.
        /// </summary>
        public int Empresa_Conta_Corrente_DV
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
        public int Endereco_Empresa_Numero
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
        public int Endereco_Empresa_CEP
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
        #endregion
        /// <summary>
        /// Each append adds the next slot of the line, so reordering, adding or resizing any step
        /// moves the position of every later field.
        /// </summary>
        public override string ToString()
        {
            string arquivo = "";
            // The inherited control values come first: bank code with width 3, batch number
            // through the numeric helper, and the record type with width 1.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_BB, 3);
            // This uses the same numeric helper as the decimal amounts of segment A, here with 0
            // as its second argument and 4 as its third.
            arquivo += Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1);

            // The operation type "C" and the payment type 98 are appended raw, one and two
            // characters.
            arquivo += myServico_Tipo_Operacao;
            arquivo += myServico_Tipo_Pagamento;
            arquivo += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Forma_Pagamento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote.ToString(), 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Only the width 1 is passed here, so the fill character and side come from the
            // helper's defaults.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1);

            // The inscription type enum goes in as its integer with width 1 and the helper's
            // default fill.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero.ToString(), 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Numero_Convenio.ToString(), 9, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo.ToString(), 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            // Text fields use ' ' as fill with side Esquerda, while numeric fields use '0' with
            // side Direita; new fields should follow the same pairing.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado_Banco, 5, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The branch code is an int formatted to width 5 with '0', and its check digit follows
            // as a separate text slot of width 1.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Agencia_DV, 1, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Conta_Numero.ToString(), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Conta_DV, 1, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The constant account check digit is appended with no helper, as a single "0".
            arquivo += myEmpresa_Conta_Corrente_DV.ToString();

            // Company name, information text and street get widths 30, 40 and 30 with space fill.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Logradouro, 30, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The street number is an int, so it gets '0' fill and side Direita like the other
            // numeric slots.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Numero.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento, 15, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cidade, 20, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The postal code is split into an int part of width 5 with '0' fill and a text
            // complement of width 3 with space fill.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_CEP.ToString(), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direita);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento_CEP, 3, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_UF, 2, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);

            // The second CNAB text gets width 8 with space fill.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 8, ' ', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Ocorrencias passes only its width of 10, so the fill character and side are the
            // helper defaults.
            arquivo += Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10);

            // Accent removal runs once on the whole line, so every text field, including the name
            // and address, passes through it.
            return Texto.Remover_Acentos(arquivo);
        }
    }
}
