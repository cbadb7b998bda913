/*
 * Declares an internal class with no members, so it carries no behavior.
 */
namespace BriveVan.Objetos.CNAB.CAIXA.C240
{
    class Class1
    {
    }
}
