/*
 * Creates or updates a SKU record on the remote VTEX catalog service from a local product, and can
 * activate it. The data comes from one of two sources, chosen by the constructor: a clsProduto or
 * a clsProduct_Excel_Vtex. Each Integra method first fetches the SKU by the product's
 * Codigo_Resumido, fills the returned DTO (or a fresh one) and sends it back through
 * StockKeepingUnitInsertUpdate. Callers should set Tipo_Categoria, Nome_Produto and Data_Atual
 * before integrating, because those values are copied into the DTO. The Ativa methods only act on
 * SKUs the service already returns.
 */
using System;
using BriveVan._Especifico.FENVETOR.VTEX;
using BriveVan.Objetos;

namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    public class vtexSku : AcessoWebService
    {
        /// <summary>
        /// Set only by the clsProduto constructor; the other constructor leaves it null, so
        /// IntegraSku and AtivaSku need this constructor.
        /// </summary>
        public clsProduto objProd;
        /// <summary>
        /// Set only by the Excel constructor and read only by the _Excel methods; it stays null
        /// when the clsProduto constructor is used.
        /// </summary>
        public clsProduct_Excel_Vtex objProd_Excel;
        /// <summary>
        /// Public backing field for Data_Atual, written into DateUpdated. It holds
        /// default(DateTime) unless a caller assigns it first.
        /// </summary>
        public DateTime myData_Atual;
        /// <summary>
        /// When true, the product's price is copied into cost, list and sale price. When false,
        /// prices are left as the fetched SKU had them.
        /// </summary>
        public bool Tipo_Categoria { get; set; }
        /// <summary>
        /// Sent as the SKU's ProductName; it stays empty unless a caller sets it.
        /// </summary>
        public String Nome_Produto { get; set; }
        private String myTipo_Descricao;

        #region Construtor
        public vtexSku(clsProduto objProd)
        {
            this.objProd = objProd;
            Tipo_Categoria = false;
            Nome_Produto  = String.Empty;
        }//Construtor

        public vtexSku(clsProduct_Excel_Vtex objProd_Excel)
        {
            this.objProd_Excel = objProd_Excel;
            Tipo_Categoria     = false;
            Nome_Produto       = String.Empty;
        }//Construtor

        #endregion

        #region Propriedades
        public DateTime Data_Atual
        {
            get
            {
                return myData_Atual;
            }
            set
            {
                myData_Atual = value;
            }
        }//Data_Atual

        public String Tipo_Descricao
        {
            get
            {
                return myTipo_Descricao;
            }
            set
            {
                myTipo_Descricao = value;
            }
        }//Tipo_Descricao

        #endregion

        /// <summary>
        /// Returns true once the insert/update call returns. Any exception is rethrown to the
        /// caller, so the method never returns false.
        /// </summary>
        public Boolean IntegraSku()
        {
            Boolean Resultado = false;
            try
            {
                int id = objProd.Codigo_Resumido;
                // Fetching first means fields this method does not set, such as prices when
                // Tipo_Categoria is false, keep their values on an existing SKU; a null result
                // starts a new DTO.
                var objSkuDTO = vtexService.StockKeepingUnitGet(id);

                if (objSkuDTO == null)
                {
                    objSkuDTO = new Vtex_Service.StockKeepingUnitDTO();
                }
                objSkuDTO.Id = id;
                if ( objProd.Loja_Virtual_Enviar == true ) objSkuDTO.IsActive = true;
                else objSkuDTO.IsActive = false;
                // The name is the numeric id as text, so code 1234 gives Name "1234", with RefId
                // and ProductId equal to the same code.
                objSkuDTO.Name = objSkuDTO.Id.ToString();
                objSkuDTO.ProductId                   = objProd.Codigo_Resumido;
                objSkuDTO.RefId                       = objProd.Codigo_Resumido.ToString();
                // The single Preco_01 value becomes all three prices, so cost, list and sale price
                // are always equal here.
                if (Tipo_Categoria == true)
                {
                    objSkuDTO.CostPrice               = Convert.ToDecimal(objProd.Preco_01);
                    objSkuDTO.ListPrice               = Convert.ToDecimal(objProd.Preco_01);
                    objSkuDTO.Price                   = Convert.ToDecimal(objProd.Preco_01);

                }
                // A dimension of zero or less falls back to 0.2. For example, Altura 0 gives
                // Height 0.2, while Altura 15 gives Height 15.
                if ( objProd.Cubagem_Altura <= 0 ) objSkuDTO.Height                        = Convert.ToDecimal(0.2);
                else objSkuDTO.Height                        = Convert.ToDecimal(objProd.Cubagem_Altura);
                if ( objProd.Cubagem_Comprimento <= 0 ) objSkuDTO.Length = Convert.ToDecimal(0.2);
                else objSkuDTO.Length      = Convert.ToDecimal(objProd.Cubagem_Comprimento);
                if ( objProd.Cubagem_Largura <= 0 ) objSkuDTO.Width                       = Convert.ToDecimal(0.2);
                else objSkuDTO.Width                       = Convert.ToDecimal(objProd.Cubagem_Largura);
                // Weights and real dimensions are fixed constants, regardless of the product.
                objSkuDTO.WeightKg                    = Convert.ToDecimal(0.02); //peso em KG
                objSkuDTO.RealHeight                  = Convert.ToDecimal(0.0); //altura real
                objSkuDTO.RealLength                  = Convert.ToDecimal(0.0); //comprimento real
                objSkuDTO.RealWidth                   = Convert.ToDecimal(0.0); //Largura real
                objSkuDTO.RealWeightKg                = Convert.ToDecimal(0.02); //peso real em KG
                objSkuDTO.ModalId                     = 1;
                objSkuDTO.CubicWeight                 = Convert.ToDecimal(0);
                objSkuDTO.IsKit                       = false;
                objSkuDTO.ProductName                 = Nome_Produto;
                Vtex_Service.StockKeepingUnitEanDTO ean = new Vtex_Service.StockKeepingUnitEanDTO();
                // A blank or whitespace-only GTIN is sent as "00000000"; otherwise the GTIN is
                // sent untrimmed.
                if ( objProd.Codigo_GTIN.Trim() == String.Empty ) ean.Ean = "00000000";
                else ean.Ean = objProd.Codigo_GTIN;
                // The one-element array replaces whatever EAN list the fetched SKU carried.
                Vtex_Service.StockKeepingUnitEanDTO[] aEan = new Vtex_Service.StockKeepingUnitEanDTO[1];
                aEan[0] = ean;
                objSkuDTO.StockKeepingUnitEans = aEan;
                objSkuDTO.DateUpdated                 = myData_Atual;
                objSkuDTO.RewardValue                 = Convert.ToDecimal(0);
                objSkuDTO.EstimatedDateArrival        = null;
                objSkuDTO.ManufacturerCode            = "";
                objSkuDTO.CommercialConditionId       = 1;
                objSkuDTO.IsAvaiable                  = true;
                vtexService.StockKeepingUnitInsertUpdate(objSkuDTO);
                Resultado                             = true;               
            }//try
            catch (Exception err)
            {
                throw err;
            }//catch
            return Resultado;
        }//IntegraSku

        /// <summary>
        /// Mirrors IntegraSku over the Excel row. The differences are that prices come from Preco,
        /// and the EAN is always fixed rather than read from the row.
        /// </summary>
        public Boolean IntegraSku_Excel()
        {
            Boolean Resultado = false;
            try
            {
                int id = objProd_Excel.Codigo_Resumido;
                var objSkuDTO = vtexService.StockKeepingUnitGet(id);

                if (objSkuDTO == null)
                {
                    objSkuDTO = new Vtex_Service.StockKeepingUnitDTO();
                }
                objSkuDTO.Id = id;
                if (objProd_Excel.Loja_Virtual_Enviar == true) objSkuDTO.IsActive = true;
                else objSkuDTO.IsActive = false;
                objSkuDTO.Name = objSkuDTO.Id.ToString();
                objSkuDTO.ProductId = objProd_Excel.Codigo_Resumido;
                objSkuDTO.RefId = objProd_Excel.Codigo_Resumido.ToString();
                if (Tipo_Categoria == true)
                {
                    objSkuDTO.CostPrice = Convert.ToDecimal(objProd_Excel.Preco);
                    objSkuDTO.ListPrice = Convert.ToDecimal(objProd_Excel.Preco);
                    objSkuDTO.Price = Convert.ToDecimal(objProd_Excel.Preco);

                }//if

                if (objProd_Excel.Cubagem_Altura <= 0) objSkuDTO.Height = Convert.ToDecimal(0.2);
                else objSkuDTO.Height = Convert.ToDecimal(objProd_Excel.Cubagem_Altura);
                if (objProd_Excel.Cubagem_Comprimento <= 0) objSkuDTO.Length = Convert.ToDecimal(0.2);
                else objSkuDTO.Length = Convert.ToDecimal(objProd_Excel.Cubagem_Comprimento);
                if (objProd_Excel.Cubagem_Largura <= 0) objSkuDTO.Width = Convert.ToDecimal(0.2);
                else objSkuDTO.Width = Convert.ToDecimal(objProd_Excel.Cubagem_Largura);
                objSkuDTO.WeightKg = Convert.ToDecimal(0.02); //peso em KG
                objSkuDTO.RealHeight = Convert.ToDecimal(0.0); //altura real
                objSkuDTO.RealLength = Convert.ToDecimal(0.0); //comprimento real
                objSkuDTO.RealWidth = Convert.ToDecimal(0.0); //Largura real
                objSkuDTO.RealWeightKg = Convert.ToDecimal(0.02); //peso real em KG
                objSkuDTO.ModalId = 1;
                objSkuDTO.CubicWeight = Convert.ToDecimal(0);
                objSkuDTO.IsKit = false;
                objSkuDTO.ProductName = Nome_Produto;
                Vtex_Service.StockKeepingUnitEanDTO ean = new Vtex_Service.StockKeepingUnitEanDTO();
                // No GTIN is read from the Excel object; every SKU sent here gets this same EAN.
                ean.Ean = "00000000";
                Vtex_Service.StockKeepingUnitEanDTO[] aEan = new Vtex_Service.StockKeepingUnitEanDTO[1];
                aEan[0] = ean;
                objSkuDTO.StockKeepingUnitEans = aEan;
                objSkuDTO.DateUpdated = myData_Atual;
                objSkuDTO.RewardValue = Convert.ToDecimal(0);
                objSkuDTO.EstimatedDateArrival = null;
                objSkuDTO.ManufacturerCode = "";
                objSkuDTO.CommercialConditionId = 1;
                objSkuDTO.IsAvaiable = true;                               
                vtexService.StockKeepingUnitInsertUpdate(objSkuDTO);
                Resultado                             = true;               
            }//try
            catch (Exception err)
            {
                throw err;
            }//catch
            return Resultado;
        }//IntegraSku_Excel

        /// <summary>
        /// Returns true only when the SKU exists remotely and Loja_Virtual_Enviar is true. A
        /// missing SKU or a false flag returns false without any further call, and nothing is
        /// deactivated.
        /// </summary>
        public Boolean AtivaSku()
        {
            Boolean Resultado = false;
            try
            {
                // The fetched DTO is used only as an existence check before activation.
                var objSkuDTO = vtexService.StockKeepingUnitGet(objProd.Codigo_Resumido);
                if (objSkuDTO != null )
                {
                    if ( objProd.Loja_Virtual_Enviar == true )
                    {
                        vtexService.StockKeepingUnitActive(objProd.Codigo_Resumido);
                        Resultado = true;
                    }//if
                }//if
            }//try
            catch (Exception err)
            {
                throw err;
            }//catch
            return Resultado;
        }//AtivaSku

        /// <summary>
        /// Same existence-and-flag check as AtivaSku, reading the Excel object's code and flag.
        /// </summary>
        public Boolean AtivaSku_Excel()
        {
            Boolean Resultado = false;
            try
            {
                var objSkuDTO = vtexService.StockKeepingUnitGet(objProd_Excel.Codigo_Resumido);
                if (objSkuDTO != null)
                {
                    if (objProd_Excel.Loja_Virtual_Enviar == true)
                    {
                        vtexService.StockKeepingUnitActive(objProd_Excel.Codigo_Resumido);
                        Resultado = true;
                    }//if
                }//if
            }//try
            catch (Exception err)
            {
                throw err;
            }//catch
            return Resultado;
        }//AtivaSku_Excel
    }//vtexSku
}//SOAP
