/*
 * Builds the "J" segment companion line that carries the "52" identifier, holding registration
 * type, a 15-character registration number and a 40-character name for each of three parties:
 * sacado, cedente and avalista. Callers set the properties along with the inherited control fields
 * and call ToString. ToString joins the fields in layout order, strips accents and ends with a
 * 53-character filler. The widths add up to 240 characters.
 */
using CALTARIX.Funcoes;

namespace CALTARIX.Bancario.CNAB.Std.ITAU.SISPAG.C240
{
    /// <summary>
    /// Shares the same inherited control fields and record-number prefix as clsSegmento_J. Only the
    /// identifier written after the movement type tells the two lines apart.
    /// </summary>
    public class clsSegmento_J52 : clsControle
    {
        //_________________________________Propriedades
        #region PROPRIEDADES
        private int myNumero_Registro = 0;
        /// <summary>
        /// Holds "J", the same code as the plain J segment, and not "J52". The separate identifier
        /// field carries the "52".
        /// </summary>
        private string myCodigo_Segmento = "J";
        /// <summary>
        /// Has no initializer, so until it is set it holds the enum's zero value, which is written
        /// as a number of width 3.
        /// </summary>
        private clsTipos_Enum.eTipo_Movimento myTipo_Movimento;
        /// <summary>
        /// A string written into two characters with space fill, so replacing it with a longer
        /// value would not fit that slot.
        /// </summary>
        private string myCodigo_Identificacao_Registro = "52";
        /// <summary>
        /// Defaults to CNPJ. ToString writes its integer value into one character, as it does for
        /// the cedente and avalista types.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao mySacado_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        /// <summary>
        /// Despite the IE in its name, the layout comment for this 15-character slot reads
        /// "Inscricao estadual", and the cedente and avalista equivalents follow the same pattern.
        /// </summary>
        private string mySacado_IE = string.Empty;
        private string mySacado_Nome = string.Empty;
        /// <summary>
        /// The cedente's type also defaults to CNPJ, so only the avalista's type starts without an
        /// explicit default.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao myCedente_Tipo_Inscricao = clsTipos_Enum.eTipo_Inscricao.CNPJ;
        private string myCedente_IE = string.Empty;
        private string myCedente_Nome = string.Empty;
        /// <summary>
        /// Has no initializer, unlike the sacado and cedente types, so unless it is set ToString
        /// writes the digit of the enum member whose value is 0.
        /// </summary>
        private clsTipos_Enum.eTipo_Inscricao myAvalista_Tipo_Inscricao;
        private string myAvalista_IE = string.Empty;
        private string myAvalista_Nome = string.Empty;
        /// <summary>
        /// Written as the closing 53-character filler with space fill, which brings the line to 240
        /// characters.
        /// </summary>
        private string myBrancos_1 = string.Empty;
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
        public clsTipos_Enum.eTipo_Movimento Tipo_Movimento
        {
            get { return myTipo_Movimento; }
            set { myTipo_Movimento = value; }
        }
        public string Codigo_Identificacao_Registro
        {
            get { return myCodigo_Identificacao_Registro; }
            set { myCodigo_Identificacao_Registro = value; }
        }
        public clsTipos_Enum.eTipo_Inscricao Sacado_Tipo_Inscricao
        {
            get { return mySacado_Tipo_Inscricao; }
            set { mySacado_Tipo_Inscricao = value; }
        }
        public string Sacado_IE
        {
            get { return mySacado_IE; }
            set { mySacado_IE = value; }
        }
        public string Sacado_Nome
        {
            get { return mySacado_Nome; }
            set { mySacado_Nome = value; }
        }
        public clsTipos_Enum.eTipo_Inscricao Cedente_Tipo_Inscricao
        {
            get { return myCedente_Tipo_Inscricao; }
            set { myCedente_Tipo_Inscricao = value; }
        }
        public string Cedente_IE
        {
            get { return myCedente_IE; }
            set { myCedente_IE = value; }
        }
        public string Cedente_Nome
        {
            get { return myCedente_Nome; }
            set { myCedente_Nome = value; }
        }
        public clsTipos_Enum.eTipo_Inscricao Avalista_Tipo_Inscricao
        {
            get { return myAvalista_Tipo_Inscricao; }
            set { myAvalista_Tipo_Inscricao = value; }
        }
        public string Avalista_IE
        {
            get { return myAvalista_IE; }
            set { myAvalista_IE = value; }
        }
        public string Avalista_Nome
        {
            get { return myAvalista_Nome; }
            set { myAvalista_Nome = value; }
        }
        public string Brancos_1
        {
            get { return myBrancos_1; }
            set { myBrancos_1 = value; }
        }

        #endregion

        //_______________________________________Metodos Publicos
        #region METODOS Publicos
        public override string ToString()
        {
            // Widths: 3+4+1+5+1+3+2+1+15+40+1+15+40+1+15+40+53 = 240. Each party block is type
            // (1), registration (15) and name (40) in the same order, so a change to one block's
            // widths shifts every column after it.
            return Texto.Remover_Acentos(string.Empty
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Codigo_Banco, 3)                                      //9(03)-Numero do Banco Recebedor
                    + Texto.Pegar_Numero_Largura_Fixa(Controle_Codigo_Lote, 0, 4, '0')                              //9(04)-Lote ao qual pertence o reg
                    + Texto.Pegar_Texto_Largura_Fixa(Controle_Tipo_Registro, 1)                                     //9(01)-Tipo de  registro, fixo validade 3
                    + Texto.Pegar_Numero_Largura_Fixa(myNumero_Registro, 0, 5, '0')                                 //9(05)-Sequencia do registro no lote
                    + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Segmento, 1, ' ')                                     //X(01)-Codigo do segmento 
                    + Texto.Pegar_Numero_Largura_Fixa((int)myTipo_Movimento, 0, 3)                                  //9(03)-Tipo de movimento
                    + Texto.Pegar_Texto_Largura_Fixa(myCodigo_Identificacao_Registro, 2, ' ')                      //9(02)-52 Identificacao do registro de informacao complementar - sacado
                    + Texto.Pegar_Texto_Largura_Fixa(((int)mySacado_Tipo_Inscricao).ToString(), 1)               //9(01)-1-cnpj 2- CPF
                    + Texto.Pegar_Texto_Largura_Fixa(mySacado_IE, 15, ' ')                                         //9(15)-Inscricao estadual
                    + Texto.Pegar_Texto_Largura_Fixa(mySacado_Nome, 40, ' ')                                        //X(40)-Nome do sacado
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myCedente_Tipo_Inscricao).ToString(), 1)                 //9(01)-1-cnpj 2- CPF
                    + Texto.Pegar_Texto_Largura_Fixa(myCedente_IE, 15, ' ')                                         //9(15)-Inscricao estadual
                    + Texto.Pegar_Texto_Largura_Fixa(myCedente_Nome, 40, ' ')                                       //X(40)-Nome do cedente
                    + Texto.Pegar_Texto_Largura_Fixa(((int)myAvalista_Tipo_Inscricao).ToString(), 1)                //9(01)-1-cnpj 2- CPF
                    + Texto.Pegar_Texto_Largura_Fixa(myAvalista_IE, 15, ' ')                                        //9(15)-Inscricao estadual
                    + Texto.Pegar_Texto_Largura_Fixa(myAvalista_Nome, 40, ' ')                                      //X(40)-Nome do avalista
                    + Texto.Pegar_Texto_Largura_Fixa(myBrancos_1, 53, ' '));                                        //X(53)-Brancos
        }
        #endregion
    }
}
