/*
 * Checks that Calcular_Total_Nota sums a third-party invoice's total from the header amounts set
 * on its clsNota_Fiscal_Terceiros, which is created here with a null argument.
 */
using BriveVan.Objetos;
using Nota_Fiscal_Terceiros = BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Nota_Fiscal_Terceiros;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// A third-party invoice's header total, worked out from its parts as the entry screen does.
    /// </summary>
    public class Nota_Fiscal_TerceirosTests
    {
        [Fact]
        public void Invoice_total_adds_the_IPI_to_the_products_and_the_other_charges()
        {
            var objNota = new Nota_Fiscal_Terceiros
            {
                Nota_Fiscal = new clsNota_Fiscal_Terceiros(null)
                {
                    Total_Produtos_Servicos = 1000m,
                    Desconto = 50m,
                    Despesas_Acessorias = 20m,
                    Seguro = 10m,
                    ICMS_Valor_ST = 30m,
                    IPI_Valor = 100m,
                    Frete = 40m,
                    Frete_Embutido = true
                }
            };

            // 1000 − 50 discount + 20 expenses + 10 insurance + 30 ICMS ST + 100 IPI + 40 freight
            // = 1150, so the freight is counted even with Frete_Embutido set.
            objNota.Calcular_Total_Nota();

            Assert.Equal(1150m, objNota.Nota_Fiscal.Total_Nota);
        }
    }
}
