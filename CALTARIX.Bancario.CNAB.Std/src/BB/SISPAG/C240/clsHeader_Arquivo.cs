/*
 * Builds one 240-column file header line from a set of private fields, each behind a plain get/set
 * property. Every field starts at a default, so an untouched instance still renders a full line.
 * ToString takes the three control values from members inherited from clsControle and the rest
 * from this class. It pads or fills each value to its width, joins them in column order and
 * removes accents from the result. Nothing is checked when a property is set; widths are applied
 * only when the line is built.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.BB.SISPAG.C240
{
    /// <summary>
    /// File header line. The widths in ToString sum to 240, so a width change in one field must be
    /// balanced elsewhere to keep the line at 240 columns.
    /// </summary>
    public class clsHeader_Arquivo : clsControle
    {
        #region "Atributos"
        /// <summary>
        /// Filler for columns 9-17. It is space-filled, so leaving it empty writes nine blanks. The
        /// batch header gives its CNAB_01 only one column.
        /// </summary>
        private string myCNAB_01 = string.Empty;
        /// <summary>
        /// Defaults to CNPJ. Column 18 gets the member's numeric value, not its name.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Inscricao_Empresa myEmpresa_Inscricao_Tipo = 
            Std.clsTipos_Enum.eTipo_Inscricao_Empresa.CNPJ;
        /// <summary>
        /// Zero-filled to 14 columns with the default side, while the batch header passes the
        /// Direito side for the same field. Unlike agency and account, it is not run through
        /// Pegar_Numeros first.
        /// </summary>
        private string myEmpresa_Inscricao_Numero = string.Empty;
        /// <summary>
        /// First of four agreement parts in columns 33-52. This 9-column number and the 4-column
        /// code after it are zero-filled with the Direito side option. The reserved part (5
        /// columns) and the test flag (2 columns) are space-filled.
        /// </summary>
        private string myEmpresa_Convenio = string.Empty;
        private string myEmpresa_Convenio_Codigo = string.Empty;
        private string myEmpresa_Convenio_Reservado = string.Empty;
        private string myEmpresa_Convenio_Arquivo_Teste = string.Empty;

        /// <summary>
        /// Agency code and account number are run through Pegar_Numeros and then zero-filled with
        /// the Direito side option. The three check-digit fields get one column each and are
        /// zero-filled with the default side.
        /// </summary>
        private string myEmpresa_CC_Agencia_Codigo = string.Empty;
        private string myEmpresa_CC_Agencia_DV = string.Empty;
        private string myEmpresa_CC_Conta_Numero = string.Empty;
        private string myEmpresa_CC_Conta_DV = string.Empty;
        private string myEmpresa_CC_DV = string.Empty;

        /// <summary>
        /// The company name (73-102) and the bank name (103-132) are 30 space-filled columns each.
        /// In the batch header, column 73 onward holds the name and then a 40-column message in
        /// place of the bank name and CNAB_02.
        /// </summary>
        private string myEmpresa_Nome = string.Empty;
        private string myBanco_Nome = string.Empty;
        /// <summary>
        /// Ten space-filled columns, 133-142, closing the span that the batch header uses for its
        /// message field.
        /// </summary>
        private string myCNAB_02 = string.Empty;
        /// <summary>
        /// Defaults to Arquivo_Remessa. Like the registration type, its numeric value goes into one
        /// column, here zero-filled.
        /// </summary>
        private CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Arquivo myArquivo_Codigo = 
            Std.clsTipos_Enum.eTipo_Arquivo.Arquivo_Remessa;
        /// <summary>
        /// Both fields start at MinValue. Left unset, the date writes as 01010001 and the time as
        /// 000000, so the line keeps its full width instead of failing.
        /// </summary>
        private System.DateTime myArquivo_Data_Geracao = System.DateTime.MinValue;
        /// <summary>
        /// Only the time of day of this value is written, and only the calendar date of the field
        /// above. The same DateTime can therefore be given to both. A time of 14:05:09 writes as
        /// 140509.
        /// </summary>
        private System.DateTime myArquivo_Hora_Geracao = System.DateTime.MinValue;
        /// <summary>
        /// Written in 6 columns, so the usable range is 0 to 999999.
        /// </summary>
        private int myArquivo_Numero_Sequencial;
        /// <summary>
        /// Held as text, not as a number, so it is zero-filled with the Direito side option like
        /// the other code fields. The default "000" already fills all three columns.
        /// </summary>
        private string myArquivo_Layout = "000";
        /// <summary>
        /// Written in 5 columns, so the usable range is 0 to 99999.
        /// </summary>
        private int myArquivo_Desnsidade = 0;
        /// <summary>
        /// Bank and company reserved areas are 20 space-filled columns each, so the empty defaults
        /// write blanks. The 11 columns of Brancos that follow behave the same way.
        /// </summary>
        private string myReservado_Banco = string.Empty;
        private string myReservado_Empresa = string.Empty;
        private string myBrancos = string.Empty;
        /// <summary>
        /// Identification is space-filled. The VANS control and service fields after it are
        /// zero-filled with the Direito side option, so an empty VANS or service writes zeros, not
        /// blanks.
        /// </summary>
        private string myIdentificacao = string.Empty;
        private string myControle_Vans = string.Empty;
        private string myServico = string.Empty;
        /// <summary>
        /// Zero-filled to ten columns here. The batch header fills its occurrence field with
        /// spaces, so an empty value writes differently in the two lines.
        /// </summary>
        private string myOcorrencia = string.Empty;
        #endregion

        #region "Propriedades"
        /// <summary>
        /// Each property only stores and returns its field. Trimming, width and content checks
        /// never happen on set, so a bad value shows up only in the text ToString returns.
        /// </summary>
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
        public string  Empresa_Inscricao_Numero
        {
            get { return myEmpresa_Inscricao_Numero; }
            set { myEmpresa_Inscricao_Numero = value; }
        }
        public string Empresa_Convenio
        {
            get { return myEmpresa_Convenio; }
            set { myEmpresa_Convenio = value; }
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
        public string Banco_Nome
        {
            get { return myBanco_Nome; }
            set { myBanco_Nome = value; }
        }
        public string CNAB_02
        {
            get { return myCNAB_02; }
            set { myCNAB_02 = value; }
        }
        public CALTARIX.Bancario.CNAB.Std.clsTipos_Enum.eTipo_Arquivo Arquivo_Codigo
        {
            get { return myArquivo_Codigo; }
            set { myArquivo_Codigo = value; }
        }
        /// <summary>
        /// The default MinValue is kept as it is; no code here swaps it for the current date or
        /// time.
        /// </summary>
        public System.DateTime Arquivo_Data_Geracao
        {
            get { return myArquivo_Data_Geracao; }
            set { myArquivo_Data_Geracao = value; }
        }
        public System.DateTime Arquivo_Hora_Geracao
        {
            get { return myArquivo_Hora_Geracao; }
            set { myArquivo_Hora_Geracao = value; }
        }
        /// <summary>
        /// The setter accepts any int, including negatives. The value reaches
        /// Pegar_Numero_Largura_Fixa unchanged when the line is built.
        /// </summary>
        public int Arquivo_Numero_Sequencial
        {
            get { return myArquivo_Numero_Sequencial; }
            set { myArquivo_Numero_Sequencial = value; }
        }
        /// <summary>
        /// Any string is accepted. Only the first use, in ToString, fits it to three columns.
        /// </summary>
        public string Arquivo_Layout
        {
            get { return myArquivo_Layout; }
            set { myArquivo_Layout = value; }
        }
        /// <summary>
        /// Same as the sequence number: no range check here. A value outside the 5-column range is
        /// left to Pegar_Numero_Largura_Fixa at render time.
        /// </summary>
        public int Arquivo_Desnsidade
        {
            get { return myArquivo_Desnsidade; }
            set { myArquivo_Desnsidade = value; }
        }
        public string Reservado_Banco
        {
            get { return myReservado_Banco; }
            set { myReservado_Banco = value; }
        }
        public string Reservado_Empresa
        {
            get { return myReservado_Empresa; }
            set { myReservado_Empresa = value; }
        }
        public string Brancos
        {
            get { return myBrancos; }
            set { myBrancos = value; }
        }
        public string Identificacao
        {
            get { return myIdentificacao; }
            set { myIdentificacao = value; }
        }
        public string Controle_Vans
        {
            get { return myControle_Vans; }
            set { myControle_Vans = value; }
        }
        public string Servico
        {
            get { return myServico; }
            set { myServico = value; }
        }
        /// <summary>
        /// Last field of the line, columns 231-240. An empty value writes ten zeros because of its
        /// fill character.
        /// </summary>
        public string Ocorrencia
        {
            get { return myOcorrencia; }
            set { myOcorrencia = value; }
        }
        #endregion

        #region "Metodos"
        /// <summary>
        /// Fields are concatenated in column order, so moving one line shifts every later column.
        /// Accents are removed once, over the whole assembled line, not field by field.
        /// </summary>
        public override string ToString()
        {
            // Columns: control 1-8, CNAB_01 9-17, registration type 18, registration number 19-32,
            // agreement 33-41, agreement code 42-45, reserved 46-50, test flag 51-52, agency 53-57
            // with check digit 58, account 59-70 with check digits 71-72, company name 73-102,
            // bank name 103-132, CNAB_02 133-142, file code 143, date 144-151, time 152-157,
            // sequence 158-163, layout 164-166, density 167-171, bank reserved 172-191, company
            // reserved 192-211, blanks 212-222, identification 223-225, VANS 226-228, service
            // 229-230, occurrence 231-240. The enum casts write the numeric value, so a member
            // above 9 cannot fit its one column. Agency and account pass through Pegar_Numeros
            // before padding here. The batch header does not apply that step.
            return Texto.Remover_Acentos
                (
                    string.Empty
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_BB, 3)
                    + Texto.Pegar_Numero_Largura_Fixa(Controle_Lote, 0, 4, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Registro, 1)

                    + Texto.Pegar_Texto_Largura_Fixa(myCNAB_01, 9, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myEmpresa_Inscricao_Tipo).ToString(), 1)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Inscricao_Numero, 14, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio, 9, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Codigo, 4, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Reservado, 5, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Convenio_Arquivo_Teste, 2, ' ')

                    + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Agencia_Codigo), 5, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Agencia_DV, 1, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(Texto.Pegar_Numeros(myEmpresa_CC_Conta_Numero), 12, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_Conta_DV, 1, '0')
                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_CC_DV, 1, '0')

                    + Texto.Pegar_Texto_Largura_Fixa(myEmpresa_Nome, 30, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myBanco_Nome, 30, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myCNAB_02, 10, ' ')

                    + Texto.Pegar_Texto_Largura_Fixa(((int)myArquivo_Codigo).ToString(), 1, '0')
                    + myArquivo_Data_Geracao.ToString("ddMMyyyy")
                    + myArquivo_Hora_Geracao.ToString("HHmmss")
                    + Texto.Pegar_Numero_Largura_Fixa(myArquivo_Numero_Sequencial, 0, 6)
                    + Texto.Pegar_Texto_Largura_Fixa(myArquivo_Layout, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Numero_Largura_Fixa(myArquivo_Desnsidade, 0, 5)
                    + Texto.Pegar_Texto_Largura_Fixa(myReservado_Banco, 20, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myReservado_Empresa, 20, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos, 11, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myIdentificacao, 3, ' ')
                    + Texto.Pegar_Texto_Largura_Fixa(myControle_Vans, 3, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myServico, 2, '0', Texto.ePegar_Texto_Largura_Fixa_Lado.Direito)
                    + Texto.Pegar_Texto_Largura_Fixa(myOcorrencia, 10, '0')
                );
        }
        #endregion
    }
}
