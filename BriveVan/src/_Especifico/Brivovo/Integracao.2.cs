/*
 * Sends one local product to a WooCommerce store through its v3 REST API, either as a new product
 * or as an update to the store product with the same SKU. Each public method creates its own
 * RestAPI client and asks Integracao_Product to fill a Product from the local record. It then
 * calls the store and writes the outcome back through Atualiza_Situacao. A success is recorded
 * with an empty message, and a failure with the exception text. The update path reads the SKU that
 * Monta_Produto has just set, so building the product must come before the id lookup.
 */
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WooCommerceNET;

namespace BriveVan._Especifico.Brivovo
{
    public class Integracao
    {
        #region -- Atributos -- 
        /// <summary>
        /// Base address of the store; every RestAPI client in this class appends /wp-json/wc/v3 to
        /// it and authenticates with the key and secret below.
        /// </summary>
        private string consumer_Host = "https://loja.example";
        private string consumer_Key = "<CONSUMER_KEY>";
        private string consumer_Secret = "<CONSUMER_SECRET>";

        #endregion

        #region -- Propriedades --
        #endregion

        #region -- Construtores --
        public Integracao()
        {

        }
        #endregion

        #region -- Controles  --
        #endregion
        #region -- Eventos de Controles --
        #endregion

        #region -- Padrões --
        #endregion
        #region -- ON --
        #endregion
        #region -- Sub --
        #endregion
        #region -- Function --
        #endregion
        #region -- Get --
        #endregion
        #region -- Vazios --
        #endregion
        #region - Alt -
        #endregion
        #region - Carregar -
        #endregion
        #region - Consultar -
        #endregion
        #region - Obter -
        #endregion
        #region -- Eventos Padrões --
        #region -- Load --
        #endregion
        #region -- KeyDown --
        #endregion
        #endregion

        #region -- Manipular dados --
        /// <summary>
        /// Replaces the store's copy of the product. It builds the product locally, finds its store
        /// id through the SKU and sends the update. Being async void, it cannot be awaited by a
        /// caller, so the outcome is visible only through the status that Atualiza_Situacao writes.
        /// </summary>
        public async void Product_Update(string myProd_pkey)
        {
            // rest
            var rest = new WooCommerceNET.RestAPI(this.consumer_Host + "/wp-json/wc/v3", this.consumer_Key, this.consumer_Secret);
            var wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
            var p = new WooCommerceNET.WooCommerce.v3.Product();

            var objWoo_Produtc = new Integracao_Product();

            try
            {
                // Building the product runs inside the try, so a failure there is recorded as a
                // status.
                objWoo_Produtc.Monta_Produto(p, myProd_pkey);

                // When no store product has this SKU, the id comes back as an empty string.
                // Convert.ToUInt64 then throws FormatException, and the catch below records that
                // as a failed send.
                var ID = await this.Get_Product_ID(p.sku);
                await wc.Product.Update(Convert.ToUInt64(ID), p);
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey,"", true);
            }
            catch (Exception ex)
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }

        /// <summary>
        /// Creates a new store product from the local record without first checking whether the SKU
        /// already exists in the store; the outcome is recorded the same way as in Product_Update.
        /// </summary>
        public async void Product_Add(string myProd_pkey)
        {
            // rest
            var rest = new WooCommerceNET.RestAPI(this.consumer_Host + "/wp-json/wc/v3", this.consumer_Key, this.consumer_Secret);
            var wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);
            var p = new WooCommerceNET.WooCommerce.v3.Product();

            var objWoo_Produtc= new Integracao_Product();

            try
            {
                objWoo_Produtc.Monta_Produto(p, myProd_pkey);
                await wc.Product.Add(p);
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, "", true);
            }
            catch (Exception ex)
            {
                objWoo_Produtc.Atualiza_Situacao(myProd_pkey, ex.Message.ToString(), false);
            }
        }

        /// <summary>
        /// Returns, as text, the store id of the first listed product whose sku equals the argument
        /// exactly, or an empty string when none matches.
        /// </summary>
        private async Task<string> Get_Product_ID(string sku)
        {
            var rest = new WooCommerceNET.RestAPI(this.consumer_Host + "/wp-json/wc/v3", this.consumer_Key, this.consumer_Secret);
            var wc = new WooCommerceNET.WooCommerce.v3.WCObject(rest);

           // GetAll is filtered by SKU, so the matching product is returned whatever page it is on.
           var ListProd = await  wc.Product.GetAll(new Dictionary<string, string>() { { "sku", sku } });

            string valor="";
            foreach (var item in ListProd)
            {
                // The server-side filter is checked again with an exact string comparison, and the
                // loop stops at the first match.
                if(item.sku.ToString()==sku)
                {
                    valor = item.id.ToString();
                    break;
                }
            }
            return valor;
        }

    #endregion

    #region -- Outros --
    #endregion

}
}
