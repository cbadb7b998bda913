/*
 * A plain holder with a parameterless constructor and one settable Titulo_Pagar reference, which
 * is null until assigned.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsDocumento_Arrecadacao_Referenciado
    {
        public clsDocumento_Arrecadacao_Referenciado()
        {
        }

        private clsTitulo_Pagar myTitulo_Pagar = null;

        public clsTitulo_Pagar Titulo_Pagar { get { return myTitulo_Pagar; } set { myTitulo_Pagar = value; } }
    }
}
