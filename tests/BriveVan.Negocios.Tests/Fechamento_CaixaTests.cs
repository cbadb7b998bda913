using BriveVan.Negocios.Faturamento.Caixa;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Negocios.Tests
{
    /// <summary>
    /// Closing the cash register: the checks made before anything is written.
    /// </summary>
    public class Fechamento_CaixaTests
    {
        [Fact]
        public void Validar_lets_a_register_with_a_negative_balance_close_without_a_transfer()
        {
            Fechamento_Caixa objFechamento = new Fechamento_Caixa((clsSessao)null);
            // The state Carregar leaves after reading a cash account that is 50.00 short.
            typeof(Fechamento_Caixa).GetProperty("Carregado").SetValue(objFechamento, true);
            typeof(Fechamento_Caixa).GetProperty("Saldo_Atual").SetValue(objFechamento, -50m);
            objFechamento.Valor_Transferencia = 0m;

            Assert.Null(objFechamento.Validar());

            // A transfer still has to fit in the balance.
            objFechamento.Conta_Destino_ID = 1;
            objFechamento.Valor_Transferencia = 10m;
            Assert.NotNull(objFechamento.Validar());
        }
    }
}
