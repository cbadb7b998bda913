/*
 * Lists the signature groups of one vault. The vault id fills the {uuid_safe} segment, the tokens
 * go as request parameters, and the JSON array becomes a list of Batche. Returns null on success;
 * otherwise it returns the value from Erro.Tratar_Erro and leaves batches null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;

namespace CALTARIX.D4Sign.API
{
    public class Batches
    {
        public const string cntResource = "/api/v1/groups/{uuid_safe}";

        // Obtém os grupos de assinatura do cofre
        public static Exception Get(string sEndpoint, string sTokenAPI, string sCryptKey, string sCofre_ID, out List<Batche> batches)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest(cntResource, Method.GET);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            // Replaces the {uuid_safe} placeholder in cntResource, so an id abc gives
            // /api/v1/groups/abc.
            request.AddUrlSegment("uuid_safe", sCofre_ID);

            var response = client.Execute(request);
            try
            {
                batches = JsonConvert.DeserializeObject<List<Batche>>(response.Content);
                if (batches == null)
                    return Erro.Tratar_Erro(response.Content, null);
                return null;
            }
            catch (Exception ex)
            {
                batches = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }
    }

    public class Batche
    {
        public string uuid_grupo { get; set; }
        public string nome { get; set; }
    }
}
