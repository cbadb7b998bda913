/*
 * Wraps webhook routes under the documents resource: listing a document's webhooks, registering a
 * callback URL, and fetching a webhook list from an arbitrary URL. Each call builds its own
 * RestClient, runs synchronously and returns an Exception that is null on success. The result goes
 * to an out parameter, which is set to null on failure. Error bodies and caught exceptions are
 * handed to Erro.Tratar_Erro.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Newtonsoft.Json;

namespace CALTARIX.D4Sign.API
{
    public class Webhooks
    {
        public const string cntResource = "/api/v1/documents";
        /// <summary>
        /// Lista os webhooks do documento
        /// </summary>
        public static Exception Get(string sEndpoint, string sTokenAPI, string sCryptKey, string sID, out List<Webhook> webhooks)
        {
            RestClient oRestClient = new RestClient(sEndpoint);
            // {uuid_document} is filled from sID by AddUrlSegment; tokenAPI and cryptKey are added
            // as plain parameters, which RestSharp sends in the query string for a GET.
            RestRequest oRestRequest = new RestRequest(cntResource + "/{uuid_document}/webhooks", Method.GET);
            oRestRequest.AddParameter("tokenAPI", sTokenAPI);
            oRestRequest.AddParameter("cryptKey", sCryptKey);
            oRestRequest.AddUrlSegment("uuid_document", sID);

            IRestResponse oRestResponse = oRestClient.Execute(oRestRequest);
            try
            {
                webhooks = JsonConvert.DeserializeObject<List<Webhook>>(oRestResponse.Content);
                // DeserializeObject gives null for an empty or "null" body, so that case is
                // reported as an error rather than as an empty list. An empty JSON array "[]"
                // still succeeds with zero items.
                if (webhooks == null)
                    return Erro.Tratar_Erro(oRestResponse.Content, null);
                return null;
            }
            catch(Exception e)
            {
                webhooks = null;
                return Erro.Tratar_Erro(oRestResponse.Content, e);
            }
        }

        /// <summary>
        /// Cria webhooks
        /// </summary> 
        public static Exception Criar_Webhook(string sEndpoint, string sTokenAPI, string sCryptKey, string sID, string sURL, out Webhook webhook)
        {            
            RestClient oRestClient = new RestClient(sEndpoint);
            // Token and key are put into the route's query string by hand, while the POST body
            // carries the JSON {url}.
            string sRota = cntResource + "/{uuid_document}/webhooks" + "?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey;
            RestRequest oRestRequest = new RestRequest(sRota, Method.POST);
            oRestRequest.RequestFormat = DataFormat.Json;
            oRestRequest.AddParameter("tokenAPI", sTokenAPI);
            oRestRequest.AddParameter("cryptKey", sCryptKey);
            oRestRequest.AddUrlSegment("uuid_document", sID);
            oRestRequest.AddHeader("Content-Type", "application/json");
            var oBody = new { url = sURL};            
            oRestRequest.AddJsonBody(oBody);

            IRestResponse oRestResponse = oRestClient.Execute(oRestRequest);
            // Square brackets are stripped so a reply that comes as an array can be read as one
            // object; a malformed body is returned as an error object.
            try
            {
                // The parsed object is not kept. On success the caller gets a new Webhook whose
                // uuid and webhook_url are null.
                Webhook_Created oWebhookCreated = JsonConvert.DeserializeObject<Webhook_Created>(oRestResponse.Content.Replace("[","").Replace("]",""));
            }
            catch (Exception e)
            {
                webhook = null;
                return Erro.Tratar_Erro(oRestResponse.Content, e);
            }
            
            // Status is checked only after parsing, so a non-JSON body is reported through the
            // catch branch whatever its status.
            if (oRestResponse.IsSuccessful)
            {
                webhook = new Webhook();
                return null;
            }                
            else
            {
                webhook = null;
                return Erro.Tratar_Erro(oRestResponse.Content, null);
            }

        }

        /// <summary>
        /// Pega os eventos do webhook
        /// </summary> 
        public static Exception Pegar_Eventos(string sURL, string sID, out List<Webhook> webhooks)
        {
            // sURL is passed both as the client base and as the request resource, and no token or
            // key is added to this request.
            RestClient oRestClient = new RestClient(sURL);
            RestRequest oRestRequest = new RestRequest(sURL, Method.GET);

            IRestResponse oRestResponse = oRestClient.Execute(oRestRequest);
            try
            {
                // The reply is read with the same Webhook list shape as Get and follows the same
                // rule that a null result counts as an error.
                webhooks = JsonConvert.DeserializeObject<List<Webhook>>(oRestResponse.Content);
                if (webhooks == null)
                    return Erro.Tratar_Erro(oRestResponse.Content, null);
                return null;
            }
            catch (Exception e)
            {
                webhooks = null;
                return Erro.Tratar_Erro(oRestResponse.Content, e);
            }
        }
    }    

    /// <summary>
    /// Item type of the Get and Pegar_Eventos lists; Criar_Webhook returns one with no fields set.
    /// </summary>
    public class Webhook
    {
        /// <summary>
        /// Webhook
        /// </summary>

        /// <summary>
        /// uuid do webhook
        /// </summary>
        public string uuid { get; set; }
        /// <summary>
        /// url do webhook
        /// </summary>
        public string webhook_url { get; set; }
    }

    public class Webhook_Created
    {
        /// <summary>
        /// Resposta de sucesso
        /// </summary>

        public string message { get; set; }
    }

    public class Webhook_Event
    {
        /// <summary>
        /// Webhook
        /// </summary>

        /// <summary>
        /// uuid do documento ou envio em lote do formulário
        /// </summary>
        public string uuid {get; set;}
        /// <summary>
        /// service_document_webhook
        /// </summary>
        public string type_post {get; set;}
        /// <summary>
        /// Status do documento assinado
        /// </summary>
        public string message {get; set;}
        /// <summary>
        /// Email do signatário do documento
        /// </summary>
        public string email {get;set;}
    }

}
