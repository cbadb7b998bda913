using System;

namespace BriveVan.Producao.MRP_1
{
    /// <summary>
    /// Written from its callers (frmMRP_Novo.cs, frmMRP_Parametros_Pedidos.cs): one sales order that an MRP run leaves
    /// out of the demand, as the "ignored orders" grid shows it (fields ID, Numero, Emissao, Cliente); the run sends
    /// only its ID.
    /// </summary>
    public class clsFiltro_Pedido
    {
        public string ID { get; set; } = string.Empty;
        public string Numero { get; set; } = string.Empty;
        public DateTime Emissao { get; set; } = DateTime.MinValue;
        public string Cliente { get; set; } = string.Empty;
    }
}
