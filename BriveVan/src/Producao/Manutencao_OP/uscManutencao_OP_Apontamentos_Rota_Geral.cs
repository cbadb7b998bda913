/*
 * Loads the route steps of production orders for a date filter into a grid and lets the user point
 * several of them at once. Carregar stores the filter it is given and calls Atualizar_Grid, which
 * turns that filter into the parameters of one stored procedure and binds the first table
 * returned. The Atualizar button reruns the query with the same stored filter. The batch button
 * passes the selected flcr_pkey values to the batch window and reloads only when that window
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// Written from its caller (frmManutencao_OP, the "Apontamentos por rota" view) and the window it opens,
    /// frmOP_Apontamentos_Rota_Geral_Apont_Lote: the route steps of the production orders (one row a step of the
    /// circulating sheet, key flcr_pkey, the key that window takes) in the periods the screen hands over in
    /// clsAtualizarGrid_EventArgs (the order's dates and the programming's period of emission or conclusion), from the
    /// view's own procedure (sp_uscManutencao_OP_Apontamentos_Rota_Geral_Atualizar_Grid, the naming of the panels).
    /// "Apontar em lote" opens that window for the checked steps and reloads on OK.
    /// </summary>
    public class uscManutencao_OP_Apontamentos_Rota_Geral : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Rota = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Rota" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Rota = new DevExpress.XtraGrid.Views.Grid.GridView();
        /// <summary>
        /// Starts as an empty filter so Atualizar_Grid can run from the ribbon before any Carregar;
        /// each Carregar replaces it.
        /// </summary>
        private clsAtualizarGrid_EventArgs myAtualizarGrid = new clsAtualizarGrid_EventArgs();

        public uscManutencao_OP_Apontamentos_Rota_Geral()
        {
            gridView_Rota.GridControl = gridControl_Rota;
            gridView_Rota.Name = "gridView_Rota";
            gridControl_Rota.MainView = gridView_Rota;
            gridControl_Rota.ViewCollection.Add(gridView_Rota);
            Controls.Add(gridControl_Rota);
            Name = "uscManutencao_OP_Apontamentos_Rota_Geral";
            // Runs after the view is attached to the control, so these settings apply to the view
            // in use: read-only cells, check-box selection, focus that follows the selection, and
            // a search panel.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Rota, new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            });
        }

        public void Carregar(clsAtualizarGrid_EventArgs objAtualizarGrid)
        {
            // A null argument falls back to an empty filter, so myAtualizarGrid is never null
            // after this line.
            myAtualizarGrid = objAtualizarGrid ?? new clsAtualizarGrid_EventArgs();
            Atualizar_Grid();
        }

        private static object Data(DateTime dData) { return dData == DateTime.MinValue ? (object)DBNull.Value : dData; }

        public void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                clsAtualizarGrid_EventArgs.Filtro objFiltro = myAtualizarGrid.Filtros;
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_OP_Apontamentos_Rota_Geral_Atualizar_Grid");
                objSP.Adicionar_Parametro("@OP_Data_Inicial", SqlDbType.DateTime, Data(objFiltro.OP_Data_Inicial), false);
                objSP.Adicionar_Parametro("@OP_Data_Final", SqlDbType.DateTime, Data(objFiltro.OP_Data_Final), false);
                objSP.Adicionar_Parametro("@Programacao_Tipo_Periodo", SqlDbType.Int, (int)objFiltro.Programacao_Tipo_Periodo, false);
                objSP.Adicionar_Parametro("@Programacao_Data_Inicial", SqlDbType.DateTime, Data(objFiltro.Programacao_Data_Inicial), false);
                objSP.Adicionar_Parametro("@Programacao_Data_Final", SqlDbType.DateTime, Data(objFiltro.Programacao_Data_Final), false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Only the first result set is shown.
                gridControl_Rota.DataSource = objSP.Retorno_DataSet.Tables[0];
                // Columns are rebuilt from the bound table on every load, so the grid follows
                // whatever columns the procedure returns.
                gridView_Rota.PopulateColumns();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Apontamentos por rota", "ribbonPageGroup_Rota_Geral");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao("Atualizar", "barButtonItem_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar).ItemClick += (s, e) => Atualizar_Grid();
            objGrupo.CALTARIX_Criar_Botao("Apontar em lote", "barButtonItem_Apontar_Lote", CALTARIX.Resources.Icones_16.Adicionar, CALTARIX.Resources.Icones_32.Adicionar).ItemClick += (s, e) =>
            {
                List<string> listFlcr_Pkey = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Rota, "flcr_pkey", false);
                // With no key collected, the batch window is not opened.
                if (listFlcr_Pkey.Count == 0) return;
                // The window is disposed when the using block ends; any result other than OK
                // leaves the grid as it was.
                using (frmOP_Apontamentos_Rota_Geral_Apont_Lote objForm = new frmOP_Apontamentos_Rota_Geral_Apont_Lote(listFlcr_Pkey))
                    if (objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
            };

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
