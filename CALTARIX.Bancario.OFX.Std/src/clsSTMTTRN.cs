namespace CALTARIX.Bancario.OFX.Std
{
    /// <summary>
    /// Transação do extrato OFX, como a do leitor, com o valor em decimal.
    /// </summary>
    public class clsSTMTTRN : CALTARIX.Bancario.OFX.clsSTMTTRN
    {
        /// <summary>
        /// Valor com sinal: débitos negativos.
        /// </summary>
        public new decimal TRNAMT { get; set; }
    }
}
