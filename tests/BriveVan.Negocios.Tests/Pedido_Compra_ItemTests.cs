/*
 * Builds purchase-order lines as if loaded and adds them through Pedido_Compra_Itens.Adicionar. It
 * then reads IPI, subtotal and total back from the wrapping Pedido_Compra_Item's grid columns and
 * from the list's totals.
 */
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// IPI of a purchase-order line in the order's item list.
    /// </summary>
    public class Pedido_Compra_ItemTests
    {
        /// <summary>
        /// Unitario equals Unitario_Sem_Desconto, so the line carries no discount and its product
        /// value is quantity × unit.
        /// </summary>
        private static clsPedido_Compra_Item Item_Salvo(decimal dQuantidade, decimal dUnitario, decimal dIPI)
        {
            return new clsPedido_Compra_Item((clsSessao)null)
            {
                Produto = new clsProduto((clsSessao)null) { Pkey = "P1", Codigo = "P1", Unidade_Medida = new clsUnidade_Medida((clsSessao)null) { ID = "UN" } },
                Descricao_Produto = "P1",
                Quantidade = dQuantidade,
                Unitario_Sem_Desconto = dUnitario,
                Unitario = dUnitario,
                IPI_Aliquota = dIPI
            };
        }

        [Fact]
        public void A_loaded_line_carries_its_IPI_value_into_the_order_total()
        {
            Pedido_Compra_Itens objItens = new Pedido_Compra_Itens((clsSessao)null);

            objItens.Adicionar(Item_Salvo(10m, 100m, 5m));

            // 10 × 100.00 × 5% = 50.00, on the line and in the list's IPI total alike.
            Assert.Equal(50m, objItens.Itens[0].GridCol_IPI_Valor);
            Assert.Equal(50m, objItens.Total_IPI);
        }

        [Fact]
        public void SubTotal_adds_the_IPI_on_freight_when_freight_is_in_the_IPI_base()
        {
            Pedido_Compra_Itens objItens = new Pedido_Compra_Itens((clsSessao)null);
            objItens.Adicionar(Item_Salvo(10m, 100m, 5m));
            Pedido_Compra_Item objLinha = objItens.Itens[0];

            // Setting these two grid columns changes the subtotal; the 1.50 below is 30.00 freight
            // × 5%.
            objLinha.GridCol_Frete_Na_Base_IPI = true;
            objLinha.GridCol_Valor_Frete_Rateado = 30m;

            // 1000.00 + IPI 50.00 + IPI on freight 1.50
            Assert.Equal(1051.50m, objLinha.GridCol_SubTotal);
            // The total is the subtotal plus the 30.00 freight share.
            Assert.Equal(1081.50m, objLinha.GridCol_Total);
        }
    }
}
