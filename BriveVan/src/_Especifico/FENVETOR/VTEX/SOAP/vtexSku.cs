/*
 * Pushes one product into a remote SKU catalogue through the inherited vtexService calls. The
 * source is either a clsProduto or a clsProduct_Excel_Vtex row, chosen by the constructor. Methods
 * without a suffix read objProd and the _Excel methods read objProd_Excel, so calling the pair
 * that doesn't match the constructor dereferences a null field. Callers set Nome_Produto,
 * Data_Atual and Tipo_Categoria before integrating, because these feed ProductName, DateUpdated
 * and whether prices are sent. IntegraSku fetches the SKU by Codigo_Resumido, overwrites its
 * fields and saves it, and AtivaSku activates it only if it exists and is flagged for the online
 * store.
 */
using System;

namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    public class vtexSku : AcessoWebService
    {
        /// <summary>
        /// Source for IntegraSku and AtivaSku; stays null when the Excel constructor is used.
        /// </summary>
        public BriveVan.Objetos.clsProduto objProd;
        /// <summary>
        /// Source for IntegraSku_Excel and AtivaSku_Excel; stays null when the clsProduto
        /// constructor is used.
        /// </summary>
        public BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd_Excel;

        /// <summary>
        /// Copied into Sku.ProductName by both integration methods; it starts empty, so a caller
        /// that never sets it saves the SKU with an empty product name.
        /// </summary>
        public string Nome_Produto { get; set; }
        /// <summary>
        /// Shared storage behind Data_Atual and written to Sku.DateUpdated; if never assigned it
        /// keeps default(DateTime), the minimum date.
        /// </summary>
        public System.DateTime myData_Atual;
        /// <summary>
        /// Backing field for Tipo_Descricao; no method here reads it.
        /// </summary>
        private string myTipo_Descricao;

        public vtexSku(BriveVan.Objetos.clsProduto objProd)
        {
            this.objProd = objProd;
            this.Nome_Produto = string.Empty;

        }

        public vtexSku(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd_Excel)
        {
            this.objProd_Excel = objProd_Excel;
            this.Nome_Produto = string.Empty;

        }

        public System.DateTime Data_Atual
        {
            get
            {
                return myData_Atual;
            }
            set
            {
                myData_Atual = value;
            }
        }

        public string Tipo_Descricao
        {
            get
            {
                return myTipo_Descricao;
            }
            set
            {
                myTipo_Descricao = value;
            }
        }

        /// <summary>
        /// When true, both integration methods copy the product price into CostPrice, ListPrice and
        /// Price. When false, those fields keep what the fetched SKU already had, or the DTO
        /// defaults for a new one.
        /// </summary>
        public bool Tipo_Categoria { get; set; }

        /// <summary>
        /// Upsert: loads the SKU whose id is Codigo_Resumido, or starts a blank DTO when the lookup
        /// yields null, fills the fields below and sends it with StockKeepingUnitInsertUpdate. It
        /// returns true on success and rethrows any failure, so it never returns false.
        /// </summary>
        public bool IntegraSku()
        {
            Boolean Integrou = false;
            try
            {
                int id = objProd.Codigo_Resumido;

                // Busca o SKU
                BriveVan.Vtex_Service.StockKeepingUnitDTO Sku = vtexService.StockKeepingUnitGet(id);
                // A null lookup means no SKU has this id yet; the new DTO is filled and the same
                // insert-update call below creates it.
                if (Sku == null) { Sku = new BriveVan.Vtex_Service.StockKeepingUnitDTO(); }

                // Códigos de Identificação
                Sku.Id = id;
                // IsActive simply mirrors Loja_Virtual_Enviar on every run, so a product later
                // unflagged is sent back as inactive.
                if (objProd.Loja_Virtual_Enviar == true)
                {
                    Sku.IsActive = true;
                }

                else
                {
                    Sku.IsActive = false;
                }

                // Id, Name, ProductId and RefId all derive from one code. For example,
                // Codigo_Resumido 1234 gives Id 1234, Name "1234", ProductId 1234 and RefId
                // "1234".
                Sku.Name = Sku.Id.ToString();
                Sku.ProductId = objProd.Codigo_Resumido;

                Sku.RefId = objProd.Codigo_Resumido.ToString();

                // Preço
                if (Tipo_Categoria == true)
                {
                    Sku.CostPrice = Convert.ToDecimal(objProd.Preco_01);
                    Sku.ListPrice = Convert.ToDecimal(objProd.Preco_01);
                    Sku.Price = Convert.ToDecimal(objProd.Preco_01);
                }

                // Dimensões
                if (objProd.Cubagem_Altura <= 0)
                {
                    Sku.Height = Convert.ToDecimal(0.2);
                }

                else
                {
                    Sku.Height = Convert.ToDecimal(objProd.Cubagem_Altura);
                }


                if (objProd.Cubagem_Comprimento <= 0)
                {
                    Sku.Length = Convert.ToDecimal(0.2);
                }

                else
                {
                    Sku.Length = Convert.ToDecimal(objProd.Cubagem_Comprimento);
                }

                if (objProd.Cubagem_Largura <= 0)
                {
                    Sku.Width = Convert.ToDecimal(0.2);
                }

                else
                {
                    Sku.Width = Convert.ToDecimal(objProd.Cubagem_Largura);
                }

                // Weight, real measures, modal, cubic weight and kit flag are fixed values that do
                // not depend on the source product.
                Sku.WeightKg = Convert.ToDecimal(0.02);
                Sku.RealHeight = Convert.ToDecimal(0);
                Sku.RealLength = Convert.ToDecimal(0);
                Sku.RealWidth = Convert.ToDecimal(0);
                Sku.RealWeightKg = Convert.ToDecimal(0.02);

                Sku.ModalId = 1; //Indefinido
                Sku.CubicWeight = Convert.ToDecimal(0);
                Sku.IsKit = false;

                //Verifica se o Codigo de Barras está em Branco
                if (objProd.Codigo_GTIN.Trim() == string.Empty)
                {
                    Sku.ProductName = Nome_Produto;
                    Vtex_Service.StockKeepingUnitEanDTO ProdGTIN = new Vtex_Service.StockKeepingUnitEanDTO();
                    ProdGTIN.Ean = "00000000";
                    Vtex_Service.StockKeepingUnitEanDTO[] MyGTINs = new Vtex_Service.StockKeepingUnitEanDTO[1];
                    MyGTINs[0] = ProdGTIN;
                    Sku.StockKeepingUnitEans = MyGTINs;
                }

                else
                {
                    Sku.ProductName = Nome_Produto;
                    Vtex_Service.StockKeepingUnitEanDTO ProdGTIN = new Vtex_Service.StockKeepingUnitEanDTO();
                    ProdGTIN.Ean = objProd.Codigo_GTIN;
                    Vtex_Service.StockKeepingUnitEanDTO[] MyGTINs = new Vtex_Service.StockKeepingUnitEanDTO[1];
                    MyGTINs[0] = ProdGTIN;
                    Sku.StockKeepingUnitEans = MyGTINs;
                }

                // Sends whatever Data_Atual holds at call time, so it must be set beforehand to
                // record a meaningful update date.
                Sku.DateUpdated = myData_Atual;
                Sku.RewardValue = Convert.ToDecimal(0);
                Sku.EstimatedDateArrival = null;
                Sku.ManufacturerCode = "";
                Sku.CommercialConditionId = 1;
                Sku.IsAvaiable = true;

                // The only remote write; if it throws, control skips the assignment below and the
                // exception reaches the caller.
                vtexService.StockKeepingUnitInsertUpdate(Sku);


                Integrou = true;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return Integrou;
        }

        /// <summary>
        /// Same mapping as IntegraSku, but it reads objProd_Excel and its single Preco field for
        /// all three prices.
        /// </summary>
        public bool IntegraSku_Excel()
        {
            Boolean Integrou = false;
            try
            {
                int id = objProd_Excel.Codigo_Resumido;

                // Busca o SKU
                BriveVan.Vtex_Service.StockKeepingUnitDTO Sku = vtexService.StockKeepingUnitGet(id);
                if (Sku == null) { Sku = new BriveVan.Vtex_Service.StockKeepingUnitDTO(); }

                // Códigos de Identificação
                Sku.Id = id;
                if (objProd_Excel.Loja_Virtual_Enviar == true)
                {
                    Sku.IsActive = true;
                }

                else
                {
                    Sku.IsActive = false;
                }

                Sku.Name = Sku.Id.ToString();
                Sku.ProductId = objProd_Excel.Codigo_Resumido;

                Sku.RefId = objProd_Excel.Codigo_Resumido.ToString();

                // Preço
                if (Tipo_Categoria == true)
                {
                    Sku.CostPrice = Convert.ToDecimal(objProd_Excel.Preco);
                    Sku.ListPrice = Convert.ToDecimal(objProd_Excel.Preco);
                    Sku.Price = Convert.ToDecimal(objProd_Excel.Preco);
                }

                // Dimensões
                if (objProd_Excel.Cubagem_Altura <= 0)
                {
                    Sku.Height = Convert.ToDecimal(0.2);
                }

                else
                {
                    Sku.Height = Convert.ToDecimal(objProd_Excel.Cubagem_Altura);
                }


                if (objProd_Excel.Cubagem_Comprimento <= 0)
                {
                    Sku.Length = Convert.ToDecimal(0.2);
                }

                else
                {
                    Sku.Length = Convert.ToDecimal(objProd_Excel.Cubagem_Comprimento);
                }

                if (objProd_Excel.Cubagem_Largura <= 0)
                {
                    Sku.Width = Convert.ToDecimal(0.2);
                }

                else
                {
                    Sku.Width = Convert.ToDecimal(objProd_Excel.Cubagem_Largura);
                }

                Sku.WeightKg = Convert.ToDecimal(0.02);
                Sku.RealHeight = Convert.ToDecimal(0);
                Sku.RealLength = Convert.ToDecimal(0);
                Sku.RealWidth = Convert.ToDecimal(0);
                Sku.RealWeightKg = Convert.ToDecimal(0.02);

                Sku.ModalId = 1; //Indefinido
                Sku.CubicWeight = Convert.ToDecimal(0);
                Sku.IsKit = false;

                    // The Excel path has no barcode check: every SKU from a row gets the same
                    // fixed EAN string.
                    Sku.ProductName = Nome_Produto;
                    Vtex_Service.StockKeepingUnitEanDTO ProdGTIN = new Vtex_Service.StockKeepingUnitEanDTO();
                    ProdGTIN.Ean = "00000000";
                    Vtex_Service.StockKeepingUnitEanDTO[] MyGTINs = new Vtex_Service.StockKeepingUnitEanDTO[1];
                    MyGTINs[0] = ProdGTIN;
                    Sku.StockKeepingUnitEans = MyGTINs;



                Sku.DateUpdated = myData_Atual;
                Sku.RewardValue = Convert.ToDecimal(0);
                Sku.EstimatedDateArrival = null;
                Sku.ManufacturerCode = "";
                Sku.CommercialConditionId = 1;
                Sku.IsAvaiable = true;

                vtexService.StockKeepingUnitInsertUpdate(Sku);


                Integrou = true;
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return Integrou;
        }

        /// <summary>
        /// Calls StockKeepingUnitActive only when the lookup by Codigo_Resumido returns a SKU and
        /// Loja_Virtual_Enviar is true, then returns true. A product that IntegraSku has not yet
        /// created, or one not flagged, returns false without any activation call.
        /// </summary>
        public bool AtivaSku()
        {
            Boolean AtivaSku = false;
            try
            {
                if (vtexService.StockKeepingUnitGet(objProd.Codigo_Resumido) != null && objProd.Loja_Virtual_Enviar == true)
                {
                    vtexService.StockKeepingUnitActive(objProd.Codigo_Resumido);
                    AtivaSku = true;
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return AtivaSku;
        }

        /// <summary>
        /// Excel counterpart of AtivaSku with the same two conditions, reading Codigo_Resumido and
        /// Loja_Virtual_Enviar from objProd_Excel.
        /// </summary>
        public bool AtivaSku_Excel()
        {
            Boolean AtivaSku = false;
            try
            {
                if (vtexService.StockKeepingUnitGet(objProd_Excel.Codigo_Resumido) != null && objProd_Excel.Loja_Virtual_Enviar == true)
                {
                    vtexService.StockKeepingUnitActive(objProd_Excel.Codigo_Resumido);
                    AtivaSku = true;
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }
            return AtivaSku;
        }
    }
}
