/*
 * Holds only a settable name, with no database access or behavior of its own.
 */
using System;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.FormatacaoTexto;

namespace BriveVan.Objetos
{
    public class clsProduto_Dicionario
    {
        #region Propriedades
        public String Nome { get; set; }
        #endregion
        public clsProduto_Dicionario()
        {
        }
    }
}
