/*
 * Checks the bill-of-materials tree walk through the CALTARIX_Adicionar_Node event. It records the
 * Quantidade_Total_Requerida of each raised node, in the order the nodes are raised.
 */
using System.Collections.Generic;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Componentes.Tests
{
    /// <summary>The bill-of-materials walk: the required quantity each node is raised with.</summary>
    public class FichaTecnicaTreeListTests
    {
        [Fact]
        public void A_top_level_item_is_raised_with_its_own_quantity_under_the_root()
        {
            // The null sessions keep the objects offline, so the walk only reads what is set in
            // memory.
            var objItem = new clsProduto_Ficha_Tecnica_Item((clsSessao)null) { Quantidade = 3m };
            objItem.Offline_Produto_Ficha_Tecnica = new clsProduto_Ficha_Tecnica((clsSessao)null);   // no sub-items, nothing to load

            var listQuantidades = new List<decimal>();
            var objTreeList = new CALTARIXFichaTecnicaTreeList.CALTARIXFichaTecnicaTreeList();
            objTreeList.CALTARIX_Adicionar_Node += (s, e) => listQuantidades.Add(e.Quantidade_Total_Requerida);

            // The root caption comes first and the top-level items follow it.
            objTreeList.Carregar_TreeList(null, "Raiz", new List<clsProduto_Ficha_Tecnica_Item> { objItem });

            // The root is raised first with 1, then the single item with its own quantity, 3.
            Assert.Equal(new[] { 1m, 3m }, listQuantidades);
        }
    }
}
