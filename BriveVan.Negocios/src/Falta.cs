using BriveVan.Objetos;

namespace BriveVan.Negocios
{
}
