/*
 * Filter choice for Conquiste orders: Venda, Devolucao, or Todas together.
 */
namespace BriveVan.Objetos.Consultas
{
    public enum eTipo_Pedido_Conquiste
    {
        Venda,
        Devolucao,
        Todas
    }
}
