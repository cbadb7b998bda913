/*
 * Declares an empty internal class, with no members, in this namespace.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    internal class Class1
    {
    }
}
