/*
 * Declares an empty internal class with no members, state or behavior.
 */
namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    internal class Modulo_NFe_Importacao
    {
    }
}
