/*
 * Describes progress for handlers. Steps count from 1, item totals are summed over all levels, and
 * the same instance is changed and raised again.
 */
using System;

namespace BriveVan.Negocios.Producao.Custo
{
    public class Atualizacao_Custo_Progresso_EventArgs : EventArgs
    {
        public int Etapa_Total { get; set; }

        public int Etapa_Atual { get; set; }

        public int Progresso_Total { get; set; }

        public int Progresso_Atual { get; set; }

        public string Etapa_Descricao { get; set; } = string.Empty;

        public string Progresso_Descricao { get; set; } = string.Empty;
    }
}
