using System;
using BriveVan.Compras.Cotacao_Online;
using BriveVan.Compras.Manutencao_Pedido_Compra;
using Pedidos_Compra_Filtro = BriveVan.Negocios.Compras.Pedido_Compra.Pedidos_Compra_Filtro;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// Purchasing: a supplier's answer to an online quotation prices each item as the tabulated answers do (unit plus its
    /// IPI and accessory-expense shares, each rounded to 2 places away from zero, plus the accessory value), and an item
    /// left unpriced (-1) totals nothing; the purchase-order list's filter starts at "no restriction" but for the last
    /// 30 days of issue dates, and reads a blank or non-numeric quotation number as no filter.
    /// </summary>
    public class ComprasTests
    {
        [Fact]
        public void Resposta_Soma_IPI_e_Despesas_Acessorias_ao_Unitario()
        {
            clsResposta_Item objItem = new clsResposta_Item { Quantidade = 3, Unitario = 100m, IPI = 10m, DA_Perc = 5m, DA_Valor = 2m, ICMS = 18m };
            Assert.Equal(117.00m, objItem.Unitario_Final);
            Assert.Equal(351.00m, objItem.Total);
        }

        [Fact]
        public void Resposta_Arredonda_Cada_Parcela_Para_Longe_do_Zero()
        {
            clsResposta_Item objItem = new clsResposta_Item { Quantidade = 3, Unitario = 33.33m, IPI = 5m, DA_Perc = 5m };
            Assert.Equal(33.33m + 1.67m + 1.67m, objItem.Unitario_Final);
            Assert.Equal(110.01m, objItem.Total);
        }

        [Fact]
        public void Resposta_Item_Nao_Cotado_Nao_Soma()
        {
            clsResposta_Item objItem = new clsResposta_Item { Quantidade = 5, Unitario = -1m, IPI = 10m, DA_Valor = 3m };
            Assert.False(objItem.Respondido);
            Assert.Equal(-1m, objItem.Unitario_Final);
            Assert.Equal(0m, objItem.Total);
        }

        [Fact]
        public void Filtro_de_Pedidos_Comeca_Sem_Restricao_nos_Ultimos_30_Dias()
        {
            // The period control reads its dates back in the Brazilian format the program runs under.
            System.Globalization.CultureInfo ciAnterior = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pt-BR");
            try
            {
                using (uscManutencao_Pedido_Compra_Filtro objFiltro = new uscManutencao_Pedido_Compra_Filtro())
                {
                    Assert.Equal(Pedidos_Compra_Filtro.eTipo_Confirmacao.Ambos, objFiltro.Tipo_Confirmacao);
                    Assert.Equal(Pedidos_Compra_Filtro.eTipo_Consumo.Ambos, objFiltro.Exibir_Consumo);
                    Assert.Equal(Pedidos_Compra_Filtro.eTipo_Data.Emissao, objFiltro.Tipo_Data);
                    Assert.Equal(0m, objFiltro.ID_Cotacao);
                    Assert.Null(objFiltro.Tipo_de_Pedido);
                    Assert.False(objFiltro.Obs_Item_Uso_Venda || objFiltro.Apenas_Itens_Totalmente_Pendentes || objFiltro.Apenas_Aprovacao_Aguardando);
                    Assert.True(objFiltro.Data_Preenchida);
                    Assert.Equal(30, (objFiltro.Data_Final.Date - objFiltro.Data_Inicial.Date).Days);
                    Assert.False(objFiltro.Data_Criacao_Preenchida);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = ciAnterior;
            }
        }
    }
}
