namespace CALTARIX.Bancario.CNAB.Std.SOFISA.C240 {
    /// <summary>
    ///  Código do Banco na compensação, Código de Lote, Tipo de Registro
    /// </summary>
    public class clsControle {
        /// <summary>
        /// Fields 01-03, 04-07 and 08 of the 240-column layout; the defaults below hold the
        /// required values "637", lot 1 and "0".
        /// </summary>
        public string Controle_Codigo { get => myControle_Codigo; set => myControle_Codigo = value; }       //POSIÇÃO: 01 03, VALIDAÇÃO: Campo tipo NUM. Igual a “637”. Igual à posição 01 a 03 do Registro Header de Arquivo
        public decimal Controle_Lote { get => myControle_Lote; set => myControle_Lote = value; }            //POSIÇÃO: 04 07, VALIDAÇÃO: Campo tipo NUM. Igual a “0001”. O mesmo número não pode ser repetido em arquivo recebido anteriormente. Se Header de Arquivo posição 143 = 2 e Header de Lote posição 009 = C, usar sequencial crescente de 0001 a 9999 para o bloco das Liquidações e outro para o bloco das Movimentação de Carteira
        public string Controle_Registro { get => myControle_Registro; set => myControle_Registro = value; }  //POSIÇÃO: 08 08, VALIDAÇÃO: Campo tipo NUM. Igual a “0”

        private string myControle_Codigo = "637";
        /// <summary>
        /// A lot number must not repeat one sent in an earlier file, so callers have to set it
        /// whenever the default 1 would clash.
        /// </summary>
        private decimal myControle_Lote = 1;
        private string myControle_Registro = "0";

        public clsControle() {
        }
    }
} //end of root namespace body
