/*
 * Plain pair tying one product attribute to one attribute value. Both are held exactly as
 * assigned, start as null, and involve no database access or checks.
 */
namespace BriveVan.Objetos {
    public class clsProduto_Atributo_Valor_Atributo {
        private clsProduto_Atributo myAtributo;
        private clsProduto_Valor_Atributo myValor_Atributo;
        public clsProduto_Atributo Atributo {
            get {
                return myAtributo;
            }
            set {
                myAtributo = value;
            }
        }
        public clsProduto_Valor_Atributo Valor_Atributo {
            get {
                return myValor_Atributo;
            }
            set {
                myValor_Atributo = value;
            }
        }
        public clsProduto_Atributo_Valor_Atributo() {
        }
    }
}
