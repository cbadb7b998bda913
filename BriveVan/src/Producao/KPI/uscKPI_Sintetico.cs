/*
 * Lists the records returned for a date range in a read-only grid and opens a daily detail dialog
 * for the focused row. Carregar stores the range in two fields and binds the grid to the first
 * result table. Detalhar can be reached by double-click or by the ribbon button. It reads
 * ouqu_pkey from the focused row and passes that key, with the stored range, to
 * frmKPI_Detalhe_Diario. Carregar must run before Detalhar, or the detail gets DateTime.MinValue
 * dates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.KPI
{
    /// <summary>
    /// Written from its caller (frmKPI, the "MTBF e MTTR" result) and its sibling frmKPI_Detalhe_Diario: the MTBF and
    /// MTTR of each equipment over the period, read-only, from the data frmKPI_Preparar_Repositorio stores
    /// (sp_uscKPI_Sintetico_Carregar, the naming of the panels, with the period). "Detalhe diário" opens
    /// frmKPI_Detalhe_Diario for the focused equipment (its key in ouqu_pkey, as clsKPI reads the equipment).
    /// </summary>
    public class uscKPI_Sintetico : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Sintetico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Holds the period of the last Carregar for Detalhar. Both dates stay DateTime.MinValue
        /// until Carregar runs.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;

        public uscKPI_Sintetico()
        {
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsBehavior.Editable = false;
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            Controls.Add(gridControl_Sintetico);
            Name = "uscKPI_Sintetico";
            // Double-click follows the same path as the Detalhe diário button, so both open the
            // detail the same way.
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar();
        }

        public void Carregar(DateTime dData_Inicial, DateTime dData_Final)
        {
            // The dates are stored before the query runs, so they change even if loading then
            // fails and the grid still shows the previous rows.
            myData_Inicial = dData_Inicial;
            myData_Final = dData_Final;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscKPI_Sintetico_Carregar");
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, dData_Inicial, false);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.Date, dData_Final, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // The table replaces the source and the columns are rebuilt only on success.
                // Errors go to Processar_Erro, and finally closes the connection.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Sintetico.PopulateColumns();
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        private void Detalhar()
        {
            // A negative handle means no data row is focused, as in an empty grid, so there is no
            // key to pass and nothing opens.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // A null cell value converts to an empty string, so the detail gets an empty ID
            // instead of an exception.
            frmKPI_Detalhe_Diario objForm = new frmKPI_Detalhe_Diario
            {
                Equipamento = new clsEquipamento(Util.Sessao.Sessao_Atual) { ID = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("ouqu_pkey")) },
                Data_Inicial = myData_Inicial,
                Data_Final = myData_Final
            };
            // Data is loaded before ShowDialog, which blocks until the detail form closes.
            objForm.Carregar();
            objForm.ShowDialog();
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "MTBF e MTTR", "ribbonPageGroup_Sintetico");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao("Detalhe diário", "barButtonItem_Detalhe_Diario", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar).ItemClick += (s, e) => Detalhar();

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
