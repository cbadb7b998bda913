/*
 * A plain in-memory holder, with no database access, that says whether the issuer of a third-party
 * note is a client or a supplier and keeps the matching object. The flags and the objects are set
 * separately and nothing keeps them in step, so callers must set the object that matches the flag
 * they turn on.
 */
namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Emitente
    {
        #region Propriedades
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

        /// <summary>
        /// Eh_Cliente is checked first, so when both flags are true the client's name is returned;
        /// with neither flag the placeholder text is returned. The object for the flagged side must
        /// be set, because its Fantasia is read directly.
        /// </summary>
        public string Emitente_Fantasia
        {
            get
            {
                if (myEh_Cliente)
                    return myCliente.Fantasia;
                else if (myEh_Fornecedor)
                    return myFornecedor.Fantasia;
                else
                    return "<DESCONHECIDO>";
            }
        }


        private clsCliente myCliente = null;
        private clsFornecedor myFornecedor = null;
        private bool myEh_Cliente = false;
        private bool myEh_Fornecedor = false;
        #endregion
    }
}
