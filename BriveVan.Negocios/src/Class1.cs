/*
 * Declares an empty public class that has no members or behavior.
 */
namespace BriveVan.Negocios
{
    public class Class1
    {
    }
}
