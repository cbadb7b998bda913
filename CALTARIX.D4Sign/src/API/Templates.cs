/*
 * Fetches the document templates by POSTing the token and crypt key to /api/v1/templates/ and
 * deserializing the reply into a list of Template. Each Template wraps template items with an id,
 * a name and variable names. Get returns null on success and otherwise the exception
 * Erro.Tratar_Erro builds from the body.
 */
using System;
using System.Collections.Generic;
using RestSharp;
using Newtonsoft.Json;

namespace CALTARIX.D4Sign.API
{
    public class Templates
    {
        public const string cntResource = "/api/v1/templates/";

        // Obtém a lista de Templates
        public static Exception Get(
            string sEndpoint, string sTokenAPI, string sCryptKey,
            out List<Template> templates)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest("/api/v1/templates/?tokenAPI="+sTokenAPI+"&cryptKey="+sCryptKey, Method.POST);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);

            var response = client.Execute(request);

            try
            {
                templates = JsonConvert.DeserializeObject<List<Template>>(response.Content);
                // An empty body gives null and is reported through Erro.Tratar_Erro, while a body
                // that is not an array throws into the catch.
                if (templates == null)
                    return Erro.Tratar_Erro(response.Content, null);
                return null;
            }
            catch (Exception ex)
            {
                templates = null;
                return Erro.Tratar_Erro(response.Content,ex);
            }
        }
    }

    public class Template
    {
        public List<Template_item> templates { get; set; }
    }

    public class Template_item
    {
        public string id { get; set; }
        public string name { get; set; }
        public List<string> variables { get; set; }
    }
}
