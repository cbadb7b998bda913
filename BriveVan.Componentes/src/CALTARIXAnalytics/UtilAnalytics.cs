/*
 * Describes reports. Reports keeps a list of Item entries, each with an id, display text, a stored
 * procedure name and six named dimensions with matching column-hide flags.
 */
using System.Collections.Generic;

namespace BriveVan.Componentes.CALTARIXAnalytics
{
    public static class UtilAnalytics
    {
        public class Reports
        {
            /// <summary>
            /// The list starts empty and can be filled through the getter, but the private setter
            /// stops it from being replaced.
            /// </summary>
            public List<UtilAnalytics.Reports.Item> Itens { get; private set; } = new();

            public class Item
            {
                /// <summary>
                /// Starts at int.MinValue rather than 0 while unassigned, as does
                /// CALTARIX_Agrupar_Dimensao.
                /// </summary>
                public int Col_ID { get; set; } = int.MinValue;

                public string Col_Dimensao { get; set; } = "";

                public string Col_Data_Periodo { get; set; } = "";

                public string Col_Sumario { get; set; } = "";

                public string Observacoes { get; set; } = "";

                /// <summary>
                /// Rebuilt on every read by joining three fields with " | ". For example, "A", "B",
                /// "C" gives "A | B | C", and empty fields still keep their separators.
                /// </summary>
                public string Col_Completo
                {
                    get
                    {
                        return this.Col_Dimensao + " | " + this.Col_Data_Periodo + " | " + this.Col_Sumario;
                    }
                }

                /// <summary>
                /// Has no initializer, so it is null until set, unlike the text fields above.
                /// </summary>
                public string Stored_Procedure { get; set; }

                public int CALTARIX_Agrupar_Dimensao { get; set; } = int.MinValue;

                public string CALTARIX_Dimensao_Nome_01 { get; set; }
                public string CALTARIX_Dimensao_Nome_02 { get; set; }
                public string CALTARIX_Dimensao_Nome_03 { get; set; }
                public string CALTARIX_Dimensao_Nome_04 { get; set; }
                public string CALTARIX_Dimensao_Nome_05 { get; set; }
                public string CALTARIX_Dimensao_Nome_06 { get; set; }

                /// <summary>
                /// Each flag pairs with the dimension name of the same number and defaults to
                /// false.
                /// </summary>
                public bool CALTARIX_Esconder_Coluna_Dimensao_01 { get; set; }
                public bool CALTARIX_Esconder_Coluna_Dimensao_02 { get; set; }
                public bool CALTARIX_Esconder_Coluna_Dimensao_03 { get; set; }
                public bool CALTARIX_Esconder_Coluna_Dimensao_04 { get; set; }
                public bool CALTARIX_Esconder_Coluna_Dimensao_05 { get; set; }
                public bool CALTARIX_Esconder_Coluna_Dimensao_06 { get; set; }
            }
        }
    }
}
