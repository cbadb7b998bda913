/*
 * Declares an empty internal class in this namespace; it has no members or behavior.
 */
namespace BriveVan.Vendas.Consulta_Precos
{
    class Class1
    {

    }
}
