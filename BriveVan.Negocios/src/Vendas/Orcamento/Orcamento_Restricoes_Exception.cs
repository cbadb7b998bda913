/*
 * Budget restriction exception that hands its list of restriction items straight to
 * Venda_Restricoes_Exception.
 */
namespace BriveVan.Negocios.Vendas.Orcamento
{
    using System.Collections.Generic;
    using BriveVan.Objetos;

    public class Orcamento_Restricoes_Exception : Venda_Restricoes_Exception
    {
        public Orcamento_Restricoes_Exception(List<clsRestricoes_Item> restricoes) : base(restricoes)
        {
        }
    }
}
