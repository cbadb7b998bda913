/*
 * Fetches one page of tickets over HTTP with RestSharp and deserializes the JSON body into a
 * clsTickets, whose data list and meta block come from the response and whose Content keeps the
 * raw body text.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CALTARIX.Desk360.API
{
    public class clsTickets
    {
        public const string cntResource_Get = "/api/tickets";

        public string Content { get; set; }
        public List<clsTickets_Data> data { get; set; }
        public clsTickets_Meta meta { get; set; }

        public static clsTickets Get(string sEndpoint, string sToken, int iPagina)
        {
            clsTickets obj = new clsTickets();

            RestSharp.RestClient cliente = new RestSharp.RestClient(sEndpoint);
            RestSharp.RestRequest request = new RestSharp.RestRequest(cntResource_Get, RestSharp.Method.GET);
            request.AddParameter("token", sToken);            
            request.AddParameter("page", iPagina);
            RestSharp.IRestResponse response = cliente.Execute(request);
            obj.Content = response.Content;
            // Deserialization replaces obj with a new instance, so the raw body set just above is
            // lost and must be assigned again; a null result is returned as is.
            obj = JsonConvert.DeserializeObject<clsTickets>(obj.Content);
            if (obj != null)
                obj.Content = response.Content;

            return obj;
        }
    }
}
