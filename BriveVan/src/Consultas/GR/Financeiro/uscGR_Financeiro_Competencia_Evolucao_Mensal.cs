using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraCharts;

namespace BriveVan.Consultas.GR.Financeiro
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs, the item "Despesas por Competência" of
    /// "Financeiro"; _Especifico/Dorvevia/clsGR.cs, which clones ChartControl_Barras into its report and reads the same
    /// procedure): the salesperson's expenses by accrual month. The grid shows sp_uscGR_Financeiro_Competencia_Evolucao_Mensal_Processar
    /// (@grfic_grmet_id, @Ano, @sell_pkey, as clsGR sends them; two leading columns, then the twelve months), and the bar chart
    /// the month's total over every row, the same sum clsGR writes as the month's cost.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Financeiro_Competencia_Evolucao_Mensal : uscGR_Painel_Lista
    {
        private readonly ChartControl chartControl_Barras = new ChartControl();

        public ChartControl ChartControl_Barras { get { return this.chartControl_Barras; } }

        public uscGR_Financeiro_Competencia_Evolucao_Mensal()
        {
            this.chartControl_Barras.Dock = DockStyle.Bottom;
            this.chartControl_Barras.Height = 300;
            this.chartControl_Barras.Series.Add("Despesas", ViewType.Bar);
            this.Controls.Add(this.chartControl_Barras);
        }

        public void Processar(ConexaoSqlClient objConexao, clsGR_Meta objMeta, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscGR_Financeiro_Competencia_Evolucao_Mensal_Processar");
            objSP.Adicionar_Parametro("@grfic_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@Ano", SqlDbType.Int, dData_Inicial.Year, false);
            objSP.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            this.Carregar(this.Carregar(objConexao, objSP).Tables[0]);
        }

        /// <summary>Shows the table, and charts each month column (the 3rd to the 14th) as the sum of that column over the rows.</summary>
        public void Carregar(DataTable dtDespesas)
        {
            this.gridControl_Consulta.DataSource = dtDespesas;

            Series objSerie = this.chartControl_Barras.Series["Despesas"];
            objSerie.Points.Clear();
            for (int i = 2; i <= 13 && i < dtDespesas.Columns.Count; i++)
            {
                decimal dTotal = 0;
                foreach (DataRow objLinha in dtDespesas.Rows)
                    dTotal += Convert.ToDecimal(objLinha[i]);
                objSerie.Points.Add(new SeriesPoint(dtDespesas.Columns[i].Caption, new object[] { dTotal }));
            }
            objSerie.CrosshairLabelPattern = "{S}: {V:C2}";
        }
    }
}
