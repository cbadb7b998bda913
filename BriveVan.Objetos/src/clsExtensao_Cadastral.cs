/*
 * Keeps four fixed-size sets of extra values (text, decimal, date and boolean), each a list filled
 * with 20 default entries by the constructor. Callers read and write a slot by a 1-based position,
 * and every accessor subtracts 1 before indexing its list. Setters only overwrite existing
 * elements, so each list keeps exactly 20 entries for the object's whole life. A position outside
 * 1..20 makes the List indexer throw ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos
{
    public class clsExtensao_Cadastral
    {
        #region [との CONSTANTES PRIVADAS - CLSEXTENSAO_CADASTRAL                                                          とのーー]

        /// <summary>
        /// Slot count per type; the loops below add this many entries so that every position from 1
        /// to 20 exists before any read or write.
        /// </summary>
        private const Int32 cntMaxExtensao = 20;

        #endregion

        #region [との CAMPOS PRIVADOS - MODELO                                                                         とのーー]

        private List<String>     myExtensao_Varchar;
        private List<Decimal>    myExtensao_Numeric;
        private List<DateTime>   myExtensao_DateTime;
        private List<Boolean>    myExtensao_Booleano;

        #endregion

        #region [との CONSTRUTORES - CLSEXTENSAO_CADASTRAL                                                             とのーー]

        //LIMITE DE 20 CAMPOS
        public clsExtensao_Cadastral()
        {
            // Defaults are an empty string, zero, DateTime.MinValue and false, so a read before
            // any write returns these values instead of failing.
            myExtensao_Varchar  = new List<String> ();
            for (Int32 i = 0; i < cntMaxExtensao; i++)
            { myExtensao_Varchar.Add (String.Empty); }

            myExtensao_Numeric  = new List<Decimal> ();
            for (Int32 i = 0; i < cntMaxExtensao; i++)
            { myExtensao_Numeric.Add (Decimal.Zero); }

            myExtensao_DateTime = new List<DateTime> ();
            for (Int32 i = 0; i < cntMaxExtensao; i++)
            { myExtensao_DateTime.Add(DateTime.MinValue); }

            myExtensao_Booleano  = new List<Boolean> ();
            for (Int32 i = 0; i < cntMaxExtensao; i++)
            { myExtensao_Booleano.Add (false); }
        }

        #endregion

        #region [との MÉTODOS PÚBLICOS - CLSEXTENSAO_CADASTRAL                                                          とのーー]

        public String CALTARIX_Pegar_Valor_Texto(Int32 Index)
        {
            // Position 1 reads element 0 and position 20 reads element 19; position 0 or 21 throws
            // from the List indexer.
            return myExtensao_Varchar[Index - 1];
        }

        public Decimal CALTARIX_Pegar_Valor_Numerico(Int32 Index)
        {
            return myExtensao_Numeric[Index - 1];
        }

        public DateTime CALTARIX_Pegar_Valor_DateTime(Int32 Index)
        {
            return myExtensao_DateTime[Index - 1];
        }

        public Boolean CALTARIX_Pegar_Valor_Booleano(Int32 Index)
        {
            return myExtensao_Booleano[Index - 1];
        }

        public void CALTARIX_Setar_Valor_Texto(Int32 Index, String Valor)
        {
            // The List indexer cannot append, which is why the constructor pre-fills the slots; a
            // null text value is stored as given.
            myExtensao_Varchar[Index - 1] = Valor;
        }

        public void CALTARIX_Setar_Valor_Numerico(Int32 Index, Decimal Valor)
        {
            myExtensao_Numeric[Index - 1] = Valor;
        }

        public void CALTARIX_Setar_Valor_DateTime(Int32 Index, DateTime Valor)
        {
            myExtensao_DateTime[Index - 1] = Valor;
        }

        public void CALTARIX_Setar_Valor_Booleano(Int32 Index, Boolean Valor)
        {
            myExtensao_Booleano[Index - 1] = Valor;
        }

        #endregion
    }
}
