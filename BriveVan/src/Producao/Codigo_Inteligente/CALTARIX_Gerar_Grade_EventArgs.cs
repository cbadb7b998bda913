/*
 * Event data carrying a single string, Patg_Pkey, which starts empty rather than null.
 */
using System;

namespace BriveVan.Producao.Codigo_Inteligente {
    public class CALTARIX_Gerar_Grade_EventArgs : EventArgs {
        public string Patg_Pkey { get; set; } = string.Empty;
    }
}
