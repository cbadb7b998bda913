using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraCharts;

namespace BriveVan.Consultas.GR.Faturamento
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs, the item "Evolução Mensal" of "Metas", on which
    /// the explorer opens; _Especifico/Dorvevia/clsGR.cs, which clones ChartControl_Meta_Faturamento into its report and calls
    /// the same procedure): the invoicing goal's month-by-month evolution, as its built sibling
    /// Vendas.uscGR_Vendas_Metas_Evolucao_Mensal shows the sales goal's: the grid of sp_uscGR_Faturamento_Metas_Evolucao_Mensal_Processar
    /// (@grmft_grmet_id, @Ano, @sell_pkey, as clsGR sends them; one row an item, "Item" and the twelve months) over the chart
    /// whose four series take their months from the rows of the same names.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Faturamento_Metas_Evolucao_Mensal : uscGR_Painel_Lista
    {
        private readonly ChartControl chartControl_Meta_Faturamento = new ChartControl();

        public ChartControl ChartControl_Meta_Faturamento { get { return this.chartControl_Meta_Faturamento; } }

        public uscGR_Faturamento_Metas_Evolucao_Mensal()
        {
            this.chartControl_Meta_Faturamento.Dock = DockStyle.Bottom;
            this.chartControl_Meta_Faturamento.Height = 300;
            this.chartControl_Meta_Faturamento.Series.Add("Faturamento Mensal", ViewType.Bar);
            this.chartControl_Meta_Faturamento.Series.Add("Meta Mensal", ViewType.Bar);
            this.chartControl_Meta_Faturamento.Series.Add("Faturamento Acumulado", ViewType.Line);
            this.chartControl_Meta_Faturamento.Series.Add("Meta Acumulada", ViewType.Line);
            this.Controls.Add(this.chartControl_Meta_Faturamento);
        }

        public void Processar(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscGR_Faturamento_Metas_Evolucao_Mensal_Processar");
            objSP.Adicionar_Parametro("@grmft_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            this.Carregar(this.Carregar(objConexao, objSP).Tables[0]);
        }

        /// <summary>
        /// Shows the evolution: the table in the grid, and in the chart, for each row whose Item names a series, one point a
        /// month column (the columns after "Item", in their order) with the row's value.
        /// </summary>
        public void Carregar(DataTable dtEvolucao)
        {
            this.gridControl_Consulta.DataSource = dtEvolucao;

            foreach (Series objSerie in this.chartControl_Meta_Faturamento.Series)
                objSerie.Points.Clear();

            foreach (DataRow objLinha in dtEvolucao.Rows)
            {
                Series objSerie = this.chartControl_Meta_Faturamento.Series[Serie(objLinha["Item"].ToString())];
                if (objSerie == null)
                    continue;

                foreach (DataColumn objColuna in dtEvolucao.Columns)
                    if (objColuna.ColumnName != "Item")
                        objSerie.Points.Add(new SeriesPoint(objColuna.Caption, new object[] { Convert.ToDecimal(objLinha[objColuna]) }));
            }

            foreach (Series objSerie in this.chartControl_Meta_Faturamento.Series)
                objSerie.CrosshairLabelPattern = "{S}: {V:C2}";
        }

        private static string Serie(string sItem)
        {
            switch (sItem)
            {
                case "Realizado Mensal": return "Faturamento Mensal";
                case "Realizado Mensal Acumulado": return "Faturamento Acumulado";
                case "Meta Mensal": return "Meta Mensal";
                case "Meta Mensal Acumulada": return "Meta Acumulada";
                default: return string.Empty;
            }
        }
    }
}
