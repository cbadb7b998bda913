/*
 * Plain holder of a single Nome, which starts as null.
 */
namespace BriveVan.Objetos {
    public class clsProduto_Dicionario {
        public string Nome { get; set; }
        public clsProduto_Dicionario() {
        }
    }
}
