using System.Configuration;
using RestSharp;

namespace VtexSamples.REST
{
    /// <summary>
    /// Written from its callers (VtexSamples/REST/SkuFields.cs, InventoryREST.cs, Product.cs, Sku.cs): the base of the store's
    /// REST calls, which send each request through <see cref="vtexServiceRestClient"/> with the store's app key and token in the
    /// X-VTEX-API-AppKey / X-VTEX-API-AppToken headers; the resources are paths under the store's "/api" address. The address,
    /// key and token come from appSettings "VtexSamples.REST.Endpoint", ".AppKey", ".AppToken" (default: this machine, no key).
    /// </summary>
    public class AcessoRest
    {
        protected string strAppKey = ConfigurationManager.AppSettings["VtexSamples.REST.AppKey"] ?? string.Empty;
        protected string strAppToken = ConfigurationManager.AppSettings["VtexSamples.REST.AppToken"] ?? string.Empty;
        protected RestClient vtexServiceRestClient = new RestClient(ConfigurationManager.AppSettings["VtexSamples.REST.Endpoint"] ?? "http://localhost/api");
    }
}
