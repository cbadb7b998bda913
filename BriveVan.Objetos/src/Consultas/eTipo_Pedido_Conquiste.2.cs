/*
 * Order filter choices: sales, returns, or both together, numbered 0–2.
 */
namespace BriveVan.Objetos.Consultas
{
    public enum eTipo_Pedido_Conquiste
    {
        Venda = 0,
        Devolucao = 1,
        Todas = 2
    }
}
