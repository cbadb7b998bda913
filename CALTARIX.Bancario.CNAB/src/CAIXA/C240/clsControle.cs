namespace CALTARIX.Bancario.CNAB.CAIXA.C240
{
    /// <summary>
    /// Control fields shared by the 240-column records: bank code, batch and record type, written
    /// at columns 1 to 8.
    /// </summary>
    public class clsControle
    {
        private string myControle_Codigo_Caixa = "104";
        /// <summary>
        /// 001-003 - 3 - Numérico - '104' = Número do Banco na Câmara de Compensação.
        /// </summary>
        public string Controle_Codigo_Caixa
        {
            get { return myControle_Codigo_Caixa; }
            set { myControle_Codigo_Caixa = value; }
        }


        /// <summary>
        /// Written as a 4-digit zero-padded number with no decimals.
        /// </summary>
        private double myControle_Lote = 0;
        /// <summary>
        /// 004-007 - 4 - Numérico - Lote de serviço. 
        /// </summary>
        public double Controle_Lote
        {
            get { return myControle_Lote; }
            set { myControle_Lote = value; }
        }


        private string myControle_Registro = "0";
        /// <summary>
        /// 008-008 - 1 - Numérico - = '0' - Header de Arquivo.
        /// </summary>
        public string Controle_Registro
        {
            get { return myControle_Registro; }
            set { myControle_Registro = value; }
        }

        public clsControle()
        {

        }
    }
}
