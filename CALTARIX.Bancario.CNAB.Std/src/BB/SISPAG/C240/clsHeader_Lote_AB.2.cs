/*
 * Produces the 240-character header record that opens a batch. Properties store raw values.
 * ToString combines them with the control fields inherited from clsControle, fits each to its
 * width with the Texto helpers and appends them in layout order. After the service fields,
 * positions 18 to 102 repeat the company, agreement and account widths of the file header. They
 * are followed by a 40-character message, the company address and the return occurrences. Enum
 * fields become numbers, and accents are stripped from the finished text.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsHeader_Lote_AB :  clsControle 
    {
        #region Declaração de campos/atributos
        /// <summary>
        /// Single character at position 9; ToString passes it with no pad character.
        /// </summary>
        private string myServico_Tipo_Operacao = string.Empty;
        /// <summary>
        /// Defaults to Pagamento_Salario; written as its number at positions 10 to 11, zero-filled
        /// to two digits.
        /// </summary>
        private clsTipos_Enum.eTipo_Servico myServico_Tipo = clsTipos_Enum.eTipo_Servico.Pagamento_Salario;
        /// <summary>
        /// Defaults to Conta_Corrente; written as its number at positions 12 to 13.
        /// </summary>
        private clsTipos_Enum.eTipo_Forma_Lancamento myServico_Forma_Lacamento = clsTipos_Enum.eTipo_Forma_Lancamento.Conta_Corrente;
        private int myServico_Layout_Versao = 0;
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Must not be null: ToString calls ToString on it before padding, so a null here throws a
        /// NullReferenceException while the record is built.
        /// </summary>
        private string myEmpresa_Inscricao_Numero = string.Empty;
        private string myEmpresa_Convenio_Numero = string.Empty;
        private string myEmpresa_Convenio_Codigo = string.Empty;
        private string myEmpresa_Convenio_Reservado = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;
        private string myEmpresa_Nome = string.Empty;
        private string myInformacao_01 = string.Empty;
        private string myEndereco_Empresa_Logradouro = string.Empty;
        private string myEndereco_Empresa_Numero = string.Empty;
        private string myEndereco_Empresa_Complemento = string.Empty;
        private string myEndereco_Empresa_Cidade = string.Empty;
        private string myEndereco_Empresa_Cep = string.Empty;
        private string myEndereco_Empresa_Complemento_Cep = string.Empty;
        private string myEndereco_Empresa_Estado = string.Empty;
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Written last, at 231 to 240, with a space as the pad character.
        /// </summary>
        private string myOcorrencia_Codigo_Retorno = string.Empty;
        #endregion

        #region Propriedades
        /// <summary>
        /// Plain accessors with no checks; a value longer or shorter than its field is fitted only
        /// when ToString runs.
        /// </summary>
        public string Servico_Tipo_Operacao { get => myServico_Tipo_Operacao; set => myServico_Tipo_Operacao = value; }
        public clsTipos_Enum.eTipo_Servico Servico_Tipo { get => myServico_Tipo; set => myServico_Tipo = value; }
        public clsTipos_Enum.eTipo_Forma_Lancamento Servico_Forma_Lacamento { get => myServico_Forma_Lacamento; set => myServico_Forma_Lacamento = value; }
        public int Servico_Layout_Versao { get => myServico_Layout_Versao; set => myServico_Layout_Versao = value; }
        public string CNAB_01 { get => myCNAB_01; set => myCNAB_01 = value; }
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get => myEmpresa_Inscricao_Tipo; set => myEmpresa_Inscricao_Tipo = value; }
        public string Empresa_Inscricao_Numero { get => myEmpresa_Inscricao_Numero; set => myEmpresa_Inscricao_Numero = value; }
        public string Empresa_Convenio_Numero { get => myEmpresa_Convenio_Numero; set => myEmpresa_Convenio_Numero = value; }
        public string Empresa_Convenio_Codigo { get => myEmpresa_Convenio_Codigo; set => myEmpresa_Convenio_Codigo = value; }
        public string Empresa_Convenio_Reservado { get => myEmpresa_Convenio_Reservado; set => myEmpresa_Convenio_Reservado = value; }
        public string Empresa_Convenio_Arquivo_Teste { get => myEmpresa_Convenio_Arquivo_Teste; set => myEmpresa_Convenio_Arquivo_Teste = value; }
        public string Empresa_CC_Agencia_Codigo { get => myEmpresa_CC_Agencia_Codigo; set => myEmpresa_CC_Agencia_Codigo = value; }
        public string Empresa_CC_Agencia_DV { get => myEmpresa_CC_Agencia_DV; set => myEmpresa_CC_Agencia_DV = value; }
        public string Empresa_CC_Conta_Numero { get => myEmpresa_CC_Conta_Numero; set => myEmpresa_CC_Conta_Numero = value; }
        public string Empresa_CC_Conta_DV { get => myEmpresa_CC_Conta_DV; set => myEmpresa_CC_Conta_DV = value; }
        public string Empresa_CC_DV { get => myEmpresa_CC_DV; set => myEmpresa_CC_DV = value; }
        public string Empresa_Nome { get => myEmpresa_Nome; set => myEmpresa_Nome = value; }
        public string Informacao_01 { get => myInformacao_01; set => myInformacao_01 = value; }
        public string Endereco_Empresa_Logradouro { get => myEndereco_Empresa_Logradouro; set => myEndereco_Empresa_Logradouro = value; }
        public string Endereco_Empresa_Numero { get => myEndereco_Empresa_Numero; set => myEndereco_Empresa_Numero = value; }
        public string Endereco_Empresa_Complemento { get => myEndereco_Empresa_Complemento; set => myEndereco_Empresa_Complemento = value; }
        public string Endereco_Empresa_Cidade { get => myEndereco_Empresa_Cidade; set => myEndereco_Empresa_Cidade = value; }
        public string Endereco_Empresa_Cep { get => myEndereco_Empresa_Cep; set => myEndereco_Empresa_Cep = value; }
        public string Endereco_Empresa_Complemento_Cep { get => myEndereco_Empresa_Complemento_Cep; set => myEndereco_Empresa_Complemento_Cep = value; }
        public string Endereco_Empresa_Estado { get => myEndereco_Empresa_Estado; set => myEndereco_Empresa_Estado = value; }
        public string CNAB_02 { get => myCNAB_02; set => myCNAB_02 = value; }
        public string Ocorrencia_Codigo_Retorno { get => myOcorrencia_Codigo_Retorno; set => myOcorrencia_Codigo_Retorno = value; }
        #endregion

        #region Metodos publicos
        /// <summary>
        /// Reads state only and can be called repeatedly. The result reflects the properties and
        /// inherited control fields at the moment of the call.
        /// </summary>
        public override string ToString()
        {
            string myRetorno = "";
            // Like the file header, the fields below add up to 240 characters. This record also
            // carries the service, entry method and address blocks.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0');
            // Record type at position 8, zero-filled like the bank code.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The operation type is a free single character, written as given.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            // Service type and entry method are written as the numeric enum values, zero-padded to
            // 2 digits.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Tipo).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Forma_Lacamento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The layout version is zero-padded to 3 digits; the default 0 is written as "000".
            myRetorno += Texto.Pegar_Numero_Largura_Fixa(myServico_Layout_Versao, 0, 3, '0');
            // CNAB_01 takes the single position 17, between the layout version and the
            // registration type.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1, ' ');
            // Registration type at position 18, as the enum's number. From here to position 102
            // the widths match the file header.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            // Unlike the file header, the branch and account below are not stripped to digits. Any
            // separators in the input take up positions.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero.ToString(), 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Agreement number at 33 to 41 and its code at 42 to 45, both zero-filled on the left.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Numero, 9, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo, 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado, 5, ' ');
            // Positions 51 to 52; the branch starts at 53.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // The three check digits, at 58, 71 and 72, each get '0' as the pad character.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1, '0');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_Numero, 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1, '0');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            // Company name at 73 to 102, space-padded.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            // A 40-character free message at 103 to 142, the widest field in this record.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myInformacao_01, 40, ' ');
            // Street at 143 to 172, space-padded, followed by the number at 173 to 177.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Logradouro, 30, ' ');
            // The street number is a 5-character zero-padded field, so it must be numeric to keep
            // the layout.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Numero, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // Complement at 178 to 192 and city at 193 to 212, both space-padded.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento, 15, ' ');
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cidade, 20, ' ');
            // The postal code is split into a 5-digit base and a 3-digit suffix, kept in two
            // separate properties.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cep, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento_Cep, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            // State at 221 to 222, space-padded, after the postal code at 213 to 220.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Estado, 2, ' ');
            // Positions 223 to 230, leaving the last 10 for the occurrence codes.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 8, ' ');
            // Return occurrence codes, 10 characters, blank-filled when empty in a remittance.
            myRetorno += Texto.Pegar_Texto_Largura_Fixa(myOcorrencia_Codigo_Retorno, 10, ' ');
            // Accents are removed after the record is assembled, so any text with diacritics still
            // takes one position per character.
            return Texto.Remover_Acentos(myRetorno);
        }
        #endregion
    }
}
