/*
 * A plain row type for the Analitico grid: one instance per line and one property per column, with
 * no logic of its own. Strings start empty and numbers start at zero, so a row built without data
 * still binds without nulls.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    #region " Estrutura da GridCol "

    public class Manutencao_Nota_Terceiros_Analitico_GridCol
    {
        public int GridCol_ID_Pedido { get; set; } = 0;
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        public string GridCol_Numero_Pedido { get; set; } = string.Empty;
        /// <summary>
        /// DateTime.MinValue is the starting value for every date in this type, so code that reads
        /// a row must not take it for a real day.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Codigo { get; set; } = string.Empty;
        public string GridCol_Produto { get; set; } = string.Empty;
        public double GridCol_Qtde_Encomendada { get; set; } = 0;
        public double GridCol_Unitario { get; set; } = 0;
        public double GridCol_Total_Produto { get; set; } = 0;
        /// <summary>
        /// Four delivery dates sit side by side here, current and original for two sources, and
        /// nothing in this type links them or checks them against each other.
        /// </summary>
        public DateTime GridCol_Entrega_Atual { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Original { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Fornecedor { get; set; } = DateTime.MinValue;
        public DateTime GridCol_Entrega_Fornecedor_Original { get; set; } = DateTime.MinValue;
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public double GridCol_Total { get; set; } = 0;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Cidade { get; set; } = string.Empty;
        public string GridCol_Fornecedor_UF { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fax { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Site { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Email { get; set; } = string.Empty;
        /// <summary>
        /// Criticidade appears twice, as text here and as an integer in GridCol_Seli_Criticidade.
        /// Each is set on its own, and neither is derived from the other.
        /// </summary>
        public string GridCol_Fornecedor_Criticidade { get; set; } = string.Empty;
        public string GridCol_Tipo_Movimento { get; set; }= string.Empty;
        public string GridCol_Transportadora_Rzs { get; set; } = string.Empty;
        public string GridCol_Tipo_Frete { get; set; } = string.Empty;
        public string GridCol_Condicao_Pagamento { get; set; } = string.Empty;
        public string GridCol_Observacoes { get; set; } = string.Empty;
        public int GridCol_Seli_Criticidade { get; set; } = 0;
        public string GridCol_Comprador { get; set; } = string.Empty;
        public string GridCol_Tipo_Pedido { get; set; } = string.Empty;
    }

    #endregion
}
