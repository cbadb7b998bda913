/*
 * Builds one fixed-width text line for a payment batch header from values held in its properties.
 * Callers set the properties, which store values without any checks, and then call ToString.
 * ToString joins the control fields inherited from clsControle and this class's fields in a fixed
 * order, fitting each one to a width with Pegar_Texto_Largura_Fixa or Pegar_Numero_Largura_Fixa.
 * The requested widths add up to 240 characters, and the joined string goes through
 * Remover_Acentos before it is returned.
 */
using static CALTARIX.Std.Funcoes.Textos;

namespace CALTARIX.Bancario.CNAB.BB.SISPAG.C240
{
    /// <summary>
    /// ToString also reads the bank code, batch number and record type from clsControle, so those
    /// must be set on the same instance before the line is rendered.
    /// </summary>
    public class clsHeader_Lote_AB : clsControle
    {
        private string myServico_Tipo_Operacao = string.Empty;
        /// <summary>
        /// Enum fields start at Pagamento_Salario, Conta_Corrente and CNPJ, so an instance left
        /// untouched still renders numeric codes in those slots rather than blanks.
        /// </summary>
        private clsTipos_Enum.eTipo_Servico myServico_Tipo = clsTipos_Enum.eTipo_Servico.Pagamento_Salario;
        private clsTipos_Enum.eTipo_Forma_Lancamento myServico_Forma_Lacamento = clsTipos_Enum.eTipo_Forma_Lancamento.Conta_Corrente;
        private int myServico_Layout_Versao = 0;
        private string myCNAB_01 = string.Empty;
        private clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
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
        private string myOcorrencia_Codigo_Retorno = string.Empty;

        /// <summary>
        /// Does no setup: every field keeps its initializer value, with strings empty, the layout
        /// version 0 and the enums at the defaults above.
        /// </summary>
        public clsHeader_Lote_AB()
        {
        }

        /// <summary>
        /// Each property is a plain get/set pair with no trimming or validation; width, fill and
        /// accent handling happen only when ToString renders the line.
        /// </summary>
        public string Servico_Tipo_Operacao { get { return this.myServico_Tipo_Operacao; } set { this.myServico_Tipo_Operacao = value; } }
        public clsTipos_Enum.eTipo_Servico Servico_Tipo { get { return this.myServico_Tipo; } set { this.myServico_Tipo = value; } }
        public clsTipos_Enum.eTipo_Forma_Lancamento Servico_Forma_Lacamento { get { return this.myServico_Forma_Lacamento; } set { this.myServico_Forma_Lacamento = value; } }
        public int Servico_Layout_Versao { get { return this.myServico_Layout_Versao; } set { this.myServico_Layout_Versao = value; } }
        public string CNAB_01 { get { return this.myCNAB_01; } set { this.myCNAB_01 = value; } }
        public clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo { get { return this.myEmpresa_Inscricao_Tipo; } set { this.myEmpresa_Inscricao_Tipo = value; } }
        public string Empresa_Inscricao_Numero { get { return this.myEmpresa_Inscricao_Numero; } set { this.myEmpresa_Inscricao_Numero = value; } }
        public string Empresa_Convenio_Numero { get { return this.myEmpresa_Convenio_Numero; } set { this.myEmpresa_Convenio_Numero = value; } }
        public string Empresa_Convenio_Codigo { get { return this.myEmpresa_Convenio_Codigo; } set { this.myEmpresa_Convenio_Codigo = value; } }
        public string Empresa_Convenio_Reservado { get { return this.myEmpresa_Convenio_Reservado; } set { this.myEmpresa_Convenio_Reservado = value; } }
        public string Empresa_Convenio_Arquivo_Teste { get { return this.myEmpresa_Convenio_Arquivo_Teste; } set { this.myEmpresa_Convenio_Arquivo_Teste = value; } }
        public string Empresa_CC_Agencia_Codigo { get { return this.myEmpresa_CC_Agencia_Codigo; } set { this.myEmpresa_CC_Agencia_Codigo = value; } }
        public string Empresa_CC_Agencia_DV { get { return this.myEmpresa_CC_Agencia_DV; } set { this.myEmpresa_CC_Agencia_DV = value; } }
        public string Empresa_CC_Conta_Numero { get { return this.myEmpresa_CC_Conta_Numero; } set { this.myEmpresa_CC_Conta_Numero = value; } }
        public string Empresa_CC_Conta_DV { get { return this.myEmpresa_CC_Conta_DV; } set { this.myEmpresa_CC_Conta_DV = value; } }
        public string Empresa_CC_DV { get { return this.myEmpresa_CC_DV; } set { this.myEmpresa_CC_DV = value; } }
        public string Empresa_Nome { get { return this.myEmpresa_Nome; } set { this.myEmpresa_Nome = value; } }
        public string Informacao_01 { get { return this.myInformacao_01; } set { this.myInformacao_01 = value; } }
        public string Endereco_Empresa_Logradouro { get { return this.myEndereco_Empresa_Logradouro; } set { this.myEndereco_Empresa_Logradouro = value; } }
        public string Endereco_Empresa_Numero { get { return this.myEndereco_Empresa_Numero; } set { this.myEndereco_Empresa_Numero = value; } }
        public string Endereco_Empresa_Complemento { get { return this.myEndereco_Empresa_Complemento; } set { this.myEndereco_Empresa_Complemento = value; } }
        public string Endereco_Empresa_Cidade { get { return this.myEndereco_Empresa_Cidade; } set { this.myEndereco_Empresa_Cidade = value; } }
        public string Endereco_Empresa_Cep { get { return this.myEndereco_Empresa_Cep; } set { this.myEndereco_Empresa_Cep = value; } }
        public string Endereco_Empresa_Complemento_Cep { get { return this.myEndereco_Empresa_Complemento_Cep; } set { this.myEndereco_Empresa_Complemento_Cep = value; } }
        public string Endereco_Empresa_Estado { get { return this.myEndereco_Empresa_Estado; } set { this.myEndereco_Empresa_Estado = value; } }
        public string CNAB_02 { get { return this.myCNAB_02; } set { this.myCNAB_02 = value; } }
        public string Ocorrencia_Codigo_Retorno { get { return this.myOcorrencia_Codigo_Retorno; } set { this.myOcorrencia_Codigo_Retorno = value; } }

        /// <summary>
        /// Appends thirty fields in a fixed order, so a field's position is the sum of the widths
        /// before it: the company registration number comes after 3+4+1+1+2+2+3+1+1 = 18 characters
        /// and starts at position 19. Adding, removing or resizing any call shifts every later
        /// field.
        /// </summary>
        public override string ToString()
        {
            var vRetorno = "";

            // The bank code is fitted to 3 characters with '0' on the Esquerda side, and the batch
            // number to 4 with '0'.
            vRetorno += Pegar_Texto_Largura_Fixa(this.Controle_Codigo_BB, 3, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0');
            vRetorno += Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1);
            // The enum is cast to its integer and turned into text, so the line carries the
            // numeric value and not the member name: a value of 1 becomes "1" and is then fitted
            // to 2 characters with '0' on the Esquerda side.
            vRetorno += Pegar_Texto_Largura_Fixa(((int)myServico_Tipo).ToString(), 2, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(((int)myServico_Forma_Lacamento).ToString(), 2, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Numero_Largura_Fixa(myServico_Layout_Versao, 0, 3, '0');
            vRetorno += Pegar_Texto_Largura_Fixa(myCNAB_01, 1, ' ');
            vRetorno += Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1);
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero.ToString(), 14, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Numero, 9, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo, 4, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado, 5, ' ');
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ');
            // Unlike clsHeader_Lote_Deposito_Judicial, the agency and account values are not
            // passed through Pegar_Numeros first, so they are fitted exactly as stored.
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1, '0');
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_Numero, 12, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1, '0');
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0');
            // The name and free-text slots use space fill with no side argument; at 30 and 40
            // characters they take up 70 of the 240 positions.
            vRetorno += Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ');
            vRetorno += Pegar_Texto_Largura_Fixa(myInformacao_01, 40, ' ');
            vRetorno += Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Logradouro, 30, ' ');
            // The address number and both postal-code parts use '0' on the Esquerda side, while
            // street, complement, city and state use spaces. The postal code is split into a
            // 5-character slot and a 3-character slot, so the two properties must hold those parts
            // separately.
            vRetorno += Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Numero, 5, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento, 15, ' ');
            vRetorno += Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cidade, 20, ' ');
            vRetorno += Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cep, 5, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento_Cep, 3, '0', ePegar_Texto_Largura_Fixa_Lado.Esquerda);
            vRetorno += Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Estado, 2, ' ');
            // CNAB_02 (8 characters) and the return occurrence code (10 characters) fill positions
            // 223 to 240, which end the line.
            vRetorno += Pegar_Texto_Largura_Fixa(myCNAB_02, 8, ' ');
            vRetorno += Pegar_Texto_Largura_Fixa(myOcorrencia_Codigo_Retorno, 10, ' ');

            // Remover_Acentos is applied once to the whole joined line rather than to each field,
            // so accented input in any text property is handled in this one step.
            return Remover_Acentos(vRetorno);
        }

    }

}
