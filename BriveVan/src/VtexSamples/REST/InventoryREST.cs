/*
 * Sends stock balances for a warehouse item to the inventory endpoints, using the REST client and
 * credentials inherited from AcessoRest. UpdateInventory posts the item's own properties as a
 * one-element array. UpdateInventory_By_Sku instead puts the item and warehouse in the path and
 * sends a fixed body.
 */
using WooCommerceNET;
using RestSharp;
using Newtonsoft.Json;

namespace VtexSamples.REST
{
    public class InventoryREST : AcessoRest
    {
        /// <summary>
        /// Defaults are warehouse "1_1" and item 1, and quantity starts at 0 until it is set.
        /// </summary>
        private string myWareHouseId = "1_1";
        private int myItemId = 1;
        private int myQuantity;

        // Propriedades
        public string wareHouseId
        {
            get { return myWareHouseId; }
            set { myWareHouseId = value; }
        }      

        public int itemId
        {
            get { return myItemId; }
            set { myItemId = value; }
        }

        public int quantity
        {
            get { return myQuantity; }
            set { myQuantity = value; }
        }

        // Atualiza o saldo de estoque do item.
        public void UpdateInventory()
        {
            const string Resource = "/logistics/pvt/inventory/warehouseitembalances";

            // Newtonsoft serializes the object's public properties, which include wareHouseId,
            // itemId and quantity, under those exact names.
            var body = JsonConvert.SerializeObject(this);         

            // create a request
            var request = new RestRequest(Resource, Method.POST);
            // Every request carries the inherited app key and token as headers.
            request.AddHeader("X-VTEX-API-AppKey", strAppKey);
            request.AddHeader("X-VTEX-API-AppToken", strAppToken);
            // The brackets wrap the single serialized object into a JSON array, which is the shape
            // sent to this endpoint.
            request.AddParameter("application/json", '[' + body + ']', ParameterType.RequestBody);

            var response = vtexServiceRestClient.Execute(request);
            var content = response.Content; // raw content as string
        }

        public void UpdateInventory_By_Sku()
        {
            // itemId and wareHouseId are concatenated into the path, so itemId 1 gives ".../skus/1/...".
            string Resource = "/logistics/pvt/inventory/skus/" + itemId.ToString() + "/warehouses/" + wareHouseId;

            // This body always marks the balance as unlimited with quantity 0, whatever value the
            // quantity property holds.
            var body = @"{
""unlimitedQuantity"": true,
""dateUtcOnBalanceSystem"": null,
""quantity"": 0
}";

            // create a request
            var request = new RestRequest(Resource, Method.PUT);
            request.AddHeader("X-VTEX-API-AppKey", strAppKey);
            request.AddHeader("X-VTEX-API-AppToken", strAppToken);
            request.AddParameter("application/json", body, ParameterType.RequestBody);

            var response = vtexServiceRestClient.Execute(request);
            var content = response.Content; // raw content as string
        }

    }
}
