/*
 * Sends login credentials to the API and deserializes the JSON reply into a clsAuthenticate. When
 * the reply has data, its token is what the ticket and company requests later pass as their token
 * parameter. clsDesk360 calls Post once while it is being constructed, and it raises message as an
 * exception when data is null.
 */
using RestSharp;
using System.Web;
using Newtonsoft.Json;

namespace CALTARIX.Desk360.API
{
    public class clsAuthenticate
    {
        #region Properties

        public string Content
        {
            get;
            set;
        }
        public string status_code
        {
            get;
            set;
        }
        public string message
        {
            get;
            set;
        }

        public clsAuthenticate_Data data
        {
            get;
            set;
        }

        #endregion

        #region Functions


        #endregion

        #region Actions

        //Authenticate
        public const string cntResource = "/api/auth";
        /// <summary>
        /// With no body set, RestSharp sends the two AddParameter values as form fields of the POST
        /// to cntResource under sEndpoint. The result is a fresh object deserialized from the reply
        /// body, whose status_code, message and data come from the JSON fields of those names.
        /// </summary>
        public static clsAuthenticate Post(string sEndpoint, string sEmail, string sPassword)
        {
            clsAuthenticate oRetorno = new clsAuthenticate();
            RestClient oCliente = new RestClient(sEndpoint);
            RestRequest oRequest = new RestRequest(cntResource, Method.POST);
            oRequest.AddParameter("email", sEmail);
            oRequest.AddParameter("password", sPassword);
            IRestResponse oResult = oCliente.Execute(oRequest);
            oRetorno.Content = oResult.Content;
            oRetorno = JsonConvert.DeserializeObject<clsAuthenticate>(oRetorno.Content);
            return oRetorno;
        }

        #endregion
    }

    /// <summary>
    /// Holds the data object of the login reply; token is the field clsDesk360 keeps.
    /// </summary>
    public class clsAuthenticate_Data
    {
        public string token
        {
            get;
            set;
        }
    }
}
