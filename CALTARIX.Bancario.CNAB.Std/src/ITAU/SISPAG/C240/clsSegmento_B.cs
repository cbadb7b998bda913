/*
 * Holds the values of a "B" detail segment: the beneficiary's registration type and number, street
 * address, number, complement, district, city, postal code, state, email and occurrence codes.
 * Callers set the properties and call ToString, which writes the inherited bank code, lot and
 * record type through the Texto helpers and removes accents from the result.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// Inherits bank code "341", lot 0 and record type "0" from clsControle unless the caller
    /// reassigns them.
    /// </summary>
    public class clsSegmento_B : clsControle
    {
        //_________________________________Propriedades
        #region PROPRIEDADES
        private string myCodigo_Segmento = "B";
        /// <summary>
        /// A plain int counter starting at 0. The J classes write theirs as five digits with '0'
        /// fill.
        /// </summary>
        private int myNumero_Registro = 0;
        /// <summary>
        /// Its public property is also named in lower case, brancos, unlike the Brancos1 property
        /// further down.
        /// </summary>
        private string mybrancos = string.Empty;
        /// <summary>
        /// A plain int, unlike the eTipo_Inscricao enum used for registration types in the header
        /// and J52 classes, so any integer is accepted without range checks.
        /// </summary>
        private int tipo_Inscricao_Favorecido = 0;
        /// <summary>
        /// Stored as a string, so leading zeros in a CPF or CNPJ number are kept.
        /// </summary>
        private string myNumero_Inscricao_Favorecido = string.Empty;
        private string myEndereco = string.Empty;
        private string myNumero = string.Empty;
        private string myComplemento = string.Empty;
        private string myBairro = string.Empty;
        private string myCidade = string.Empty;
        /// <summary>
        /// A string rather than a number, so a postal code that starts with zero keeps its leading
        /// digits.
        /// </summary>
        private string myCep = string.Empty;
        private string myEstado = string.Empty;
        private string myEmail = string.Empty;
        private string myBrancos1 = string.Empty;
        /// <summary>
        /// Starts empty and is filled by the caller.
        /// </summary>
        private string myOcorrencias = string.Empty;

        #endregion

        //_____________________________Gets/Sets
        #region GETSET
        public int Numero_Registro
        {
            get { return myNumero_Registro; }
            set { myNumero_Registro = value; }
        }
        public string Codigo_Segmento
        {
            get { return myCodigo_Segmento; }
            set { myCodigo_Segmento = value; }
        }
        public string brancos
        {
            get { return mybrancos; }
            set { mybrancos = value; }
        }
        public int Tipo_Inscricao_Favorecido
        {
            get { return tipo_Inscricao_Favorecido; }
            set { tipo_Inscricao_Favorecido = value; }
        }
        public string Numero_Inscricao_Favorecido
        {
            get { return myNumero_Inscricao_Favorecido; }
            set { myNumero_Inscricao_Favorecido = value; }
        }
        public string Endereco
        {
            get { return myEndereco; }
            set { myEndereco = value; }
        }
        public string Numero
        {
            get { return myNumero; }
            set { myNumero = value; }
        }
        public string Complemento
        {
            get { return myComplemento; }
            set { myComplemento = value; }
        }
        public string Bairro
        {
            get { return myBairro; }
            set { myBairro = value; }
        }
        public string Cidade
        {
            get { return myCidade; }
            set { myCidade = value; }
        }
        public string Cep
        {
            get { return myCep; }
            set { myCep = value; }
        }
        public string Estado
        {
            get { return myEstado; }
            set { myEstado = value; }
        }
        public string Email
        {
            get { return myEmail; }
            set { myEmail = value; }
        }
        public string Brancos1
        {
            get { return myBrancos1; }
            set { myBrancos1 = value; }
        }
        public string Ocorrencias
        {
            get { return myOcorrencias; }
            set { myOcorrencias = value; }
        }
        #endregion

        //_______________________________________Metodos Publicos
        #region METODOS Publicos

        public override string ToString()
        {
            // Writes the three-character bank code, the lot with width 4 and '0' fill, and the
            // one-character record type, then removes accents from the joined string.
            return Texto.Remover_Acentos(string.Empty
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3)                                      //9(03)-Codgo do Banco
                    + Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0')                              //9(04)-Lote de Servico
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1));                                     //9(01)-Tipo de Registro


        }
        #endregion
    }
}
