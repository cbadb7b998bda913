/*
 * Holds an issuer that is either a clsCliente or a clsFornecedor, chosen by two independent flags.
 */
using System;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Terceiros_Emitente
    {
        private clsCliente myCliente = null;
        private clsFornecedor myFornecedor = null;
        private bool myEh_Cliente = false;
        private bool myEh_Fornecedor = false;
        #region Propriedades Publicas
        public bool Eh_Fornecedor { get { return myEh_Fornecedor; } set { myEh_Fornecedor = value; } }
        public bool Eh_Cliente { get { return myEh_Cliente; } set { myEh_Cliente = value; } }
        public clsCliente Cliente { get { return myCliente; } set { myCliente = value; } }
        public clsFornecedor Fornecedor { get { return myFornecedor; } set { myFornecedor = value; } }
        /// <summary>
        /// Cliente wins if both flags are true, and the object for the flag that is set must be
        /// assigned. For example, with Eh_Cliente false and Eh_Fornecedor false the result is
        /// "&lt;DESCONHECIDO&gt;".
        /// </summary>
        public String Emitente_Fantasia { get { if (myEh_Cliente) return myCliente.Fantasia; else if (myEh_Fornecedor) return myFornecedor.Fantasia; else return "<DESCONHECIDO>"; } }
        #endregion
    }
}
