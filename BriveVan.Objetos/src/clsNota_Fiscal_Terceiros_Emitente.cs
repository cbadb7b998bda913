/*
 * Holds which party issued a third-party invoice, either a client or a supplier, with two flags
 * that choose between them, and derives a display name from that choice.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Emitente
    {
        private clsCliente myCliente;
        private clsFornecedor myFornecedor;
        private bool myEh_Cliente;
        private bool myEh_Fornecedor;
        public bool Eh_Fornecedor
        {
            get
            {
                return myEh_Fornecedor;
            }

            set
            {
                myEh_Fornecedor = value;
            }
        }

        public bool Eh_Cliente
        {
            get
            {
                return myEh_Cliente;
            }

            set
            {
                myEh_Cliente = value;
            }
        }

        public clsCliente Cliente
        {
            get
            {
                return myCliente;
            }

            set
            {
                myCliente = value;
            }
        }

        public clsFornecedor Fornecedor
        {
            get
            {
                return myFornecedor;
            }

            set
            {
                myFornecedor = value;
            }
        }

        public string Emitente_Fantasia
        {
            get
            {
                // The client wins when both flags are true. With neither flag set, the fixed text
                // <DESCONHECIDO> is returned instead of null.
                if (this.myEh_Cliente)
                {
                    return this.myCliente.Fantasia;
                }
                if (this.myEh_Fornecedor)
                {
                    return this.myFornecedor.Fantasia;
                }
                return "<DESCONHECIDO>";
            }
        }
    }
}
