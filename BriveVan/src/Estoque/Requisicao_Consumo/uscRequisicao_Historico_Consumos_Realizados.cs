using System;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Estoque.Requisicao_Consumo
{
    /// <summary>
    /// Written from its callers (frmRequisicao_Consumo, frmRequisicao_Consumo_Aprovacao): the history tab of the
    /// consumptions already made of the request's products. The caller docks it and calls Carregar with the branches and
    /// the products as SQL IN lists (CALTARIX_Pegar_Selecionados_SQL_IN); the panel shows, read-only, what its own
    /// procedure returns (sp_uscRequisicao_Historico_Consumos_Realizados_Carregar, the naming of the panels).
    /// </summary>
    public class uscRequisicao_Historico_Consumos_Realizados : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Historico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Historico" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscRequisicao_Historico_Consumos_Realizados()
        {
            gridView_Historico.GridControl = gridControl_Historico;
            gridView_Historico.Name = "gridView_Historico";
            gridView_Historico.OptionsBehavior.Editable = false;
            gridControl_Historico.MainView = gridView_Historico;
            gridControl_Historico.ViewCollection.Add(gridView_Historico);
            Controls.Add(gridControl_Historico);
            Name = "uscRequisicao_Historico_Consumos_Realizados";
        }

        public void Carregar(string strSQL_IN_Filiais, string strSQL_IN_Produtos)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscRequisicao_Historico_Consumos_Realizados_Carregar");
                objSP.Adicionar_Parametro("@SQL_IN_site_site", System.Data.SqlDbType.VarChar, strSQL_IN_Filiais, false);
                objSP.Adicionar_Parametro("@SQL_IN_prod_pkey", System.Data.SqlDbType.VarChar, strSQL_IN_Produtos, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                gridControl_Historico.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Historico.PopulateColumns();
                gridView_Historico.BestFitColumns();
            }
            catch (Exception ex) { Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }
    }
}
