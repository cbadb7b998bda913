using BriveVan.Objetos;

namespace BriveVan.Negocios._Especifico.AZ
{
    /// <summary>
    /// Holds the balances and source datasets for one product code. Saldo_Estoque_Consolidado fills
    /// these values and sums two instances when both codes exist.
    /// </summary>
    public class Saldo_Estoque
    {
        /// <summary>
        /// Produto
        /// </summary>
        public clsProduto Produto {  get; set; }

        /// <summary>
        /// Saldo físico
        /// </summary>
        public double Saldo_Fisico { get; set; }

        /// <summary>
        /// Saldo comprometido
        /// </summary>
        public double Saldo_Comprometido { get; set; }

        /// <summary>
        /// Saldo encomendado
        /// </summary>
        public double Saldo_Encomendado { get; set; }

        /// <summary>
        /// Saldo comprometido na WELVENOR
        /// </summary>
        public double Saldo_OP_WELVENOR { get; set; }

        /// <summary>
        /// Saldo em quarentena
        /// </summary>
        public double Saldo_Quarentena { get; set; }

        /// <summary>
        /// Dataset contendo os saldos do produto
        /// </summary>
        public System.Data.DataSet Dataset_Saldos { get; set; }

        /// <summary>
        /// Dataset contendo os empenhos do produto
        /// </summary>
        public System.Data.DataSet Dataset_Empenhos { get; set; }

        /// <summary>
        /// Dataset contendo as encomendas pendentes
        /// </summary>
        public System.Data.DataSet Dataset_Encomendas { get; set; }

        /// <summary>
        /// Dataset contendo as ordens de produção do WELVENOR pendentes
        /// </summary>
        public System.Data.DataSet Dataset_OP_WELVENOR { get; set; }
    }
}
