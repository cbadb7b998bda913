/*
 * Runs the face-reader service against an in-process HTTP double on a loopback port. The double
 * records each request's path, query and body, and answers by path or by a key in the JSON body
 * with strings the test can swap between calls. The tests drive the service in the order it uses:
 * login, then users, then log polls. They check that a poll returns only ids above the last one
 * seen, ordered by id, with the name, status and identify type mapped, and that a missing or
 * expired session stops the reads until a new login.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BriveVan.Estoque.Requisicao_Consumo;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The face reader's access log polling behind the consumption-request deliveries, against a
    /// reader double on this machine (the settings point the service at it).
    /// </summary>
    public class RequisicaoConsumoLeitorFacialTests
    {
        /// <summary>The reader's HTTP side: answers login, users and access logs with the bodies the test sets.</summary>
        sealed class Leitor_Duplo : IDisposable
        {
            readonly HttpListener myListener = new HttpListener();
            /// <summary>
            /// A free loopback port, picked by the OS through the TcpListener below.
            /// </summary>
            public int Porta { get; }
            /// <summary>
            /// Public fields so a test can change the reply bodies between calls; Atender reads
            /// them on every request.
            /// </summary>
            public string Login_Resposta = "{\"session\":\"abc\"}";
            public string Usuarios = "{\"users\":[]}";
            public string Logs = "{\"access_logs\":[]}";
            /// <summary>
            /// Applied only to access-log replies; every other reply is 200.
            /// </summary>
            public HttpStatusCode Logs_Status = HttpStatusCode.OK;
            /// <summary>
            /// Each request as "path?query body", appended under a lock because Atender runs on a
            /// pool thread.
            /// </summary>
            public readonly List<string> Pedidos = new List<string>();

            public Leitor_Duplo()
            {
                // Port 0 lets the OS choose a free port; the TcpListener is stopped so
                // HttpListener can bind that same port.
                TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
                tcp.Start();
                Porta = ((IPEndPoint)tcp.LocalEndpoint).Port;
                tcp.Stop();
                myListener.Prefixes.Add($"http://127.0.0.1:{Porta}/");
                myListener.Start();
                // The serving loop runs in the background, so the constructor returns once the
                // listener has started.
                Task.Run(Atender);
            }

            async Task Atender()
            {
                while (myListener.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContextAsync throws once Dispose closes the listener, and that ends the
                    // loop.
                    try { ctx = await myListener.GetContextAsync(); } catch { return; }
                    // The whole body is read before routing, because users and access-log requests
                    // are told apart by a key in the body, not by their path.
                    string corpo = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    lock (Pedidos) Pedidos.Add(ctx.Request.Url.PathAndQuery + " " + corpo);
                    string resposta = "{}";
                    ctx.Response.StatusCode = 200;
                    // Login is matched by path; any other request whose body has neither key gets
                    // "{}" with 200.
                    if (ctx.Request.Url.AbsolutePath == "/login.fcgi") resposta = Login_Resposta;
                    else if (corpo.Contains("\"users\"")) resposta = Usuarios;
                    else if (corpo.Contains("\"access_logs\"")) { resposta = Logs; ctx.Response.StatusCode = (int)Logs_Status; }
                    byte[] bytes = Encoding.UTF8.GetBytes(resposta);
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            }

            public clsIDFace_Service Servico()
            {
                // The credentials are arbitrary, since the double never checks them.
                return new clsIDFace_Service(new clsIDFace_Settings { Host = "127.0.0.1", Port = Porta, Username = "admin", Password = "senha" });
            }

            public void Dispose() { myListener.Close(); }
        }

        [Fact]
        public async Task Leitor_Facial_Entrega_So_Eventos_Novos_Com_Nome_Do_Usuario()
        {
            using (var leitor = new Leitor_Duplo())
            using (var servico = leitor.Servico())
            {
                Assert.True(await servico.LoginAsync());
                // User 6's name is blank, so the service falls back to "ID 6"; user 9 is not in
                // the list at all and gets the same fallback.
                leitor.Usuarios = "{\"users\":[{\"id\":5,\"name\":\"Ana\"},{\"id\":6,\"name\":\" \"}]}";
                await servico.LoadUsersAsync();

                // Event 42 sends its event as the string "7" and 43 has no time, so both forms
                // must be accepted; event 6 with identify_type 9 maps to NEGADO and Outro.
                leitor.Logs = "{\"access_logs\":[{\"id\":42,\"time\":90,\"user_id\":6,\"event\":\"7\",\"identify_type\":1},"
                            + "{\"id\":41,\"time\":60,\"user_id\":5,\"event\":7,\"identify_type\":0},"
                            + "{\"id\":43,\"user_id\":9,\"event\":6,\"identify_type\":9}]}";
                List<clsIDFace_AccessEvent> eventos = await servico.PollAccessLogsAsync(CancellationToken.None);

                // The reader lists 42 first, yet the events come back in id order.
                Assert.Equal(new[] { 41, 42, 43 }, eventos.Select(e => e.Id));
                Assert.Equal(new[] { "Ana", "ID 6", "ID 9" }, eventos.Select(e => e.UserName));
                Assert.Equal(new[] { "LIBERADO", "LIBERADO", "NEGADO" }, eventos.Select(e => e.StatusText));
                Assert.Equal(new[] { "Facial", "Cartão", "Outro" }, eventos.Select(e => e.IdentifyTypeName));
                // Time is in Unix seconds: eventos[1] is id 42, and 90 s after the epoch is
                // 00:01:30.
                Assert.Equal(new DateTime(1970, 1, 1, 0, 1, 30), eventos[1].DateTime);
                // The log request carries the session token from the login in its query.
                Assert.Contains(leitor.Pedidos, p => p.StartsWith("/load_objects.fcgi?session=abc"));

                // The same log read again holds nothing new; an id above the last seen comes alone.
                Assert.Empty(await servico.PollAccessLogsAsync(CancellationToken.None));
                // 43 has already been delivered; only 44, above the highest id seen, comes back.
                leitor.Logs = "{\"access_logs\":[{\"id\":43,\"user_id\":9,\"event\":6},{\"id\":44,\"user_id\":5,\"event\":7}]}";
                Assert.Equal(new[] { 44 }, (await servico.PollAccessLogsAsync(CancellationToken.None)).Select(e => e.Id));
            }
        }

        [Fact]
        public async Task Leitor_Facial_Sem_Sessao_Ou_Com_Sessao_Expirada_Nao_Le()
        {
            using (var leitor = new Leitor_Duplo())
            using (var servico = leitor.Servico())
            {
                // A login reply with no session key makes LoginAsync return false, and the
                // following poll sends no request.
                leitor.Login_Resposta = "{\"ok\":true}";
                Assert.False(await servico.LoginAsync());
                Assert.Empty(await servico.PollAccessLogsAsync(CancellationToken.None));
                Assert.DoesNotContain(leitor.Pedidos, p => p.StartsWith("/load_objects.fcgi"));

                leitor.Login_Resposta = "{\"session\":\"xyz\"}";
                Assert.True(await servico.LoginAsync());
                leitor.Logs = "{\"access_logs\":[{\"id\":41,\"user_id\":5,\"event\":7}]}";
                Assert.Equal(new[] { 41 }, (await servico.PollAccessLogsAsync(CancellationToken.None)).Select(e => e.Id));
                // A 401 on the log poll yields an empty list and drops the session.
                leitor.Logs_Status = HttpStatusCode.Unauthorized;
                Assert.Empty(await servico.PollAccessLogsAsync(CancellationToken.None));
                Assert.False(servico.IsLoggedIn);

                // Logging in again after the expiry carries on from the last event already read.
                leitor.Logs_Status = HttpStatusCode.OK;
                Assert.True(await servico.LoginAsync());
                // The double still serves id 41, which is not above 41, so the poll is empty.
                Assert.Empty(await servico.PollAccessLogsAsync(CancellationToken.None));
            }
        }
    }
}
