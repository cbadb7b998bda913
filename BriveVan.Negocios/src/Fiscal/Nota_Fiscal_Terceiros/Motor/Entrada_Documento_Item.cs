/*
 * Describes one line of an incoming document: the product, CFOP, movement type, quantity and
 * price, the taxes as stated alongside their credited counterparts, the prorated freight,
 * insurance, expenses and discount, and the order, lot and requisition links. Custo_Total and
 * Custo_Unitario have internal setters, so outside the assembly they can only be read; they stay
 * zero until set within the assembly.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor
{
    public class Entrada_Documento_Item
    {
        public int Sequencia { get; set; } = 0;
        /// <summary>
        /// Entrada_Documento_Contexto trims this key and looks up average cost at most once per
        /// product.
        /// </summary>
        public string Produto_Pkey { get; set; } = string.Empty;
        public string CFOP { get; set; } = string.Empty;
        /// <summary>
        /// Trimmed and matched case-insensitively against Entrada_Documento_Contexto.Tipos; a blank
        /// value gets no type.
        /// </summary>
        public string Tipo_Movimento_Pkey { get; set; } = string.Empty;
        public decimal Quantidade { get; set; } = 0;
        public decimal Unitario { get; set; } = 0;
        /// <summary>
        /// Math.Round defaults to rounding half to even: quantity 3 at 1.335 gives 4.005, which
        /// becomes 4.00.
        /// </summary>
        public decimal Total_Produto => Math.Round(Quantidade * Unitario, 2);
        public decimal ICMS_Reducao_Base { get; set; } = 0;
        public decimal ICMS_ST_IVA { get; set; } = 0;
        public decimal Diferenca_ICMS_Percentual { get; set; } = 0;
        public bool Ajustado_Manualmente { get; set; } = false;
        public bool ICMS_IPI_Informados { get; set; } = false;
        public bool Impostos_do_XML { get; set; } = false;
        public Entrada_Documento_Imposto ICMS { get; set; } = new Entrada_Documento_Imposto();
        public string CST_ICMS_Origem { get; set; } = string.Empty;
        public string CST_ICMS { get; set; } = string.Empty;
        public Entrada_Documento_Imposto ICMS_Credito { get; set; } = new Entrada_Documento_Imposto();
        public Entrada_Documento_Imposto ICMS_ST { get; set; } = new Entrada_Documento_Imposto();
        public Entrada_Documento_Imposto IPI { get; set; } = new Entrada_Documento_Imposto();
        public string CST_IPI { get; set; } = string.Empty;
        public Entrada_Documento_Imposto IPI_Credito { get; set; } = new Entrada_Documento_Imposto();
        public Entrada_Documento_Imposto PIS_Credito { get; set; } = new Entrada_Documento_Imposto();
        public Entrada_Documento_Imposto COFINS_Credito { get; set; } = new Entrada_Documento_Imposto();
        public Entrada_Documento_Imposto PIS { get; set; } = new Entrada_Documento_Imposto();
        public string CST_PIS { get; set; } = string.Empty;
        public Entrada_Documento_Imposto COFINS { get; set; } = new Entrada_Documento_Imposto();
        public string CST_COFINS { get; set; } = string.Empty;
        public decimal Frete_Rateado { get; set; } = 0;
        public decimal Seguro_Rateado { get; set; } = 0;
        public decimal Despesas_Rateado { get; set; } = 0;
        public decimal Desconto_Rateado { get; set; } = 0;
        public decimal Peso_Liquido_Unitario { get; set; } = 0;
        public Guid FCI { get; set; } = Guid.Empty;
        public int? Pre_Nota_Item_ID { get; set; } = null;
        public string Tipo_Movimento_Sufixo_ID { get; set; } = string.Empty;
        public List<Entrada_Documento_Item_Pedido> Pedidos { get; set; } = new List<Entrada_Documento_Item_Pedido>();
        public List<Entrada_Documento_Item_Lote> Lotes { get; set; } = new List<Entrada_Documento_Item_Lote>();
        /// <summary>
        /// Unlike Pedidos and Lotes this list starts as null rather than empty, so readers must
        /// check for null.
        /// </summary>
        public List<Entrada_Documento_Item_Requisicao>? Requisicoes { get; set; }
        public decimal Custo_Total { get; internal set; } = 0;
        public decimal Custo_Unitario { get; internal set; } = 0;
        public bool Atualizar_Custo_Reposicao { get; set; } = false;
        public bool Atualizar_Preco_Venda { get; set; } = false;
    }
}
