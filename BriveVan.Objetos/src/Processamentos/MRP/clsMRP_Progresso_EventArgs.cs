/*
 * Progress data changed in place by clsMRP: Etapa fields count the stages of a run, Progresso
 * fields count items within the current stage.
 */
using System;

namespace BriveVan.Objetos.Processamentos.MRP
{
    public class clsMRP_Progresso_EventArgs : EventArgs
    {
        public int Etapa_Total { get; set; } = 0;
        public int Etapa_Atual { get; set; } = 0;
        public String Etapa_Descricao { get; set; } = String.Empty;
        public int Progresso_Total { get; set; } = 0;
        public int Progresso_Atual { get; set; } = 0;
        public String Progresso_Descricao { get; set; } = String.Empty;

        public clsMRP_Progresso_EventArgs()
        {
        }
    }
}
