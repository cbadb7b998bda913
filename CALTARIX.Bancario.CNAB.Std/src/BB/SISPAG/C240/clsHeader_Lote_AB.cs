/*
 * Builds one 240-column batch header line from private fields, each behind a plain get/set
 * property with no validation. ToString reads the control values inherited from clsControle and
 * then these fields. It fits each value to its width, joins them in column order and removes
 * accents from the assembled text. Defaults on every field let an untouched instance render a full
 * line.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// Batch header line. It shares the 8 control columns and columns 17-102 with the file header.
    /// It replaces the bank name and file-control block with a message field and address fields,
    /// and its widths also sum to 240.
    /// </summary>
    public class clsHeader_Lote_AB : clsControle
    {
        #region "Atributos"
        /// <summary>
        /// One column, 9, written as given with the default fill.
        /// </summary>
        private string myServico_Tipo_Operacao = string.Empty;
        /// <summary>
        /// Defaults to Pagamento_Salario. Its numeric value is zero-filled into columns 10-11 with
        /// the Direito side option, so a single-digit member still gives two characters.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Servico myServico_Tipo = 
            Std.clsTipos_Enum.eTipo_Servico.Pagamento_Salario;
        /// <summary>
        /// Defaults to Conta_Corrente and is written like the service type, as a two-column numeric
        /// value in 12-13.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Forma_Lancamento myServico_Forma_Lacamento =
            Std.clsTipos_Enum.eTipo_Forma_Lancamento.Conta_Corrente;
        /// <summary>
        /// Written as a 3-digit zero-filled number, so 0 gives 000 and values above 999 do not fit.
        /// </summary>
        private int myServico_Layout_Versao;

        /// <summary>
        /// Only one column here (17), space-filled. The file header's CNAB_01 spans nine columns.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ, and the member's numeric value takes column 18, as in the file header.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo =
            Std.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Zero-filled to 14 columns with the Direito side option, while the file header pads the
        /// same field with the default side. Values that are not 14 digits may therefore line up
        /// differently in the two lines.
        /// </summary>
        private string myEmpresa_Inscricao_Numero = string.Empty;
        /// <summary>
        /// Fills the same 9 columns (33-41) as the file header's Empresa_Convenio, with the same
        /// fill and side. Both must be set to keep the two lines in agreement.
        /// </summary>
        private string myEmpresa_Convenio_Numero = string.Empty;
        private string myEmpresa_Convenio_Codigo = string.Empty;
        private string myEmpresa_Convenio_Reservado = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;

        /// <summary>
        /// Same widths and order as the file header's account block (53-72), but with no
        /// Pegar_Numeros step. Any separator left in the agency or account text is padded along
        /// with it.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;

        /// <summary>
        /// Thirty space-filled columns, 73-102, the last span shared with the file header. From
        /// column 103 onward the two lines differ.
        /// </summary>
        private string myEmpresa_Nome = string.Empty;
        /// <summary>
        /// Forty space-filled columns, 103-142. In the file header this span holds the bank name
        /// and CNAB_02.
        /// </summary>
        private string myInformacao_01 = string.Empty;
        /// <summary>
        /// Street, 30 space-filled columns (143-172).
        /// </summary>
        private string myEndereco_Empresa_Logradouro = string.Empty;
        /// <summary>
        /// Zero-filled to five columns with the Direito side option, unlike the space-filled
        /// address text around it. It should carry digits only.
        /// </summary>
        private string myEndereco_Empresa_Numero = string.Empty;
        /// <summary>
        /// Complement (15 columns) and city (20 columns) are both space-filled, so empty values
        /// write blanks.
        /// </summary>
        private string myEndereco_Empresa_Complemento = string.Empty;
        private string myEndereco_Empresa_Cidade = string.Empty;
        /// <summary>
        /// The CEP is split into a 5-column part and a 3-column part. Each part is zero-filled on
        /// its own, so pass the two pieces separately, not the whole code in one field.
        /// </summary>
        private string myEndereco_Empresa_Cep = string.Empty;
        /// <summary>
        /// Three columns, zero-filled. Together with the 5-column part above it, this makes up
        /// columns 213-220.
        /// </summary>
        private string myEndereco_Empresa_Complemento_Cep = string.Empty;
        /// <summary>
        /// Two space-filled columns, 221-222.
        /// </summary>
        private string myEndereco_Empresa_Estado = string.Empty;

        /// <summary>
        /// Eight space-filled columns, 223-230. The file header's CNAB_02 has ten.
        /// </summary>
        private string myCNAB_02 = string.Empty;

        /// <summary>
        /// Ten columns, 231-240, space-filled. The file header fills its own occurrence field with
        /// zeros.
        /// </summary>
        private string myOcorrencia_Codigo_Retorno = string.Empty;
        #endregion

        #region "Propriedades"
        /// <summary>
        /// Each property only stores and returns its field. No width, range or content check runs
        /// until ToString.
        /// </summary>
        public string Servico_Tipo_Operacao
        {
            get { return myServico_Tipo_Operacao; }
            set { myServico_Tipo_Operacao = value; }
        }
        public CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Servico Servico_Tipo
        {
            get { return myServico_Tipo; }
            set { myServico_Tipo = value; }
        }
        /// <summary>
        /// Any member can be assigned, but only values from 0 to 99 fit the two columns it gets in
        /// ToString.
        /// </summary>
        public CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Forma_Lancamento Servico_Forma_Lacamento
        {
            get { return myServico_Forma_Lacamento; }
            set { myServico_Forma_Lacamento = value; }
        }
        /// <summary>
        /// Any int is accepted. Negatives or values above 999 are not rejected here and reach
        /// Pegar_Numero_Largura_Fixa unchanged.
        /// </summary>
        public int Servico_Layout_Versao
        {
            get { return myServico_Layout_Versao; }
            set { myServico_Layout_Versao = value; }
        }

        public string CNAB_01
        {
            get { return myCNAB_01; }
            set { myCNAB_01 = value; }
        }
        public CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Inscricao_Empresa Empresa_Inscricao_Tipo
        {
            get { return myEmpresa_Inscricao_Tipo; }
            set { myEmpresa_Inscricao_Tipo = value; }
        }
        public string Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public string Empresa_Convenio_Numero
        {
            get { return myEmpresa_Convenio_Numero; }
            set { myEmpresa_Convenio_Numero = value; }
        }
        public string Empresa_Convenio_Codigo
        {
            get { return myEmpresa_Convenio_Codigo; }
            set { myEmpresa_Convenio_Codigo = value; }
        }
        public string Empresa_Convenio_Reservado
        {
            get { return myEmpresa_Convenio_Reservado; }
            set { myEmpresa_Convenio_Reservado = value; }
        }
        public string Empresa_Convenio_Arquivo_Teste
        {
            get { return myEmpresa_Convenio_Arquivo_Teste; }
            set { myEmpresa_Convenio_Arquivo_Teste = value; }
        }
        public string Empresa_CC_Agencia_Codigo
        {
            get { return myEmpresa_CC_Agencia_Codigo; }
            set { myEmpresa_CC_Agencia_Codigo = value; }
        }
        public string Empresa_CC_Agencia_DV
        {
            get { return myEmpresa_CC_Agencia_DV; }
            set { myEmpresa_CC_Agencia_DV = value; }
        }
        public string Empresa_CC_Conta_Numero
        {
            get { return myEmpresa_CC_Conta_Numero; }
            set { myEmpresa_CC_Conta_Numero = value; }
        }
        public string Empresa_CC_Conta_DV
        {
            get { return myEmpresa_CC_Conta_DV; }
            set { myEmpresa_CC_Conta_DV = value; }
        }
        public string Empresa_CC_DV
        {
            get { return myEmpresa_CC_DV; }
            set { myEmpresa_CC_DV = value; }
        }
        public string Empresa_Nome
        {
            get { return myEmpresa_Nome; }
            set { myEmpresa_Nome = value; }
        }
        public string Informacao_01
        {
            get { return myInformacao_01; }
            set { myInformacao_01 = value; }
        }
        public string Endereco_Empresa_Logradouro
        {
            get { return myEndereco_Empresa_Logradouro; }
            set { myEndereco_Empresa_Logradouro = value; }
        }
        public string Endereco_Empresa_Numero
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
        /// <summary>
        /// Give only the first five digits of the CEP here. The last three go in
        /// Endereco_Empresa_Complemento_Cep.
        /// </summary>
        public string Endereco_Empresa_Cep
        {
            get { return myEndereco_Empresa_Cep; }
            set { myEndereco_Empresa_Cep = value; }
        }
        public string Endereco_Empresa_Complemento_Cep
        {
            get { return myEndereco_Empresa_Complemento_Cep; }
            set { myEndereco_Empresa_Complemento_Cep = value; }
        }
        public string Endereco_Empresa_Estado
        {
            get { return myEndereco_Empresa_Estado; }
            set { myEndereco_Empresa_Estado = value; }
        }
        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }
        /// <summary>
        /// Last field of the line. An empty value writes ten blanks, not zeros.
        /// </summary>
        public string Ocorrencia_Codigo_Retorno
        {
            get { return myOcorrencia_Codigo_Retorno; }
            set { myOcorrencia_Codigo_Retorno = value; }
        }
        #endregion

        #region "Metodos"
        /// <summary>
        /// Columns: control 1-8, operation type 9, service type 10-11, entry form 12-13, layout
        /// version 14-16, CNAB_01 17, registration type 18, registration number 19-32, agreement
        /// fields 33-52, agency and account 53-72, company name 73-102, message 103-142, street
        /// 143-172, street number 173-177, complement 178-192, city 193-212, CEP 213-220, state
        /// 221-222, CNAB_02 223-230, occurrence 231-240.
        /// </summary>
        public override string ToString()
        {
            // Service type and entry form write the enum's numeric value in 2 columns, so their
            // members must stay within 0 to 99. Agency and account are padded as given, without
            // the Pegar_Numeros step used in the file header. The street number is zero-filled,
            // while the other address text is space-filled. Accent removal runs last, over the
            // whole line.
            return Texto.Remover_Acentos
                (
                    string.Empty
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)

                    + Texto.Pegar_Texto_Largura_Fixa(myServico_Tipo_Operacao, 1)
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Tipo).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myServico_Forma_Lacamento).ToString(), 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Numero_Largura_Fixa(myServico_Layout_Versao, 0, 3, '0')

                    + Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 1, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero.ToString(), 14, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Numero, 9, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo, 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado, 5, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ')

                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_Codigo, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_Numero, 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0')

                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myInformacao_01, 40, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Logradouro, 30, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Numero, 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento, 15, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cidade, 20, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Cep, 5, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Complemento_Cep, 3, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(myEndereco_Empresa_Estado, 2, ' ')

                    + Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 8, ' ')

                    + Texto.Pegar_Texto_Largura_Fixa(myOcorrencia_Codigo_Retorno, 10, ' ')
                );
        }
        #endregion
    }
}
