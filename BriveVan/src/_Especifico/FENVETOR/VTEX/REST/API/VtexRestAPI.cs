// Written from its callers (FENVETOR/VTEX/REST/clsVtexRest.2.cs, the marketplace integration the VTEX screen runs): the
// store's REST client and the calls it makes on the store's catalog API, with only the members the callers use. Each
// call goes to the store account's address (the caller's endpoint, ".../api"), authenticated with the app key and token
// headers, sends the payload as JSON and returns null on success or the error built from the response (Erro).
// Resources: catalog/pvt/product (create, update), catalog/pvt/stockkeepingunit (create, update) and its /file list,
// delete and upload, catalog_system/pub/specification/fieldvalue/{field} (a field's values), catalog/pvt/specificationvalue
// (create, update), catalog/pvt/product/{id}/specification (a product's value of a field).
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RestSharp;

namespace BriveVan._Especifico.FENVETOR.Vtex.REST
{
    /// <summary>A failed response of the store: its status code (404 = the product or SKU does not exist yet) and body.</summary>
    public class VtexRestException : Exception
    {
        public int StatusCode { get; }
        public VtexRestException(string sMensagem, int iStatus, Exception exInterna) : base(sMensagem, exInterna) { StatusCode = iStatus; }
    }

    /// <summary>Turns a failed response of the store into a VtexRestException.</summary>
    public static class Erro
    {
        public static Exception Tratar_Erro(string sConteudo, int iStatus, Exception exInterna = null)
        {
            return new VtexRestException($"VTEX respondeu {iStatus}: {(string.IsNullOrWhiteSpace(sConteudo) ? "(sem conteúdo)" : sConteudo.Trim())}", iStatus, exInterna);
        }
    }

    public class VtexRestClient
    {
        private readonly RestClient myClient;
        private readonly string myAppKey;
        private readonly string myAppToken;

        public VtexRestClient(string sEndpoint, string sAppKey, string sAppToken)
        {
            myClient = new RestClient(sEndpoint.TrimEnd('/') + "/");
            myAppKey = sAppKey;
            myAppToken = sAppToken;
        }

        /// <summary>Sends one request to the resource (relative to the endpoint), the body as JSON when given.</summary>
        public IRestResponse Executar(string sRecurso, Method metodo, object objCorpo = null)
        {
            var objRequest = new RestRequest(sRecurso, metodo);
            objRequest.AddHeader("Accept", "application/json");
            objRequest.AddHeader("X-VTEX-API-AppKey", myAppKey);
            objRequest.AddHeader("X-VTEX-API-AppToken", myAppToken);
            if (objCorpo != null)
                objRequest.AddParameter("application/json", JsonConvert.SerializeObject(objCorpo), ParameterType.RequestBody);
            return myClient.Execute(objRequest);
        }

        /// <summary>Runs the request; on success the body is read as T, otherwise the error is returned.</summary>
        internal Exception Executar<T>(string sRecurso, Method metodo, object objCorpo, out T objRetorno)
        {
            objRetorno = default(T);
            IRestResponse objResponse = Executar(sRecurso, metodo, objCorpo);
            if (!objResponse.IsSuccessful)
                return Erro.Tratar_Erro(objResponse.Content, (int)objResponse.StatusCode, objResponse.ErrorException);
            if (!string.IsNullOrWhiteSpace(objResponse.Content) && typeof(T) != typeof(string))
                objRetorno = JsonConvert.DeserializeObject<T>(objResponse.Content);
            else if (typeof(T) == typeof(string))
                objRetorno = (T)(object)objResponse.Content;
            return null;
        }
    }
}

namespace BriveVan._Especifico.FENVETOR.Vtex.REST.API
{
    public static class Products
    {
        public class ProductPost
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public int? CategoryId { get; set; }
            public int? BrandId { get; set; }
            public string LinkId { get; set; }
            public string RefId { get; set; }
            public int? SupplierId { get; set; }
            public string TaxCode { get; set; }
            public string Description { get; set; }
            public string DescriptionShort { get; set; }
            public string MetaTagDescription { get; set; }
            public string Title { get; set; }
            public DateTime ReleaseDate { get; set; }
            public bool ShowWithoutStock { get; set; }
            public bool IsVisible { get; set; }
            public bool IsActive { get; set; }
        }

        public static Exception Create(VtexRestClient objClient, ProductPost objProduto, out string sResposta)
        {
            return objClient.Executar("catalog/pvt/product", Method.POST, objProduto, out sResposta);
        }

        public static Exception Update(VtexRestClient objClient, int iProductId, ProductPost objProduto, out string sResposta)
        {
            return objClient.Executar($"catalog/pvt/product/{iProductId}", Method.PUT, objProduto, out sResposta);
        }
    }

    public static class Skus
    {
        public class SkuPut
        {
            public int ProductId { get; set; }
            public bool IsActive { get; set; }
            public bool ActivateIfPossible { get; set; }
            public string Name { get; set; }
            public string RefId { get; set; }
            public decimal PackagedHeight { get; set; }
            public decimal PackagedLength { get; set; }
            public decimal PackagedWidth { get; set; }
            public decimal PackagedWeightKg { get; set; }
            public decimal Height { get; set; }
            public decimal Length { get; set; }
            public decimal Width { get; set; }
            public decimal WeightKg { get; set; }
            public decimal CubicWeight { get; set; }
            public bool IsKit { get; set; }
            public DateTime CreationDate { get; set; }
            public decimal RewardValue { get; set; }
            public DateTime? EstimatedDateArrival { get; set; }
            public string ManufacturerCode { get; set; }
            public int CommercialConditionId { get; set; }
            public string MeasurementUnit { get; set; }
            public decimal UnitMultiplier { get; set; }
            public string ModalType { get; set; }
            public bool KitItensSellApart { get; set; }
        }

        /// <summary>A new SKU carries its own id (the product's short code) besides the fields of an update.</summary>
        public class SkuPost : SkuPut
        {
            public int Id { get; set; }
        }

        public static Exception Create(VtexRestClient objClient, SkuPost objSku, out string sResposta)
        {
            return objClient.Executar("catalog/pvt/stockkeepingunit", Method.POST, objSku, out sResposta);
        }

        public static Exception Update(VtexRestClient objClient, int iSkuId, SkuPut objSku, out string sResposta)
        {
            return objClient.Executar($"catalog/pvt/stockkeepingunit/{iSkuId}", Method.PUT, objSku, out sResposta);
        }
    }

    public static class SkuFiles
    {
        public class SkuFileGet
        {
            public int Id { get; set; }
            public bool IsMain { get; set; }
            public string Label { get; set; }
            public string Name { get; set; }
            public string Text { get; set; }
            public string Url { get; set; }
            public int Position { get; set; }
        }

        public class SkuFilePost
        {
            public bool IsMain { get; set; }
            public string Label { get; set; }
            public string Name { get; set; }
            public string Text { get; set; }
            public string Url { get; set; }
            public int Position { get; set; }
        }

        public static Exception Listar(VtexRestClient objClient, int iSkuId, out List<SkuFileGet> listArquivos)
        {
            Exception ex = objClient.Executar($"catalog/pvt/stockkeepingunit/{iSkuId}/file", Method.GET, null, out listArquivos);
            listArquivos = listArquivos ?? new List<SkuFileGet>();
            return ex;
        }

        public static Exception Excluir(VtexRestClient objClient, int iSkuId, int iSkuFileId)
        {
            return objClient.Executar($"catalog/pvt/stockkeepingunit/{iSkuId}/file/{iSkuFileId}", Method.DELETE, null, out string _);
        }

        public static Exception Upload(VtexRestClient objClient, int iSkuId, SkuFilePost objArquivo)
        {
            return objClient.Executar($"catalog/pvt/stockkeepingunit/{iSkuId}/file", Method.POST, objArquivo, out string _);
        }
    }

    public static class Specifications
    {
        /// <summary>One value of a specification field, as the field's value list gives it.</summary>
        public class SpecificationValueItem
        {
            public int FieldValueId { get; set; }
            public string Value { get; set; }
            public bool IsActive { get; set; }
            public int Position { get; set; }
        }

        public static Exception Listar_Valores(VtexRestClient objClient, int iFieldId, out List<SpecificationValueItem> listValores)
        {
            return objClient.Executar($"catalog_system/pub/specification/fieldvalue/{iFieldId}", Method.GET, null, out listValores);
        }
    }

    public static class SpecificationValues
    {
        public class SpecificationValuePut
        {
            public int FieldId { get; set; }
            public string Name { get; set; }
            public string Text { get; set; }
            public bool IsActive { get; set; }
            public int Position { get; set; }
        }

        public class SpecificationValuePost : SpecificationValuePut { }

        /// <summary>The value as the store returns it after creating it (its FieldValueId is the new key).</summary>
        public class SpecificationValueGet : SpecificationValuePut
        {
            public int FieldValueId { get; set; }
        }

        public static Exception Create(VtexRestClient objClient, SpecificationValuePost objValor, out SpecificationValueGet objCriado)
        {
            return objClient.Executar("catalog/pvt/specificationvalue", Method.POST, objValor, out objCriado);
        }

        public static Exception Update(VtexRestClient objClient, int iFieldValueId, SpecificationValuePut objValor)
        {
            return objClient.Executar($"catalog/pvt/specificationvalue/{iFieldValueId}", Method.PUT, objValor, out string _);
        }
    }

    public static class ProductSpecifications
    {
        /// <summary>Sets the product's value of a list field to one of the field's values.</summary>
        public static Exception UpdateCombo(VtexRestClient objClient, int iProductId, int iFieldId, int iFieldValueId)
        {
            return objClient.Executar($"catalog/pvt/product/{iProductId}/specification", Method.POST,
                new { FieldId = iFieldId, FieldValueId = iFieldValueId }, out string _);
        }

        /// <summary>Sets the product's value of a text (HTML) field.</summary>
        public static Exception UpdateHtml(VtexRestClient objClient, int iProductId, int iFieldId, string sTexto)
        {
            return objClient.Executar($"catalog/pvt/product/{iProductId}/specification", Method.POST,
                new { FieldId = iFieldId, Text = sTexto }, out string _);
        }
    }
}
