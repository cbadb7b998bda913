using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    /// <summary>
    /// Written from its callers: frmRequisicao_Compra's "Histórico de Alteração de Situação" tab (Detalhar mode),
    /// which calls Carregar(ID) with the requisition's ID. It lists, read-only and newest first as the procedure
    /// returns them, the status-log entries that clsRequisicao_Compra.Alterar_Situacao and Registrar_Log_Status
    /// write (sp_clsRequisicao_Compra_Registrar_Log_Status), through the panel's own procedure
    /// sp_uscRequisicao_Compra_Log_Status_Carregar (@requ_id).
    /// </summary>
    public class uscRequisicao_Compra_Log_Status : UserControl
    {
        private readonly GridControl gridControl_Log = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Log" };
        private readonly GridView gridView_Log = new GridView();

        public uscRequisicao_Compra_Log_Status()
        {
            gridView_Log.GridControl = gridControl_Log;
            gridView_Log.Name = "gridView_Log";
            gridControl_Log.MainView = gridView_Log;
            gridControl_Log.ViewCollection.Add(gridView_Log);
            gridView_Log.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False });
            Controls.Add(gridControl_Log);
            Name = "uscRequisicao_Compra_Log_Status";
        }

        /// <summary>Loads the status history of the requisition whose ID is given.</summary>
        public void Carregar(string sID)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscRequisicao_Compra_Log_Status_Carregar");
                objSP.Adicionar_Parametro("@requ_id", SqlDbType.Int, sID, false);
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Log.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Log.PopulateColumns();
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
