/*
 * Holds the data for one instalment row of the duplicatas grid; the grid columns bind to these
 * properties by name, and the owning control reads and writes them directly when it computes
 * amounts, dates and payment types.
 */
using System;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscDuplicatas
    {
        public class Parcela
        {
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private decimal myValor = 0;
            public decimal Valor { get => myValor; set => myValor = value; }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private decimal myPercentual = 0;
            public decimal Percentual { get => myPercentual; set => myPercentual = value; }

            public int Dias { get; set; } = 0;
            /// <summary>
            /// Starts at DateTime.MinValue. Every path in the owning control that creates a row
            /// sets a real date.
            /// </summary>
            public DateTime Vencimento { get; set; } = DateTime.MinValue;

            #region [ Colunas - Campos descritivos ]
            public string Tipo_Pagamento_Nome { get; set; } = string.Empty;
            public string Tipo_Pagamento_ID { get; set; } = string.Empty;
            public string Tipo_Pagamento_acpa_tipo_uso { get; set; } = string.Empty;
            #endregion
        }
    }
}
