/*
 * Feeds parsed spreadsheet rows to Pedido_Compra_Importacao.Importar_Itens and checks what lands
 * in a Pedido_Compra_Itens built with a null session. Rows carrying an error are skipped and the
 * rest are added in sheet-line order. A failure comes back as a returned exception, with the
 * number of added rows as an out value.
 */
using System.Collections.Generic;
using System.Linq;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Importing purchase-order items from a spreadsheet into the order's item list.
    /// </summary>
    public class Pedido_Compra_ImportacaoTests
    {
        /// <summary>
        /// Product ID, code and description all take the same text, so the product key asserted
        /// later is that text.
        /// </summary>
        private static Pedido_Compra_Importacao.Linha Linha(int iLinha, string sProduto, decimal dQuantidade, decimal dUnitario, string sErro = "")
        {
            return new Pedido_Compra_Importacao.Linha
            {
                Linha_Planilha = iLinha, Produto_ID = sProduto, Produto_Codigo = sProduto, Descricao = sProduto,
                Quantidade = dQuantidade, Unitario = dUnitario, Erro = sErro
            };
        }

        [Fact]
        public void Importar_Itens_adds_the_rows_without_error_in_sheet_order()
        {
            Pedido_Compra_Itens objItens = new Pedido_Compra_Itens((clsSessao)null);

            System.Exception objErro = Pedido_Compra_Importacao.Importar_Itens(objItens,
                new[] { Linha(3, "B", 2m, 10m), Linha(2, "X", 1m, 1m, "código X não encontrado"), Linha(1, "A", 4m, 25m) },
                out int iIncluidos);

            Assert.Null(objErro);
            Assert.Equal(2, iIncluidos);
            Assert.Equal(new[] { "A", "B" }, objItens.Itens.Select(i => i.Item.Produto.Pkey));
            // 4 × 25.00 + 2 × 10.00 = 120.00; the skipped row adds nothing.
            Assert.Equal(120m, objItens.Total_Produto);
        }

        [Fact]
        public void Importar_Itens_refuses_a_sheet_with_no_good_row()
        {
            Pedido_Compra_Itens objItens = new Pedido_Compra_Itens((clsSessao)null);

            System.Exception objErro = Pedido_Compra_Importacao.Importar_Itens(objItens, new[] { Linha(1, "X", 1m, 1m, "erro") }, out int iIncluidos);

            // With no good row the result is an informative-message exception, returned rather
            // than thrown, and nothing is added to the list.
            Assert.IsType<CALTARIX.Exceptions.MensagemInformativa_Exception>(objErro);
            Assert.Equal(0, iIncluidos);
            Assert.Empty(objItens.Itens);
        }
    }
}
