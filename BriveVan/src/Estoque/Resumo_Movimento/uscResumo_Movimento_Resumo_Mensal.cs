using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Resumo_Movimento
{
    /// <summary>
    /// Written from its callers (frmResumo_Movimento_Estoque): the monthly summary of the stock movements. The form runs
    /// the summary procedure and hands its first table to Atualizar_Grid, with the months of the filter (year * 100 + month)
    /// shown above the grid; Criar_RibbonPage puts the panel's group (tagged "##", which the form clears) on the form's page.
    /// </summary>
    public class uscResumo_Movimento_Resumo_Mensal : UserControl
    {
        private LabelControl labelControl_Periodo = new LabelControl { Name = "labelControl_Periodo", Dock = DockStyle.Top };
        private GridControl gridControl_Resumo = new GridControl { Name = "gridControl_Resumo", Dock = DockStyle.Fill };
        private GridView gridView_Resumo;

        public int Periodo_Inicio { get; set; }

        public int Periodo_Fim { get; set; }

        public uscResumo_Movimento_Resumo_Mensal()
        {
            Dock = DockStyle.Fill;
            gridView_Resumo = new GridView(gridControl_Resumo) { Name = "gridView_Resumo" };
            gridControl_Resumo.MainView = gridView_Resumo;
            Controls.Add(gridControl_Resumo);
            Controls.Add(labelControl_Periodo);
        }

        public void Atualizar_Grid(DataTable dtDados)
        {
            labelControl_Periodo.Text = string.Format("Período: {0:00}/{1} a {2:00}/{3}", Periodo_Inicio % 100, Periodo_Inicio / 100, Periodo_Fim % 100, Periodo_Fim / 100);
            gridControl_Resumo.DataSource = dtDados;
            gridView_Resumo.PopulateColumns();
            gridView_Resumo.BestFitColumns();
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            BarButtonItem objBotao_Fechar = objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (s, e) => ParentForm?.Close();
        }
    }
}
