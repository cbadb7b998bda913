using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    /// <summary>
    /// Written from its callers (uscRequisicao_Compra.cs, which hands the item it edits to frmRequisicao_Compra as
    /// Req_Multiplo_Item): the several-requisitions panel, docking the requisition items' grid (uscRequisicao_Compra_Multiplo_Grid);
    /// Req_Multiplo_Item is one requisition's item: the product's key (ID; empty for a free-text item), code, description, unit,
    /// delivery date and quantity.
    /// </summary>
    public class uscRequisicao_Compra_Multiplo : XtraUserControl
    {
        public class Req_Multiplo_Item
        {
            public string ID { get; set; } = string.Empty;
            public string Codigo { get; set; } = string.Empty;
            public string Descricao { get; set; } = string.Empty;
            public string UN { get; set; } = string.Empty;
            public DateTime Entrega { get; set; } = DateTime.MinValue;
            public decimal Quantidade { get; set; }
        }

        private readonly uscRequisicao_Compra_Multiplo_Grid myUscRequisicao_Compra_Multiplo_Grid = new uscRequisicao_Compra_Multiplo_Grid { Dock = DockStyle.Fill };

        public uscRequisicao_Compra_Multiplo()
        {
            Name = "uscRequisicao_Compra_Multiplo";
            Controls.Add(myUscRequisicao_Compra_Multiplo_Grid);
        }
    }
}
