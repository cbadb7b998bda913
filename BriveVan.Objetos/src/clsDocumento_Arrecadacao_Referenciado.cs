/*
 * Holds a single clsTitulo_Pagar reference behind a plain get/set property, with no loading or
 * checks.
 */
namespace BriveVan.Objetos
{
    public class clsDocumento_Arrecadacao_Referenciado 
    {
        private clsTitulo_Pagar myTitulo_Pagar;

        public clsTitulo_Pagar Titulo_Pagar
        {
            get
            {
                return myTitulo_Pagar;
            }

            set
            {
                myTitulo_Pagar = value;
            }
        }
    }
}
