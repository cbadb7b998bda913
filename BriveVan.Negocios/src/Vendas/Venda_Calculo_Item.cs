/*
 * Carries one document item into and out of the sales item calculation. Callers set the product,
 * quantity, unit price and Origem. Every result field, from Calculado and Total through each tax's
 * rate and value to the apportioned freight, expenses, insurance and discount, has an internal
 * setter, so only code in this assembly fills them. Strings start empty and Tributos starts as a
 * new object, so reading them before any calculation gives empty values rather than null.
 */
using BriveVan.Objetos;

namespace BriveVan.Negocios.Vendas
{
    /// <summary>
    /// Entrada e saída do cálculo de um item de documento.
    /// </summary>
    public class Venda_Calculo_Item
    {
        #region Entrada

        /// <summary>
        /// Identificador do produto.
        /// </summary>
        public string Produto_ID { get; set; } = string.Empty;
        public decimal Quantidade { get; set; }
        public decimal Unitario { get; set; }

        /// <summary>
        /// Typed as object, so any value the caller chooses can travel with the item.
        /// </summary>
        public object Origem { get; set; }

        #endregion

        #region Saída

        /// <summary>
        /// Starts false, and the output fields keep their zero and empty defaults until code in the
        /// assembly fills them.
        /// </summary>
        public bool Calculado { get; internal set; }

        public bool Servico { get; internal set; }

        public decimal Total { get; internal set; }

        public decimal ICMS_Aliquota { get; internal set; }

        public string CST_Origem { get; internal set; } = string.Empty;

        public string CST_ICMS { get; internal set; } = string.Empty;

        public decimal ICMS_Base_Calculo_Percentual { get; internal set; }

        public decimal IPI_Aliquota { get; internal set; }

        public decimal ICMS_ST_IVA { get; internal set; }

        public decimal ICMS_ST_Valor_Base { get; internal set; }

        public decimal ICMS_ST_Valor { get; internal set; }

        public decimal DIFAL_Aliquota_Especifica { get; internal set; }

        public decimal ICMS_Valor { get; internal set; }

        public decimal IPI_Valor { get; internal set; }

        public decimal PIS_Valor { get; internal set; }

        public decimal COFINS_Valor { get; internal set; }

        public decimal ISS_Valor { get; internal set; }

        public decimal IBS_Valor { get; internal set; }

        public decimal CBS_Valor { get; internal set; }

        public decimal Frete_Rateado { get; internal set; }

        public decimal Despesas_Acessorias_Rateado { get; internal set; }

        public decimal Seguro_Rateado { get; internal set; }

        public decimal Desconto_Rateado { get; internal set; }

        public Objetos.clsVenda_Item_Tributos Tributos { get; internal set; } = new Objetos.clsVenda_Item_Tributos();

        #endregion
    }
}
