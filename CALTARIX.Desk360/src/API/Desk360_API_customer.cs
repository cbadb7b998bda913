/*
 * Shapes the customer object nested in ticket replies; both clsTicket_Data and clsTickets_Data
 * deserialize their customer field into clsCustomer_Data. The ticket mapping copies id, name,
 * avatar and email and takes the first companies entry, if any, as the company name. The address
 * and the other fields are deserialized but not copied by that mapping.
 */
using RestSharp;
using System.Web;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace CALTARIX.Desk360.API
{
    public class clsCustomer
    {

    }

    public class clsCustomer_Data
    {
        public string id { get; set; }
        public string user_id { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public bool enabled { get; set; }
        public bool active { get; set; }
        public clsCustomer_Address address { get; set; }
        public string website { get; set; }
        public string department { get; set; }
        public string company_name { get; set; }
        public string company_id { get; set; }
        public string observations { get; set; }
        public string avatar { get; set; }
        /// <summary>
        /// Company names as plain strings; clsChamado and clsChamado_Resumido read index 0 when the
        /// list is not empty.
        /// </summary>
        public List<string> companies { get; set; }
    }

    public class clsCustomer_Address
    {
        public string city { get; set; }
        public string state { get; set; }
        public string street { get; set; }
        public string neighborhood { get; set; }
    }

}
