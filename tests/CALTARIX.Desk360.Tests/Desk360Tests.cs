/*
 * Tests the help-desk client against LocalServer. The clsDesk360 constructor signs in at once, so
 * SignIn queues the token reply before constructing. That sign-in is always server.Requests[0],
 * and the calls under test follow from Requests[1]. clsChamados, clsChamado and clsEmpresa take
 * the signed-in clsDesk360 and send its token in the query. Unlike the signing client, these
 * classes throw an Exception when the service refuses.
 */
using System;
using Caltarix.Tests;
using Xunit;

namespace CALTARIX.Desk360.Tests
{
    public class Desk360Tests
    {
        /// <summary>
        /// The reply must be queued before the constructor runs, since the constructor posts the
        /// sign-in right away.
        /// </summary>
        private static clsDesk360 SignIn(LocalServer server)
        {
            server.Reply("{\"status_code\":\"200\",\"data\":{\"token\":\"tk-9\"}}");
            return new clsDesk360(server.Url, "suporte@loja.example", "s3nha");
        }

        [Fact]
        public void Sign_in_posts_the_credentials_and_keeps_the_token()
        {
            using (var server = new LocalServer())
            {
                var desk = SignIn(server);

                Assert.Equal("tk-9", desk.Token);
                var r = server.Requests[0];
                Assert.Equal("POST", r.Method);
                Assert.Equal("/api/auth", r.PathAndQuery);
                // The credentials travel form-encoded, so the @ of the email is percent-encoded as
                // %40.
                Assert.Contains("email=suporte%40loja.example", r.Body);
                Assert.Contains("password=s3nha", r.Body);
            }
        }

        [Fact]
        public void A_refused_sign_in_throws_the_service_message()
        {
            using (var server = new LocalServer())
            {
                server.Reply("{\"status_code\":\"401\",\"message\":\"Credenciais invalidas\"}", 401);
                // The constructor throws the service's message, so a refused sign-in never yields
                // a clsDesk360.
                var ex = Assert.Throws<Exception>(() => new clsDesk360(server.Url, "x@y.z", "errada"));
                Assert.Equal("Credenciais invalidas", ex.Message);
            }
        }

        [Fact]
        public void Ticket_pages_load_the_summaries_and_the_paging()
        {
            using (var server = new LocalServer())
            {
                var chamados = new clsChamados(SignIn(server));
                // Page 1 is the reply for Carregar, then an empty data list comes for page 2; the
                // paging numbers here are JSON numbers, not strings.
                server.Reply("{\"data\":[{\"id\":\"t1\",\"code\":\"#120\",\"subject\":\"Nota nao sai\",\"created_at\":\"2024-03-01 08:30:00\"," +
                             "\"priority\":{\"id\":\"2\",\"name\":\"Alta\"},\"present\":{\"status\":\"Aberto\",\"content_preview\":\"Erro ao emitir\"}," +
                             "\"category\":{\"id\":\"5\",\"name\":\"Fiscal\"}}]," +
                             "\"meta\":{\"pagination\":{\"total\":41,\"count\":1,\"per_page\":20,\"current_page\":1,\"total_pages\":3}}}")
                      .Reply("{\"data\":[]}");

                Assert.True(chamados.Carregar());
                var c = Assert.Single(chamados.Chamados);
                Assert.Equal("#120", c.Codigo);
                Assert.Equal("Nota nao sai", c.Assunto);
                Assert.Equal("Aberto", c.Status);
                Assert.Equal("Erro ao emitir", c.Conteudo_Previa);
                // Totals come from meta.pagination: 41 tickets over 3 pages, though this page
                // holds only one.
                Assert.Equal(3, chamados.Total_Paginas);
                Assert.Equal(41, chamados.Total_Chamados);
                Assert.Contains("token=tk-9", server.Requests[1].PathAndQuery);
                Assert.Contains("page=1", server.Requests[1].PathAndQuery);

                // Page 2 is asked for but comes back empty, so Proximo returns false and
                // Pagina_Atual stays at 1.
                Assert.False(chamados.Proximo());
                Assert.Contains("page=2", server.Requests[2].PathAndQuery);
                Assert.Equal(1, chamados.Pagina_Atual);
            }
        }

        [Fact]
        public void One_ticket_loads_its_interactions_comments_and_attachments()
        {
            using (var server = new LocalServer())
            {
                var chamado = new clsChamado(SignIn(server)) { ID = "t1" };
                // due_date is an empty string and companies is an empty array; they are expected
                // to come out as DateTime.MinValue and a null Empresa.
                server.Reply("{\"data\":{\"id\":\"t1\",\"code\":\"#120\",\"subject\":\"Nota\",\"created_at\":\"2024-03-01 08:30:00\",\"due_date\":\"\",\"closed_at\":\"2024-03-02 09:00:00\"," +
                             "\"category\":{\"id\":\"5\",\"name\":\"Fiscal\"},\"present\":{\"status\":\"Fechado\"}," +
                             "\"customer\":{\"id\":\"c1\",\"name\":\"Loja\",\"email\":\"l@x.y\",\"companies\":[]}," +
                             "\"interactions\":[{\"content\":\"Ola\",\"user_id\":\"u1\",\"username\":\"Ana\",\"created_at\":\"2024-03-01 08:31:00\",\"updated_at\":\"2024-03-01 08:31:00\"," +
                             "\"comments\":[{\"content\":\"ok\",\"user_id\":\"u2\",\"username\":\"Bia\",\"created_at\":\"2024-03-01 09:00:00\"}]," +
                             "\"attachments\":[{\"path\":\"/a/nf.xml\",\"size\":\"2048\"},{\"path\":\"/a/x\",\"size\":\"?\"}],\"present\":{\"avatar\":\"av.png\"}}]}}");

                chamado.Carregar();

                Assert.Equal("/api/tickets/t1?token=tk-9", server.Requests[1].PathAndQuery);
                Assert.Equal("Fechado", chamado.Status);
                Assert.Equal("Fiscal", chamado.Categoria.Nome);
                Assert.Equal(DateTime.MinValue, chamado.Data_Prazo);
                Assert.Equal(new DateTime(2024, 3, 2, 9, 0, 0), chamado.Data_Conclusao);
                Assert.Null(chamado.Cliente.Empresa);
                var i = Assert.Single(chamado.Interacoes);
                // The user is built from user_id and username plus the avatar under present.
                Assert.Equal("av.png", i.Usuario.Avatar);
                Assert.Equal("Bia", Assert.Single(i.Comentarios).Usuario.Nome);
                // Sizes arrive as strings: "2048" becomes 2048, and "?", which does not parse,
                // becomes 0.
                Assert.Equal(2048d, i.Anexos[0].Tamanho);
                Assert.Equal(0d, i.Anexos[1].Tamanho);
            }
        }

        [Fact]
        public void A_ticket_or_company_the_service_refuses_throws_its_status_and_message()
        {
            using (var server = new LocalServer())
            {
                var desk = SignIn(server);
                // Refusals carry status_code and errors.message, and both are put into the thrown
                // message in the shape asserted below.
                server.Reply("{\"status_code\":\"404\",\"errors\":{\"message\":\"Not found\"}}", 404)
                      .Reply("{\"status_code\":\"403\",\"errors\":{\"message\":\"Forbidden\"}}", 403);

                Assert.Equal("Status Code: 404 | Message: Not found", Assert.Throws<Exception>(() => new clsChamado(desk) { ID = "x" }.Carregar()).Message);
                Assert.Equal("Status Code: 403 | Message: Forbidden", Assert.Throws<Exception>(() => new clsEmpresa(desk) { ID = "e" }.Carregar()).Message);
                // With no ID, the failure comes from a check with its own message, not from a
                // service reply.
                Assert.Equal("ID não preenchido", Assert.Throws<Exception>(() => new clsChamado(desk).Carregar()).Message);
            }
        }

        [Fact]
        public void A_company_keeps_the_date_part_of_the_dated_fields()
        {
            using (var server = new LocalServer())
            {
                var empresa = new clsEmpresa(SignIn(server)) { ID = "e1" };
                // Dates here are objects holding date, timezone_type and timezone. Only the date
                // text is used, read as the written clock time with no zone shift.
                server.Reply("{\"data\":{\"id\":\"e1\",\"name\":\"Loja\",\"observation\":\"VIP\",\"active\":true," +
                             "\"created_at\":{\"date\":\"2023-05-04 10:11:12.000000\",\"timezone_type\":3,\"timezone\":\"America/Sao_Paulo\"}," +
                             "\"updated_at\":{\"date\":\"2024-01-02 03:04:05.000000\",\"timezone_type\":3,\"timezone\":\"America/Sao_Paulo\"}}}");

                empresa.Carregar();

                Assert.Equal("Loja", empresa.Nome);
                Assert.True(empresa.Ativa);
                Assert.Equal(new DateTime(2023, 5, 4, 10, 11, 12), empresa.Data_Criacao);
                // The company path carries its ID, with the token in the query.
                Assert.Equal("/api/companies/e1?token=tk-9", server.Requests[1].PathAndQuery);
            }
        }
    }
}
