// Stand-in for WooCommerceNET (not the real library): products listed, added and updated through
// the shop's REST API (v3) with HttpClient and Newtonsoft.Json, authenticated with the consumer key
// and secret (basic authentication, or query parameters when authorizedHeader is false).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace WooCommerceNET
{
    public partial class RestAPI
    {
        readonly HttpClient myClient = new HttpClient();
        public RestAPI(string url, string key, string secret, bool authorizedHeader = true)
        {
            Url = url.TrimEnd('/') + "/"; Key = key; Secret = secret; AuthorizedHeader = authorizedHeader;
            if (authorizedHeader) myClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(key + ":" + secret)));
        }
        public string Url { get; }
        public string Key { get; }
        public string Secret { get; }
        public bool AuthorizedHeader { get; }
        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            NullValueHandling = NullValueHandling.Ignore,
            Error = (s, e) => { if (e.CurrentObject != null) e.ErrorContext.Handled = true; }
        };
        string Address(string endpoint, string query)
        {
            string q = query ?? "";
            if (!AuthorizedHeader) q += (q.Length == 0 ? "" : "&") + "consumer_key=" + Uri.EscapeDataString(Key) + "&consumer_secret=" + Uri.EscapeDataString(Secret);
            return Url + endpoint + (q.Length == 0 ? "" : "?" + q);
        }
        /// <summary>Sends the request and returns the response body; a non-success status throws with the body.</summary>
        public async Task<string> SendHttpClientRequest(string endpoint, HttpMethod method, object body, string query = null)
        {
            var req = new HttpRequestMessage(method, Address(endpoint, query));
            if (body != null) req.Content = new StringContent(JsonConvert.SerializeObject(body, Settings), Encoding.UTF8, "application/json");
            using (var resp = await myClient.SendAsync(req).ConfigureAwait(false))
            {
                string text = await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!resp.IsSuccessStatusCode) throw new Exception("WooCommerce " + (int)resp.StatusCode + ": " + text);
                return text;
            }
        }
    }
}

namespace WooCommerceNET.WooCommerce.v3
{
    public partial class ProductDimension
    {
        public decimal? length { get; set; }
        public decimal? width { get; set; }
        public decimal? height { get; set; }
    }
    public partial class ProductImage
    {
        public ulong? id { get; set; }
        public string src { get; set; }
        public string name { get; set; }
        public string alt { get; set; }
    }
    public partial class Product
    {
        public ulong? id { get; set; }
        public string name { get; set; }
        public string type { get; set; }
        public string status { get; set; }
        public bool? featured { get; set; }
        public string description { get; set; }
        public string short_description { get; set; }
        public string sku { get; set; }
        public decimal? regular_price { get; set; }
        public decimal? sale_price { get; set; }
        public bool? manage_stock { get; set; }
        public int? stock_quantity { get; set; }
        public string stock_status { get; set; }
        public decimal? weight { get; set; }
        public ProductDimension dimensions { get; set; }
        public List<ProductImage> images { get; set; }
    }

    /// <summary>The products endpoint of the shop.</summary>
    public partial class WCItem<T>
    {
        readonly RestAPI myApi;
        readonly string myEndpoint;
        internal WCItem(RestAPI api, string endpoint) { myApi = api; myEndpoint = endpoint; }
        /// <summary>Every item, page by page (100 a page) until a page comes back short.</summary>
        public async Task<List<T>> GetAll(Dictionary<string, string> parms = null)
        {
            var all = new List<T>();
            for (int page = 1; ; page++)
            {
                // This stub gathers every page itself, always sending per_page=100 and a page
                // number ahead of the caller's parameters. WooCommerceNET's GetAll instead sends
                // one request with the given parameters and returns a single page.
                var q = new StringBuilder("per_page=100&page=" + page);
                if (parms != null) foreach (var kv in parms) q.Append('&').Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? ""));
                var items = JsonConvert.DeserializeObject<List<T>>(await myApi.SendHttpClientRequest(myEndpoint, HttpMethod.Get, null, q.ToString()).ConfigureAwait(false), RestAPI.Settings) ?? new List<T>();
                all.AddRange(items);
                if (items.Count < 100) return all;
            }
        }
        public async Task<T> Get(ulong id) { return JsonConvert.DeserializeObject<T>(await myApi.SendHttpClientRequest(myEndpoint + "/" + id, HttpMethod.Get, null).ConfigureAwait(false), RestAPI.Settings); }
        public async Task<T> Add(T item) { return JsonConvert.DeserializeObject<T>(await myApi.SendHttpClientRequest(myEndpoint, HttpMethod.Post, item).ConfigureAwait(false), RestAPI.Settings); }
        public async Task<T> Update(ulong id, T item) { return JsonConvert.DeserializeObject<T>(await myApi.SendHttpClientRequest(myEndpoint + "/" + id, HttpMethod.Put, item).ConfigureAwait(false), RestAPI.Settings); }
        public async Task<T> Delete(ulong id, bool force = false) { return JsonConvert.DeserializeObject<T>(await myApi.SendHttpClientRequest(myEndpoint + "/" + id, HttpMethod.Delete, null, force ? "force=true" : null).ConfigureAwait(false), RestAPI.Settings); }
    }

    public partial class WCObject
    {
        public WCObject(RestAPI api) { API = api; Product = new WCItem<Product>(api, "products"); }
        public RestAPI API { get; }
        public WCItem<Product> Product { get; }
    }
}
