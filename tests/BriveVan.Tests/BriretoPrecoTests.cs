using BriveVan.Negocios.Vendas;
using BriveVan.Objetos;
using CALTARIX.Exceptions;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The customer screens' rules that run without the server: the BRIRETO price search
    /// asks for branch, product and destination state before it reads anything.
    /// </summary>
    public class BriretoPrecoTests
    {
        [Fact]
        public void Simulacao_BRIRETO_Pede_Filial_Produto_E_UF_Antes_De_Ler_O_Servidor()
        {
            // no connection: a check that let the run through would fail on the server read, not with the message
            var objSimulacao = new Venda_BRIRETO_Simulacao(new clsSessao(new clsUsuario()), null);

            var ex = objSimulacao.Calcular();
            Assert.IsType<MensagemInformativa_Exception>(ex);
            Assert.Contains("filial", ex.Message);

            objSimulacao.Filial_ID = "001";
            ex = objSimulacao.Calcular();
            Assert.IsType<MensagemInformativa_Exception>(ex);
            Assert.Contains("produto", ex.Message);

            objSimulacao.Produto_ID = "P1";
            ex = objSimulacao.Calcular();
            Assert.IsType<MensagemInformativa_Exception>(ex);
            Assert.Contains("UF de destino", ex.Message);
            Assert.Null(objSimulacao.Formacao);
            Assert.Equal(0m, objSimulacao.Preco);
        }
    }
}
