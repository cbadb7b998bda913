/*
 * Sends products stored locally, each named by a key, to a WooCommerce store through its v3 REST
 * API. Each public method fills a WooCommerce Product with Integracao_Woo_Product: full data,
 * price data or stock data. The update methods then look up the store's product id by SKU with a
 * Chilkat HTTP GET and send an update; Product_Add creates the product instead. Each outcome goes
 * to Atualiza_Situacao as a message and a success flag. Host and credentials are instance fields
 * read by every call, and each method makes its own WCObject.
 */
using Chilkat;
using System;
using System.Text;
using System.Threading.Tasks;
using WooCommerceNET;
using WooCommerceNET.WooCommerce.v3;

namespace BriveVan._Especifico.PrisaVel
{
    public class Integracao_Woo
    {
        /// <summary>
        /// Base address of the store; "/wp-json/wc/v3" is added to it both for the WCObject client
        /// and for the SKU lookup in Get_ID.
        /// </summary>
        private string consumer_Host = "https://loja-exemplo.example";
        /// <summary>
        /// The key and the secret are passed to RestAPI, and Get_ID also sends them as the
        /// basic-auth login and password.
        /// </summary>
        private string consumer_Key = "YOUR_CONSUMER_KEY";
        private string consumer_Secret = "YOUR_CONSUMER_SECRET";
        //===================MÉTODOS E FUNÇÕES
        public Integracao_Woo() { }
        /// <summary>
        /// The product is built before the try block, so an exception while building it is not
        /// turned into a status here. Because the method is async void, callers cannot await it,
        /// and the status written through Atualiza_Situacao is its only report.
        /// </summary>
        public async void Product_Update(string myProd_pkey)
        {
            var wcObject = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret));
            Product myWooProduto = new Product();
            var objWoo_Produtc = new Integracao_Woo_Product();
            //====================PRODUTO
            objWoo_Produtc.Monta_Produto(myWooProduto, myProd_pkey);
            try
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                //=============BUSCA ID DO PRODUTO
                var myID = Get_ID(myWooProduto.sku);
                // Zero is what Get_ID returns both when no product matches the SKU and when the
                // request itself fails.
                if (myID != 0)
                {
                    // The int id is converted to the unsigned 64-bit id that Update takes.
                    // GetAwaiter().GetResult() blocks until the store replies and rethrows any
                    // failure, so the catch below records it and "Sucesso" is written only after
                    // the update returns.
                    var result = wcObject.Product.Update(Convert.ToUInt64(myID), myWooProduto).GetAwaiter().GetResult();
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                }
                else
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false);
            }
            catch (Exception ex)
            {
                //=================ATUALIZA SITUAÇÃO DO ERRO
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }
        /// <summary>
        /// Same lookup-then-update flow as Product_Update, but the product is filled by
        /// Monta_Produto_Preco, and no status is written before the lookup.
        /// </summary>
        public async void Product_Update_Preco(string myProd_pkey)
        {
            var wcObject = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret));
            Product myWooProduto = new Product();
            var objWoo_Produtc = new Integracao_Woo_Product();
            //====================PRODUTO
            objWoo_Produtc.Monta_Produto_Preco(myWooProduto, myProd_pkey);
            try
            {
                //=============BUSCA ID DO PRODUTO
                var myID = Get_ID(myWooProduto.sku);
                if (myID != 0)
                {
                    var result = wcObject.Product.Update(Convert.ToUInt64(myID), myWooProduto).GetAwaiter().GetResult();
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                }
                else
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "SKU do produto não encontrado no site!", false);
            }
            catch (Exception ex)
            {
                //=================ATUALIZA SITUAÇÃO DO ERRO
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }
        /// <summary>
        /// Same flow, filled by Monta_Produto_Estoque; a missing SKU records a shorter message than
        /// the other update methods.
        /// </summary>
        public async void Product_Update_Estoque(string myProd_pkey)
        {
            var wcObject = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret));
            Product myWooProduto = new Product();
            var objWoo_Produtc = new Integracao_Woo_Product();
            //====================PRODUTO
            objWoo_Produtc.Monta_Produto_Estoque(myWooProduto, myProd_pkey);
            try
            {
                //=============BUSCA ID DO PRODUTO
                var myID = Get_ID(myWooProduto.sku);
                if (myID != 0)
                {
                    var result = wcObject.Product.Update(Convert.ToUInt64(myID), myWooProduto).GetAwaiter().GetResult();
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
                }
                else
                    objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Produto não encontrado!", false);
            }
            catch (Exception ex)
            {
                //=================ATUALIZA SITUAÇÃO DO ERRO
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }
        /// <summary>
        /// Creates the product on the store; there is no SKU lookup, and the built product is
        /// posted as it is.
        /// </summary>
        public async void Product_Add(string myProd_pkey)
        {
            //================RESTAPI
            var wcObject = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret));
            Product myWooProduto = new Product();
            var objWoo_Produtc = new Integracao_Woo_Product();
            //====================PRODUTO
            objWoo_Produtc.Monta_Produto(myWooProduto, myProd_pkey);
            //===============COMUNICAÇÃO
            try
            {
                // Unlike the update methods, this call is awaited, so control returns to the
                // caller here and the status is written once the request completes.
                var result = await wcObject.Product.Add(myWooProduto);
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "Sucesso", true);
            }
            catch (Exception ex)
            {
                //=================ATUALIZA SITUAÇÃO DO ERRO
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }
        /// <summary>
        /// Another SKU lookup: it fetches the list that GetAll returns and compares SKUs on the
        /// client. It returns the first matching id as text, and an empty result when nothing in
        /// that list matches.
        /// </summary>
        private async System.Threading.Tasks.Task<string> Get_Product_ID(string sku)
        {
            //=====================AUTENTICAÇÃO
            var wcObject = new WCObject(new RestAPI(consumer_Host + "/wp-json/wc/v3", consumer_Key, consumer_Secret));
            //==========================BUSCA TODOS OS PRODUTOS
            var listProduct = await wcObject.Product.GetAll();
            //=================ENCONTRA O PRODUTO PELO SKU
            string myResultado = "";
            foreach (Product item in listProduct)
            {
                if (item.sku.ToString() == sku)
                {
                    myResultado = item.id.ToString();
                    break;
                }
            }
            //===============
            return myResultado;
        }

        /// <summary>
        /// Returns the store id for a SKU, or 0 when the request fails or no returned object has an
        /// id that parses as an int.
        /// </summary>
        private int Get_ID(string sku)
        {
            //===============INICIA A COMUNICAÇÃO COM O HOST
            var http = new Http();
            http.BasicAuth = true;
            http.Login = consumer_Key;
            http.Password = consumer_Secret;
            var sb = new Chilkat.StringBuilder();
            //====================BUSCA O ID PELO SKU
            http.SetUrlVar("sku", sku);
            int myID = 0;
            // QuickGetSb returns false when the GET fails, and that path returns 0.
            if (http.QuickGetSb(consumer_Host + "/wp-json/wc/v3/products?sku={$sku}", sb))
            {
                var jsonArray = new JsonArray();
                jsonArray.LoadSb(sb);
                //  Emit non-compact (pretty) JSON:
                jsonArray.EmitCompact = false;
                //  Loop over the array...
                for (int i = 0; i < jsonArray.Size; i++)
                {
                    // Every element is visited, so the last numeric id wins: ids "12" then "40"
                    // give 40, and an empty array leaves 0.
                    if (Int32.TryParse(jsonArray.ObjectAt(i).StringOf("id"), out int result))
                        myID = result;
                }
                return myID;
            }
            else
            {
                //========================RETORNA O ERRO
                return myID;
            }
        }
    }
}
