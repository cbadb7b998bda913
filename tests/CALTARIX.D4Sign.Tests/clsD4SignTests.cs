/*
 * Runs the signing-service client clsD4Sign against LocalServer. Each test queues the replies in
 * the order the client will call, makes the calls, then checks what went out and how each reply
 * was mapped into the model classes. What went out is read from server.Requests: the path, the
 * query and the JSON body. The client's methods do not throw: they return an Exception, with null
 * meaning success, and pass results through out parameters that stay null on failure.
 */
using System.Collections.Generic;
using System.Linq;
using CALTARIX.D4Sign;
using Caltarix.Tests;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CALTARIX.D4Sign.Tests
{
    public class clsD4SignTests
    {
        [Fact]
        public void Upload_signer_and_send_post_the_document_and_take_its_new_id()
        {
            using (var server = new LocalServer())
            {
                // One reply per call, in call order: the upload's new id, the created signer, then
                // the send confirmation.
                server.Reply("{\"uuid\":\"doc-1\"}")
                      .Reply("{\"message\":[{\"key_signer\":\"k1\",\"email\":\"a@b.c\"}]}")
                      .Reply("{\"message\":\"File sent to successfully signing\"}");
                // Token and key are sent on every call as the tokenAPI and cryptKey query
                // parameters.
                var d4 = new clsD4Sign(server.Url, "tok", "key");
                var documento = new clsDocumento { Nome_Arquivo = "pedido.pdf", Tipo = "application/pdf", Base64 = "JVBERg==" };

                // Upload writes the returned uuid into documento.ID, and the two later calls put
                // that id in their paths.
                Assert.Null(d4.Upload_Documento(new clsCofre { ID = "safe-1" }, new clsPasta { ID = "folder-1" }, documento));
                Assert.Equal("doc-1", documento.ID);

                Assert.Null(d4.Criar_Signatario(documento, new clsSignatario { Email = "a@b.c", Acao_Assinatura = 1, Upload_Permissao = true }, out List<clsSignatario> criados));

                documento.Observacao_Envio = "Assine, por favor";
                Assert.Null(d4.Enviar_Documento_Assinatura(documento));
                // Situacao takes the reply's message text as is.
                Assert.Equal("File sent to successfully signing", documento.Situacao);

                var upload = server.Requests[0];
                Assert.Equal("POST", upload.Method);
                // The safe goes in the path; the folder goes in the body as uuid_folder, alongside
                // the file as base64.
                Assert.StartsWith("/api/v1/documents/safe-1/uploadbinary?tokenAPI=tok&cryptKey=key", upload.PathAndQuery);
                var body = JObject.Parse(upload.Body);
                Assert.Equal("JVBERg==", (string)body["base64_binary_file"]);
                Assert.Equal("application/pdf", (string)body["mime_type"]);
                Assert.Equal("pedido.pdf", (string)body["name"]);
                Assert.Equal("folder-1", (string)body["uuid_folder"]);

                // signers is an array even for one signer. The action and the flags go out as the
                // strings "1" and "0", and an unset foreign goes out as "0".
                var signer = JObject.Parse(server.Requests[1].Body)["signers"][0];
                Assert.StartsWith("/api/v1/documents/doc-1/createlist", server.Requests[1].PathAndQuery);
                Assert.Equal("a@b.c", (string)signer["email"]);
                Assert.Equal("1", (string)signer["act"]);
                Assert.Equal("1", (string)signer["upload_allow"]);
                Assert.Equal("0", (string)signer["foreign"]);

                var send = JObject.Parse(server.Requests[2].Body);
                Assert.StartsWith("/api/v1/documents/doc-1/sendtosigner", server.Requests[2].PathAndQuery);
                Assert.Equal("Assine, por favor", (string)send["message"]);
                Assert.Equal("0", (string)send["skip_email"]);
                // The send body repeats the token as tokenAPI in addition to the query string.
                Assert.Equal("tok", (string)send["tokenAPI"]);
            }
        }

        [Fact]
        public void Document_list_maps_the_reply_into_clsDocumento()
        {
            using (var server = new LocalServer())
            {
                // Counts and ids arrive as strings and stay strings in clsDocumento; the Word
                // document MIME type is shortened to the upper-case extension DOCX.
                server.Reply("[{\"uuidDoc\":\"d1\",\"nameDoc\":\"contrato\",\"type\":\"application/vnd.openxmlformats-officedocument.wordprocessingml.document\",\"size\":\"1200\",\"pages\":\"3\"," +
                             "\"uuidSafe\":\"s1\",\"safeName\":\"Cofre\",\"statusId\":\"4\",\"statusName\":\"Finalizado\",\"statusComment\":null,\"whoCanceled\":null," +
                             "\"total_documents\":\"31\",\"total_in_this_page\":\"1\",\"current_page\":\"2\",\"total_pages\":\"31\"}]");
                Assert.Null(new clsD4Sign(server.Url, "tok", "key").Pegar_Documentos(2, out List<clsDocumento> documentos));

                var d = Assert.Single(documentos);
                Assert.Equal("d1", d.ID);
                Assert.Equal("DOCX", d.Tipo);
                Assert.Equal("Finalizado", d.Status_Nome);
                Assert.Equal("4", d.Status_ID);
                Assert.Equal("2", d.Pagina_Atual);
                Assert.Equal("31", d.Total_Paginas);
                // The page number asked for goes out as pg.
                Assert.Contains("pg=2", server.Requests[0].PathAndQuery);
            }
        }

        [Fact]
        public void Signer_list_turns_the_numeric_flags_into_bools()
        {
            using (var server = new LocalServer())
            {
                // Flags arrive as "0" or "1" strings: foreign, upload_allowed and docauthandselfie
                // become true and certificadoicpbr becomes false. signed is kept as the number 1,
                // and ip and date_signed are copied from sign_info as plain strings.
                server.Reply("[{\"uuidDoc\":\"d1\",\"list\":[{\"key_signer\":\"k1\",\"email\":\"a@b.c\",\"type\":\"1\",\"foreign\":\"1\",\"certificadoicpbr\":\"0\"," +
                             "\"assinatura_presencial\":\"0\",\"signed\":\"1\",\"upload_allowed\":\"1\",\"docauth\":\"0\",\"docauthandselfie\":\"1\"," +
                             "\"sign_info\":{\"ip\":\"127.0.0.1\",\"date_signed\":\"2024-01-02 10:00:00\"}}]}]");
                Assert.Null(new clsD4Sign(server.Url, "tok", "key").Pegar_Signatarios("d1", out List<clsSignatario> signatarios));

                var s = Assert.Single(signatarios);
                Assert.Equal("k1", s.ID);
                Assert.True(s.Nacionalidade);
                Assert.False(s.Certificado_ICP_Brasil);
                Assert.Equal(1, s.Documento_Assinado);
                Assert.True(s.Upload_Permissao);
                Assert.True(s.Documento_Foto_Selfie);
                Assert.Equal("127.0.0.1", s.IP);
                Assert.Equal("2024-01-02 10:00:00", s.Data_Assinatura);
            }
        }

        [Fact]
        public void Signer_list_with_an_empty_reply_is_returned_as_the_exception()
        {
            using (var server = new LocalServer())
            {
                // An empty body cannot be parsed, so the parse error is returned and the out list
                // stays null.
                server.Reply("");
                Assert.NotNull(new clsD4Sign(server.Url, "tok", "key").Pegar_Signatarios("d1", out List<clsSignatario> signatarios));
                Assert.Null(signatarios);
            }
        }

        [Fact]
        public void Tags_error_reply_is_returned_as_the_exception()
        {
            using (var server = new LocalServer())
            {
                // On an error status, the message field of the JSON body becomes the returned
                // Exception's message.
                server.Reply("{\"message\":\"Documento nao encontrado\"}", 404);
                var erro = new clsD4Sign(server.Url, "tok", "key").Pegar_Tags(new clsDocumento { ID = "d1" }, out List<clsEtiqueta> etiquetas);
                Assert.Equal("Documento nao encontrado", erro?.Message);
                Assert.Null(etiquetas);
            }
        }

        [Fact]
        public void Folders_are_created_in_the_safe_and_listed()
        {
            using (var server = new LocalServer())
            {
                // The create reply gives the folder id; the find reply is a list whose dt_cadastro
                // becomes Data_Cadastro.
                server.Reply("{\"uuid_folder\":\"f9\",\"name\":\"Vendas\"}")
                      .Reply("[{\"uuid_folder\":\"f9\",\"name\":\"Vendas\",\"dt_cadastro\":\"2024-05-06\"}]");
                var d4 = new clsD4Sign(server.Url, "tok", "key");
                var cofre = new clsCofre { ID = "s1" };

                Assert.Null(d4.Criar_Pasta("Vendas", cofre, out clsPasta pasta));
                Assert.Null(d4.Pegar_Pastas(cofre, out List<clsPasta> pastas));

                Assert.Equal("f9", pasta.ID);
                // The new folder points back to the very clsCofre passed in, not to a copy.
                Assert.Same(cofre, pasta.Cofre);
                Assert.StartsWith("/api/v1/folders/s1/create?tokenAPI=tok&cryptKey=key", server.Requests[0].PathAndQuery);
                Assert.Equal("Vendas", (string)JObject.Parse(server.Requests[0].Body)["folder_name"]);
                Assert.StartsWith("/api/v1/folders/s1/find", server.Requests[1].PathAndQuery);
                Assert.Equal("2024-05-06", Assert.Single(pastas).Data_Cadastro);
            }
        }

        [Fact]
        public void Download_saves_the_document_as_pdf_in_the_given_folder()
        {
            using (var server = new LocalServer())
            {
                string pasta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"));
                System.IO.Directory.CreateDirectory(pasta);
                // The first reply answers the download call with a URL on this same server, and
                // the second is the file the client then fetches from it. The file is saved under
                // the reply's base name with the .pdf extension, so contrato.docx becomes
                // contrato.pdf.
                server.Reply("{\"url\":\"" + server.Url + "/arquivo/d1\",\"name\":\"contrato.docx\"}").Reply("%PDF-1.4 teste");

                Assert.Null(new clsD4Sign(server.Url, "tok", "key").Download_Documento(pasta, "d1", out clsDocumento documento));

                Assert.StartsWith("/api/v1/documents/d1/download", server.Requests[0].PathAndQuery);
                // The format asked for travels in the body as type.
                Assert.Equal("PDF", (string)JObject.Parse(server.Requests[0].Body)["type"]);
                Assert.Equal("/arquivo/d1", server.Requests[1].PathAndQuery);
                Assert.Equal("%PDF-1.4 teste", System.IO.File.ReadAllText(System.IO.Path.Combine(pasta, "contrato.pdf")));
                System.IO.Directory.Delete(pasta, true);
            }
        }

        [Fact]
        public void Cancelling_takes_the_status_the_service_returns()
        {
            using (var server = new LocalServer())
            {
                // The status fields of the reply, whoCanceled included, are copied into the
                // clsDocumento passed in; the reason travels in the body as comment.
                server.Reply("{\"statusId\":\"6\",\"statusName\":\"Cancelado\",\"statusComment\":\"valor errado\",\"whoCanceled\":\"ana@loja.example\"}");
                var documento = new clsDocumento { ID = "d1" };

                Assert.Null(new clsD4Sign(server.Url, "tok", "key").Cancelar_Documento(documento, "valor errado"));

                Assert.StartsWith("/api/v1/documents/d1/cancel", server.Requests[0].PathAndQuery);
                Assert.Equal("valor errado", (string)JObject.Parse(server.Requests[0].Body)["comment"]);
                Assert.Equal("6", documento.Status_ID);
                Assert.Equal("Cancelado", documento.Status_Nome);
                Assert.Equal("ana@loja.example", documento.Usuario_Cancelamento);
            }
        }

        [Fact]
        public void Balance_groups_tags_and_watchers_map_their_replies()
        {
            using (var server = new LocalServer())
            {
                // Four replies for four calls. The balance takes used_balance (60) as
                // Creditos_Saldo, not credit (100), and TAGs, a single string, becomes a one-item
                // list.
                server.Reply("[{\"credit\":\"100\",\"sent\":\"40\",\"used_balance\":\"60\"}]")
                      .Reply("[{\"uuid_grupo\":\"g1\",\"nome\":\"Diretoria\"}]")
                      .Reply("{\"uuid_arquivo\":\"d1\",\"TAGs\":\"urgente\"}")
                      .Reply("{\"uuid_arquivo\":\"d1\",\"watchers\":[{\"email\":\"o@loja.example\",\"perfil\":\"1\"}]}");
                var d4 = new clsD4Sign(server.Url, "tok", "key");
                var documento = new clsDocumento { ID = "d1" };

                Assert.Null(d4.Pegar_Saldo_Conta(out List<clsConta> contas));
                Assert.Null(d4.Pegar_Grupo_Assinatura("s1", out List<clsGrupoAssinatura> grupos));
                Assert.Null(d4.Pegar_Tags(documento, out List<clsEtiqueta> etiquetas));
                Assert.Null(d4.Pegar_Observadores(documento, out List<clsObservadores> observadores));

                Assert.Equal("60", Assert.Single(contas).Creditos_Saldo);
                // Only the safe id is in the path and only the two keys are in the query, so the
                // exact string can be compared.
                Assert.Equal("/api/v1/groups/s1?tokenAPI=tok&cryptKey=key", server.Requests[1].PathAndQuery);
                Assert.Equal("Diretoria", Assert.Single(grupos).Nome);
                Assert.Equal("urgente", Assert.Single(etiquetas).Tags);
                Assert.Equal("o@loja.example", Assert.Single(observadores).Email);
            }
        }

        [Fact]
        public void Checks_stop_a_call_before_any_request()
        {
            using (var server = new LocalServer())
            {
                var d4 = new clsD4Sign(server.Url, "tok", "key");
                // Each of these fails with a fixed message: a blank name (one space counts), a
                // safe with no ID, a document with no Base64, and a signer with Certificado_Tipo 2
                // and nothing more.
                Assert.Equal("Nome de pasta inválida", d4.Criar_Pasta(" ", new clsCofre { ID = "s1" }, out clsPasta pasta).Message);
                Assert.Equal("Cofre inválido", d4.Criar_Pasta("Vendas", new clsCofre(), out pasta).Message);
                Assert.Equal("Documento Inválido", d4.Upload_Documento(new clsCofre { ID = "s1" }, new clsPasta { ID = "f1" },
                    new clsDocumento { Nome_Arquivo = "a.pdf", Tipo = "application/pdf" }).Message);
                Assert.Equal("Documento do certificado inválido", d4.Criar_Signatario(new clsDocumento { ID = "d1" },
                    new clsSignatario { Email = "a@b.c", Certificado_Tipo = 2 }, out List<clsSignatario> criados).Message);
                // Nothing was queued and nothing was recorded, so the checks run before any
                // request.
                Assert.Empty(server.Requests);
            }
        }

        [Fact]
        public void An_error_reply_or_one_that_does_not_parse_is_returned_as_the_exception()
        {
            using (var server = new LocalServer())
            {
                // A 401 with a JSON message comes back as that message. A 500 with HTML does not
                // parse as JSON, yet an exception still comes back. Both leave cofres null.
                server.Reply("{\"message\":\"tokenAPI invalido\"}", 401).Reply("<html>erro</html>", 500);
                var d4 = new clsD4Sign(server.Url, "tok", "key");

                var erro = d4.Pegar_Cofres(out List<clsCofre> cofres);
                Assert.Equal("tokenAPI invalido", erro.Message);
                Assert.Null(cofres);

                Assert.NotNull(d4.Pegar_Cofres(out cofres));
                Assert.Null(cofres);
            }
        }
    }
}
