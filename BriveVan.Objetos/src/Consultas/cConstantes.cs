/*
 * Declares two enums whose members have explicit integer values fixed.
 */
namespace BriveVan.Objetos.Consultas
{
    public enum eTipo_Consulta { Tipo_Evento_Servico = 0 };
    public enum eTipo_Pedido_Conquiste { Venda = 0, Devolucao = 1, Todas = 2 };
}
