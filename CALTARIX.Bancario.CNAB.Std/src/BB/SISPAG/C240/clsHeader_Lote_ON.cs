/*
 * Builds one fixed-width text line for a batch header from values held in fields. Callers set the
 * properties and the Controle_ members inherited from clsControle, then call ToString. ToString
 * reads every field in a fixed order and fits each one to its column width. Several values are
 * constants with getters only, so every record carries the same operation letter, payment type,
 * agreement code and trailing digit. Nothing is checked when a property is set, so widths and
 * content are settled only when ToString runs.
 */
namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    public class clsHeader_Lote_ON : clsControle
    {
        /// <summary>
        /// Written in one column, placed right after the batch layout number. It is passed to the
        /// width helper without fill or side arguments.
        /// </summary>
        string myCNAB = string.Empty;
        /// <summary>
        /// Appended as-is with no width call, so it must stay exactly one character or every later
        /// column shifts.
        /// </summary>
        private const string myServico_Tipo_Operacao = "C";
        /// <summary>
        /// Written through int.ToString with no padding, so 98 gives the two characters "98". A
        /// value with a different digit count would move every column after it.
        /// </summary>
        private const int myServico_Tipo_Pagamento = 98;
        /// <summary>
        /// The enum's integer value is written, not its name, in two columns with '0' fill on the
        /// Esquerda side.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_ON_Forma_Pagamento myServico_Forma_Pagamento;
        /// <summary>
        /// Takes three columns, with '0' fill on the Esquerda side like the other numeric fields.
        /// </summary>
        private int myServico_Layout_Lote;
        /// <summary>
        /// Only its integer value is written, and it takes a single column.
        /// </summary>
        private clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo;
        /// <summary>
        /// Takes fourteen columns on the Esquerda side, directly after the one-column inscription
        /// type.
        /// </summary>
        private int myEmpresa_Inscricao_Numero;
        /// <summary>
        /// Takes nine columns, followed by the four-column fixed code.
        /// </summary>
        private int myEmpresa_Convenio_Numero_Convenio;
        /// <summary>
        /// Fixed at 126 and written in four columns, so every header carries the same code.
        /// Empresa_Convenio_Codigo exposes it read-only.
        /// </summary>
        private const int myEmpresa_Convenio_Codigo = 126;
        /// <summary>
        /// Takes five text columns. The empty default is written as five fill spaces.
        /// </summary>
        string myEmpresa_Convenio_Reservado_Banco = string.Empty;
        /// <summary>
        /// Takes two text columns directly after the reserved field. It is empty by default, so it
        /// is written as spaces unless a caller sets it.
        /// </summary>
        string myEmpresa_Convenio_Arquivo_Teste = string.Empty;
        /// <summary>
        /// Takes five numeric columns, followed by the one-column agency digit in the next field.
        /// </summary>
        private int myEmpresa_Conta_Corrente_Agencia_Codigo;
        string myEmpresa_Conta_Corrente_Agencia_DV = string.Empty;
        /// <summary>
        /// Takes twelve numeric columns, followed by the one-column account digit.
        /// </summary>
        private int myEmpresa_Conta_Corrente_Conta_Numero;
        /// <summary>
        /// Written in one column, space-filled when empty.
        /// </summary>
        string myEmpresa_Conta_Corrente_Conta_DV = string.Empty;
        /// <summary>
        /// Appended raw as "0" right after the account digit, so it always adds one character.
        /// Empresa_Conta_Corrente_DV exposes it read-only.
        /// </summary>
        private const int myEmpresa_Conta_Corrente_DV = 0;
        /// <summary>
        /// Takes thirty text columns. Accented letters are removed only after the whole record has
        /// been joined, not when the value is set.
        /// </summary>
        string myEmpresa_Nome = string.Empty;
        /// <summary>
        /// Takes forty text columns, the widest single field in the record.
        /// </summary>
        string myInformacao_1 = string.Empty;
        string myEndereco_Empresa_Logradouro = string.Empty;
        /// <summary>
        /// Takes five numeric columns, between the thirty-column street and the fifteen-column
        /// complement.
        /// </summary>
        private int myEndereco_Empresa_Numero;
        string myEndereco_Empresa_Complemento = string.Empty;
        string myEndereco_Empresa_Cidade = string.Empty;
        /// <summary>
        /// The postal code is split across two fields. This int takes five numeric columns and
        /// Endereco_Empresa_Complemento_CEP takes the next three text columns.
        /// </summary>
        private int myEndereco_Empresa_CEP;
        string myEndereco_Empresa_Complemento_CEP = string.Empty;
        /// <summary>
        /// Takes two text columns, right after the three-column postal suffix.
        /// </summary>
        string myEndereco_Empresa_UF = string.Empty;
        /// <summary>
        /// Takes eight text columns, just before Ocorrencias.
        /// </summary>
        string myCNAB_2 = string.Empty;
        /// <summary>
        /// Takes the last ten columns. It uses the same helper overload as Controle_Registro and
        /// myCNAB, with no fill or side argument.
        /// </summary>
        string myOcorrencias = string.Empty;

        public clsHeader_Lote_ON() : base() { }

        /// <summary>
        /// Getters with no setters expose the constants, so these values cannot be changed per
        /// instance.
        /// </summary>
        public string Servico_Tipo_Operacao
        {
            get { return myServico_Tipo_Operacao; }
        }
        public int Servico_Tipo_Pagamento
        {
            get { return myServico_Tipo_Pagamento; }
        }
        public clsTipos_Enum.eHeader_Lote_ON_Forma_Pagamento Servico_Forma_Pagamento
        {
            get { return myServico_Forma_Pagamento; }
            set { myServico_Forma_Pagamento = value; }
        }
        public int Servico_Layout_Lote
        {
            get { return myServico_Layout_Lote; }
            set { myServico_Layout_Lote = value; }
        }
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
        public clsTipos_Enum.eHeader_Lote_J_Tipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }
        public int Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public int Empresa_Convenio_Numero_Convenio
        {
            get { return myEmpresa_Convenio_Numero_Convenio; }
            set { myEmpresa_Convenio_Numero_Convenio = value; }
        }
        public int Empresa_Convenio_Codigo
        {
            get { return myEmpresa_Convenio_Codigo; }
        }
        public string Empresa_Convenio_Reservado_Banco
        {
            get { return myEmpresa_Convenio_Reservado_Banco; }
            set { myEmpresa_Convenio_Reservado_Banco = value; }
        }
        public string Empresa_Convenio_Arquivo_Teste
        {
            get { return myEmpresa_Convenio_Arquivo_Teste; }
            set { myEmpresa_Convenio_Arquivo_Teste = value; }
        }
        public int Empresa_Conta_Corrente_Agencia_Codigo
        {
            get { return myEmpresa_Conta_Corrente_Agencia_Codigo; }
            set { myEmpresa_Conta_Corrente_Agencia_Codigo = value; }
        }
        public string Empresa_Conta_Corrente_Agencia_DV
        {
            get { return myEmpresa_Conta_Corrente_Agencia_DV; }
            set { myEmpresa_Conta_Corrente_Agencia_DV = value; }
        }
        public int Empresa_Conta_Corrente_Conta_Numero
        {
            get { return myEmpresa_Conta_Corrente_Conta_Numero; }
            set { myEmpresa_Conta_Corrente_Conta_Numero = value; }
        }
        public string Empresa_Conta_Corrente_Conta_DV
        {
            get { return myEmpresa_Conta_Corrente_Conta_DV; }
            set { myEmpresa_Conta_Corrente_Conta_DV = value; }
        }
        public int Empresa_Conta_Corrente_DV
        {
            get { return myEmpresa_Conta_Corrente_DV; }
        }
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }
        public string Informacao_1
        {
            get { return myInformacao_1; }
            set { myInformacao_1 = value; }
        }
        public string Endereco_Empresa_Logradouro
        {
            get { return myEndereco_Empresa_Logradouro; }
            set { myEndereco_Empresa_Logradouro = value; }
        }
        public int Endereco_Empresa_Numero
        {
            get { return myEndereco_Empresa_Numero; }
            set { myEndereco_Empresa_Numero = value; }
        }
        public string Endereco_Empresa_Complemento
        {
            get { return myEndereco_Empresa_Complemento; }
            set { myEndereco_Empresa_Complemento = value; }
        }
        public string Endereco_Empresa_Cidade
        {
            get { return myEndereco_Empresa_Cidade; }
            set { myEndereco_Empresa_Cidade = value; }
        }
        public int Endereco_Empresa_CEP
        {
            get { return myEndereco_Empresa_CEP; }
            set { myEndereco_Empresa_CEP = value; }
        }
        public string Endereco_Empresa_Complemento_CEP
        {
            get { return myEndereco_Empresa_Complemento_CEP; }
            set { myEndereco_Empresa_Complemento_CEP = value; }
        }
        public string Endereco_Empresa_UF
        {
            get { return myEndereco_Empresa_UF; }
            set { myEndereco_Empresa_UF = value; }
        }
        public string CNAB_2
        {
            get { return myCNAB_2; }
            set { myCNAB_2 = value; }
        }
        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }
        /// <summary>
        /// Builds the whole record in one expression, then strips accents from the finished string.
        /// Numbers use '0' as the fill character and text uses ' ', each with the width passed
        /// beside it. The checked value, the fixed "C", the "98" and the trailing "0" go in without a
        /// width helper.
        /// </summary>
        public override string ToString()
        {
            // The operands run in record order. The widths passed, plus the unpadded "C", "98" and
            // "0" (1 + 2 + 1), add up to 240, so inserting or resizing any field shifts everything
            // after it. Controle_Lote goes through Pegar_Numero_Largura_Fixa with 0 as its second
            // argument and four '0'-filled columns.
            return CALTARIX.Funcoes.Texto.Remover_Acentos("" +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Codigo_BB, 3) +
                CALTARIX.Funcoes.Texto.Pegar_Numero_Largura_Fixa(this.Controle_Lote, 0, 4, '0') +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(this.Controle_Registro, 1) +
                Servico_Tipo_Operacao +
                myServico_Tipo_Pagamento.ToString() +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Forma_Pagamento).ToString(), 2, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myServico_Layout_Lote.ToString(), 3, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB, 1) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero.ToString(), 14, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Numero_Convenio.ToString(), 9, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo.ToString(), 4, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado_Banco, 5, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Agencia_Codigo.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Agencia_DV, 1, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Conta_Numero.ToString(), 12, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Conta_Corrente_Conta_DV, 1, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                myEmpresa_Conta_Corrente_DV.ToString() +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myInformacao_1, 40, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Logradouro, 30, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Numero.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento, 15, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cidade, 20, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_CEP.ToString(), 5, '0', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Esquerda) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento_CEP, 3, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_UF, 2, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita) +
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myCNAB_2, 8, ' ', CALTARIX.Funcoes.Texto.ePegar_Texto_Largura_Fixa_Lado.Direita)+
                CALTARIX.Funcoes.Texto.Pegar_Texto_Largura_Fixa(myOcorrencias, 10)

                );
            }
    }
    
}
