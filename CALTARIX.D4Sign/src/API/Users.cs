using System;

using Newtonsoft.Json;

using RestSharp;

using System.Collections.Generic;

using Newtonsoft.Json;

namespace CALTARIX.D4Sign.API
{
    public class Users
    {
        public const string cntResource = "/api/v1/users/list";



        /// <summary>
        /// Returns null on success and the parsed error otherwise; the list is filled only when the
        /// response body deserializes as a JSON array.
        /// </summary>
        public static Exception Get(string sEndpoint, string sTokenAPI, string sCryptKey, out List<User> users)
        {
            RestClient oRest_Client = new RestClient(sEndpoint);

            RestRequest oRest_Request = new RestRequest(cntResource, Method.GET);

            oRest_Request.AddParameter("tokenAPI", sTokenAPI);
            oRest_Request.AddParameter("cryptKey", sCryptKey);            
            // Only page 1 is requested, so at most the first 100 users come back; no further pages
            // are fetched.
            oRest_Request.AddParameter("pg", 1);      // A API está limitada a 100 usuários por página. O pg indica a página.

            IRestResponse oRest_Response = oRest_Client.Execute(oRest_Request);
            try
            {
                // A response that is not an array (for example an error object) throws here and is
                // routed to Erro.Tratar_Erro with users set to null.
                users = JsonConvert.DeserializeObject<List<User>>(oRest_Response.Content);
                if (users == null)
                    return Erro.Tratar_Erro(oRest_Response.Content, null);
                return null;
            }
            catch (Exception e)
            {
                users = null;
                return Erro.Tratar_Erro(oRest_Response.Content, e);
            }
        }
    }
    public class User
    {
        public string Content { get; set; }
        /// <summary>
        /// Dados do usuário
        /// </summary>        

        /// <summary>
        /// Nome do usuário
        /// </summary>
        public string nome { get; set; }
        /// <summary>
        /// Email do usuário
        /// </summary>
        public string email { get; set; }
        /// <summary>
        /// Status do usuário
        /// </summary>
        public string status { get; set; }
        /// <summary>
        /// Refere-se a permissão de acesso ou não do usuário ao cofre compartilhado
        /// </summary>
        public string apenas_cofre_compartilhado { get; set; }
    }
}
