/*
 * Tests the bank API connection against a local HTTP listener that plays the bank. Banco_Local
 * hands each request to a per-test handler that picks the status and body, and keeps a line per
 * request. Abrir builds a connection with fixed credentials and collects every call the connection
 * reports through Chamada_Registrada. The tests check the token request, bearer use and token
 * reuse, error-body parsing, scope checking, failure with no listener, and the ddMMyyyy integer
 * dates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace CALTARIX.Bancario.BB.Std.API.Tests
{
    public class ConexaoTests
    {
        /// <summary>
        /// All listeners in this class bind this fixed prefix. xUnit runs the tests of one class
        /// one after another, so they do not compete for it. The test with no Banco_Local relies on
        /// nothing listening here.
        /// </summary>
        private const string cntBase = "http://localhost:18931/";

        /// <summary>
        /// The bank, played on this machine: answers each request with the status and body the handler gives, and keeps what came in.
        /// </summary>
        private sealed class Banco_Local : IDisposable
        {
            private readonly HttpListener myListener = new HttpListener();
            public readonly List<string> Pedidos = new List<string>();

            /// <summary>
            /// The handler gets the request and its already-read body and returns (HTTP status,
            /// JSON body). Routing by path or body text is left to each test.
            /// </summary>
            public Banco_Local(Func<HttpListenerRequest, string, Tuple<int, string>> fResposta)
            {
                myListener.Prefixes.Add(cntBase);
                myListener.Start();
                Task.Run(() =>
                {
                    while (myListener.IsListening)
                    {
                        HttpListenerContext objContexto;
                        try { objContexto = myListener.GetContext(); } catch { return; }
                        string sCorpo = new StreamReader(objContexto.Request.InputStream).ReadToEnd();
                        // Each line is method, path with query, Authorization header and body,
                        // separated by spaces. The assertions use StartsWith and Contains on this
                        // layout, so the order of parts matters.
                        lock (Pedidos) Pedidos.Add(objContexto.Request.HttpMethod + " " + objContexto.Request.Url.PathAndQuery + " " + objContexto.Request.Headers["Authorization"] + " " + sCorpo);
                        Tuple<int, string> objResposta = fResposta(objContexto.Request, sCorpo);
                        byte[] aBytes = Encoding.UTF8.GetBytes(objResposta.Item2);
                        objContexto.Response.StatusCode = objResposta.Item1;
                        objContexto.Response.ContentType = "application/json";
                        objContexto.Response.OutputStream.Write(aBytes, 0, aBytes.Length);
                        objContexto.Response.Close();
                    }
                });
            }

            public void Dispose() { myListener.Close(); }
        }

        private static clsConexao Abrir(List<clsRegistro_Chamada> listChamadas)
        {
            var objConexao = new clsConexao(new clsCredencial { Client_ID = "id", Client_Secret = "segredo", App_Key = "chave" });
            // Every call the connection makes, token requests included, lands in the list in
            // order, including failed ones.
            objConexao.Chamada_Registrada += objChamada => listChamadas.Add(objChamada);
            return objConexao;
        }

        // The batch-payment call: the token is asked once with the call's scope, the service gets the bearer token and the app key, and the reply is read.
        [Fact]
        public void Proximos_Numeros_Pede_Token_E_Le_A_Resposta()
        {
            using (var objBanco = new Banco_Local((objPedido, sCorpo) => objPedido.Url.AbsolutePath.EndsWith("/oauth/token")
                ? Tuple.Create(200, "{\"access_token\":\"T1\",\"scope\":\"pagamentos-lote.lotes-info\"}")
                : Tuple.Create(200, "{\"listaProximosNumeros\":[5,6]}")))
            {
                var listChamadas = new List<clsRegistro_Chamada>();
                using (clsConexao objConexao = Abrir(listChamadas))
                {
                    var objLote = new clsPagamentos_Lote(objConexao);
                    // A null return means no exception. The 250 numbers asked for go out as
                    // quantidadeProximosNumeros=100 in the recorded request.
                    Assert.Null(objLote.Proximos_Numeros(250, out List<long> listNumeros, out clsResposta objResposta));
                    Assert.Equal(new List<long> { 5, 6 }, listNumeros);
                    // This second call adds only one request, so the token from the first call is
                    // reused and not fetched again.
                    Assert.Null(objLote.Proximos_Numeros(1, out listNumeros, out objResposta));
                }
                // Three requests: one token request and two service calls.
                Assert.Equal(3, objBanco.Pedidos.Count);
                // The token request carries Basic auth of "id:segredo" in Base64, built here the
                // same way to compare.
                Assert.StartsWith("POST /oauth/token Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("id:segredo")), objBanco.Pedidos[0]);
                Assert.Contains("scope=pagamentos-lote.lotes-info", objBanco.Pedidos[0]);
                // The service call carries the app key as gw-dev-app-key and the token T1 from the
                // token reply as a Bearer header.
                Assert.StartsWith("GET /pagamentos-lote/v1/proximos-numeros-requisicao?gw-dev-app-key=chave&quantidadeProximosNumeros=100 Bearer T1", objBanco.Pedidos[1]);
                // One recorded call per HTTP request. Index 1 is the first service call, answered
                // with 200.
                Assert.Equal(3, listChamadas.Count);
                Assert.Equal(200, listChamadas[1].Status_HTTP);
            }
        }

        // A refusal in the bank's error shape is read into one message with its occurrence, and nothing is read as a confirmation.
        [Fact]
        public void Recusa_Do_Banco_Vira_Mensagem_E_Ocorrencia()
        {
            using (new Banco_Local((objPedido, sCorpo) => objPedido.Url.AbsolutePath.EndsWith("/oauth/token")
                ? Tuple.Create(200, "{\"access_token\":\"T1\"}")
                : Tuple.Create(400, "{\"erros\":[{\"codigo\":\"4\",\"mensagem\":\"Conta inválida.\",\"providencia\":\"Verifique\",\"ocorrencia\":\"OC1\"},{\"code\":\"9\",\"message\":\"B\"}]}")))
            using (clsConexao objConexao = Abrir(new List<clsRegistro_Chamada>()))
            {
                var objLote = new clsPagamentos_Lote(objConexao);
                Assert.Null(objLote.Enviar_Boletos(new clsPagamentos_Lote.Lote_Boletos { Numero_Requisicao = 1 }, out clsPagamentos_Lote.Resposta_Lote objLida, out clsResposta objResposta));
                Assert.Null(objLida);
                Assert.False(objResposta.Sucesso);
                // Each entry becomes "code: message" with the providencia appended, and entries
                // are joined by " | ". The occurrence comes from the entry that has one.
                Assert.Equal("4: Conta inválida. Verifique | 9: B", objResposta.Mensagem_Erro);
                Assert.Equal("OC1", objResposta.Ocorrencia);
            }
        }

        // A refused token stops the call before the service: its reply is what the caller gets; scopes the token lists are checked one by one.
        [Fact]
        public void Token_Recusado_E_Escopos_Conferidos()
        {
            // The handler refuses only token requests that ask for scope extrato-info and grants
            // any other with a two-scope list. Since the handler is not path-aware, everything
            // after the refusal must still be token traffic.
            using (var objBanco = new Banco_Local((objPedido, sCorpo) => sCorpo.Contains("scope=extrato-info")
                ? Tuple.Create(401, "{\"error\":\"invalid_client\"}")
                : Tuple.Create(200, "{\"access_token\":\"T2\",\"scope\":\"pagamentos-lote.lotes-info outro\"}")))
            using (clsConexao objConexao = Abrir(new List<clsRegistro_Chamada>()))
            {
                var objExtratos = new clsExtratos(objConexao);
                clsExtratos.Pagina objPagina = null;
                clsResposta objResposta = null;
                // The refusal comes back through objResposta rather than as an exception. Its
                // status and "error" text are kept, and the page stays null.
                Assert.Null(objExtratos.Consultar_Pagina("1", "2", DateTime.Today, DateTime.Today, 1, null, ref objPagina, ref objResposta));
                Assert.Equal(401, objResposta.Status_HTTP);
                Assert.Equal("invalid_client", objResposta.Mensagem_Erro);
                Assert.Null(objPagina);

                // The token's scope field is a space-separated list. "pagamentos-lote.lotes-info"
                // is in it, so it counts as granted.
                Assert.Null(objConexao.Conferir_Escopo("pagamentos-lote.lotes-info", out bool? bConcedido, out objResposta));
                Assert.True(bConcedido);
                // "cancelar-requisicao" is not in the list, so it reads as not granted, with no
                // exception.
                Assert.Null(objConexao.Conferir_Escopo("pagamentos-lote.cancelar-requisicao", out bConcedido, out objResposta));
                Assert.False(bConcedido);
                // No statement request was sent, confirming the refused token stopped the call
                // before the service.
                Assert.DoesNotContain(objBanco.Pedidos, s => s.Contains("/extratos/"));
            }
        }

        // With no bank answering, the failure comes back as the call's exception and is recorded.
        [Fact]
        public void Sem_Banco_A_Falha_Volta_Como_Excecao()
        {
            var listChamadas = new List<clsRegistro_Chamada>();
            using (clsConexao objConexao = Abrir(listChamadas))
            {
                // Nothing listens on the prefix, so the connection failure comes back as the
                // returned exception. The token stays null, and exactly one call with a failure
                // text is still recorded.
                Exception excErro = objConexao.Obter_Token("x", out string sToken, out clsResposta objResposta);
                Assert.NotNull(excErro);
                Assert.Null(sToken);
                Assert.Single(listChamadas);
                Assert.NotEqual(string.Empty, listChamadas[0].Falha);
            }
        }

        // The bank's ddMMyyyy number: days below 10 lose the leading zero and come back; zero and impossible dates are no date.
        [Fact]
        public void Datas_Do_BB()
        {
            // ddMMyyyy as an integer: 05 March 2026 gives 05032026, stored as 5032026 without the
            // leading zero.
            Assert.Equal(5032026, clsPagamentos_Lote.Data_Para_BB(new DateTime(2026, 3, 5)));
            // The reverse read has to restore the missing leading zero of the day to get 5 March
            // back.
            Assert.Equal(new DateTime(2026, 3, 5), clsPagamentos_Lote.Data_Do_BB(5032026));
            Assert.Equal(DateTime.MinValue, clsPagamentos_Lote.Data_Do_BB(0));
            // 32132026 parses as day 32 of month 13, which is impossible, so it gives
            // DateTime.MinValue, the same as 0.
            Assert.Equal(DateTime.MinValue, clsPagamentos_Lote.Data_Do_BB(32132026));
        }
    }
}
