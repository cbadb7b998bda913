using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Resumo_Movimento
{
    /// <summary>
    /// Written from its callers (frmResumo_Movimento_Estoque): the detail of the stock-movement summary. The form runs the
    /// summary procedure and hands its second table to Atualizar_Grid; Criar_RibbonPage puts the panel's group (tagged "##",
    /// which the form clears) on the form's page.
    /// </summary>
    public class uscResumo_Movimento_Analitico : UserControl
    {
        private GridControl gridControl_Analitico = new GridControl { Name = "gridControl_Analitico", Dock = DockStyle.Fill };
        private GridView gridView_Analitico;

        public uscResumo_Movimento_Analitico()
        {
            Dock = DockStyle.Fill;
            gridView_Analitico = new GridView(gridControl_Analitico) { Name = "gridView_Analitico" };
            gridControl_Analitico.MainView = gridView_Analitico;
            Controls.Add(gridControl_Analitico);
        }

        public void Atualizar_Grid(DataTable dtDados)
        {
            gridControl_Analitico.DataSource = dtDados;
            gridView_Analitico.PopulateColumns();
            gridView_Analitico.BestFitColumns();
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
