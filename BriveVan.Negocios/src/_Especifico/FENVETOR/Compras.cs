/*
 * Defines a class with no state and only an empty constructor.
 */
namespace BriveVan.Negocios._Especifico.FENVETOR {
    public class Compras {
        public Compras() {
        }
    }
}
