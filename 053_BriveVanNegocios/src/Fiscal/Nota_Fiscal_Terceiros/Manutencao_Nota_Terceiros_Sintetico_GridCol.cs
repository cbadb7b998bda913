/*
 * A plain row type for the Sintetico grid: one instance per line and one property per column, with
 * no behaviour. It shares many column names with the Analitico row type but is a separate class,
 * so a change to one does not reach the other.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
    #region " Estrutura da GridCol "

    public class Manutencao_Nota_Terceiros_Sintetico_GridCol
    {
        public int GridCol_ID_Pedido { get; set; } = 0;
        public string GridCol_Pkey_Pedido { get; set; } = string.Empty;
        /// <summary>
        /// Aprovacao, Confirmacao and Eventos are integers that start at zero, and whatever fills
        /// the row decides what each number means.
        /// </summary>
        public int GridCol_Aprovacao { get; set; } = 0;
        public int GridCol_Confirmacao { get; set; } = 0;
        public int GridCol_Eventos { get; set; } = 0;
        public string GridCol_Numero_Pedido { get; set; } = string.Empty;
        /// <summary>
        /// Emissao starts at DateTime.MinValue and holds no real date until it is set.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;
        public string GridCol_Fornecedor_Rzs { get; set; } = string.Empty;
        public double GridCol_Total { get; set; } = 0;
        public string GridCol_Fornecedor_Fantasia { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Cidade { get; set; } = string.Empty;
        public string GridCol_Fornecedor_UF { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fone { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Fax { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Site { get; set; } = string.Empty;
        public string GridCol_Fornecedor_Email { get; set; } = string.Empty;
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
