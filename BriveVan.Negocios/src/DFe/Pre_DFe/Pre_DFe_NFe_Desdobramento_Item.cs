/*
 * Holds one item row for a grid: identifiers and order data are set inside the assembly, while
 * quantity and value can be set from outside. Weight, unit price, difference, tolerance and tax
 * columns are recomputed on each read from those values. Tax columns look up amounts stored in the
 * internal Rateio dictionary by keys such as "ICMS.vICMS".
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Negocios.DFe.Pre_DFe
{
    public class Pre_DFe_NFe_Desdobramento_Item
    {
        public string Det_ID { get; internal set; } = string.Empty;
        public string Buoi_Pkey { get; internal set; } = string.Empty;
        public string Produto_Pkey { get; internal set; } = string.Empty;
        public string Tipo_Movimento_Pkey { get; internal set; } = string.Empty;
        public string Pedido_Numero { get; internal set; } = string.Empty;
        public int Pedido_Ordem { get; internal set; }
        /// <summary>
        /// For example, Pedido_Numero "123" and Pedido_Ordem 2 give "123 | 2".
        /// </summary>
        public string GridCol_Pedido => $"{Pedido_Numero} | {Pedido_Ordem}";
        public string GridCol_Codigo { get; internal set; } = string.Empty;
        public string GridCol_Descricao { get; internal set; } = string.Empty;
        public string GridCol_Unidade { get; internal set; } = string.Empty;
        public decimal Peso_Liquido_Unitario { get; internal set; }
        public decimal GridCol_Quantidade { get; set; }
        public decimal GridCol_Quantidade_Pendente { get; internal set; }
        public decimal GridCol_Unitario_Pedido { get; internal set; }
        /// <summary>
        /// Rounded to 3 decimals, away from zero. For example, 0.3335 kg unit weight × 2 = 0.667.
        /// </summary>
        public decimal GridCol_Peso => Math.Round(Peso_Liquido_Unitario * GridCol_Quantidade, 3, MidpointRounding.AwayFromZero);
        public decimal GridCol_Valor_Sugerido { get; internal set; }
        public decimal GridCol_Valor { get; set; }

        /// <summary>
        /// Returns zero when quantity is zero instead of dividing. For example, Valor 10 and
        /// Quantidade 3 give 3.3333333333, rounded to 10 decimals.
        /// </summary>
        public decimal GridCol_Unitario => GridCol_Quantidade == decimal.Zero ? decimal.Zero : Math.Round(GridCol_Valor / GridCol_Quantidade, 10, MidpointRounding.AwayFromZero);
        /// <summary>
        /// Positive when the unit price here is above the order's unit price.
        /// </summary>
        public decimal GridCol_Diferenca_Unitario => GridCol_Unitario - GridCol_Unitario_Pedido;

        /// <summary>
        /// O item vendido por peso
        /// </summary>
        public bool Por_Peso { get; internal set; } = false;

        /// <summary>
        /// Preço do XML de compras.
        /// </summary>
        public decimal Preco_XML { get; internal set; }

        /// <summary>
        /// Preço por KG do pedido de venda.
        /// </summary>
        public decimal Preco_Kg_Pedido => Pre_DFe_NFe_Desdobramento_Peso.Preco_Kg_Pedido(this.GridCol_Unitario_Pedido, this.Peso_Liquido_Unitario);

        /// <summary>
        /// Aplica-se somente para por peso. Avalia se a diferença do preço por KG do XML
        /// de compras está fora da tolerância em relação ao pedido de venda
        /// </summary>
        public bool Fora_Tolerancia
        {
            // The limit is 0.03, with a strict comparison in both modes. A unit price of 10.04
            // against 10.00 differs by 0.04, which is out of tolerance. A difference of exactly
            // 0.03 is not.
            get
            {
                if(Por_Peso)
                {
                    return Math.Abs(Preco_XML - Preco_Kg_Pedido) > 0.03M;
                }
                else
                {
                    return Math.Abs(this.GridCol_Diferenca_Unitario) > 0.03M;
                }
            }
        }

        public decimal GridCol_vICMS => Valor("ICMS.vICMS"); 
        public decimal GridCol_vICMSST => Valor("ICMS.vICMSST");
        public decimal GridCol_vIPI => Valor("IPI.vIPI");
        public decimal GridCol_vPIS => Valor("PIS.vPIS");
        public decimal GridCol_vCOFINS => Valor("COFINS.vCOFINS");
        /// <summary>
        /// Sums two keys, and each missing key contributes zero.
        /// </summary>
        public decimal GridCol_vIBSCBS => Valor("IBSCBS.vIBS") + Valor("IBSCBS.vCBS");

        /// <summary>
        /// Retorna o valor de um campo específico.
        /// </summary>
        internal decimal Valor(string sChave)
        {
            decimal dValor;
            // A missing key yields zero rather than throwing, so an unfilled tax reads as zero.
            if (!this.Rateio.TryGetValue(sChave, out dValor))
                return decimal.Zero;

            return dValor;
        }


        /// <summary>
        /// Getter-only, so the dictionary instance never changes, but its contents are filled by
        /// assembly code. Keys use the default case-sensitive string comparison.
        /// </summary>
        internal Dictionary<string, decimal> Rateio { get; } = new Dictionary<string, decimal>();
    }
}
