using System.Collections.Generic;
using System.Linq;
using BriveVan.Custos.Complemento_Custo;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The cost complement (Custos/Complemento_Custo): the complemented cost is spread over the document's products by the
    /// share of each one's base total (quantity x cost), and each product's new total and average cost follow from it.
    /// </summary>
    public class CustosComplementoTests
    {
        static clsDados Produto(decimal dQuantidade, decimal dCusto, decimal dSaldo, decimal dMedio)
        {
            return new clsDados { Base_Rateio_Quantidade = dQuantidade, Base_Rateio_Custo = dCusto, Saldo_Atual = dSaldo, Custo_Medio_Atual = dMedio };
        }

        [Fact]
        public void O_custo_se_reparte_pela_base_e_os_centavos_do_arredondamento_ficam_na_maior_base()
        {
            // Bases 10, 10, 10 and 30 (total 60): 1.00 rounds to 0.17, 0.17, 0.17 and 0.50, one cent over; the largest base gives it back.
            List<clsDados> listDados = new List<clsDados> { Produto(1, 10, 5, 2), Produto(1, 10, 0, 7), Produto(1, 10, 1, 1), Produto(3, 10, 10, 4) };

            uscManutencao_Complemento_Sintetico.Distribuir(listDados, 1m);

            Assert.Equal(new[] { 10m, 10m, 10m, 30m }, listDados.Select(d => d.Base_Rateio_Total));
            Assert.Equal(new[] { 16.6667m, 16.6667m, 16.6667m, 50m }, listDados.Select(d => d.Percentual));
            Assert.Equal(new[] { 0.17m, 0.17m, 0.17m, 0.49m }, listDados.Select(d => d.Custo_Absorvido_Total));
            Assert.Equal(1m, listDados.Sum(d => d.Custo_Absorvido_Total));
            // New total = current total (balance x average) + absorbed; new average = new total / balance.
            Assert.Equal(10.17m, listDados[0].Novo_Custo_Total);
            Assert.Equal(2.034m, listDados[0].Novo_Custo_Medio);
            Assert.Equal(40.49m, listDados[3].Novo_Custo_Total);
            Assert.Equal(4.049m, listDados[3].Novo_Custo_Medio);
            // With no balance the average stays as it was.
            Assert.Equal(0.17m, listDados[1].Novo_Custo_Total);
            Assert.Equal(7m, listDados[1].Novo_Custo_Medio);
        }

        [Fact]
        public void Sem_base_de_rateio_nada_se_absorve()
        {
            List<clsDados> listDados = new List<clsDados> { Produto(0, 10, 5, 2), Produto(3, 0, 5, 2) };

            uscManutencao_Complemento_Sintetico.Distribuir(listDados, 50m);

            Assert.All(listDados, d => Assert.Equal(0m, d.Custo_Absorvido_Total));
            Assert.All(listDados, d => Assert.Equal(10m, d.Novo_Custo_Total));
            Assert.All(listDados, d => Assert.Equal(2m, d.Novo_Custo_Medio));
        }
    }
}
