/*
 * Posts fixed JSON payloads through the inherited REST client and credentials.
 * UpdateCategoriaSkuFields sends one stock balance, and InsertSkuFieldsProduct sends one
 * specification field definition for a category. JsonFields holds default values matching the keys
 * of that field definition.
 */
using WooCommerceNET;
using RestSharp;

namespace VtexSamples.REST
{
    public class ICategoriaSkuFields : AcessoRest
    {
        // Atualiza o saldo de estoque do item no depósito.
        public void UpdateCategoriaSkuFields()
        {
            const string Resource = "/logistics/pvt/inventory/warehouseitembalances";

            // A literal array with one balance: warehouse "1_1", item "1" sent as a string, and
            // quantity 1, posted to the same endpoint that InventoryREST.UpdateInventory uses.
            var body = @"[{""wareHouseId"":""1_1"",""itemId"":""1"",""quantity"":1}]";

            // create a request
            var request = new RestRequest(Resource, Method.POST);
            request.AddHeader("X-VTEX-API-AppKey", strAppKey);
            request.AddHeader("X-VTEX-API-AppToken", strAppToken);
            request.AddParameter("application/json", body, ParameterType.RequestBody);

            var response = vtexServiceRestClient.Execute(request);
            var content = response.Content; // raw content as string
        }

        // Inclui campo de especificação na categoria.
        public void InsertSkuFieldsProduct()
        {
            const string Resource = "/catalog_system/pvt/specification/fieldInsertUpdate";

            // One field named Material for category 51, of type 7 "CheckBox", in group 3 at
            // position 3. FieldId and FieldValueId are null, and it is active, filterable and
            // shown on product details.
            var body = @"[{""Name"":""Material"",""CategoryId"": 51,""FieldId"": null,""IsActive"": true,""IsRequired"": false,""FieldTypeId"": 7,""FieldTypeName"": ""CheckBox"",""FieldValueId"": null,""Description"": null,""IsStockKeepingUnit"": false,""IsFilter"": true, ""IsOnProductDetails"": true, ""Position"": 3, ""IsWizard"": false, ""IsTopMenuLinkActive"": true, ""IsSideMenuLinkActive"": true, ""DefaultValue"": null, ""FieldGroupId"": 3 }]";

            // create a request
            var request = new RestRequest(Resource, Method.POST);
            request.AddHeader("X-VTEX-API-AppKey", strAppKey);
            request.AddHeader("X-VTEX-API-AppToken", strAppToken);
            request.AddParameter("application/json", body, ParameterType.RequestBody);

            var response = vtexServiceRestClient.Execute(request);
            var content = response.Content; // raw content as string
        }

    }

    public class JsonFields
    {
        /// <summary>
        /// Defaults that mirror the keys of the field definition, such as type 7 CheckBox, group 3
        /// and position 3; FieldId, FieldValueId and the unset bools start at 0 or false.
        /// </summary>
        private int myCategoryId = 1000018;
        private string myName = "Material";
        private bool myIsActive = true;
        private int myFieldId;
        private int myFieldTypeId = 7;
        private string myFieldTypeName = "CheckBox";
        private string myDescription = "";
        private bool myIsFilter = true;
        private bool myIsOnProductDetails = true;
        private int myPosition = 3;
        private bool myIsTopMenuLinkActive = true;
        private bool myIsSideMenuLinkActive = true;
        private bool myIsRequired;
        private string myDefaultValue = "";
        private int myFieldGroupId = 3;
        private int myFieldValueId;
        private bool myIsStockKeepingUnit;
        private bool myIsWizard;
    }
}
