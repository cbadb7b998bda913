// Written from its callers (frmAgenda): a product added by hand to a standalone appointment, with the
// quantity as typed; the form stores it as an agenda item or puts it in the items grid.
namespace BriveVan._Especifico.FENVETOR.uMovMe
{
    public class Item_Avulso
    {
        public string ID { get; set; }
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public string Qtde { get; set; }
    }
}
