using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Compras.Pedido_Compra;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers: frmManutencao_Pedido_Compra's "Sintético" view, one row per purchase order
    /// (Manutencao_Pedidos_Compra_Sintetico_GridCol), and the print locations, which key it by its type's full name. The
    /// host loads Negocios' Manutencao_Pedidos_Compra_Sintetico and hands it to Atualizar_Grid; the pivot view reads the
    /// same rows through GridView_Sintetico. The grid and its ribbon are uscManutencao_Pedido_Compra_Grade's.
    /// </summary>
    public class uscManutencao_Pedido_Compra_Sintetico : uscManutencao_Pedido_Compra_Grade
    {
        public uscManutencao_Pedido_Compra_Sintetico()
        {
            Name = "uscManutencao_Pedido_Compra_Sintetico";
        }

        public GridView GridView_Sintetico => gridView_Pedidos;

        public void Atualizar_Grid(Manutencao_Pedidos_Compra_Sintetico objSintetico, string sID_Item_Selecionado)
        {
            Exibir(objSintetico.Itens, sID_Item_Selecionado);
        }
    }
}
