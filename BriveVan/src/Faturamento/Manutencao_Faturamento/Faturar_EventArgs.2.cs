using System;
using System.Collections.Generic;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    // Classe que representa os dados do evento
    public class Faturar_EventArgs : EventArgs
    {
        // Lista com os fiou_id gerados após a operação
        public List<int> Fiou_ID_Gerado { get; set; } = new List<int>();
    }
}
