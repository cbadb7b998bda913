// Written from its caller (uscMapa_Vendas_Itens): the row of sp_uscMapa_Vendas_Itens_Atualizar_Grid whose
// column names the panel reads with nameof (the editable module counts, the product type and the row key).
// The column types stand in no part, so the properties hold the values as the procedure returns them.
namespace BriveVan._Especifico.Nornevo.Drummer
{
    public class uscMapa_Vendas_Itens_Atualizar_Grid_Entity
    {
        public object ID { get; set; }
        public object Joke_Tipo_Produto { get; set; }
        public object Joke_Num_Modulos { get; set; }
        public object Joke_Num_Passagens { get; set; }
        public object Joke_Num_Bandejas { get; set; }
        public object Joke_Num_Divisores { get; set; }
        public object Joke_Num_Pallets { get; set; }
    }
}
