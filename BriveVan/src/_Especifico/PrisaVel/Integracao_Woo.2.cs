/*
 * Pushes one local product, chosen by its key, to a WooCommerce store through the REST v3 API and
 * records the result. Each update method fills a WooCommerceNET Product through
 * Integracao_Woo_Product with full, price or stock data. It then finds the store's product ID for
 * p.sku with Get_ID, sends the update, and stores a message and success flag with
 * Atualiza_Situacao. Product_Add posts a new product with no lookup. Each call builds its own
 * RestAPI client from the three connection fields, and nothing else is shared between calls.
 */
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Text;
using Chilkat;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;
using System.Threading.Tasks;

namespace BriveVan._Especifico.PrisaVel
{
    public class Integracao_Woo
    {
        /// <summary>
        /// Store base address plus key and secret; the same pair serves as the WooCommerceNET
        /// credentials and as Basic-auth login in Get_ID.
        /// </summary>
        private string consumer_Host = "https://loja.example";
        private string consumer_Key = "<consumer_key>";
        private string consumer_Secret = "<consumer_secret>";

        public Integracao_Woo() { }

        /// <summary>
        /// Full-product flow: assemble, resolve the ID by SKU, update. Exceptions from
        /// Monta_Produto are raised before the try, so they are not turned into a status.
        /// </summary>
        public async void Product_Update(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            Product p = new Product();

            Integracao_Woo_Product objWoo_Produtc = new Integracao_Woo_Product();
            objWoo_Produtc.Monta_Produto(p, myProd_pkey);

            try
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true, null);
                int ID = Get_ID(p.sku);

                // Get_ID returns 0 when no product matched, so 0 is the not-found signal recorded
                // as a failure.
                if (ID != 0)
                {
                    // Blocking on the update makes the status below follow its completion.
                    // Convert.ToUInt64 throws on a negative ID, and the catch records that as a
                    // failure.
                    wc.Product.Update(Convert.ToUInt64(ID), p).GetAwaiter().GetResult();
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true, null);
                }
                else
                {                    
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false, null);
                }
            }
            catch (Exception exc)
            {                
                // Any failure in lookup or update is stored with the exception text and a false
                // flag.
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, exc.Message.ToString(), false, null);
            }
        }

        /// <summary>
        /// Same lookup-then-update flow as Product_Update, with the Product filled by
        /// Monta_Produto_Preco.
        /// </summary>
        public async void Product_Update_Preco(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            Product p = new Product();

            Integracao_Woo_Product objWoo_Produtc = new Integracao_Woo_Product();
            objWoo_Produtc.Monta_Produto_Preco(p, myProd_pkey);

            try
            {
                int ID = Get_ID(p.sku);

                if (ID != 0)
                {
                    wc.Product.Update(Convert.ToUInt64(ID), p).GetAwaiter().GetResult();
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true, null);

                }
                else
                {
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false, null);
                }
            }
            catch (Exception exc)
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, exc.Message.ToString(), false, null);
            }
        }

        /// <summary>
        /// Same lookup-then-update flow, with the Product filled by Monta_Produto_Estoque and a
        /// different not-found message.
        /// </summary>
        public async void Product_Update_Estoque(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            Product p = new Product();

            Integracao_Woo_Product objWoo_Produtc = new Integracao_Woo_Product();
            objWoo_Produtc.Monta_Produto_Estoque(p, myProd_pkey);

            try
            {
                int ID = Get_ID(p.sku);

                if (ID != 0)
                {                    
                    wc.Product.Update(Convert.ToUInt64(ID), p).GetAwaiter().GetResult();
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true, null);
                }
                else
                {
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Produto não encontrado!", false, null);
                }
            }
            catch (Exception exc)
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, exc.Message.ToString(), false, null);
            }
        }

        /// <summary>
        /// Creates the product with no SKU lookup first. Being async void, it returns to its caller
        /// at the await, before any status is written, and callers cannot await it.
        /// </summary>
        public async void Product_Add(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            Product p = new Product();

            Integracao_Woo_Product objWoo_Produtc = new Integracao_Woo_Product();
            objWoo_Produtc.Monta_Produto(p, myProd_pkey);

            try
            {
                await wc.Product.Add(p);
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true, null);
            }
            catch (Exception exc)
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, exc.Message.ToString(), false, null);
            }
        }

        /// <summary>
        /// Loads products with GetAll and scans them in order. It returns the first matching SKU's
        /// id as a string, or an empty string when none matches.
        /// </summary>
        private async Task<string> Get_Product_ID(string sku)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            List<Product> ListProd = await wc.Product.GetAll();

            string valor = "";
            foreach (Product item in ListProd)
            {
                if (item.sku.ToString() == sku)
                {
                    valor = item.id.ToString();
                    break;
                }
            }

            return valor;
        }

        /// <summary>
        /// Asks the store for products filtered by SKU and returns an integer id from the JSON
        /// array reply. It returns 0 when the request fails, the array is empty or no id parses.
        /// </summary>
        private int Get_ID(string sku)
        {
            Chilkat.Http http = new Chilkat.Http();

            http.BasicAuth = true;
            http.Login = consumer_Key;
            http.Password = consumer_Secret;

            bool success;
            Chilkat.StringBuilder sbResponseBody = new Chilkat.StringBuilder();

            //  Substitui {$sku} na URL pelo SKU procurado
            http.SetUrlVar("sku", sku);

            int ID_Produto = 0;
            // The {$sku} placeholder is filled from the SetUrlVar value above. When this returns
            // false the parsing is skipped and 0 is returned.
            success = http.QuickGetSb(consumer_Host + "/wp-json/wc/v3/products?sku={$sku}", sbResponseBody);
            if (success == true)
            {
                Chilkat.JsonArray jArray = new Chilkat.JsonArray();
                jArray.LoadSb(sbResponseBody);
                jArray.EmitCompact = false;

                System.Diagnostics.Debug.WriteLine("Response Body:");
                System.Diagnostics.Debug.WriteLine(jArray.Emit());

                // O response será uma matriz, portanto, vamos percorrê-la e obter o id de cada produto:
                for (var i = 0; i <= jArray.Size - 1; i = i + 1)
                {
                    Chilkat.JsonObject Json_Atributos = jArray.ObjectAt(i);
                    string stemp = Json_Atributos.StringOf("id");
                    
                    // An element with a missing or non-integer id is skipped and keeps the
                    // previous value.
                    if (int.TryParse(stemp, out int intValue))
                    {
                        ID_Produto = intValue;
                    }
                }

                int respStatusCode = http.LastStatus;
                System.Diagnostics.Debug.WriteLine("Response Status Code = " + Convert.ToString(respStatusCode));
                // An error status only adds header logging. Both branches return the same
                // ID_Produto computed above.
                if (respStatusCode >= 400)
                {
                    System.Diagnostics.Debug.WriteLine("Response Header:");
                    System.Diagnostics.Debug.WriteLine(http.LastHeader);
                    System.Diagnostics.Debug.WriteLine("Failed.");
                    return ID_Produto;
                }
            }

            return ID_Produto;
        }
    }
}
