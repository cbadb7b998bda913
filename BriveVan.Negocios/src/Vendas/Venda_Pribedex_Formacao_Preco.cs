/*
 * Holds a product's base price and freight; Preco_Final is their sum rounded to two decimals with
 * midpoints away from zero, so 10.004 plus 0.001 gives 10.01.
 */
using System;

namespace BriveVan.Negocios.Vendas
{
    public class Venda_Pribedex_Formacao_Preco
    {
        public string Produto_ID
        {
            get;
            internal set;
        } = string.Empty;

        public decimal Preco_Base
        {
            get;
            internal set;
        }

        public decimal Frete
        {
            get;
            set;
        }

        public decimal Preco_Final => Math.Round(
            Preco_Base + Frete,
            2,
            MidpointRounding.AwayFromZero);
    }
}
