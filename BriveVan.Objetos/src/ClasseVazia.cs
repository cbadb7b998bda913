/*
 * Declares an empty internal class with no members or behavior.
 */
namespace BriveVan.Objetos
{
    class ClasseVazia
    {
    }
}
