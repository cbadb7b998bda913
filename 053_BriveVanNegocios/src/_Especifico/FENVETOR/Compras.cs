/*
 * Declares an empty class with no members, fields or behavior.
 */
using EVRANO;
using BriveVan.Objetos;
using BriveVan.Objetos._Especifico.FENVETOR;
using CALTARIXLib_Std.Funcoes;

namespace BriveVan.Negocios._Especifico.FENVETOR
{
    public class Compras
    {
    }
}
