/*
 * Fetches one company by ID and maps the JSON reply onto clsCompanie and its nested classes.
 * clsEmpresa.Carregar calls Get with the session endpoint and token. It then reads data when
 * present and errors.message otherwise. Dates arrive as nested objects, and Newtonsoft parses
 * their date member into a DateTime.
 */
using RestSharp;
using System;
using System.Web;
using Newtonsoft.Json;

namespace CALTARIX.Desk360.API
{
    public class clsCompanie
    {
        #region Properties

        public string Content
        {
            get;
            set;
        }

        public clsCompanie_Data data
        {
            get;
            set;
        }

        public clsCompanie_Errors errors
        {
            get;
            set;
        }
        #endregion

        #region Functions

        public string status_code
        {
            get;
            set;
        }

        #endregion

        #region Actions

        //GetCompany
        public const string cntResource_Get = "/api/companies/{id}";
        /// <summary>
        /// AddUrlSegment replaces the {id} placeholder in cntResource_Get with sID, so an ID of 7
        /// yields /api/companies/7. The token goes out as a GET parameter, which RestSharp puts in
        /// the query string. The returned object is whatever Newtonsoft deserializes from the body,
        /// and data or errors stay null when the reply lacks them.
        /// </summary>
        public static clsCompanie Get(string sEndpoint, string sToken, string sID)
        {
            clsCompanie oRetorno = new clsCompanie();
            RestClient oCliente = new RestClient(sEndpoint);
            RestRequest oRequest = new RestRequest(cntResource_Get, Method.GET);
            oRequest.AddParameter("token", sToken);
            oRequest.AddUrlSegment("id", sID);
            IRestResponse oResult = oCliente.Execute(oRequest);
            oRetorno.Content = oResult.Content;
            oRetorno = JsonConvert.DeserializeObject<clsCompanie>(oRetorno.Content);
            return oRetorno;
        }
        #endregion
    }

    public class clsCompanie_Data
    {
        public string id { get; set; }
        public string name { get; set; }
        public string observation { get; set; }
        public bool active { get; set; }
        public string option_visualization { get; set; }
        public clsCompanie_Date created_at { get; set; }
        public clsCompanie_Date updated_at { get; set; }
        public bool visible_for_all_company { get; set; }
        public clsCompanie_Present present { get; set; }
    }

    /// <summary>
    /// Shape of created_at and updated_at in the company reply; clsEmpresa copies only date.
    /// </summary>
    public class clsCompanie_Date
    {
        public DateTime date { get; set; }
        public int timezone_type { get; set; }
        public string timezone { get; set; }
    }

    public class clsCompanie_Present
    {
        public string status { get; set; }
    }

    /// <summary>
    /// Filled when the reply carries an errors object; clsEmpresa puts message into the exception
    /// it raises.
    /// </summary>
    public class clsCompanie_Errors
    {
        public string message { get; set; }
    }
}
