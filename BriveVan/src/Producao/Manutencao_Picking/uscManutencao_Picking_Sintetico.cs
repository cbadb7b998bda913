/*
 * Runs a stored procedure on every reload and shows its first result table, read-only. The
 * filter's period and order number become optional parameters. Its columns are rebuilt from
 * whatever the procedure returns. Reloads come from the filter's refresh event, which the Filtro
 * setter wires, and from the ribbon's "Atualizar" button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_Picking
{
    /// <summary>
    /// Written from its caller (frmManutencao_Picking, the "Sintético" view) and its filter uscManutencao_Picking_Filtro:
    /// the pickings of the filter's period and order, read-only, from the view's own procedure
    /// (sp_uscManutencao_Picking_Sintetico_Atualizar_Grid, the naming of the panels). The filter is docked on top
    /// (CALTARIX_Altura) and its refresh reloads the grid, as does the ribbon's "Atualizar".
    /// </summary>
    public class uscManutencao_Picking_Sintetico : UserControl
    {
        private uscManutencao_Picking_Filtro myFiltro;
        private readonly Panel panel_Filtros = new Panel { Dock = DockStyle.Top, Name = "panel_Filtros" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Sintetico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscManutencao_Picking_Filtro Filtro
        {
            get { return myFiltro; }
            set
            {
                // Unsubscribing the previous filter stops it from reloading this grid, and avoids
                // a double subscription when the same filter is assigned again.
                if (myFiltro != null) myFiltro.CALTARIX_Atualizar_Grid -= Filtro_Atualizar_Grid;
                myFiltro = value;
                panel_Filtros.Controls.Clear();
                if (myFiltro == null) return;
                myFiltro.Dock = DockStyle.Fill;
                // The top panel takes its height from the filter, while the filter fills the
                // panel.
                panel_Filtros.Height = myFiltro.CALTARIX_Altura;
                panel_Filtros.Controls.Add(myFiltro);
                myFiltro.CALTARIX_Atualizar_Grid += Filtro_Atualizar_Grid;
            }
        }

        public uscManutencao_Picking_Sintetico()
        {
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsBehavior.Editable = false;
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            Controls.Add(gridControl_Sintetico);
            // Added after the grid, so the filter panel docks to the top first and the grid fills
            // the space below it.
            Controls.Add(panel_Filtros);
            Name = "uscManutencao_Picking_Sintetico";
        }

        private void Filtro_Atualizar_Grid(object sender, EventArgs e) { Atualizar_Grid(); }

        public void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Picking_Sintetico_Atualizar_Grid");
                // DateTime.MinValue as the initial date means no period, so neither date is sent.
                // The final date is sent whenever the initial one is set.
                if (myFiltro != null && myFiltro.CALTARIX_Data_Inicial != DateTime.MinValue)
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myFiltro.CALTARIX_Data_Inicial, false);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myFiltro.CALTARIX_Data_Final, false);
                }
                // The order parameter is only sent when it is not blank.
                if (!string.IsNullOrWhiteSpace(myFiltro?.CALTARIX_Ordem_Producao)) objSP.Adicionar_Parametro("@OP", SqlDbType.VarChar, myFiltro.CALTARIX_Ordem_Producao, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                // Columns are regenerated from the returned table on each load, so any column
                // layout set on the view is replaced.
                gridView_Sintetico.PopulateColumns();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao("Atualizar", "barButtonItem_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar).ItemClick += (s, e) => Atualizar_Grid();

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // Closes the form that hosts this control.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
