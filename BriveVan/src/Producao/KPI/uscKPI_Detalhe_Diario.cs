/*
 * Shows one equipment's rows for a date range in a read-only grid that fills the control. The
 * constructor ties the grid to its single view. Carregar runs the stored procedure, binds the grid
 * to the first result table and rebuilds the columns from it. Criar_RibbonPage adds a close button
 * to the hosting form's ribbon. Nothing is kept between calls, so each Carregar replaces what was
 * shown.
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
    /// Written from its caller (frmKPI_Detalhe_Diario): the day-by-day KPI of one equipment over the period, read-only,
    /// from the stored KPI data (sp_uscKPI_Detalhe_Diario_Carregar, the naming of the panels, with the period and the
    /// equipment's key as clsKPI passes it, @oeede_ouqu_fkey). The caller builds the ribbon first, then Carregar.
    /// </summary>
    public class uscKPI_Detalhe_Diario : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Detalhe = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Detalhe" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscKPI_Detalhe_Diario()
        {
            gridView_Detalhe.GridControl = gridControl_Detalhe;
            gridView_Detalhe.Name = "gridView_Detalhe";
            gridView_Detalhe.OptionsBehavior.Editable = false;
            gridControl_Detalhe.MainView = gridView_Detalhe;
            gridControl_Detalhe.ViewCollection.Add(gridView_Detalhe);
            Controls.Add(gridControl_Detalhe);
            Name = "uscKPI_Detalhe_Diario";
        }

        public void Carregar(DateTime dData_Inicial, DateTime dData_Final, clsEquipamento objEquipamento)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscKPI_Detalhe_Diario_Carregar");
                // A null equipment sends an empty key instead of throwing, so the procedure still
                // runs with that key.
                objSP.Adicionar_Parametro("@oeede_ouqu_fkey", SqlDbType.Char, objEquipamento?.ID ?? string.Empty, false);
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.Date, dData_Inicial, false);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.Date, dData_Final, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // DataSource is set only after the call succeeds. If anything throws, the error
                // goes to Processar_Erro and the grid keeps its previous rows, while finally still
                // closes any connection that was opened.
                gridControl_Detalhe.DataSource = objSP.Retorno_DataSet.Tables[0];
                // Columns are rebuilt from the table on each load, so the grid shows whatever
                // columns the procedure returns.
                gridView_Detalhe.PopulateColumns();
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // Closes the form that hosts this control, not just the control.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
