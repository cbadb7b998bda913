/*
 * Lists the safes available to the given credentials by calling GET /api/v1/safes and mapping each
 * JSON entry onto a Safe. Get returns null on success with the list in its out value. On a
 * transport or parse failure it returns an exception instead.
 */
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Collections.Generic;

namespace CALTARIX.D4Sign.API
{
    public class Safes
    {
        public const string cntResource = "/api/v1/safes";

        // Obtém a lista de pastas
        public static Exception Get(
            string sEndpoint, string sTokenAPI, string sCryptKey,
            out List<Safe> safes)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/safes?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.GET);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);

            var response = client.Execute(request);
            // Completed only means a reply arrived. An HTTP error status still passes this check
            // and is then judged by whether its body parses as a list.
            if (response.ResponseStatus != ResponseStatus.Completed)
            {
                safes = null;
                return response.ErrorException ?? new Exception(response.ErrorMessage);
            }

            try
            {
                // Transport failures are returned above, before the content is deserialized.
                safes = JsonConvert.DeserializeObject<List<Safe>>(response.Content);
                if (safes == null)
                    return Erro.Tratar_Erro(response.Content, null);
                return null;
            }
            catch (Exception ex)
            {
                safes = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }
    }

    public class Safe
    {
        public string Content { get; set; }
        public string uuid_safe { get; set; }
        /// <summary>
        /// Maps the hyphenated name-safe key, while uuid_safe matches by its own name.
        /// </summary>
        [JsonProperty("name-safe")]
        public string name_safe { get; set; }
    }
}
