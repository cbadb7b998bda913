/*
 * Looks up a postal code by posting a JSON body with the stored email and password to a fixed
 * endpoint and deserializing the reply into CepResultado; ConsultarCEP blocks on
 * ConsultarCEPAsync, so both share one request path.
 */
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace CALTARIX.GALNONOR.Std
{
    public class CorreiosService
    {
        /// <summary>
        /// One client is shared by all instances, so connections are reused across lookups.
        /// </summary>
        private static readonly HttpClient _httpClient = new HttpClient();
        private readonly string _email;
        private readonly string _senha;
        private const string UrlBase = "https://producao.soawebservices.com.br/api/v2/Correios/CEP";

        public CorreiosService(string email, string senha)
        {
            _email = email;
            _senha = senha;
        }

        public CepResultado ConsultarCEP(string cep)
        {
            return ConsultarCEPAsync(cep).GetAwaiter().GetResult();
        }

        public async Task<CepResultado> ConsultarCEPAsync(string cep)
        {
            var body = JsonConvert.SerializeObject(new
            {
                credencial = new { email = _email, senha = _senha },
                cep
            });
            var content = new StringContent(body, Encoding.UTF8, "application/json");
            // ConfigureAwait(false) keeps continuations off the caller's context, letting
            // ConsultarCEP block on this task without deadlocking there.
            var response = await _httpClient.PostAsync(UrlBase, content).ConfigureAwait(false);
            string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            return JsonConvert.DeserializeObject<CepResultado>(json);
        }
    }
}
