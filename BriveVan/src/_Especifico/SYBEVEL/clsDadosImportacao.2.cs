/*
 * Holds one imported record in four read-write properties, each backed by a private field with no
 * checks, so the strings start empty rather than null and Valor starts at zero.
 */
using System;

namespace BriveVan._Especifico.SYBEVEL
{
    public class clsDadosImportacao
    {
        private string myDocumento = String.Empty;
        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }

        /// <summary>
        /// Not initialised, so Data_Movimento reads as DateTime.MinValue until a caller sets it.
        /// </summary>
        private DateTime myData_Movimento;
        public DateTime Data_Movimento
        {
            get { return myData_Movimento; }
            set { myData_Movimento = value; }
        }

        private string myPortador = String.Empty ;
        public string Portador
        {
            get { return myPortador; }
            set { myPortador = value; }
        }

        private decimal myValor = 0;
        public decimal Valor
        {
            get { return myValor; }
            set { myValor = value; }
        }

    }
}
