/*
 * Event data that passes a single string key, empty by default, to handlers.
 */
using System;

namespace BriveVan.Producao.Codigo_Inteligente
{
    public class CALTARIX_Gerar_Grade_EventArgs : EventArgs
    {
        public string Patg_Pkey { get; set; } = string.Empty;
    }
}
