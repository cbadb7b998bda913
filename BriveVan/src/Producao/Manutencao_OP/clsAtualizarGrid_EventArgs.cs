/*
 * Event data for a grid refresh: the IDs of the selected programming and order, where an empty
 * string means none, plus date filters whose unset bounds hold DateTime.MinValue.
 */
using BriveVan.Objetos;
using System;

namespace BriveVan.Producao.Manutencao_OP
{
    public class clsAtualizarGrid_EventArgs : EventArgs
    {
        public string ID_PROM_Selecionada { get; set; } = string.Empty;
        public string ID_OP_Selecionada { get; set; } = string.Empty;
        /// <summary>
        /// Each instance creates its own Filtro, so the field is never null unless a caller
        /// replaces it.
        /// </summary>
        public Filtro Filtros = new Filtro();
        public clsAtualizarGrid_EventArgs() { }
        public class Filtro
        {
            public eTipo_Periodo Programacao_Tipo_Periodo { get; set; }
            public DateTime Programacao_Data_Inicial { get; set; } = DateTime.MinValue;
            public DateTime Programacao_Data_Final { get; set; } = DateTime.MinValue;
            public DateTime OP_Data_Inicial { get; set; } = DateTime.MinValue;
            public DateTime OP_Data_Final { get; set; } = DateTime.MinValue;
        }
        public enum eTipo_Periodo { Emissao = 0, Conclusao = 1 }
    }
}
