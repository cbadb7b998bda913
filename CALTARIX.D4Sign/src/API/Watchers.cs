/*
 * Wraps the remote API's watcher routes for one document: listing, adding, removing and erasing
 * observers. Each method builds a fresh RestClient for the given endpoint, sends the token and
 * crypt key, runs the request synchronously and parses the body with Newtonsoft.Json. The result
 * comes back through an out parameter, and the return value is an Exception that is null on
 * success. On failure the out value is set to null and the raw body goes to Erro.Tratar_Erro,
 * whose result is returned. No state is kept between calls.
 */
using System;

using Newtonsoft.Json;

using RestSharp;

using System.Collections.Generic;

namespace CALTARIX.D4Sign.API
{
    public class Watchers
    {
        /// <summary>
        /// Base route; each method appends the document's uuidDoc and, except Get, an action
        /// segment such as /add.
        /// </summary>
        public const string cntResource = "/api/v1/watcher";



        public static Exception Get(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, out List<Watcher> watchers)
        {
            RestClient oRest_Client = new RestClient(sEndpoint);

            // The document id is concatenated straight into the path here, while the other methods
            // fill a {uuid_documento} URL segment.
            RestRequest oRest_Request = new RestRequest(cntResource + "/" + document.uuidDoc, Method.GET);

            oRest_Request.RequestFormat = DataFormat.Json;

            oRest_Request.AddParameter("tokenAPI", sTokenAPI);
            oRest_Request.AddParameter("cryptKey", sCryptKey);
            oRest_Request.AddHeader("Content-Type", "application/json");

            IRestResponse oRest_Response = oRest_Client.Execute(oRest_Request);
            try
            {
                // The body is wrapped in square brackets so a reply holding one JSON object
                // deserializes as a one-element list. An empty body becomes "[]" and yields an
                // empty list with a null return, while a reply that is already an array becomes
                // nested and lands in the catch branch.
                watchers = JsonConvert.DeserializeObject<List<Watcher>>("[" + oRest_Response.Content + "]");
                return null;
            }
            catch (Exception e)
            {
                watchers = null;
                return Erro.Tratar_Erro(oRest_Response.Content, e);
            }
        }



        /// <summary>
        /// Adds one observer by email; permissao is sent as permission_download in the JSON body
        /// {email, permission_download}.
        /// </summary>
        public static Exception Add(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, string email, bool permissao, out Watcher watcher)
        {
            RestClient oRest_Client = new RestClient(sEndpoint);

            // Token and key go into the query string of the route itself, and {uuid_documento} is
            // then filled by AddUrlSegment below.
            var oRest_Request = new RestRequest(cntResource + "/{uuid_documento}/add" + "?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);

            oRest_Request.AddParameter("tokenAPI", sTokenAPI);
            oRest_Request.AddParameter("cryptKey", sCryptKey);
            oRest_Request.AddUrlSegment("uuid_documento", document.uuidDoc);
            var oAdd_Request = new { email = email, permission_download = permissao };
            oRest_Request.AddJsonBody(oAdd_Request);

            IRestResponse oRest_Response = oRest_Client.Execute(oRest_Request);
            try
            {         
                // Parsing happens before the status check, so a non-JSON body with any status goes
                // to the catch branch. Success is then judged by RestSharp's IsSuccessful, not by
                // the parsed message.
                Watcher_Inserted oWatcher_Inserted = JsonConvert.DeserializeObject<Watcher_Inserted>(oRest_Response.Content);
                if (oRest_Response.IsSuccessful)
                {
                    watcher = new Watcher();
                    // Only the uuid from the reply is carried over; the watchers list stays null.
                    watcher.uuid_arquivo = oWatcher_Inserted.uuid;

                    return null;
                }                
                else
                {
                    watcher = null;
                    return Erro.Tratar_Erro(oRest_Response.Content, null);
                }
            }
            catch (Exception e)
            {
                watcher = null;
                return Erro.Tratar_Erro(oRest_Response.Content, e);
            }
        }



        /// <summary>
        /// Removes the observer with the given email. On success the out Watcher is a new object
        /// with no fields set, so callers can only test it against null.
        /// </summary>
        public static Exception Remove(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, string email, out Watcher watcher)
        {
            RestClient oRest_Client = new RestClient(sEndpoint);

            var oRest_Request = new RestRequest(cntResource + "/{uuid_documento}/remove" + "?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);

            oRest_Request.AddParameter("tokenAPI", sTokenAPI);
            oRest_Request.AddParameter("cryptKey", sCryptKey);
            oRest_Request.AddUrlSegment("uuid_documento", document.uuidDoc);
            var oRemove_Request = new { email = email };
            oRest_Request.AddJsonBody(oRemove_Request);

            IRestResponse oRest_Response = oRest_Client.Execute(oRest_Request);
            try
            {
                // The parsed reply is not used further; parsing only sends a non-JSON body to the
                // catch branch.
                Watcher_Removed oWatcher_Removed = JsonConvert.DeserializeObject<Watcher_Removed>(oRest_Response.Content);
                if (oRest_Response.IsSuccessful)
                {
                    watcher = new Watcher();

                    return null;
                }
                else
                {
                    watcher = null;
                    return Erro.Tratar_Erro(oRest_Response.Content, null);
                }
            }
            catch (Exception e)
            {
                watcher = null;
                return Erro.Tratar_Erro(oRest_Response.Content, e);
            }
        }



        /// <summary>
        /// Posts to the /erase action with no body and no email; the reply is read with the same
        /// Watcher_Removed shape as Remove.
        /// </summary>
        public static Exception Erase(string sEndpoint, string sTokenAPI, string sCryptKey, Document document, out Watcher watcher)
        {
            RestClient oRest_Client = new RestClient(sEndpoint);

            var oRest_Request = new RestRequest(cntResource + "/{uuid_documento}/erase" + "?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);

            oRest_Request.AddParameter("tokenAPI", sTokenAPI);
            oRest_Request.AddParameter("cryptKey", sCryptKey);
            oRest_Request.AddUrlSegment("uuid_documento", document.uuidDoc);

            IRestResponse oRest_Response = oRest_Client.Execute(oRest_Request);
            try
            {
                Watcher_Removed oWatcher_Removed = JsonConvert.DeserializeObject<Watcher_Removed>(oRest_Response.Content);
                if (oRest_Response.IsSuccessful)
                {
                    watcher = new Watcher();

                    return null;
                }
                else
                {
                    watcher = null;
                    return Erro.Tratar_Erro(oRest_Response.Content, null);
                }
            }
            catch (Exception e)
            {
                watcher = null;
                return Erro.Tratar_Erro(oRest_Response.Content, e);
            }
        }
    }

    /// <summary>
    /// Shared result type: Get fills it from JSON, Add sets only uuid_arquivo, and Remove and Erase
    /// return it empty.
    /// </summary>
    public class Watcher
    {
        /// <summary>
        /// Resposta watcher
        /// </summary>        

        /// <summary>
        /// uuid do arquivo
        /// </summary>
        [JsonProperty("uuid_arquivo")]
        public string uuid_arquivo { get; set; }

        /// <summary>
        /// array com a lista dos observadores e seus respectivos perfis
        /// </summary>
        [JsonProperty("watchers")]
        public List<Watchers_List> watchers { get; set; }
    }

    public class Watchers_List
    {
        /// <summary>
        /// Email do observador
        /// </summary>
        [JsonProperty("email")]
        public string email { get; set; }

        /// <summary>
        /// Perfil do observador
        /// </summary>
        [JsonProperty("perfil")]
        public string perfil { get; set; }
    }

    /// <summary>
    /// Shape of the add reply; Add reads only uuid from it.
    /// </summary>
    public class Watcher_Inserted
    {
        public string message { get; set; }
        public string uuid { get; set; }
        public string watcher { get; set; }
    }

    public class Watcher_Removed
    {
        public string message { get; set; }
        public string watcher { get; set; }
    }

    public class Watcher_Erased
    {
        /// <summary>
        /// Retorno em caso de erro
        /// </summary>

        /// <summary>
        /// Mensagem
        /// </summary>
        public string message { get; set; }
    }
}
