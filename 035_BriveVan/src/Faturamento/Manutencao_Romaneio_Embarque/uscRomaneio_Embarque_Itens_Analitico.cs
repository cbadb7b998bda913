// Written from its caller: frmRomaneio_Embarque docks it in its "Itens Analítico" tab and, each time the manifest
// changes, calls Carregar with its open connection and the manifest's ID. Where the consolidated tab sums the items by
// product, this panel lists each item line with the invoice it came from (none for a loose item), through the procedure
// its own name gives (sp_uscRomaneio_Embarque_Itens_Analitico_Carregar, @roemb_id), in the consolidated tab's columns.
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    public class uscRomaneio_Embarque_Itens_Analitico : UserControl
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Itens = new GridView();

        public uscRomaneio_Embarque_Itens_Analitico()
        {
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            gridView_Itens.GridControl = gridControl_Itens;
            Adicionar_Coluna("Nota", "GridCol_Nota", null, false);
            Adicionar_Coluna("Código", "prod_bar__code", null, false);
            Adicionar_Coluna("Descrição", "prod_desc", null, false);
            Adicionar_Coluna("UN", "prod_unit", null, false);
            Adicionar_Coluna("Quantidade", "roemi_quantidade", "{0:N2}", false);
            Adicionar_Coluna("Peso Líquido Total (KG)", "Peso_Liquido", "{0:N3}", true);
            Adicionar_Coluna("Peso Bruto Total (KG)", "Peso_Bruto", "{0:N3}", true);
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
            });
            Controls.Add(gridControl_Itens);
        }

        private void Adicionar_Coluna(string sTitulo, string sCampo, string sFormato, bool bSomar)
        {
            GridColumn objColuna = new GridColumn { Caption = sTitulo, FieldName = sCampo, Name = "gridColumn_" + sCampo, Visible = true, VisibleIndex = gridView_Itens.Columns.Count };
            if (sFormato != null) objColuna.DisplayFormat.FormatString = sFormato;
            if (bSomar) objColuna.Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, sCampo, sFormato));
            gridView_Itens.Columns.Add(objColuna);
        }

        /// <summary>Reads the manifest's item lines on the caller's connection, which stays open.</summary>
        public void Carregar(ConexaoSqlClient objConexao, int iRoemb_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscRomaneio_Embarque_Itens_Analitico_Carregar");
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, iRoemb_ID);
            objConexao.Carregar_Stored_Procedure(objSP);
            gridControl_Itens.DataSource = objSP.Retorno_DataSet.Tables[0];
        }
    }
}
