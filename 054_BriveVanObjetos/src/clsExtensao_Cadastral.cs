/*
 * Holds twenty slots each of text, number, date and boolean values in four parallel lists, read
 * and written with a 1-based index that works the same way for all four types.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Objetos
{
    public class clsExtensao_Cadastral
    {
        /// <summary>
        /// Slot count for every list; each list is filled to this size once and never grows, so
        /// valid indexes run from 1 to 20.
        /// </summary>
        private const int cntMaxExtensao = 20;
        private List<string> myExtensao_Varchar;
        private List<double> myExtensao_Numeric;
        private List<DateTime> myExtensao_DateTime;
        private List<bool> myExtensao_Booleano;

        /// <summary>
        /// Pre-fills every slot with a default (empty string, 0, DateTime.MinValue, false), so
        /// reading a slot that was never set returns that default.
        /// </summary>
        public clsExtensao_Cadastral()
        {
            myExtensao_Varchar = new List<string>();
            for (int cnt = 0; cnt < cntMaxExtensao; cnt++)
            {
                myExtensao_Varchar.Add(string.Empty);
            }

            myExtensao_Numeric = new List<double>();
            for (int cnt = 0; cnt < cntMaxExtensao; cnt++)
            {
                myExtensao_Numeric.Add(0);
            }

            myExtensao_DateTime = new List<DateTime>();
            for (int cnt = 0; cnt < cntMaxExtensao; cnt++)
            {
                myExtensao_DateTime.Add(DateTime.MinValue);
            }

            myExtensao_Booleano = new List<bool>();
            for (int cnt = 0; cnt < cntMaxExtensao; cnt++)
            {
                myExtensao_Booleano.Add(false);
            }
        }

        /// <summary>
        /// The index is 1-based: Index 1 reads element 0 and Index 20 reads element 19, while Index
        /// 0 or 21 makes the list indexer throw ArgumentOutOfRangeException. Every getter and
        /// setter below uses the same mapping.
        /// </summary>
        public string CALTARIX_Pegar_Valor_Texto(int Index)
        {
            return myExtensao_Varchar[Index - 1];
        }

        public double CALTARIX_Pegar_Valor_Numerico(int Index)
        {
            return myExtensao_Numeric[Index - 1];
        }

        public DateTime CALTARIX_Pegar_Valor_DateTime(int Index)
        {
            return myExtensao_DateTime[Index - 1];
        }

        public bool CALTARIX_Pegar_Valor_Booleano(int Index)
        {
            return myExtensao_Booleano[Index - 1];
        }

        /// <summary>
        /// Replaces the slot in place so the list keeps its 20 elements; a null Valor is stored as
        /// given.
        /// </summary>
        public void CALTARIX_Setar_Valor_Texto(int Index, string Valor)
        {
            myExtensao_Varchar[Index - 1] = Valor;
        }

        public void CALTARIX_Setar_Valor_Numerico(int Index, double Valor)
        {
            myExtensao_Numeric[Index - 1] = Valor;
        }

        public void CALTARIX_Setar_Valor_DateTime(int Index, DateTime Valor)
        {
            myExtensao_DateTime[Index - 1] = Valor;
        }

        public void CALTARIX_Setar_Valor_Booleano(int Index, bool Valor)
        {
            myExtensao_Booleano[Index - 1] = Valor;
        }
    }
}
