using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (uscGR_Orcamentos_Painel and _Especifico/Dorvevia/clsGR.cs, which reads ChartControl_Barras):
    /// the quotes' value by position, one bar a position ("Posicao"), the sum of the quotes' "Valor" in it, in the order the
    /// positions first appear.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Vendas_Orcamentos_Chart_Posicao : UserControl
    {
        private readonly ChartControl chartControl_Barras = new ChartControl();

        public ChartControl ChartControl_Barras { get { return this.chartControl_Barras; } }

        public uscGR_Vendas_Orcamentos_Chart_Posicao()
        {
            this.chartControl_Barras.Dock = DockStyle.Fill;
            this.chartControl_Barras.Series.Add("Posição", ViewType.Bar);
            this.Controls.Add(this.chartControl_Barras);
        }

        public void Processar(DataTable dtOrcamentos)
        {
            var dicTotais = new Dictionary<string, decimal>();
            var lstPosicoes = new List<string>();
            foreach (DataRow objLinha in dtOrcamentos.Rows)
            {
                string sPosicao = objLinha["Posicao"].ToString();
                if (!dicTotais.ContainsKey(sPosicao))
                {
                    dicTotais[sPosicao] = 0;
                    lstPosicoes.Add(sPosicao);
                }
                dicTotais[sPosicao] += Convert.ToDecimal(objLinha["Valor"]);
            }

            Series objSerie = this.chartControl_Barras.Series["Posição"];
            objSerie.Points.Clear();
            foreach (string sPosicao in lstPosicoes)
                objSerie.Points.Add(new SeriesPoint(sPosicao, new object[] { dicTotais[sPosicao] }));
            objSerie.CrosshairLabelPattern = "{A}: {V:C2}";
        }
    }
}
