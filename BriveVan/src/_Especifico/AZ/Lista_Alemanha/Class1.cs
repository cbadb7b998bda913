/*
 * Declares an empty internal class whose constructor does nothing.
 */
namespace BriveVan._Especifico.AZ.Lista_Alemanha
{
    class Class1
    {
        public Class1()
        {

        }
    }

}
