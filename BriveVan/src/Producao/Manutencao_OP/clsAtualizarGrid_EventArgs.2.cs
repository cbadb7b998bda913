/*
 * Event data holding a Filtro with two date ranges (the Programacao_* range with its period type,
 * and the OP_* range) plus the selected PROM and OP IDs. Every date starts at DateTime.MinValue,
 * every ID at an empty string and the period type at Emissao, so a fresh instance carries no
 * values set by the caller.
 */
using System;

namespace BriveVan.Producao.Manutencao_OP
{
    public class clsAtualizarGrid_EventArgs : EventArgs
    {
        public Filtro Filtros = new Filtro();

        public string ID_PROM_Selecionada { get; set; } = string.Empty;

        public string ID_OP_Selecionada { get; set; } = string.Empty;

        public class Filtro
        {
            public eTipo_Periodo Programacao_Tipo_Periodo { get; set; } = eTipo_Periodo.Emissao;

            public DateTime Programacao_Data_Inicial { get; set; } = DateTime.MinValue;

            public DateTime Programacao_Data_Final { get; set; } = DateTime.MinValue;

            public DateTime OP_Data_Inicial { get; set; } = DateTime.MinValue;

            public DateTime OP_Data_Final { get; set; } = DateTime.MinValue;
        }

        public enum eTipo_Periodo : int
        {
            Emissao = 0,
            Conclusao = 1,
        }
    }
}
