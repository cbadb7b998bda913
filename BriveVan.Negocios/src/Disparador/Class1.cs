/*
 * Declares an empty public class with only a parameterless constructor.
 */
namespace BriveVan.Negocios.Disparador
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
