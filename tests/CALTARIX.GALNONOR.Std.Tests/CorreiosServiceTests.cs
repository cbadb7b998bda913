/*
 * Checks that CorreiosService.ConsultarCEP posts the credentials and CEP as JSON and maps the JSON
 * reply into a CepResultado. A handler stored in the service's static client captures the URL and
 * body and returns the test's JSON.
 */
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CALTARIX.GALNONOR.Std.Tests
{
    /// <summary>
    /// CorreiosService posts through one shared HttpClient; the tests give it a handler that
    /// records the request and answers with JSON the test makes, so no request leaves this machine.
    /// </summary>
    public class CorreiosServiceTests
    {
        /// <summary>
        /// Keeps the last request's URL and body for the assertions and always answers 200 with
        /// Reply as UTF-8 JSON.
        /// </summary>
        private class Answer : HttpMessageHandler
        {
            public string Reply, Body, Url;
            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken token)
            {
                Url = request.RequestUri.ToString();
                // The body is read inside the handler, while the request content is still
                // available.
                Body = await request.Content.ReadAsStringAsync();
                return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(Reply, Encoding.UTF8, "application/json") };
            }
        }

        private static Answer Answering(string json)
        {
            var handler = new Answer { Reply = json };
            // _httpClient is private and static, so it is replaced through reflection. The
            // replacement stays in place for every later use of the service in this process.
            typeof(CorreiosService).GetField("_httpClient", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new HttpClient(handler));
            return handler;
        }

        [Fact]
        public void ConsultarCEP_posts_the_credentials_and_cep_and_reads_the_address()
        {
            var handler = Answering("{\"Transacao\":{\"Status\":true,\"CodigoStatus\":\"1\",\"CodigoStatusDescricao\":\"OK\"},\"TipoLogradouro\":\"Rua\"," +
                                    "\"Logradouro\":\"Direita\",\"LogradouroCompleto\":\"Rua Direita - lado par\",\"Bairro\":\"Se\",\"Cidade\":\"Sao Paulo\",\"UF\":\"SP\",\"CodigoIBGE\":\"3550308\"}");

            CepResultado r = new CorreiosService("user@loja.example", "pw").ConsultarCEP("01002000");

            // The request body nests email and password under "credencial", with "cep" beside it.
            var body = JObject.Parse(handler.Body);
            Assert.Equal("user@loja.example", (string)body["credencial"]["email"]);
            Assert.Equal("pw", (string)body["credencial"]["senha"]);
            Assert.Equal("01002000", (string)body["cep"]);
            Assert.EndsWith("/api/v2/Correios/CEP", handler.Url);
            Assert.True(r.Transacao.Status);
            Assert.Equal("Direita", r.Logradouro);
            Assert.Equal("Rua Direita - lado par", r.LogradouroCompleto);
            Assert.Equal("3550308", r.CodigoIBGE);
            Assert.Equal("SP", r.UF);
        }
    }
}
