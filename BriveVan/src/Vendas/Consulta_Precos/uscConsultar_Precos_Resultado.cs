/*
 * Runs one stored procedure and shows whatever it returns in a read-only grid, and adds ribbon
 * buttons to reload it or close the host form. The constructor attaches the view to the grid once.
 * Carregar and the Atualizar button both go through Atualizar_Grid, which opens its own connection
 * on each call and closes it in finally, so no connection is held between reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using static BriveVan.Util;

namespace BriveVan.Vendas.Consulta_Precos
{
    /// <summary>
    /// Written from its host: the result panel of frmConsultar_Precos (its only view; the host builds its ribbon with
    /// Criar_Ribbon and loads it with Carregar), on the maintenance model the host follows: a read-only grid filled from
    /// the panel's own procedure (sp_uscConsultar_Precos_Resultado_Atualizar_Grid, the model's naming); Atualizar, Fechar.
    /// </summary>
    public class uscConsultar_Precos_Resultado : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Sintetico = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscConsultar_Precos_Resultado()
        {
            // The view is set as the grid's GridControl and MainView and is added to
            // ViewCollection, so the read-only setting and the always-visible find panel belong to
            // the view the grid actually shows.
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsBehavior.Editable = false;
            gridView_Sintetico.OptionsFind.AlwaysVisible = true;
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            Controls.Add(gridControl_Sintetico);
            Name = "uscConsultar_Precos_Resultado";
        }

        public void Carregar()
        {
            Atualizar_Grid();
        }

        public void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscConsultar_Precos_Resultado_Atualizar_Grid");
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Only the first table of the returned DataSet is shown. PopulateColumns then
                // rebuilds the columns from that table's schema, so added or renamed result
                // columns appear without code changes, and any column layout the user set up is
                // replaced on every refresh.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Sintetico.PopulateColumns();
                Trabalho.Descansar();
            }
            catch (Exception ex) { Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo, "Atualizar", "barButtonItem_Atualizar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar, null, true, false)
                .ItemClick += (s, e) => Atualizar_Grid();

            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // Fechar closes ParentForm, the form that hosts this control, so it assumes the
            // control has been placed on a form.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false)
                .ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
