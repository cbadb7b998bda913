/*
 * Holds a fiscal history ID with its history text, as two settable properties with no checks.
 */
using System;

namespace BriveVan.Negocios.Fiscal.Impostos
{
    public class Calculo_Tributario_Memo
    {
        #region auto-properties
        public Int32 Hifs_ID { get; set; }
        public String Historico { get; set; }
        #endregion
        #region construtor
        public Calculo_Tributario_Memo() { }
        #endregion
    }
}
