/*
 * Builds POST requests for products, attaching the app key and token from AcessoRest as headers
 * and the body as raw JSON. Each request is then executed synchronously with the inherited REST
 * client.
 */
using WooCommerceNET;
using RestSharp;

namespace VtexSamples.REST
{
    public class Product : AcessoRest
    {
        // Atualiza o produto.
        public void UpdateProduct()
        {
            const string Resource = "";

            var body = @"";

            // create a request
            var request = new RestRequest(Resource, Method.POST);
            request.AddHeader("X-VTEX-API-AppKey", strAppKey);
            request.AddHeader("X-VTEX-API-AppToken", strAppToken);
            // ParameterType.RequestBody sends the string as the request body with the
            // application/json content type, rather than as a form or query value.
            request.AddParameter("application/json", body, ParameterType.RequestBody);

            var response = vtexServiceRestClient.Execute(request);
            var content = response.Content; // raw content as string
        }

        // Inclui o produto.
        public void InsertSsProduct()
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
