using System;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    /// <summary>
    /// What a value column of the cash-flow trees holds (kept in the column's Tag): its kind, the
    /// period it sums and the first and last day of that period.
    /// Written from its callers: uscFluxo_Caixa_Detalhe_TreeList_Util (builds the day, week, month and
    /// quarter columns and finds a column by year/month/day), uscFluxo_Caixa_Detalhe_TreeList and
    /// uscFluxo_Caixa_Detalhe_Centro_Custo (detail of the clicked cell, totals).
    /// </summary>
    public class ColunaMetaDado
    {
        public enum eTipo
        {
            Dados_Previsto,
            Dados_Realizado,
            Dados_Vencidos,
            SubTotal,
            Total
        }

        public enum ePeriodo
        {
            Nao_Se_Aplica,
            Dia,
            Semana,
            Mes,
            Trimestre
        }

        public eTipo Tipo { get; set; } = eTipo.Dados_Previsto;

        public ePeriodo Periodo { get; set; } = ePeriodo.Nao_Se_Aplica;

        /// <summary>First day of the column's period (the day itself for a day column).</summary>
        public DateTime Data { get; set; } = DateTime.MinValue;

        /// <summary>Last day of the column's period, where it spans more than one day.</summary>
        public DateTime Data_Fim { get; set; } = DateTime.MinValue;

        public int Ano { get { return Data.Year; } }

        public int Mes { get { return Data.Month; } }

        public int Dia { get { return Data.Day; } }
    }
}
