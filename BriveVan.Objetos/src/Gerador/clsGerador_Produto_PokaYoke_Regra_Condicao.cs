using static BriveVan.Objetos.Gerador.clsGerador_Produto_Atributo;

namespace BriveVan.Objetos.Gerador
{
    /// <summary>
    /// Classe para registrar as condições de uma regra de Poka Yoke de Gerador de Produto.
    /// </summary>
    public class clsGerador_Produto_PokaYoke_Regra_Condicao
    {
        // = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
        // = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
        #region ID Tabela
        /// <summary>
        /// ID da condição.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        #endregion


        #region Atributo_ID Tabela
        /// <summary>
        /// ID do atributo da condição.
        /// </summary>
        public int Atributo_ID { get; set; } = int.MinValue;
        #endregion


        #region Tipo_Valor Propriedade
        /// <summary>
        /// Tipo do valor do atributo (tabela - fora tb/tb).
        /// </summary>
        public eTipoValor Tipo_Valor { get; set; } = eTipoValor.Desconhecido;
        #endregion


        #region Valor_ID Tabela
        /// <summary>
        /// ID do valor do atributo quando valem para a condição.
        /// </summary>
        public int Valor_ID { get; set; } = int.MinValue;
        #endregion


        #region Valor_Minimo Tabela
        /// <summary>
        /// Valor mínimo do atributo quando vale para a condição.
        /// </summary>
        public decimal Valor_Minimo { get; set; } = decimal.MinValue;
        #endregion


        #region Valor_Maximo Tabela
        /// <summary>
        /// Valor máximo do atributo quando vale para a condição.
        /// </summary>
        public decimal Valor_Maximo { get; set; } = decimal.MinValue;
        #endregion


        #region Exceto Tabela
        /// <summary>
        /// Quando true, indica que condição vale exceto para o que está registrado.
        /// </summary>
        public bool Exceto { get; set; } = false;
        #endregion
    }
}
