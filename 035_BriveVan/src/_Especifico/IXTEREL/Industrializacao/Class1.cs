using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Global.Compras.OrdensCompra;

namespace BriveVan._Especifico.IXTEREL.Industrializacao
{
    internal class Class1
    {
    }
}
