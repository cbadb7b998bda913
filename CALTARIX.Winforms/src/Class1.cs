/*
 * Declares an internal class with no members in the CALTARIX.Winforms namespace.
 */
namespace CALTARIX.Winforms
{
    class Class1
    {
    }
}
