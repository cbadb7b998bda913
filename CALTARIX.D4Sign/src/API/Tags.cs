/*
 * Reads and edits the classification tags of a document through /api/v1/tags/{uuid_arquivo}:
 * listing them, adding one, removing one and erasing all. Each method builds a RestClient, inserts
 * the document's uuidDoc into the path, and passes the token and crypt key both in the query
 * string and as parameters. Results come back in out values, with a null return for success and
 * the exception from Erro.Tratar_Erro otherwise. The reply classes default message and TAGs to
 * empty strings, so fields a reply leaves out read as "" rather than null.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;

namespace CALTARIX.D4Sign.API
{
    public class Tags
    {
        public const string cntResource = "/api/v1/tags/{uuid_arquivo}";

        // Acessa as tags o arquivo que o uuid é passado.
        public static Exception Get(
            string sEndpoint, string sTokenAPI, string sCryptKey,
            Document document,
            out List<Tag> tags)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/tags/{uuid_arquivo}?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.GET);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_arquivo", document.uuidDoc);

            var response = client.Execute(request);

            try
            {
                // The status is checked before parsing because JToken.Parse throws on an empty or
                // non-JSON body, which a failed call can return.
                if (!response.IsSuccessful)
                {
                    tags = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
                // The reply may be an array of tags or a single object; a single object becomes a
                // one-element list.
                var token = JToken.Parse(response.Content);
                tags = token.Type == JTokenType.Array ? token.ToObject<List<Tag>>() : new List<Tag> { token.ToObject<Tag>() };
                return null;
            }
            catch (Exception ex)
            {
                tags = null;
                return Erro.Tratar_Erro(response.Content,ex);
            }
        }

        // Cria classificação(tag) ao documento.
        public static Exception Create(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, string etiqueta,
            out Tag tag)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/tags/{uuid_arquivo}/add?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_arquivo", document.uuidDoc);

            //{
            //    "tag": "Descrição da TAG de classificação do Documento"
            //}
            request.AddHeader("Content-Type", "application/json");
            // The anonymous object becomes a body with a single tag key holding etiqueta, so one
            // string is sent per call.
            request.AddJsonBody(new { tag = etiqueta });
            var response = client.Execute(request);

            try
            {
                // The reply is parsed before the status check. If a 2xx reply has an empty body,
                // createTag is null, and reading its message throws into the catch.
                var createTag = JsonConvert.DeserializeObject<Tag_Created>(response.Content);
                if (response.IsSuccessful)
                {
                    tag = new Tag();
                    // Content carries the API message and TAGs the tag text the reply reports;
                    // uuid_arquivo is left unset.
                    tag.Content = createTag.message;
                    tag.TAGs = createTag.TAGs;
                    return null;
                }
                else
                {
                    tag = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                tag = null;
                return Erro.Tratar_Erro(response.Content,ex);
            }
        }

        // Remove a classificação(tag) do documento.
        public static Exception Remove(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, string etiqueta,
            out Tag tag)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/tags/{uuid_arquivo}/remove?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_arquivo", document.uuidDoc);

            //{
            //    "tag": "Descrição para Remover do Documento"
            //}
            request.AddHeader("Content-Type", "application/json");
            // Same body shape as Create; the etiqueta text names the tag to take off.
            request.AddJsonBody(new { tag = etiqueta });
            var response = client.Execute(request);

            try
            {
                // Parsing comes before the status check here too, so an empty body on a 2xx status
                // leaves removeTag null and ends in the catch.
                var removeTag = JsonConvert.DeserializeObject<Tag_Removed>(response.Content);
                if (response.IsSuccessful)
                {
                    tag = new Tag();
                    tag.Content = removeTag.message;
                    tag.TAGs = removeTag.TAGs;
                    return null;
                }
                else
                {
                    tag = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                tag = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Remove todas as classificações(tag) do documento.
        public static Exception Erase(string sEndpoint, string sTokenAPI, string sCryptKey, Document document,
            out Tag tag)
        {
            var client = new RestClient(sEndpoint);
            // No body is added, so only the document in the path decides what is cleared. The out
            // Tag carries just the reply message, with TAGs left null.
            var request = new RestRequest("/api/v1/tags/{uuid_arquivo}/erase?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_arquivo", document.uuidDoc);
            request.AddHeader("Content-Type", "application/json");
            var response = client.Execute(request);

            try
            {
                var eraseTag = JsonConvert.DeserializeObject<Tag_Erased>(response.Content);
                if (response.IsSuccessful)
                {
                    tag = new Tag();
                    tag.Content = eraseTag.message;
                    return null;
                }
                else
                {
                    tag = null;
                    return Erro.Tratar_Erro(response.Content, null);
                }
            }
            catch (Exception ex)
            {
                tag = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }

        }
    }

    /// <summary>
    /// Result type for all four methods: Create, Remove and Erase fill Content from the reply
    /// message, while Get deserializes it straight from each reply entry, matching Content,
    /// uuid_arquivo and TAGs by name.
    /// </summary>
    public class Tag
    {
        public string Content { get; set; }
        public string uuid_arquivo { get; set; }
        public string TAGs { get; set; }
    }

    public class Tag_Created
    {
        /// <summary>
        /// The empty-string defaults mean a reply that omits message or TAGs still yields "" in the
        /// Tag, not null.
        /// </summary>
        public string message { get; set; } = "";
        public string TAGs { get; set; } = "";
    }

    public class Tag_Removed
    {
        public string message { get; set; } = "";
        public string TAGs { get; set; } = "";
    }

    public class Tag_Erased
    {
        public string message { get; set; } = "";
    }
}
