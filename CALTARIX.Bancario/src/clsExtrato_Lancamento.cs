/*
 * Holds one statement entry as plain settable fields with defaults. Importado_String turns the
 * import flag into the matching text from Textos.
 */
using CALTARIX.Bancario.Idiomas;
using System;

namespace CALTARIX.Bancario
{
    public class clsExtrato_Lancamento
    {
        private string myID = string.Empty;
        public string ID
        {
            get {  return myID; }
            set { myID = value; }
        }

        /// <summary>
        /// Holds DateTime.MinValue until a date is assigned.
        /// </summary>
        private DateTime myData_Lancamento = DateTime.MinValue;
        public DateTime Data_Lancamento
        {
            get {  return myData_Lancamento; }
            set { myData_Lancamento = value; }
        }

        /// <summary>
        /// clsExtrato stores BBT debits here as negative values.
        /// </summary>
        private double myValor = 0;
        public double Valor
        {
            get {  return myValor; }
            set { myValor = value; }
        }

        private string myHistorico = string.Empty;
        public string Historico
        {
            get {  return myHistorico; }
            set { myHistorico = value; }
        }

        private string myComplemento = string.Empty;
        public string Complemento
        {
            get {  return myComplemento; }
            set { myComplemento = value; }
        }

        private bool myImportado = false;
        public bool Importado
        {
            get { return myImportado; }
            set { myImportado = value; }
        }
        /// <summary>
        /// Read-only text form of Importado. It is computed on each read, so it always follows the
        /// current flag.
        /// </summary>
        public string Importado_String
        {
            get
            {
                if (myImportado)
                    return Textos.String_True;
                else
                    return Textos.String_False;
            }
        }

        /// <summary>
        /// clsExtrato never sets this, so it stays null unless a caller assigns it.
        /// </summary>
        public string TAG { get; set; }
    }
}
