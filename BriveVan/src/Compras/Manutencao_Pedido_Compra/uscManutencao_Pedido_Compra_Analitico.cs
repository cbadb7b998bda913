using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Compras.Pedido_Compra;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers: frmManutencao_Pedido_Compra's "Analítico" view, one row per purchase-order item
    /// (Manutencao_Pedidos_Compra_Analitico_GridCol). The host loads Negocios' Manutencao_Pedidos_Compra_Analitico and
    /// hands it to Atualizar_Grid; the pivot view reads the same rows through GridView_Analitico. The grid and its ribbon
    /// are uscManutencao_Pedido_Compra_Grade's.
    /// </summary>
    public class uscManutencao_Pedido_Compra_Analitico : uscManutencao_Pedido_Compra_Grade
    {
        public uscManutencao_Pedido_Compra_Analitico()
        {
            Name = "uscManutencao_Pedido_Compra_Analitico";
        }

        public GridView GridView_Analitico => gridView_Pedidos;

        public void Atualizar_Grid(Manutencao_Pedidos_Compra_Analitico objAnalitico, string sID_Item_Selecionado)
        {
            Exibir(objAnalitico.Itens, sID_Item_Selecionado);
        }
    }
}
