/*
 * Reads the account balance from the signing service's REST API with RestSharp and turns the JSON
 * body into a list of Account with Newtonsoft.Json. Errors come back as the return value instead
 * of being thrown. A null return means success, and whenever an error value is returned the out
 * list is null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;

namespace CALTARIX.D4Sign.API
{
    public class Accounts
    {
        public const string cntResource = "/api/v1/account/balance";

        // Obtém o saldo da conta
        public static Exception Get(string sEndpoint, string sTokenAPI, string sCryptKey, out List<Account> accounts)
        {
            var client = new RestClient(sEndpoint);
            var request = new RestRequest(cntResource, Method.GET);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);

            var response = client.Execute(request);
            try
            {
                // A body that is not a JSON array throws and goes to the catch. A body of literal
                // null yields null and takes the other error path.
                accounts = JsonConvert.DeserializeObject<List<Account>>(response.Content);
                if (accounts == null)
                    return Erro.Tratar_Erro(response.Content, null);
                return null;
            }
            catch (Exception ex)
            {
                accounts = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }
    }

    public class Account
    {
        public string credit { get; set; }
        public string sent { get; set; }
        public string used_balance { get; set; }
    }
}
