/*
 * Event data carrying an optional CDI_Log entry, which is null unless set.
 */
using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public class CALTARIX_Mudou_Grid_EventArgs : EventArgs
    {
        public CDI_Log Log { get; set; } = null;
    }
}
