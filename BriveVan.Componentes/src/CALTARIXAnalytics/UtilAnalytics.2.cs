/*
 * Holds report metadata as plain data: Reports owns a list of Item objects. Each Item carries text
 * labels, a stored procedure name, a grouping value and six numbered pairs of dimension name and
 * hide-column flag. Only Col_Completo computes anything, joining three text fields on each read.
 */
using System.Collections.Generic;

namespace BriveVan.Componentes.CALTARIXAnalytics
{
    public static class UtilAnalytics
    {
        #region Reports
        public class Reports
        {
            /// <summary>
            /// Starts as an empty list, and the private setter stops outside code from replacing
            /// it, though items can still be added or removed.
            /// </summary>
            public List<Item> Itens { get; private set; } = new List<Item>();
            public class Item
            {
                /// <summary>
                /// Defaults to int.MinValue rather than zero, as does CALTARIX_Agrupar_Dimensao.
                /// </summary>
                public int Col_ID { get; set; } = int.MinValue;
                public string Col_Dimensao { get; set; } = string.Empty;
                public string Col_Data_Periodo { get; set; } = string.Empty;
                public string Col_Sumario { get; set; } = string.Empty;
                /// <summary>
                /// Rebuilt on every read: "Vendas", "Q1" and "Total" give "Vendas | Q1 | Total",
                /// and all-empty defaults give " |  | ".
                /// </summary>
                public string Col_Completo => this.Col_Dimensao + " | " + this.Col_Data_Periodo + " | " + this.Col_Sumario;
                public string Observacoes { get; set; } = string.Empty;
                /// <summary>
                /// Has no initializer, so this and the six dimension names start as null, unlike
                /// the other strings.
                /// </summary>
                public string Stored_Procedure { get; set; }
                public int CALTARIX_Agrupar_Dimensao { get; set; } = int.MinValue;
                /// <summary>
                /// The six flags pair by number with the six CALTARIX_Dimensao_Nome properties below.
                /// </summary>
                public bool CALTARIX_Esconder_Coluna_Dimensao_01 { get; set; } = false;
                public bool CALTARIX_Esconder_Coluna_Dimensao_02 { get; set; } = false;
                public bool CALTARIX_Esconder_Coluna_Dimensao_03 { get; set; } = false;
                public bool CALTARIX_Esconder_Coluna_Dimensao_04 { get; set; } = false;
                public bool CALTARIX_Esconder_Coluna_Dimensao_05 { get; set; } = false;
                public bool CALTARIX_Esconder_Coluna_Dimensao_06 { get; set; } = false;
                public string CALTARIX_Dimensao_Nome_01 { get; set; }
                public string CALTARIX_Dimensao_Nome_02 { get; set; }
                public string CALTARIX_Dimensao_Nome_03 { get; set; }
                public string CALTARIX_Dimensao_Nome_04 { get; set; }
                public string CALTARIX_Dimensao_Nome_05 { get; set; }
                public string CALTARIX_Dimensao_Nome_06 { get; set; }
            }
        }
        #endregion
    }
}
