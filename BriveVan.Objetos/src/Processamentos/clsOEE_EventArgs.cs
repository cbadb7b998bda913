/*
 * Event data with an Operador string and current and total progress counters.
 */
using System;

namespace BriveVan.Objetos.Processamentos
{
    public class clsOEE_EventArgs : EventArgs
    {
        public string Operador { get; set; }
        public int Progresso_Atual { get; set; }
        public int Total { get; set; }
    }
}
