/*
 * Two plain data holders: an operator label with current and total progress, and a shift key with
 * a start date.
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
    public class clsOEE_Detalhe_Apontamento_Turno
    {
        public string Turno_Pkey {get;set;}

        public DateTime Data_Inicio { get; set; }
    }
}
