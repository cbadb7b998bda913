/*
 * Holds the fields shared by service-segment records: a record sequence number, the segment
 * letter, a free CNAB text, and the remittance and return movement codes taken from clsTipos_Enum.
 */
namespace CALTARIX.Bancario.CNAB.SOFISA.C240
{
    public class clsServico
    {
        #region PROPERTY DECLARATIONS
        private double mySequencia_Registro = 0;
        /// <summary>
        /// A new instance starts as segment "P", with remittance code Entrada_de_Titulos (1) and
        /// return code Entrada_Confirmada (2). A caller that sets nothing still gets these codes
        /// rather than zeros.
        /// </summary>
        private string mySegmento = "P";
        private string myCNAB = string.Empty;
        private clsTipos_Enum.eCodigo_Movimento_Remessa myCod_Mov_Remessa = clsTipos_Enum.eCodigo_Movimento_Remessa.Entrada_de_Titulos;
        private clsTipos_Enum.eCodigo_Movimento_Retorno myCod_Mov_Retorno = clsTipos_Enum.eCodigo_Movimento_Retorno.Entrada_Confirmada;
        #endregion PROPERTY DECLARATIONS
        #region CONSTRUCTOR
        public clsServico()
        {
        }
        #endregion CONSTRUCTOR
        #region PROPERTIES
        public double Sequencia_Registro
        {
            get { return mySequencia_Registro; }
            set { mySequencia_Registro = value; }
        }
        public string Segmento
        {
            get { return mySegmento; }
            set { mySegmento = value; }
        }
        public string CNAB
        {
            get { return myCNAB; }
            set { myCNAB = value; }
        }
        public clsTipos_Enum.eCodigo_Movimento_Remessa Cod_Mov_Remessa
        {
            get { return myCod_Mov_Remessa; }
            set { myCod_Mov_Remessa = value; }
        }
        public clsTipos_Enum.eCodigo_Movimento_Retorno Cod_Mov_Retorno
        {
            get { return myCod_Mov_Retorno; }
            set { myCod_Mov_Retorno = value; }
        }
        #endregion PROPERTIES
    }
}
