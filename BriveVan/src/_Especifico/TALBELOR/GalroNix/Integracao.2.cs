/*
 * Pushes products from the local database to a WooCommerce store through its REST API at
 * consumer_Host + "/wp-json/wc/v3". Each public method takes a product key and has
 * Integracao_Product fill a WooCommerceNET Product, either complete, price-only or stock-only. It
 * then adds the product, or finds its store id by SKU with Get_ID and updates it. The outcome,
 * "Sucesso" or the error text, is written back through Atualiza_Situacao. The three fields hold
 * the store address and the key pair, which are used by WooCommerceNET and by Get_ID's Basic Auth
 * request.
 */
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using RestSharp;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    public class Integracao
    {

        /// <summary>
        /// Base address with no trailing slash; every endpoint is built by appending a path that
        /// starts with "/wp-json".
        /// </summary>
        private string consumer_Host = "https://loja.example";
        private string consumer_Key = "YOUR_CONSUMER_KEY";
        private string consumer_Secret = "YOUR_CONSUMER_SECRET";

        public Integracao()
        {

        }

        /// <summary>
        /// Sends every field built by Monta_Produto to an existing store product. The update is
        /// waited on with GetAwaiter().GetResult(), so the thread blocks until the store answers.
        /// Any exception from the lookup or the update reaches the catch, and its message is stored
        /// as the product's status.
        /// </summary>
        public async void Product_Update(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            WooCommerceNET.WooCommerce.v3.Product p = new WooCommerceNET.WooCommerce.v3.Product();

            Integracao_Product objWooProduct = new Integracao_Product();

            // Building runs before the try, so an exception while loading the product or uploading
            // its images is not recorded through Atualiza_Situacao.
            objWooProduct.Monta_Produto(p, myProd_pkey);

            try
            {
                // Success is recorded before the lookup; each branch below then calls
                // Atualiza_Situacao again with the real outcome.
                objWooProduct.Atualiza_Situacao(myProd_pkey, "Sucesso", true);

                int ID = Get_ID(p.sku);

                // Get_ID returns 0 when no store product carries this SKU or when the request
                // failed, so zero is handled as not found.
                if (ID != 0)
                {
                    wc.Product.Update(Convert.ToUInt64(ID), p).GetAwaiter().GetResult();

                    objWooProduct.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                }
                else
                {
                    objWooProduct.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false);
                }
            }
            catch (Exception ex)
            {
                objWooProduct.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }

        }

        /// <summary>
        /// Same flow as Product_Update, but the Product sent holds only the prices and SKU set by
        /// Monta_Produto_Preco.
        /// </summary>
        public async void Product_Update_Preco(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            WooCommerceNET.WooCommerce.v3.Product p = new WooCommerceNET.WooCommerce.v3.Product();
            Integracao_Product objWooProduct = new Integracao_Product();
            objWooProduct.Monta_Produto_Preco(p, myProd_pkey);

            try
            {
                int ID = Get_ID(p.sku);

                if (ID != 0)
                {

                    wc.Product.Update(Convert.ToUInt64(ID), p).GetAwaiter().GetResult();

                    objWooProduct.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                }
                else
                {
                    objWooProduct.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false);
                }
            }
            catch (Exception ex)
            {

                objWooProduct.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);

            }

        }

        /// <summary>
        /// Stock-only variant: sends the quantity, manage_stock and stock_status set by
        /// Monta_Produto_Estoque. Its not-found message differs from the one in the other two
        /// update methods.
        /// </summary>
        public async void Product_Update_Estoque(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            WooCommerceNET.WooCommerce.v3.Product p = new WooCommerceNET.WooCommerce.v3.Product();
            Integracao_Product objWooProduct = new Integracao_Product();
            objWooProduct.Monta_Produto_Estoque(p, myProd_pkey);

            try
            {
                int ID = Get_ID(p.sku);

                if (ID != 0)
                {

                    wc.Product.Update(Convert.ToUInt64(ID), p).GetAwaiter().GetResult();

                    objWooProduct.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                }
                else
                {
                    objWooProduct.Atualiza_Situacao(myProd_pkey, "Produto não encontrado!", false);
                }


            }
            catch (Exception ex)
            {

                objWooProduct.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);

            }
        }

        /// <summary>
        /// Creates a new store product without first looking up its SKU. The call is awaited, so
        /// the method returns to its caller there, and the status is written when the request
        /// finishes.
        /// </summary>
        public async void Product_Add(string myProd_pkey)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            WooCommerceNET.WooCommerce.v3.Product p = new WooCommerceNET.WooCommerce.v3.Product();
            Integracao_Product objWooProduct = new Integracao_Product();
            objWooProduct.Monta_Produto(p, myProd_pkey);

            try
            {

                await wc.Product.Add(p);

                objWooProduct.Atualiza_Situacao(myProd_pkey, "Sucesso", true);

            }
            catch (Exception ex)
            {

                objWooProduct.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);

            }
        }

        /// <summary>
        /// Scans the list returned by wc.Product.GetAll() and compares each SKU text exactly.
        /// Returns the first match's id as text, or an empty string when none matches.
        /// </summary>
        private async System.Threading.Tasks.Task<string> Get_Product_ID(string sku)
        {
            RestAPI rest = new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret);
            WCObject wc = new WCObject(rest);

            List<WooCommerceNET.WooCommerce.v3.Product> ListProd = await wc.Product.GetAll();

            string valor = "";

            foreach (var item in ListProd)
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
        /// Asks the products endpoint to filter by SKU, using Basic Auth, and returns the id of the
        /// matching product. Chilkat puts the value set by SetUrlVar into the {$sku} placeholder of
        /// the URL.
        /// </summary>
        private int Get_ID(string sku)
        {

            Chilkat.Http http = new Chilkat.Http();
            http.BasicAuth = true;
            http.Login = consumer_Key;
            http.Password = consumer_Secret;

            // A StringBuilder holds the response body.
            bool success;
            Chilkat.StringBuilder sb = new Chilkat.StringBuilder();

            http.SetUrlVar("sku", sku);
            int ID = 0;

            // QuickGetSb fills sb with the response body; when it returns false, ID stays 0.
            success = http.QuickGetSb(consumer_Host + "/wp-json/wc/v3/products?sku={$sku}",sb);

            if (success == true)
            {
                Chilkat.JsonArray jsonResponse = new Chilkat.JsonArray();

                jsonResponse.LoadSb(sb);

                jsonResponse.EmitCompact = false;
                Debug.WriteLine("Response Body:");
                Debug.WriteLine(jsonResponse.Emit());

                // Each element with a numeric id overwrites ID, so with several matches the last
                // one wins: ids 15 then 42 give 42. An element whose id doesn't parse is skipped.
                for (int i = 0; i < jsonResponse.Size; i++)
                {
                    Chilkat.JsonObject product = jsonResponse.ObjectAt(i);

                    string idString = product.StringOf("id");

                    int parsedId;

                    if (int.TryParse(idString, out parsedId))
                    {
                        ID = parsedId;
                    }
                }

                //  Show the HTTP response status code.
                int respStatusCode = http.LastStatus;
                Debug.WriteLine("Response Status Code = " + Convert.ToString(respStatusCode));
                // Both paths return the same ID; this branch only adds the response header to the
                // debug output for error statuses.
                if (respStatusCode >= 400)
                {
                    Debug.WriteLine("Response Header:");
                    Debug.WriteLine(http.LastHeader);
                    Debug.WriteLine("Failed.");
                    return ID;
                }
            }

            return ID;
        }
    }
}
