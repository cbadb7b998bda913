using System.Linq;
using BriveVan.Producao.Manutencao_OP;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// Producao: the consumption apportionment of the programmings' "Consumo por Rateio" (frmConsumo_Rateio.Ratear), the
    /// share of one raw material that each checked programming receives in proportion to its programmed quantity.
    /// </summary>
    public class ProducaoConsumoRateioTests
    {
        [Fact]
        public void Ratear_Divide_Na_Proporcao_Das_Quantidades_Programadas()
        {
            decimal[] aRateio = frmConsumo_Rateio.Ratear(250m, new[] { 30m, 20m, 50m });

            Assert.Equal(new[] { 75m, 50m, 125m }, aRateio);
        }

        [Fact]
        public void Ratear_Arredonda_E_A_Ultima_Fica_Com_O_Resto_Fechando_O_Total()
        {
            decimal[] aRateio = frmConsumo_Rateio.Ratear(10m, new[] { 1m, 1m, 1m });

            Assert.Equal(new[] { 3.3333m, 3.3333m, 3.3334m }, aRateio);
            Assert.Equal(10m, aRateio.Sum());
        }

        [Fact]
        public void Ratear_Recusa_Programacoes_Sem_Quantidade()
        {
            Assert.Throws<CALTARIX.Exceptions.MensagemInformativa_Exception>(() => frmConsumo_Rateio.Ratear(5m, new[] { 0m, 0m }));
        }
    }
}
