/*
 * Holds the three parts of an NF-e access key as plain read-write properties: the full key text,
 * the numeric code and the check digit. It does no validation or computation of its own.
 */
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Exceptions;
using CALTARIX.SQLGeneration;

namespace BriveVan.Objetos.NFe
{
    public class clsChave_Acesso
    {
        #region Propriedades Privadas

        private string myChave_Acesso = string.Empty;
        private string myCodigo_Numerico = string.Empty;
        /// <summary>
        /// Starts at -1, outside the single digits 0 to 9, until a value is assigned.
        /// </summary>
        private int myDigito_Verificador = -1;

        #endregion

        #region Propriedades Públicas
        public int Digito_Verificador
        {
            get { return myDigito_Verificador; }
            set { myDigito_Verificador = value; }
        }

        public string Codigo_Numerico
        {
            get { return myCodigo_Numerico; }
            set { myCodigo_Numerico = value; }
        }

        public string Chave_Acesso
        {
            get { return myChave_Acesso; }
            set { myChave_Acesso = value; }
        }
        #endregion
    }
}
