/*
 * Checks Erros.Traduzir_Erro in both the main and Std namespaces. Known exception types come back
 * as the same type with resource text, "Detalhes: " and the original detail, keeping the inner
 * exception. CampoNaoPreenchido keeps its own message, other exceptions and null pass through
 * unchanged, and a leading prefix line is stripped from the message.
 */
using System;
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.FCI;
using CALTARIX.Exceptions.IO;
using Xunit;

namespace CALTARIX.Exceptions.Tests
{
    public class ErrosTests
    {
        [Fact]
        public void Known_errors_get_the_resource_text()
        {
            var inner = new Exception("causa");
            var ex = Erros.Traduzir_Erro(new ParametroInvalido_Exception("Cnpj", inner));
            Assert.IsType<ParametroInvalido_Exception>(ex);
            Assert.Equal("Parâmetro fornecido é invalido. Detalhes: Cnpj", ex.Message);
            // The inner exception is carried over, not replaced.
            Assert.Same(inner, ex.InnerException);

            Assert.Equal("Registro não encontrado: Cliente 12", Erros.Traduzir_Erro(new RegistroNaoEncontrado_Exception("Cliente 12")).Message);
            Assert.Equal("Diretório ou arquivo não localizado. Detalhes: C:\\x", Erros.Traduzir_Erro(new CaminhoInexistente_Exception("C:\\x")).Message);
        }

        [Fact]
        public void Campo_nao_preenchido_keeps_its_message_and_others_pass_through()
        {
            Assert.Equal("Nome", Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Nome")).Message);
            var outro = new InvalidOperationException("x");
            // An exception of an unknown type comes back as the very same instance.
            Assert.Same(outro, Erros.Traduzir_Erro(outro));
            Assert.Null(Erros.Traduzir_Erro(null));
        }

        [Fact]
        public void Unlock_prefix_is_stripped()
        {
            // Everything up to and including the first CRLF is dropped, leaving only the text
            // after it.
            var ex = Erros.Traduzir_Erro(new Exception("UnlockPrefix: UNLOCK_CODE_PLACEHOLDER\r\nFalha do componente"));
            Assert.Equal("Falha do componente", ex.Message);
        }

        [Fact]
        public void Std_copy_translates_into_the_same_type()
        {
            // The Std copy follows the same rules but has its own Erros and exception types.
            var ex = CALTARIX.Exceptions.Std.Erros.Traduzir_Erro(new ArquivoRetornoDivergenteEnvio_Exception("lote 3"));
            Assert.IsType<ArquivoRetornoDivergenteEnvio_Exception>(ex);
            Assert.Equal("O arquivo de retorno é divergente do arquivo de envio. Detalhes: lote 3", ex.Message);
            Assert.Equal("Somente Leitura. Detalhes: Pedido", CALTARIX.Exceptions.Std.Erros.Traduzir_Erro(new CALTARIX.Exceptions.Std.SomenteLeitura_Exception("Pedido")).Message);
        }
    }
}
