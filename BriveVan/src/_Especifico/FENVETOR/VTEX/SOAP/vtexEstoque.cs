/*
 * Pushes one SKU's available quantity to the catalog web service: set IdSku and Disponivel, then
 * call IntegraEstoque.
 */
using System;

namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    public class vtexEstoque : AcessoWebService
    {
        /// <summary>
        /// When the properties are not set, the defaults are SKU 1, quantity 0 and stock id 1.
        /// </summary>
        private int myIdSku = 1;
        private int myDisponivel = 0;
        private int myIdEstoque = 1;

        public int Disponivel
        {
            get { return myDisponivel; }
            set { myDisponivel = value; }
        }

        public int IdSku
        {
            get { return myIdSku; }
            set { myIdSku = value; }
        }

        public int IdEstoque
        {
            get { return myIdEstoque; }
            set { myIdEstoque = value; }
        }

        /// <summary>
        /// Returns false without writing anything when the service finds no SKU for IdSku.
        /// Otherwise it writes Disponivel, dated today, to warehouse 1, keyed by the SKU id the
        /// service returned, and returns true.
        /// </summary>
        public bool IntegraEstoque()
        {
            bool b = false;
            try
            {
                Vtex_Service.StockKeepingUnitDTO skuDTO = vtexService.StockKeepingUnitGet(myIdSku); // Recebe Produtos via ID
                if (skuDTO != null)
                {
                    vtexService.WareHouseIStockableUpdate(1, skuDTO.Id.Value, myDisponivel, DateTime.Today); //Atualiza quantidade em estoque no webservice
                    b = true;
                }
            }

            catch (Exception e)
            {
                throw e;
            }

            return b;

        }
    }
}
