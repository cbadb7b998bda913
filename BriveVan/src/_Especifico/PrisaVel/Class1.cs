/*
 * Declares an empty class with no members in this namespace.
 */
namespace BriveVan._Especifico.PrisaVel
{
    class Class1
    {
    }
}
