namespace CALTARIX.Bancario.CNAB.Std.CAIXA.C240
{
    /// <summary>
    /// Control fields of the 240-column layout: bank code, batch and record type 0.
    /// </summary>
    public class clsControle
    {
        private string myControle_Codigo_Caixa = "104"; //9 - N C 003
        /// <summery>
        /// Código do Banco na Compensação - Constante = "104"
        /// </summery>
        public string Controle_Codigo_Caixa
        {
            get
            {
                return myControle_Codigo_Caixa;
            }
            set
            {
                myControle_Codigo_Caixa = value;
            }
        }
        /// <summary>
        /// Stored as a decimal; how it is padded when written is not decided here.
        /// </summary>
        private decimal myControle_Lote = 0;
        /// <summery>
        /// Lote de Serviço
        /// </summery>
        public decimal Controle_Lote
        {
            get
            {
                return myControle_Lote;
            }
            set
            {
                myControle_Lote = value;
            }
        }
        private string myControle_Registro = "0";
        /// <summery>
        /// Tipo de Registro ( nesse caseo é criado sempre o registro 0 para fins de controle ) - Constante "0-registro de controle"
        /// </summery>
        public string Controle_Registro
        {
            get
            {
                return myControle_Registro;
            }
            set
            {
                myControle_Registro = value;
            }
        }

    }
}
