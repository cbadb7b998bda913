using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using BriveVan.Objetos;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    /// <summary>
    /// The pivot table tab of CALTARIXPivotTable: the options bar (print, export, layouts, filter panel) over the pivot
    /// grid, and a chart of the pivot's cells at its foot that can be shown or hidden.
    /// </summary>
    public class uscConsulta_Pivot_Tabela_Dinamica : UserControl
    {
        // The options bar sizes itself to its buttons: as in the other panels, it stands at the right of a borderless panel
        // docked at the top.
        private readonly DevExpress.XtraEditors.PanelControl panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl { Dock = DockStyle.Top, Height = 34, BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder, Name = "panelControl_Opcoes" };
        private readonly CALTARIXOpcoesGridView caltarixOpcoesGridView_Pivot = new CALTARIXOpcoesGridView { Dock = DockStyle.Right, Name = "caltarixOpcoesGridView_Pivot" };
        private readonly ChartControl chartControl_Grafico_Dinamico = new ChartControl { Dock = DockStyle.Bottom, Height = 200, Name = "chartControl_Grafico_Dinamico", Visible = false };

        public PivotGridControl PivotGridControl_Consulta { get; } = new PivotGridControl { Dock = DockStyle.Fill, Name = "pivotGridControl_Consulta" };

        public uscConsulta_Pivot_Tabela_Dinamica()
        {
            Controls.Add(PivotGridControl_Consulta);
            Controls.Add(chartControl_Grafico_Dinamico);
            panelControl_Opcoes.Controls.Add(caltarixOpcoesGridView_Pivot);
            Controls.Add(panelControl_Opcoes);

            caltarixOpcoesGridView_Pivot.CALTARIX_PivotGridControl_Controlado = PivotGridControl_Consulta;
            chartControl_Grafico_Dinamico.DataSource = PivotGridControl_Consulta;
        }

        public void CALTARIX_Exibir_Grafico_Dinamico()
        {
            chartControl_Grafico_Dinamico.Visible = true;
        }

        public void CALTARIX_Esconder_Grafico_Dinamico()
        {
            chartControl_Grafico_Dinamico.Visible = false;
        }

        public List<CALTARIXOpcoesGridView_Layout> Pegar_Layouts()
        {
            return caltarixOpcoesGridView_Pivot.Pegar_Layouts();
        }

        public void CALTARIX_Carregar_Layouts(Guid objComponente_Id, clsUsuario objUsuario)
        {
            caltarixOpcoesGridView_Pivot.CALTARIX_Carregar_Layouts(objComponente_Id, objUsuario);
        }

        public void CALTARIX_Setar_Painel_Filtro(Control controlPainelFiltro)
        {
            caltarixOpcoesGridView_Pivot.CALTARIX_Setar_Painel_Filtro(controlPainelFiltro);
        }
    }
}
