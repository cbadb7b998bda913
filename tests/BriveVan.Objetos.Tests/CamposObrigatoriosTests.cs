using BriveVan.Objetos;
using CALTARIX.Exceptions;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// A required field left empty raises CampoNaoPreenchido_Exception before any server call: the
    /// connection handed in is never opened, so reaching the server would raise a different error.
    /// </summary>
    public class CamposObrigatoriosTests
    {
        [Fact]
        public void Condicao_Pagamento_Carregar_sem_ID()
        {
            var objCondicao = new clsCondicao_Pagamento(null, ChaveAcessoTests.Conexao);
            var ex = Assert.Throws<CampoNaoPreenchido_Exception>(() => objCondicao.Carregar());
            Assert.Equal("ID", ex.Message);
        }

        [Fact]
        public void Produto_nao_carregado_sem_Pkey_nao_diz_se_e_descartavel()
        {
            var objProduto = new clsProduto(null, ChaveAcessoTests.Conexao);
            var ex = Assert.Throws<CampoNaoPreenchido_Exception>(() => objProduto.Eh_Produto_Descartavel);
            Assert.Equal("Prod_Pkey", ex.Message);
        }
    }
}
