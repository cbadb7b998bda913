namespace BriveVan.Objetos.Gerador
{
    /// <summary>
    /// Classe para registrar os alvos de uma regra de Poka Yoke de Gerador de Produto.
    /// </summary>
    public class clsGerador_Produto_PokaYoke_Regra_Alvo
    {
        // = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
        // = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
        #region ID Tabela
        /// <summary>
        /// ID da regra.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        #endregion


        #region Valor_ID Tabela
        /// <summary>
        /// ID do valor do atributo que não é permitido ou pode ser permitido.
        /// </summary>
        public int Valor_ID { get; set; } = int.MinValue;
        #endregion


        #region Valor_Minimo Tabela
        /// <summary>
        /// Valor mínimo do atributo que não é permitido.
        /// </summary>
        public decimal Valor_Minimo { get; set; } = decimal.MinValue;
        #endregion


        #region Valor_Maximo Tabela
        /// <summary>
        /// Valor máximo do atributo que não é permitido.
        /// </summary>
        public decimal Valor_Maximo { get; set; } = decimal.MinValue;
        #endregion
    }
}
