/*
 * Sends one e-mail through a provider's HTTP API and reports the answer. EnviarAsync serializes
 * the request with Newtonsoft.Json and posts it, with Basic credentials on the message, over one
 * HttpClient shared by every call. It then copies the status, reason, body and the JSON's UTF-8
 * size into an EmailEnvioResultado. EmailAnexo gives an attachment the lower-case JSON keys
 * content, name and type.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace BriveVan.Componentes.CALTARIXEmail_Maildocker
{
    /// <summary>Anexo no formato do provedor Maildocker: conteúdo em Base64, nome e tipo MIME.</summary>
    public class EmailAnexo
    {
        [JsonProperty("content")]
        public string Content { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }

    /// <summary>What the provider answered to one send.</summary>
    public class EmailEnvioResultado
    {
        public bool Sucesso { get; set; }
        public int StatusCode { get; set; }
        public string ReasonPhrase { get; set; }
        public string ResponseBody { get; set; }
        /// <summary>
        /// Size of the serialized request in UTF-8 bytes, headers excluded. An accented Latin
        /// letter counts as two bytes.
        /// </summary>
        public int JsonBytes { get; set; }

        public override string ToString()
        {
            return string.Format("HTTP {0} {1}{2}{3}", StatusCode, ReasonPhrase, Environment.NewLine, ResponseBody);
        }
    }

    /// <summary>Sends an e-mail through the Maildocker HTTP API: the request as JSON, posted to the account's address with its user and password.</summary>
    public static class EmailService
    {
        /// <summary>
        /// One client serves every send. Credentials go on each message rather than on the client,
        /// so calls with different accounts don't share them.
        /// </summary>
        private static readonly HttpClient myCliente = new HttpClient();

        public static async Task<EmailEnvioResultado> EnviarAsync(string sEndereco, string sUsuario, string sSenha, EmailEnvioRequest objRequisicao)
        {
            using (HttpRequestMessage objMensagem = new HttpRequestMessage(HttpMethod.Post, sEndereco))
            {
                // User and password are joined by a colon, UTF-8 encoded, then put in Base64. User
                // "a" with password "b" gives "a:b", which is sent as "YTpi".
                objMensagem.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(sUsuario + ":" + sSenha)));
                string sJson = JsonConvert.SerializeObject(objRequisicao);
                objMensagem.Content = new StringContent(sJson, Encoding.UTF8, "application/json");

                // A non-success status comes back with Sucesso false instead of throwing. Network
                // failures still throw from SendAsync.
                using (HttpResponseMessage objResposta = await myCliente.SendAsync(objMensagem).ConfigureAwait(false))
                {
                    return new EmailEnvioResultado
                    {
                        Sucesso = objResposta.IsSuccessStatusCode,
                        StatusCode = (int)objResposta.StatusCode,
                        ReasonPhrase = objResposta.ReasonPhrase,
                        ResponseBody = await objResposta.Content.ReadAsStringAsync().ConfigureAwait(false),
                        JsonBytes = Encoding.UTF8.GetByteCount(sJson)
                    };
                }
            }
        }
    }
}
