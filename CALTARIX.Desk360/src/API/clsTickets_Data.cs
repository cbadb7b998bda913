/*
 * Holds one ticket entry of the tickets list, filled by Newtonsoft.Json matching JSON keys to
 * these property names.
 */
using Newtonsoft.Json;

namespace CALTARIX.Desk360.API
{
    public class clsTickets_Data
    {
        public string id { get; set; }
        public string type { get; set; }
        public string code { get; set; }
        public string subject { get; set; }
        public int status_id { get; set; }
        public int internal_status { get; set; }
        
        /// <summary>
        /// The JSON key "public" is a C# keyword, so the attribute maps it onto _public instead.
        /// </summary>
        [JsonProperty("public")]
        public bool _public { get; set; }

        public clsTicket_Priority priority { get; set; }
        public string creator_id { get; set; }
        public string content { get; set; }
        public string due_date { get; set; }
        public string closed_at { get; set; }
        public string created_at { get; set; }
        /// <summary>
        /// Typed as object, this property takes whatever JSON shape arrives, including null,
        /// without a declared structure.
        /// </summary>
        public object category { get; set; }
        public clsTicket_Creator creator { get; set; }
        
        public object user { get; set; }
        public clsCustomer_Data customer { get; set; }
        
        public clsTickets_Data_Present present { get; set; }
    }
}
