/*
 * Event data carrying an operator name and a progress count against a total.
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
