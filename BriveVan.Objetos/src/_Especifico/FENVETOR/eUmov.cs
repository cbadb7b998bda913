/*
 * Declares task type codes as an integer enum nested in an otherwise empty class, numbered from 3
 * through 8.
 */
namespace BriveVan.Objetos._Especifico.FENVETOR
{
    public class eUmov
    {
        public eUmov()
        {
            
        }

        public enum eTipo_Tarefa : int
        {
            Devolucao_de_Venda = 3,
            Entrada_Assitencia_Cliente = 4,
            Saida_assistencia_fornecedor = 5,
            Saida_Cliente = 6,
            Visita_Tecnica = 7,
            Saida_Demonstracao = 8
        }
    }
}
