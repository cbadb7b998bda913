/*
 * Wraps one clsTitulo_Pagar reference in a plain read-write property, null until assigned.
 */
namespace BriveVan.Objetos
{
    public class clsDocumento_Arrecadacao_Referenciado
    {
        private clsTitulo_Pagar myTitulo_Pagar = null;
        public clsTitulo_Pagar Titulo_Pagar { get { return myTitulo_Pagar; } set { myTitulo_Pagar = value; } }
    }
}
