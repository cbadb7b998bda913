/*
 * Tests clsConsulta.Get against a LocalServer. The server answers with the replies queued for it,
 * in order, and records each request it receives. The constructor routes the endpoint's requests
 * to that server before any test runs. The tests check the request path, the parsed fields, and
 * that an answer that fails to parse or is empty leaves Retorno as it was.
 */
using System;
using System.Net;
using Caltarix.Tests;
using Xunit;

namespace CALTARIX.WSUTIL.ReceitaWs.Tests
{
    /// <summary>
    /// clsConsulta names its service address as a constant; the tests hand requests for that
    /// address to a loopback server, so no request leaves this machine.
    /// </summary>
    public class clsConsultaTests : IDisposable
    {
        private readonly LocalServer server = new LocalServer();

        private class ToLocal : IWebRequestCreate
        {
            /// <summary>
            /// Static so Create reaches the current server's address; each constructor sets it
            /// before a request is made.
            /// </summary>
            public static string Url;
            /// <summary>
            /// Keeps the path and query of the requested URI and puts them on the local base
            /// address, e.g. /v1/cnpj/11222333000181.
            /// </summary>
            public WebRequest Create(Uri uri) => WebRequest.CreateHttp(Url + uri.PathAndQuery);
        }

        public clsConsultaTests()
        {
            ToLocal.Url = server.Url;
            // RegisterPrefix does not replace an existing registration, so after the first test
            // the earlier ToLocal stays in use. The static Url is what points it at this test's
            // server.
            WebRequest.RegisterPrefix(clsConsulta.cntEndpoint, new ToLocal());
        }

        public void Dispose() => server.Dispose();

        [Fact]
        public void Get_asks_for_the_cnpj_and_fills_the_result()
        {
            server.Reply("{\"status\":\"OK\",\"nome\":\"LOJA EXEMPLO LTDA\",\"fantasia\":\"LOJA\",\"logradouro\":\"RUA A\",\"numero\":\"10\"," +
                         "\"complemento\":\"SALA 2\",\"cep\":\"01.001-000\",\"bairro\":\"CENTRO\",\"municipio\":\"SAO PAULO\",\"uf\":\"SP\"," +
                         "\"atividade_principal\":[{\"code\":\"47.51-2-01\",\"text\":\"Comercio varejista\"}]," +
                         "\"qsa\":[{\"nome\":\"FULANO\",\"qual\":\"49-Socio-Administrador\"}],\"billing\":{\"free\":true,\"database\":true}}");
            var consulta = new clsConsulta();

            consulta.Get("11222333000181");

            Assert.Equal("GET", server.Requests[0].Method);
            Assert.Equal("/v1/cnpj/11222333000181", server.Requests[0].PathAndQuery);
            Assert.Equal("LOJA EXEMPLO LTDA", consulta.Retorno.nome);
            Assert.Equal("SAO PAULO", consulta.Retorno.municipio);
            Assert.Equal("SP", consulta.Retorno.uf);
            Assert.Equal("47.51-2-01", consulta.Retorno.atividade_principal[0].code);
            Assert.Equal("FULANO", consulta.Retorno.qsa[0].nome);
            Assert.True(consulta.Retorno.billing.free);
        }

        [Fact]
        public void An_answer_that_does_not_parse_keeps_the_last_result_and_gives_the_parse_error()
        {
            // Reply calls chain: the first request gets the JSON, the second gets the HTML with
            // status 429.
            server.Reply("{\"nome\":\"PRIMEIRA\"}").Reply("<html>Too many requests</html>", 429);
            var consulta = new clsConsulta();
            consulta.Get("11222333000181");

            consulta.Get("11222333000181");

            Assert.Equal("PRIMEIRA", consulta.Retorno.nome);
            Assert.NotEqual("<html>Too many requests</html>", consulta.Content);
            // Content holds the parse error message rather than the raw body.
            Assert.Contains("parsing", consulta.Content);
        }

        [Fact]
        public void An_answer_with_no_content_keeps_the_last_result()
        {
            server.Reply("{\"nome\":\"PRIMEIRA\"}").Reply(string.Empty, 502);
            var consulta = new clsConsulta();
            consulta.Get("11222333000181");

            consulta.Get("11222333000181");

            // An empty body with 502 leaves the earlier result in place rather than setting
            // Retorno to null.
            Assert.NotNull(consulta.Retorno);
            Assert.Equal("PRIMEIRA", consulta.Retorno.nome);
        }
    }
}
