/*
 * Lists, creates and renames folders in a vault of the signing service. Get sends a GET to the
 * folder resource with /find appended. Create and Rename both go through Enviar, which POSTs a
 * JSON body to the resource plus an action suffix and reads back a single Folder. Every method
 * returns null on success; otherwise it returns the value from Erro.Tratar_Erro and leaves the out
 * value null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;

namespace CALTARIX.D4Sign.API
{
    public class Folders
    {
        public const string cntResource = "/api/v1/folders/{uuid_safe}";

        // Obtém a lista de pastas do cofre
        public static Exception Get(string sEndpoint, string sTokenAPI, string sCryptKey, Safe safe, out List<Folder> folders)
        {
            var client = new RestClient(sEndpoint);
            // The suffix comes after the placeholder, so the vault id is substituted mid-path:
            // /api/v1/folders/{id}/find.
            var request = new RestRequest(cntResource + "/find", Method.GET);
            request.AddParameter("tokenAPI", sTokenAPI);
            request.AddParameter("cryptKey", sCryptKey);
            request.AddUrlSegment("uuid_safe", safe.uuid_safe);

            var response = client.Execute(request);
            try
            {
                folders = JsonConvert.DeserializeObject<List<Folder>>(response.Content);
                if (folders == null)
                    return Erro.Tratar_Erro(response.Content, null);
                return null;
            }
            catch (Exception ex)
            {
                folders = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }

        // Cria uma pasta no cofre
        public static Exception Create(string sEndpoint, string sTokenAPI, string sCryptKey, string sNome, Safe safe, out Folder folder)
        {
            // The anonymous object's property names become the JSON keys, so folder_name must keep
            // that exact spelling.
            return Enviar(sEndpoint, sTokenAPI, sCryptKey, "/create", safe, new { folder_name = sNome }, out folder);
        }

        // Renomeia uma pasta do cofre
        public static Exception Rename(string sEndpoint, string sTokenAPI, string sCryptKey, string sNome, string sPasta_ID, Safe safe, out Folder folder)
        {
            // uuid_folder picks the folder to rename, and folder_name carries its new name.
            return Enviar(sEndpoint, sTokenAPI, sCryptKey, "/rename", safe, new { folder_name = sNome, uuid_folder = sPasta_ID }, out folder);
        }

        private static Exception Enviar(string sEndpoint, string sTokenAPI, string sCryptKey, string sAcao, Safe safe, object body, out Folder folder)
        {
            var client = new RestClient(sEndpoint);
            // On a POST, RestSharp would put AddParameter values in the body, so the tokens are
            // written into the query string directly.
            var request = new RestRequest(cntResource + sAcao + "?tokenAPI=" + sTokenAPI + "&cryptKey=" + sCryptKey, Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddUrlSegment("uuid_safe", safe.uuid_safe);
            request.AddHeader("Content-Type", "application/json");
            request.AddJsonBody(JsonConvert.SerializeObject(body));

            var response = client.Execute(request);
            try
            {
                folder = JsonConvert.DeserializeObject<Folder>(response.Content);
                // Unlike Get, success here needs both a successful status and a parsed object. A
                // failure body that still parses is reset to null and reported.
                if (response.IsSuccessful && folder != null)
                    return null;
                folder = null;
                return Erro.Tratar_Erro(response.Content, null);
            }
            catch (Exception ex)
            {
                folder = null;
                return Erro.Tratar_Erro(response.Content, ex);
            }
        }
    }

    public class Folder
    {
        public string uuid_folder { get; set; }
        public string name { get; set; }
        public string dt_cadastro { get; set; }
    }
}
