/*
 * A read-only grid panel that queries its own stored procedure using the shared visit filter's
 * values and then reports each result. Carregar must run first to hand over the filter, which is
 * moved into panel_Filtros. Criar_Ribbon wires Atualizar to Atualizar_Grid. The procedure name
 * comes from the runtime type, so the empty subclass uscManutencao_Visitas_Acoes runs
 * sp_uscManutencao_Visitas_Acoes_Atualizar_Grid with the same parameters and reuses everything
 * else.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using static BriveVan.Util;

namespace BriveVan.CRM.Manutencao_Visitas
{
    /// <summary>
    /// Written from their host: the two views of frmManutencao_Visitas that no part holds. Each hosts the shared
    /// uscManutencao_Visitas_Filtro (Carregar), builds its ribbon on the form's page (Criar_Ribbon: Atualizar, Fechar)
    /// and fills its read-only grid from its own procedure (named as the built siblings name theirs,
    /// sp_&lt;panel&gt;_Atualizar_Grid) with the filter's period, salesperson and customer.
    /// The synthetic view hands each result to CALTARIX_Atualizar_Grid, which the form passes on to the pivot view.
    /// </summary>
    public class uscManutencao_Visitas_Sintetico : UserControl
    {
        /// <summary>
        /// Raised only after a load succeeds. It carries the grid view and the whole DataSet, not
        /// just the bound table.
        /// </summary>
        public event EventHandler<Util.CALTARIX_Atualizar_Grid_EventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Null until Carregar runs. Until then Atualizar_Grid sends no filter parameters at all.
        /// </summary>
        private uscManutencao_Visitas_Filtro myFiltro;
        /// <summary>
        /// A fixed 132-pixel strip at the top, with the grid filling the space below it.
        /// </summary>
        protected readonly Panel panel_Filtros = new Panel { Dock = DockStyle.Top, Height = 132, Name = "panel_Filtros" };
        protected readonly DevExpress.XtraGrid.GridControl gridControl_Sintetico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        protected readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscManutencao_Visitas_Sintetico()
        {
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsBehavior.Editable = false;
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            // The Fill grid is added before the Top panel. WinForms docks the later-added panel
            // first, so the grid takes only the remaining space below it.
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panel_Filtros);
            // Uses the runtime type, the same expression that names the procedure.
            Name = GetType().Name;
        }

        /// <summary>
        /// One filter instance is shared between panels. Adding it here moves it out of whichever
        /// panel held it before, since a control has only one parent.
        /// </summary>
        public void Carregar(uscManutencao_Visitas_Filtro objFiltro)
        {
            myFiltro = objFiltro;
            panel_Filtros.Controls.Clear();
            panel_Filtros.Controls.Add(myFiltro);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo, "Atualizar", "barButtonItem_Atualizar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar, null, true, false)
                .ItemClick += (s, e) => Atualizar_Grid();

            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false)
                .ItemClick += (s, e) => ParentForm.Close();
        }

        public void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_" + GetType().Name + "_Atualizar_Grid");
                // Dates are sent only when a filter exists and its period is filled. Otherwise
                // both date parameters are left out.
                if (myFiltro != null && myFiltro.Data_Preenchida)
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myFiltro.Data_Inicial, false);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myFiltro.Data_Final, false);
                }
                // A missing salesperson or customer leaves the parameter out. When present, its ID
                // is sent as VarChar.
                if (myFiltro?.Vendedor != null) objSP.Adicionar_Parametro("@Vendedor", SqlDbType.VarChar, myFiltro.Vendedor.ID, false);
                if (myFiltro?.Cliente != null) objSP.Adicionar_Parametro("@Cliente", SqlDbType.VarChar, myFiltro.Cliente.ID, false);

                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Only the first result table is shown. PopulateColumns rebuilds the columns to
                // match whatever the procedure returned.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Sintetico.PopulateColumns();

                CALTARIX_Atualizar_Grid?.Invoke(this, new Util.CALTARIX_Atualizar_Grid_EventArgs { GridView = gridView_Sintetico, DataSource = objSP.Retorno_DataSet });
                Trabalho.Descansar();
            }
            catch (Exception ex) { Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }
    }

    /// <summary>The actions (pending items) of the visits in the filter, from its own procedure; see uscManutencao_Visitas_Sintetico.</summary>
    public class uscManutencao_Visitas_Acoes : uscManutencao_Visitas_Sintetico { }
}
