using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraCharts;

namespace BriveVan.Consultas.GR
{
    /// <summary>
    /// Written from its callers (Consultas/GR/Faturamento/uscGR_Faturamento.cs, the item "Cotações" of "Geral";
    /// _Especifico/Dorvevia/clsGR.cs, which clones the bar chart of GR_Vendas_Orcamentos_Chart_Posicao): the salesperson's
    /// quotes of the period, listed from the first table of sp_uscGR_Orcamentos_Painel_Processar (the tree's convention, with the
    /// goal, the period and the salesperson), over the chart of their value by position.
    /// </summary>
    [ToolboxItem(false)]
    public class uscGR_Orcamentos_Painel : uscGR_Painel_Lista
    {
        private readonly uscGR_Vendas_Orcamentos_Chart_Posicao myGR_Vendas_Orcamentos_Chart_Posicao = new uscGR_Vendas_Orcamentos_Chart_Posicao();

        public uscGR_Vendas_Orcamentos_Chart_Posicao GR_Vendas_Orcamentos_Chart_Posicao { get { return this.myGR_Vendas_Orcamentos_Chart_Posicao; } }

        public uscGR_Orcamentos_Painel()
        {
            this.myGR_Vendas_Orcamentos_Chart_Posicao.Dock = DockStyle.Bottom;
            this.myGR_Vendas_Orcamentos_Chart_Posicao.Height = 300;
            this.Controls.Add(this.myGR_Vendas_Orcamentos_Chart_Posicao);
        }

        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, clsVendedor objVendedor, clsGR_Meta objMeta)
        {
            this.myGR_Vendas_Orcamentos_Chart_Posicao.Processar(this.Carregar(objConexao, this.Procedimento(objMeta, dData_Inicial, dData_Final, objVendedor)).Tables[0]);
        }
    }
}
