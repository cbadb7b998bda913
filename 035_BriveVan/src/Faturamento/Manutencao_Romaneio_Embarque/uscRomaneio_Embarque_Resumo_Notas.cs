// Written from its caller: frmRomaneio_Embarque docks it in its "Notas Fiscais Envolvidas" tab and, each time the
// manifest changes, calls Carregar with its open connection and the manifest's ID. The panel lists the invoices the
// manifest carries through the procedure its own name gives (sp_uscRomaneio_Embarque_Resumo_Notas_Carregar, @roemb_id),
// with the invoice's total and the weights summed in the footer, as the form's consolidated tab sums its weights.
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    public class uscRomaneio_Embarque_Resumo_Notas : UserControl
    {
        private readonly GridControl gridControl_Notas = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Notas = new GridView();

        public uscRomaneio_Embarque_Resumo_Notas()
        {
            gridControl_Notas.MainView = gridView_Notas;
            gridControl_Notas.ViewCollection.Add(gridView_Notas);
            gridView_Notas.GridControl = gridControl_Notas;
            Adicionar_Coluna("Nota", "GridCol_Nota", null, false);
            Adicionar_Coluna("Emissão", "GridCol_Emissao", "{0:dd/MM/yyyy}", false);
            Adicionar_Coluna("Destinatário", "GridCol_Destinatario", null, false);
            Adicionar_Coluna("Total da Nota", "GridCol_Total_Nota", "{0:C2}", true);
            Adicionar_Coluna("Peso Líquido (KG)", "Peso_Liquido", "{0:N3}", true);
            Adicionar_Coluna("Peso Bruto (KG)", "Peso_Bruto", "{0:N3}", true);
            gridView_Notas.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
            });
            Controls.Add(gridControl_Notas);
        }

        private void Adicionar_Coluna(string sTitulo, string sCampo, string sFormato, bool bSomar)
        {
            GridColumn objColuna = new GridColumn { Caption = sTitulo, FieldName = sCampo, Name = "gridColumn_" + sCampo, Visible = true, VisibleIndex = gridView_Notas.Columns.Count };
            if (sFormato != null) objColuna.DisplayFormat.FormatString = sFormato;
            if (bSomar) objColuna.Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, sCampo, sFormato));
            gridView_Notas.Columns.Add(objColuna);
        }

        /// <summary>Reads the manifest's invoices on the caller's connection, which stays open.</summary>
        public void Carregar(ConexaoSqlClient objConexao, int iRoemb_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_uscRomaneio_Embarque_Resumo_Notas_Carregar");
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, iRoemb_ID);
            objConexao.Carregar_Stored_Procedure(objSP);
            gridControl_Notas.DataSource = objSP.Retorno_DataSet.Tables[0];
        }
    }
}
