/*
 * Event data carrying one CDI_Log, which holds an action text and the server time when it was
 * created.
 */
using System;

namespace BriveVan.Producao.Codigo_Inteligente {
    public class CALTARIX_Mudou_Grid_EventArgs : EventArgs {
        public CDI_Log Log { get; set; }
    }
}
