/*
 * Declares an empty internal class with no fields or methods.
 */
namespace BriveVan.Objetos.CNAB.CAIXA.C240
{
    class Class1
    {
    }
}
