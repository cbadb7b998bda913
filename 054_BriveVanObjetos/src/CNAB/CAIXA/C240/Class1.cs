/*
 * Declares an empty internal class with no members in this namespace.
 */
namespace BriveVan.Objetos.CNAB.CAIXA.C240
{
    class Class1
    {
    }
}
