/*
 * Declares an empty internal class with no members.
 */
namespace BriveVan.Estoque.Transferencia_Almoxarifados {
    internal class Class1 {

    }
}
