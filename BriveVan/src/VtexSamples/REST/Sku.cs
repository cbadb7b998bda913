/*
 * Builds POST requests for product SKUs, with the inherited app key and token as headers and a raw
 * JSON body. Each request runs synchronously through the REST client from AcessoRest.
 */
using WooCommerceNET;
using RestSharp;

namespace VtexSamples.REST
{
    public class Sku : AcessoRest
    {
        // Atualiza o SKU do produto.
        public void UpdateSKU()
        {
            const string Resource =
                "";

            var body = @"";

            // create a request
            var request = new RestRequest(Resource, Method.POST);
            request.AddHeader("X-VTEX-API-AppKey", strAppKey);
            request.AddHeader("X-VTEX-API-AppToken", strAppToken);
            // RequestBody puts the string in the body as-is under the given content type, so it
            // must already be valid JSON.
            request.AddParameter("application/json", body, ParameterType.RequestBody);

            var response = vtexServiceRestClient.Execute(request);
            var content = response.Content; // raw content as string
        }

        // Inclui SKU do produto.
        public void InsertSku()
        {
            const string Resource = "";
            var body = @"";

            // create a request
            var request = new RestRequest(Resource, Method.POST);
            request.AddHeader("X-VTEX-API-AppKey", strAppKey);
            request.AddHeader("X-VTEX-API-AppToken", strAppToken);
            request.AddParameter("application/json", body, ParameterType.RequestBody);

            var response = vtexServiceRestClient.Execute(request);
            var content = response.Content; // raw content as string
        }

    }
}
