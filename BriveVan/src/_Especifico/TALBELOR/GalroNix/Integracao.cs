/*
 * Pushes ERP products to a WooCommerce store over its v3 REST API and records each outcome against
 * the product. Each public method takes a product key and lets Integracao_Product fill a
 * WooCommerce Product: the full record, price only, or stock only. It then either adds that
 * product or finds the store's numeric id by SKU through Get_ID and updates it. The result text,
 * "Sucesso" or an error message, is written back through Integracao_Product.Atualiza_Situacao.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    public class Integracao
    {
        private string consumer_Host = "https://loja.example";
        /// <summary>
        /// Key and secret serve both as the REST client credentials and as the HTTP basic-auth
        /// login and password in Get_ID.
        /// </summary>
        private string consumer_Key = "<WOOCOMMERCE_CONSUMER_KEY>";
        private string consumer_Secret = "<WOOCOMMERCE_CONSUMER_SECRET>";

        public Integracao()
        {
        }

        /// <summary>
        /// Sends the full product built by Monta_Produto to the existing store item whose SKU
        /// matches; it never creates one. Building runs before the try block, so an exception there
        /// is not recorded through Atualiza_Situacao.
        /// </summary>
        public async void Product_Update(string myProd_pkey)
        {
            WCObject objWoo = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret, true));
            Product objProduct = new Product();
            Integracao_Product objWoo_Product = new Integracao_Product();
            objWoo_Product.Monta_Produto(objProduct, myProd_pkey);
            try
            {
                // Success is recorded before the SKU lookup; every path below, including the
                // catch, records its own outcome again afterwards.
                objWoo_Product.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                int iProduct_ID = Get_ID(objProduct.sku);
                // Zero is what Get_ID returns for a failed request or no match, so it is treated
                // as SKU not found.
                if (iProduct_ID != 0)
                {
                    // The update is waited on synchronously, so an exception it raises reaches the
                    // catch below within this call.
                    objWoo.Product.Update(Convert.ToUInt64(iProduct_ID), objProduct).GetAwaiter().GetResult();
                    objWoo_Product.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                    return;
                }
                objWoo_Product.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false);
            }
            catch (Exception ex)
            {
                objWoo_Product.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }

        /// <summary>
        /// Same flow as Product_Update, but the payload carries only the prices and SKU from
        /// Monta_Produto_Preco, and nothing is recorded before the lookup.
        /// </summary>
        public async void Product_Update_Preco(string myProd_pkey)
        {
            WCObject objWoo = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret, true));
            Product objProduct = new Product();
            Integracao_Product objWoo_Product = new Integracao_Product();
            objWoo_Product.Monta_Produto_Preco(objProduct, myProd_pkey);
            try
            {
                int iProduct_ID = Get_ID(objProduct.sku);
                if (iProduct_ID != 0)
                {
                    objWoo.Product.Update(Convert.ToUInt64(iProduct_ID), objProduct).GetAwaiter().GetResult();
                    objWoo_Product.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                    return;
                }
                objWoo_Product.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false);
            }
            catch (Exception ex)
            {
                objWoo_Product.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }

        /// <summary>
        /// Same flow with the stock fields from Monta_Produto_Estoque; only the not-found message
        /// differs.
        /// </summary>
        public async void Product_Update_Estoque(string myProd_pkey)
        {
            WCObject objWoo = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret, true));
            Product objProduct = new Product();
            Integracao_Product objWoo_Product = new Integracao_Product();
            objWoo_Product.Monta_Produto_Estoque(objProduct, myProd_pkey);
            try
            {
                int iProduct_ID = Get_ID(objProduct.sku);
                if (iProduct_ID != 0)
                {
                    objWoo.Product.Update(Convert.ToUInt64(iProduct_ID), objProduct).GetAwaiter().GetResult();
                    objWoo_Product.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                    return;
                }
                objWoo_Product.Atualiza_Situacao(myProd_pkey, "Produto não encontrado!", false);
            }
            catch (Exception ex)
            {
                objWoo_Product.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }

        /// <summary>
        /// Creates a new store product from the full Monta_Produto record without first checking
        /// whether its SKU already exists.
        /// </summary>
        public async void Product_Add(string myProd_pkey)
        {
            WCObject objWoo = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret, true));
            Product objProduct = new Product();
            Integracao_Product objWoo_Produtc = new Integracao_Product();
            objWoo_Produtc.Monta_Produto(objProduct, myProd_pkey);
            try
            {
                await objWoo.Product.Add(objProduct);
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
            }
            catch (Exception e)
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, e.Message.ToString(), false);
            }
        }

        /// <summary>
        /// Fetches products with the library's GetAll and compares each SKU exactly, returning the
        /// first matching id as text or an empty string when none matches.
        /// </summary>
        private async Task<string> Get_Product_ID(string sku)
        {
            WCObject objWoo = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret, true));
            List<Product> lstProdutos = await objWoo.Product.GetAll();
            string sProduct_ID = "";
            foreach (Product objProduct in lstProdutos)
            {
                if (objProduct.sku.ToString() == sku)
                {
                    sProduct_ID = objProduct.id.ToString();
                    break;
                }
            }
            return sProduct_ID;
        }

        /// <summary>
        /// Asks the store for products filtered by SKU and returns a numeric id, or 0 when the
        /// request fails, the array is empty or no id parses.
        /// </summary>
        private int Get_ID(string sku)
        {
            Chilkat.Http http = new Chilkat.Http();
            http.BasicAuth = true;
            http.Login = consumer_Key;
            http.Password = consumer_Secret;
            Chilkat.StringBuilder sbResposta = new Chilkat.StringBuilder();
            // SetUrlVar fills the {$sku} placeholder in the URL below with this value.
            http.SetUrlVar("sku", sku);
            int iProduct_ID = 0;
            if (http.QuickGetSb(consumer_Host + "/wp-json/wc/v3/products?sku={$sku}", sbResposta))
            {
                Chilkat.JsonArray jsonProdutos = new Chilkat.JsonArray();
                jsonProdutos.LoadSb(sbResposta);
                jsonProdutos.EmitCompact = false;
                // Each parseable id overwrites the previous one, so with several matches the last
                // wins; e.g. [{"id":"10"},{"id":"12"}] yields 12.
                for (int i = 0; i < jsonProdutos.Size; i++)
                {
                    int iId;
                    if (int.TryParse(jsonProdutos.ObjectAt(i).StringOf("id"), out iId))
                    {
                        iProduct_ID = iId;
                    }
                }
                return iProduct_ID;
            }
            return iProduct_ID;
        }
    }
}
