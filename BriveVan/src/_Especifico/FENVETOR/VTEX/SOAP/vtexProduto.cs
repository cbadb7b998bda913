/*
 * Creates or updates a product in the catalog web service from local product data, and can switch
 * it to active. IntegraProduto and AtivaProduto read objProd and objProduto_Ex, set by the first
 * constructor, while the _Excel methods read objProd_Excel, set by the second. Calling a method on
 * an instance built with the other constructor leaves its source null. Each method first fetches
 * the product by Codigo_Resumido, so an existing product is overwritten field by field and a
 * missing one is created under that same id.
 */
using System;
using BriveVan._Especifico.FENVETOR.VTEX;

namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    public class vtexProduto : AcessoWebService
    {
        public BriveVan.Objetos.clsProduto objProd;
        public BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd_Excel;
        public BriveVan._Especifico.FENVETOR.VTEX.Produto_Ex objProduto_Ex;

        //  True caso a subcategoria for pegar da categoria 2
        //  False caso a subcategoria for pegar da categoria 1

        private bool Tipo_Categoria = false;

        public vtexProduto(BriveVan.Objetos.clsProduto objProd, BriveVan._Especifico.FENVETOR.VTEX.Produto_Ex objProduto_Ex, bool Tipo_Categoria)
        {
            this.objProduto_Ex = objProduto_Ex;
            this.objProd = objProd;
            this.Tipo_Categoria = Tipo_Categoria;
        }

        public vtexProduto(BriveVan._Especifico.FENVETOR.VTEX.clsProduct_Excel_Vtex objProd_Excel,  bool Tipo_Categoria)
        {
            this.objProd_Excel = objProd_Excel;
            this.Tipo_Categoria = Tipo_Categoria;
        }


        public bool IntegraProduto()
        {
            bool b = false;

            try
            {
                //1-A importação executada é semelhante à API do catálogo, ou seja, será atualizado o item se for enviada a propriedade de ID(idProduto).
                //  Caso não seja informado um ID no corpo da requisição, o item será criado como um novo produto.
                Vtex_Service.ProductDTO produtoDTO = vtexService.ProductGet(objProd.Codigo_Resumido);

                // When the service returns no product, one is built from scratch with the code as
                // its id, so the insert below creates it under that id.
                if (produtoDTO == null)
                {
                    produtoDTO = new Vtex_Service.ProductDTO();
                    produtoDTO.Id = objProd.Codigo_Resumido;
                }



                if (objProd.Tipo_Produto != null)
                {
                    int n;
                    string codCategoria = String.Empty;
                    if (Tipo_Categoria)
                        codCategoria = objProd.Tipo_Produto.Codigo_Loja_Virtual_02;
                    else
                        codCategoria = objProd.Tipo_Produto.Codigo_Loja_Virtual_01;

                    // A category code that is not a whole number, such as an empty one, leaves
                    // CategoryId unchanged: it keeps the stored value for an existing product and
                    // the DTO default for a new one.
                    if (int.TryParse(codCategoria, out n))
                        produtoDTO.CategoryId = n;
                }

                string Nome = objProduto_Ex.Tipr_desc + " " + objProduto_Ex.Prext_varchar_01;
                // A missing product line or code gives null, which Convert.ToInt32 turns into 0,
                // while a code that is not numeric throws.
                produtoDTO.BrandId = Convert.ToInt32(objProd.Linha_Produto?.loja_virtual_codigo?.ToString());
                produtoDTO.Name = Nome;
                produtoDTO.Description = "";
                // With Nome set to Mesa Lateral and code 123, the link is mesa-lateral-123.
                // Trailing blanks are trimmed first, so an empty Prext_varchar_01 still gives
                // mesa-123.
                produtoDTO.LinkId = (Nome.Trim().Replace(' ', '-') + "-" + objProd.Codigo_Resumido.ToString()).ToLower();
                produtoDTO.RefId = objProd.Codigo_Resumido.ToString();
                produtoDTO.SupplierId = 2;
                produtoDTO.TaxCode = objProd.NCM;
                produtoDTO.DescriptionShort = Nome;
                produtoDTO.KeyWords = "";
                produtoDTO.MetaTagDescription = Nome ;
                (produtoDTO.ReleaseDate) = objProduto_Ex.Data_Compra;
                produtoDTO.ShowWithoutStock = true;
                produtoDTO.Title = produtoDTO.Name;
                produtoDTO.IsVisible = true;

                // IsActive follows Loja_Virtual_Enviar, so a product flagged off is sent as
                // inactive even if it was active before.
                if (objProd.Loja_Virtual_Enviar)
                    produtoDTO.IsActive = true;
                else
                    produtoDTO.IsActive = false;



                Vtex_Service.ProductDTO r = new Vtex_Service.ProductDTO();
                r = vtexService.ProductInsertUpdate(produtoDTO);

                // This line is reached only when the insert or update returned without error, so
                // the method either returns true or throws.
                b = true;

            }
            catch (Exception e)
            {
                b = false;
                throw e;
            }
            return b;

        }

        /// <summary>
        /// Follows the same flow as IntegraProduto with the Excel record as source: the description
        /// repeats the name, the tax code is empty and the release date is the current time.
        /// </summary>
        public bool IntegraProduto_Excel()
        {
            bool b = false;

            try
            {
                //1-A importação executada é semelhante à API do catálogo, ou seja, será atualizado o item se for enviada a propriedade de ID(idProduto).
                //  Caso não seja informado um ID no corpo da requisição, o item será criado como um novo produto.
                Vtex_Service.ProductDTO produtoDTO = vtexService.ProductGet(objProd_Excel.Codigo_Resumido);

                if (produtoDTO == null)
                {
                    produtoDTO = new Vtex_Service.ProductDTO();
                    produtoDTO.Id = objProd_Excel.Codigo_Resumido;
                }

                int n;
                // Here the category comes straight from the Excel record, with no choice between
                // two codes, and a non-numeric value again leaves CategoryId unchanged.
                String codCategoria = objProd_Excel.Codigo_Loja_Virtual_Categoria_Vtex;
                if (int.TryParse(codCategoria, out n))
                    produtoDTO.CategoryId = n;


                string Nome = objProd_Excel.Descricao;
                produtoDTO.BrandId = Convert.ToInt32(objProd_Excel.Linha_Produto_ID);
                produtoDTO.Name = Nome;
                produtoDTO.Description = Nome;
                produtoDTO.LinkId = (Nome.Trim().Replace(' ', '-') + "-" + objProd_Excel.Codigo_Resumido.ToString()).ToLower();
                produtoDTO.RefId = objProd_Excel.Codigo_Resumido.ToString();
                produtoDTO.SupplierId = 2;
                produtoDTO.TaxCode = "";
                produtoDTO.DescriptionShort = Nome;
                produtoDTO.KeyWords = "";
                produtoDTO.MetaTagDescription = Nome;
                (produtoDTO.ReleaseDate) = DateTime.Now;
                produtoDTO.ShowWithoutStock = true;
                produtoDTO.Title = produtoDTO.Name;
                produtoDTO.IsVisible = true;

                if (objProd_Excel.Loja_Virtual_Enviar)
                    produtoDTO.IsActive = true;
                else
                    produtoDTO.IsActive = false;



                Vtex_Service.ProductDTO r = new Vtex_Service.ProductDTO();
                r = vtexService.ProductInsertUpdate(produtoDTO);

                b = true;

            }
            catch (Exception e)
            {
                b = false;
                throw e;
            }
            return b;

        }


        /// <summary>
        /// Returns true only when the product exists and Loja_Virtual_Enviar is set. A product
        /// flagged off is left as it is rather than deactivated.
        /// </summary>
        public bool AtivaProduto()
        {
            bool b = false;

            try
            {
                Vtex_Service.ProductDTO produtoDTO = vtexService.ProductGet(objProd.Codigo_Resumido);

                if (produtoDTO != null)
                {
                    if (objProd.Loja_Virtual_Enviar)
                    {
                        vtexService.ProductActive(objProd.Codigo_Resumido);
                        b = true;
                    }


                }
            }
            catch (Exception e)
            {
                b = false;
                throw e;
            }
            return b;

        }

        /// <summary>
        /// Runs the same check as AtivaProduto, driven by the Excel record.
        /// </summary>
        public bool AtivaProduto_Excel()
        {
            bool b = false;

            try
            {
                Vtex_Service.ProductDTO produtoDTO = vtexService.ProductGet(objProd_Excel.Codigo_Resumido);

                if (produtoDTO != null)
                {
                    if (objProd_Excel.Loja_Virtual_Enviar)
                    {
                        vtexService.ProductActive(objProd_Excel.Codigo_Resumido);
                        b = true;
                    }
                }
            }
            catch (Exception e)
            {
                b = false;
                throw e;
            }
            return b;

        }

    }
}
