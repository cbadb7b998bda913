/*
 * Event arguments that carry a list of integer IDs, initialized empty so handlers never get null.
 */
using System;
using System.Collections.Generic;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    public class Faturar_EventArgs : EventArgs
    {
        public List<int> Fiou_ID_Gerado { get; set; } = new List<int>();

        public Faturar_EventArgs() { }
    }
}
