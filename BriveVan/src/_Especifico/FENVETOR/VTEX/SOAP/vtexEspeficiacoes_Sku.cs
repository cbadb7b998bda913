/*
 * Sends product specification values to the catalog web service through the client inherited from
 * AcessoWebService.
 */
using System;

namespace BriveVan._Especifico.FENVETOR.Vtex.SOAP
{
    public class vtexEspeficiacoes_Sku : AcessoWebService
    {
        public void IntegraEspeficiacoes_Sku()
        {
            try
            {

            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            finally
            {
            }

        }

        public void IntegraEspecificacoes_Insert(int ID, string sDesigners)
        {
            // The single value is wrapped in an array and written twice, once under the field name
            // Designers and once under Designer.
            string[] sDesignerss = { sDesigners };

            vtexService.ProductEspecificationInsert(ID, "Designers", sDesignerss);
            vtexService.ProductEspecificationInsert(ID, "Designer", sDesignerss);
        }
    }
}
