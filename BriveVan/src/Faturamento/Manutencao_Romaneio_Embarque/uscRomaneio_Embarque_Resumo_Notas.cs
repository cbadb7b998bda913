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
        private readonly GridControl gridControl_Romaneio = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Romaneio = new GridView();
        private readonly string myProcedimento;

        public uscRomaneio_Embarque_Resumo_Notas() : this("sp_uscRomaneio_Embarque_Resumo_Notas_Carregar", new[]
        {
            new[] { "Nota", "GridCol_Nota", null, "" }, new[] { "Emissão", "GridCol_Emissao", "{0:dd/MM/yyyy}", "" },
            new[] { "Destinatário", "GridCol_Destinatario", null, "" }, new[] { "Total da Nota", "GridCol_Total_Nota", "{0:C2}", "Soma" },
            new[] { "Peso Líquido (KG)", "Peso_Liquido", "{0:N3}", "Soma" }, new[] { "Peso Bruto (KG)", "Peso_Bruto", "{0:N3}", "Soma" },
        }) { }

        /// <summary>A manifest's grid read from sProcedimento (@roemb_id); each column is title, field, format and "Soma" when summed.</summary>
        protected uscRomaneio_Embarque_Resumo_Notas(string sProcedimento, string[][] objColunas)
        {
            myProcedimento = sProcedimento;
            gridControl_Romaneio.MainView = gridView_Romaneio;
            gridControl_Romaneio.ViewCollection.Add(gridView_Romaneio);
            gridView_Romaneio.GridControl = gridControl_Romaneio;
            foreach (string[] objColuna in objColunas)
            {
                GridColumn objGridColumn = new GridColumn { Caption = objColuna[0], FieldName = objColuna[1], Name = "gridColumn_" + objColuna[1], Visible = true, VisibleIndex = gridView_Romaneio.Columns.Count };
                if (objColuna[2] != null) objGridColumn.DisplayFormat.FormatString = objColuna[2];
                if (objColuna[3] == "Soma") objGridColumn.Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, objColuna[1], objColuna[2]));
                gridView_Romaneio.Columns.Add(objGridColumn);
            }
            gridView_Romaneio.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
            });
            Controls.Add(gridControl_Romaneio);
        }

        /// <summary>Reads the manifest's rows on the caller's connection, which stays open.</summary>
        public void Carregar(ConexaoSqlClient objConexao, int iRoemb_ID)
        {
            Stored_Procedure objSP = new Stored_Procedure(myProcedimento);
            objSP.Adicionar_Parametro("@roemb_id", SqlDbType.Int, iRoemb_ID);
            objConexao.Carregar_Stored_Procedure(objSP);
            gridControl_Romaneio.DataSource = objSP.Retorno_DataSet.Tables[0];
        }
    }
}
