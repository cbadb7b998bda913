/*
 * Holds one imported record as four plain get/set properties, Documento, Data_Movimento, Portador
 * and Valor, each backed by a private field with no validation.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using System;
using Microsoft.Win32;

namespace BriveVan._Especifico.SYBEVEL
{
    public class clsDadosImportacao
    {
        /// <summary>
        /// The string fields start as empty strings, not null, so reading Documento or Portador
        /// before setting them gives an empty string.
        /// </summary>
        private string myDocumento = string.Empty;
        /// <summary>
        /// Stays DateTime.MinValue until set.
        /// </summary>
        private DateTime myData_Movimento;
        private string myPortador = string.Empty;
        /// <summary>
        /// Stays 0 until set.
        /// </summary>
        private decimal myValor;

        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }

        public DateTime Data_Movimento
        {
            get { return myData_Movimento; }
            set { myData_Movimento = value; }
        }

        public string Portador
        {
            get { return myPortador; }
            set { myPortador = value; }
        }

        public decimal Valor
        {
            get { return myValor; }
            set { myValor = value; }
        }
    }
}
