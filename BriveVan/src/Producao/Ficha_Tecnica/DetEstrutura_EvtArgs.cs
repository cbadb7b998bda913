/*
 * Event data carrying the ID of the product whose structure a handler should open.
 */
namespace BriveVan.Producao.Ficha_Tecnica
{
    public class DetEstrutura_EvtArgs : System.EventArgs
    {
        public string ID { get; set; } = string.Empty;
    }
}
