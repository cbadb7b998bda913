/*
 * Wraps the document routes of the signing service's REST API. Read calls go through Listar, which
 * sends a GET and deserializes a JSON array of Document. Write calls go through Enviar, which
 * POSTs a JSON body and fills the caller's object from the reply. Each public call returns null on
 * success or an Exception built by Erro.Tratar_Erro. A download takes two calls: Download to
 * obtain the URL, then IniciarDownload to fetch the file from it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using RestSharp;

namespace CALTARIX.D4Sign.API
{
    /// <summary>
    /// Document calls. As in the other API classes, each one returns null on success and the
    /// Exception otherwise; the calls that send a request object fill it from the reply.
    /// </summary>
    public class Documents
    {
        /// <summary>
        /// The base route. The routes built from it hold segments in braces, which RestSharp fills
        /// through AddUrlSegment.
        /// </summary>
        public const string cntResource = "/api/v1/documents";

        // Obtém a lista de documentos, uma página por vez
        public static Exception Get(string sEndpoint, string sTokenAPI, string sCryptKey, int pagina, out List<Document> documents)
        {
            // There is no segment callback here, so Listar adds only the credentials and the page.
            return Listar(sEndpoint, sTokenAPI, sCryptKey, cntResource, pagina, null, out documents);
        }

        // Obtém os documentos de uma pasta do cofre
        public static Exception Get_Doc_Safe(string sEndpoint, string sTokenAPI, string sCryptKey, Safe safe, Folder folder, int pagina, out List<Document> documents)
        {
            return Listar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{uuid_safe}/safe/{uuid_folder}", pagina,
                r => { r.AddUrlSegment("uuid_safe", safe.uuid_safe); r.AddUrlSegment("uuid_folder", folder.uuid_folder); }, out documents);
        }

        // Obtém os documentos de uma fase (status)
        public static Exception Get_Doc_Status(string sEndpoint, string sTokenAPI, string sCryptKey, byte fase, int pagina, out List<Document> documents)
        {
            // fase is a byte, so only status ids from 0 to 255 can be requested. Its decimal text
            // fills {status_id}.
            return Listar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{status_id}/status", pagina,
                r => r.AddUrlSegment("status_id", fase.ToString()), out documents);
        }

        // Obtém um documento
        public static Exception Get_Doc(string sEndpoint, string sTokenAPI, string sCryptKey, string sDocumentoID, out List<Document> documents)
        {
            // Page 0 sends no "pg". The reply must still parse as a JSON array, or the error path
            // is taken.
            return Listar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{uuid_document}", 0,
                r => r.AddUrlSegment("uuid_document", sDocumentoID), out documents);
        }

        /// <summary>
        /// The shared GET for every listing. segmentos may be null. When given, it runs after the
        /// query parameters are added and fills the braces in sRota.
        /// </summary>
        private static Exception Listar(string sEndpoint, string sTokenAPI, string sCryptKey, string sRota, int pagina, Action<RestRequest> segmentos, out List<Document> documents)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest(sRota, Method.GET);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            // Zero or a negative page leaves "pg" out of the request.
            if (pagina > 0)
                request.AddParameter("pg", pagina);
            segmentos?.Invoke(request);

            var response = client.Execute(request);
            try
            {
                // An empty body deserializes to null without throwing. That case is turned into an
                // error below instead of returning an empty list.
                documents = JsonConvert.DeserializeObject<List<Document>>(response.Content);
                if (documents == null)
                    return Erro.Tratar_Erro(response.Content, null);
                return null;
            }
            catch (Exception ex)
            {
                // The out parameter must be set before returning, and null tells the caller there
                // is no list.
                documents = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Envia um documento (base64) para a pasta do cofre; o uuid criado volta em upload.uuid
        public static Exception Upload(string sEndpoint, string sTokenAPI, string sCryptKey, Safe safe, Folder folder, Document_Upload upload)
        {
            // Copying the folder uuid into upload puts it in the body. This also changes the
            // caller's object.
            upload.uuid_folder = folder.uuid_folder;
            // The safe uuid fills {uuid}. The anonymous object sends only these four fields, so
            // uuid and message stay out of the body. The reply then fills upload.uuid.
            return Enviar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{uuid}/uploadbinary", safe.uuid_safe,
                new { upload.base64_binary_file, upload.mime_type, upload.name, upload.uuid_folder }, upload);
        }

        // Envia um anexo (base64) ao documento principal; a mensagem volta em upload.message
        public static Exception Upload_Anexo(string sEndpoint, string sTokenAPI, string sCryptKey, string sDocumentoID, Document_Upload upload)
        {
            // The main document's uuid fills {uuid}. No folder is sent for an attachment.
            return Enviar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{uuid}/uploadslavebinary", sDocumentoID,
                new { upload.base64_binary_file, upload.mime_type, upload.name }, upload);
        }

        // Envia o documento para os signatários; a mensagem volta em sent.message
        public static Exception Enviar_Assinatura(string sEndpoint, string sTokenAPI, string sCryptKey, Document_Sent sent)
        {
            // The booleans travel as text. true gives Convert.ToInt16 1, which becomes "1", and
            // false becomes "0". tokenAPI is taken from sent and placed in the body, separate from
            // the sTokenAPI query value.
            return Enviar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{uuid}/sendtosigner", sent.uuidDoc,
                new
                {
                    sent.message,
                    skip_email = Convert.ToString(Convert.ToInt16(sent.skip_email)),
                    workflow = Convert.ToString(Convert.ToInt16(sent.workflow)),
                    sent.tokenAPI
                }, sent);
        }

        // Cancela o documento; a situação devolvida fica em document
        public static Exception Cancelar(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, string sComentario)
        {
            // The reply is written into the same document that was passed in, replacing the fields
            // that the reply contains.
            return Enviar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{uuid}/cancel", document.uuidDoc,
                new { comment = sComentario }, document);
        }

        // Pede o link de download do documento (PDF)
        public static Exception Download(string sEndpoint, string sTokenAPI, string sCryptKey, string sDocumentoID, out Document document)
        {
            // A separate object receives the reply, since only its url and name are needed.
            Document_Download download = new Document_Download();
            Exception ret = Enviar(sEndpoint, sTokenAPI, sCryptKey, cntResource + "/{uuid}/download", sDocumentoID,
                new { type = "PDF", language = "pt" }, download);
            if (ret != null)
            {
                document = null;
                return ret;
            }
            // Only uuidDoc, url and nameDoc are set. Every other Document field stays null.
            document = new Document() { uuidDoc = sDocumentoID, url = download.url, nameDoc = download.name };
            return null;
        }

        // Baixa o arquivo do link para a pasta caminho
        public static Exception IniciarDownload(string caminho, string sUrl, string sNome_Arquivo)
        {
            // Every failure, including a bad URL or a missing folder, is returned instead of
            // thrown. Path.Combine inserts the separator, so caminho need not end with one.
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(sUrl, Path.Combine(caminho, sNome_Arquivo));
                }
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary>
        /// Posts body as JSON and fills resposta from the reply. The reply must parse and the call
        /// must succeed, else the parsed error is returned.
        /// </summary>
        private static Exception Enviar(string sEndpoint, string sTokenAPI, string sCryptKey, string sRota, string sUuid, object body, object resposta)
        {
            var client = new RestClient(sEndpoint);
            // The credentials go in the query string, so the body carries only the payload.
            var request = new RestRequest(sRota + "?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddUrlSegment("uuid", sUuid);
            request.AddHeader("Content-Type", "application/json");
            // Newtonsoft serializes the anonymous object, so its member names, such as
            // base64_binary_file, become the JSON keys.
            request.AddJsonBody(JsonConvert.SerializeObject(body));

            var response = client.Execute(request);
            try
            {
                // A failed status skips PopulateObject, so resposta stays untouched. The transport
                // exception, if any, becomes the inner exception.
                if (!response.IsSuccessful)
                    return Erro.Tratar_Erro(response.Content, response.ErrorException);
                // PopulateObject overwrites only the properties present in the reply. For example,
                // an upload reply carrying uuid leaves name as it was.
                JsonConvert.PopulateObject(response.Content, resposta);
                return null;
            }
            catch (Exception ex)
            {
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }
    }

    /// <summary>
    /// Every field is a string, including counts such as pages and total_pages, so callers must
    /// parse them.
    /// </summary>
    public class Document
    {
        public string uuidDoc { get; set; }
        public string nameDoc { get; set; }
        public string type { get; set; }
        public string size { get; set; }
        public string pages { get; set; }
        public string uuidSafe { get; set; }
        public string safeName { get; set; }
        public string statusId { get; set; }
        public string statusName { get; set; }
        public string statusComment { get; set; }
        public string whoCanceled { get; set; }
        public string total_documents { get; set; }
        public string total_in_this_page { get; set; }
        public string current_page { get; set; }
        public string total_pages { get; set; }
        public string url { get; set; }
    }

    public class Document_Upload
    {
        public string name { get; set; }
        public string mime_type { get; set; }
        public string base64_binary_file { get; set; }
        /// <summary>
        /// Upload overwrites this field from its folder argument, so a value set by the caller is
        /// lost.
        /// </summary>
        public string uuid_folder { get; set; }
        /// <summary>
        /// Filled from the reply: the new document's uuid, or the message of an attachment.
        /// </summary>
        public string uuid { get; set; }
        public string message { get; set; }
    }

    public class Document_Sent
    {
        public string uuidDoc { get; set; }
        public bool skip_email { get; set; }
        public bool workflow { get; set; }
        public string tokenAPI { get; set; }
        /// <summary>
        /// This message is sent in the body and is then replaced by the reply's message, if the
        /// reply has one.
        /// </summary>
        public string message { get; set; }
    }

    /// <summary>
    /// Receives only the download reply. Download copies both fields into a new Document.
    /// </summary>
    public class Document_Download
    {
        public string url { get; set; }
        public string name { get; set; }
    }
}
