/*
 * Holds, as settable properties, a client's name and email, an order number, and a title's
 * document, due date, net value and ID; it has no logic.
 */
namespace BriveVan.Financeiro.Carteira_Inadimplencia
{
    public class clsFonte
    {
        public string Cliente_Nome { get; set; }
        public string Cliente_Email { get; set; }
        public string Pedido_Numero { get; set; }
        public string Titulo_Documento { get; set; }
        public System.DateTime Titulo_Vencimento { get; set; }
        public decimal Titulo_Valor_Liquido { get; set; }
        public string Titulo_ID { get; set; }
    }
}
