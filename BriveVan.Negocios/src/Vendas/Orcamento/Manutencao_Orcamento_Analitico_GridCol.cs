/*
 * Holds one mapped result row of the analytical quotation grid. Atualizar_Grid creates one
 * instance per row and sets each property from the result column of the same name. Every property
 * starts with a default, an empty string for text and zero for numbers, with two exceptions noted
 * below, so an unset field never reads as null.
 */
using System;
using System.Diagnostics;

namespace BriveVan.Negocios.Vendas.Orcamento
{
    /// <summary>
    /// A plain mutable data holder with no logic. Property names match the result column names one
    /// for one, which is what the loader's column lookups rely on.
    /// </summary>
    public class Manutencao_Orcamento_Analitico_GridCol
    {
        public int GridCol_Criticidade { get; set; } = 0;

        public string GridCol_Orcamento { get; set; } = string.Empty;

        /// <summary>
        /// DateTime.MinValue marks an unset date; the loader always overwrites it, because
        /// Convert.ToDateTime throws on a null column.
        /// </summary>
        public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;

        public string GridCol_Tipo_Movimento { get; set; } = string.Empty;

        public string GridCol_Cliente_Rzs { get; set; } = string.Empty;

        public string GridCol_Endereco_Comercial { get; set; } = string.Empty;

        public string GridCol_Numero_Comercial { get; set; } = string.Empty;

        public string GridCol_CEP_Comercial { get; set; } = string.Empty;

        public string GridCol_Bairro_Comercial { get; set; } = string.Empty;

        public string GridCol_Cidade_Comercial { get; set; } = string.Empty;

        public string GridCol_Pais_Comercial { get; set; } = string.Empty;

        public string GridCol_Endereco_Entrega { get; set; } = string.Empty;

        public string GridCol_Numero_Entrega { get; set; } = string.Empty;

        public string GridCol_CEP_Entrega { get; set; } = string.Empty;

        public string GridCol_Bairro_Entrega { get; set; } = string.Empty;

        public string GridCol_Cidade_Entrega { get; set; } = string.Empty;

        public string GridCol_Pais_Entrega { get; set; } = string.Empty;

        public string GridCol_Cliente_Fantasia { get; set; } = string.Empty;
        /// <summary>
        /// Decimal values keep an explicit backing field hidden from the debugger, so only the
        /// public property is listed there; get and set add no logic.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Total_Orcamento = 0;
        public decimal GridCol_Total_Orcamento { get => _GridCol_Total_Orcamento; set => _GridCol_Total_Orcamento = value; }

        public string GridCol_Vendedor { get; set; } = string.Empty;

        public string GridCol_Vendedor_2 { get; set; } = string.Empty;

        public string GridCol_Serie { get; set; } = string.Empty;

        public string GridCol_Cond_Pagamento { get; set; } = string.Empty;

        public string GridCol_Transportadora { get; set; } = string.Empty;

        public string GridCol_Tipo_Frete { get; set; } = string.Empty;

        public string GridCol_Posicao { get; set; } = string.Empty;

        public string GridCol_Ref_Cliente { get; set; } = string.Empty;

        public string GridCol_Codigo { get; set; } = string.Empty;

        public string GridCol_Descricao { get; set; } = string.Empty;

        public string GridCol_UN { get; set; } = string.Empty;

        public int GridCol_Item { get; set; } = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Quantidade = 0;
        public decimal GridCol_Quantidade { get => _GridCol_Quantidade; set => _GridCol_Quantidade = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Unitario = 0;
        public decimal GridCol_Unitario { get => _GridCol_Unitario; set => _GridCol_Unitario = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_SubTotal_Item = 0;
        public decimal GridCol_SubTotal_Item { get => _GridCol_SubTotal_Item; set => _GridCol_SubTotal_Item = value; }

        public int GridCol_Dias_Entrega { get; set; } = 0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Pedido = 0;
        public decimal GridCol_Qtde_Pedido { get => _GridCol_Qtde_Pedido; set => _GridCol_Qtde_Pedido = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Qtde_Pendente_Pedido = 0;
        public decimal GridCol_Qtde_Pendente_Pedido { get => _GridCol_Qtde_Pendente_Pedido; set => _GridCol_Qtde_Pendente_Pedido = value; }

        public string GridCol_Item_Ref_Cliente { get; set; } = string.Empty;
        /// <summary>
        /// Percentage and factor fields stay 0 when the loader finds a null column, because it
        /// assigns them only for non-null values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Perc_IPI = 0;
        public decimal GridCol_Perc_IPI { get => _GridCol_Perc_IPI; set => _GridCol_Perc_IPI = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Perc_ICMS = 0;
        public decimal GridCol_Perc_ICMS { get => _GridCol_Perc_ICMS; set => _GridCol_Perc_ICMS = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Perc_Base_ICMS = 0;
        public decimal GridCol_Perc_Base_ICMS { get => _GridCol_Perc_Base_ICMS; set => _GridCol_Perc_Base_ICMS = value; }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Fator_Liquidez = 0;
        public decimal GridCol_Fator_Liquidez { get => _GridCol_Fator_Liquidez; set => _GridCol_Fator_Liquidez = value; }

        /// <summary>
        /// Filled with Convert.ToInt64, so the column must hold a whole number that fits in a long.
        /// </summary>
        public long GridCol_bupo_color { get; set; } = 0;

        public string GridCol_Pkey_Item { get; set; } = string.Empty;

        public string GridCol_Pkey_Orcamento { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to int.MinValue instead of 0, the same sentinel Orcamento_Filtro.ID_Especifico
        /// uses, so an unfilled value can be told apart from a real ID.
        /// </summary>
        public int GridCol_ID_Orcamento { get; set; } = int.MinValue;

        public string GridCol_Prod_Pkey { get; set; } = string.Empty;

        public string GridCol_Canal { get; set; } = string.Empty;

        public string GridCol_NCM { get; set; } = string.Empty;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _GridCol_Perc_Desconto = 0;
        /// <summary>
        /// The discount percentage follows the same rule and is zero when the source column is
        /// null.
        /// </summary>
        public decimal GridCol_Perc_Desconto { get => _GridCol_Perc_Desconto; set => _GridCol_Perc_Desconto = value; }

        /// <summary>
        /// The three family levels are plain text copied as returned, and the loader does not
        /// relate them to each other.
        /// </summary>
        public string GridCol_Familia_N3 { get; set; } = string.Empty;

        public string GridCol_Familia_N2 { get; set; } = string.Empty;

        public string GridCol_Familia_N1 { get; set; } = string.Empty;

        public string GridCol_Fabricante { get; set; } = string.Empty;
    }
}
