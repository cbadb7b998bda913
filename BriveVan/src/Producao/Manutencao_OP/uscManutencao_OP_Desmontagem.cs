/*
 * Shows the disassembly orders in a read-only grid and lets the user process the focused one.
 * Carregar fills the grid from a stored procedure. Processar takes pror_id from the focused row,
 * loads the full order through the business object, opens the processing dialog with it, and calls
 * Carregar again on OK. The focused grid row is the only link between the list and the dialog, and
 * Criar_Ribbon wires the buttons to these two methods.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_OP.Ordem_Desmontagem;
using static CALTARIX.Winforms.Util;

namespace BriveVan.Producao.Manutencao_OP
{
    /// <summary>
    /// Written from its caller (frmManutencao_OP, the "Desmontagem" view) and the dialog it opens,
    /// frmOP_Desmontagem_Processar: the disassembly orders, read-only, from the view's own procedure
    /// (sp_uscManutencao_OP_Desmontagem_Atualizar_Grid, the naming of the panels), one row an order (pror_id).
    /// "Processar desmontagem" loads the focused order (Negocios' Ordem_Producao.Carregar), hands it to that dialog
    /// and reloads when it posts.
    /// </summary>
    public class uscManutencao_OP_Desmontagem : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Desmontagem = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Desmontagem" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Desmontagem = new DevExpress.XtraGrid.Views.Grid.GridView();

        public uscManutencao_OP_Desmontagem()
        {
            gridView_Desmontagem.GridControl = gridControl_Desmontagem;
            gridView_Desmontagem.Name = "gridView_Desmontagem";
            gridView_Desmontagem.OptionsBehavior.Editable = false;
            gridControl_Desmontagem.MainView = gridView_Desmontagem;
            gridControl_Desmontagem.ViewCollection.Add(gridView_Desmontagem);
            Controls.Add(gridControl_Desmontagem);
            Name = "uscManutencao_OP_Desmontagem";
        }

        /// <summary>
        /// Also serves as the reload after processing and as the Atualizar action, so every refresh
        /// goes through this one query.
        /// </summary>
        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_OP_Desmontagem_Atualizar_Grid");
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Only the first result set is bound. If the call fails, this line is not reached
                // and the grid keeps its previous rows.
                gridControl_Desmontagem.DataSource = objSP.Retorno_DataSet.Tables[0];
                // Columns are regenerated on each load, so the grid mirrors the columns the
                // procedure returns.
                gridView_Desmontagem.PopulateColumns();
                Util.Trabalho.Descansar();
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        private void Processar()
        {
            // With no focused row there is nothing to process, and the method returns before any
            // work starts.
            if (gridView_Desmontagem.FocusedRowHandle < 0) return;
            Util.Trabalho.Iniciar(true);
            BriveVan.Negocios.Producao.OP.Ordem_Producao objOrdem_Producao = new BriveVan.Negocios.Producao.OP.Ordem_Producao(
                new clsOrdem_Producao(null) { ID = Convert.ToInt32(gridView_Desmontagem.GetFocusedRowCellValue("pror_id")) });
            // Carregar reports failure by returning an exception rather than throwing it; null
            // means the order loaded.
            Exception objErro = objOrdem_Producao.Carregar();
            // The busy state ends before the error branch, so it is already released when the
            // error is shown or the dialog opens.
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }
            // The order is assigned in the initializer, so it is set before objForm.Carregar runs.
            // The using block disposes the dialog afterwards.
            using (frmOP_Desmontagem_Processar objForm = new frmOP_Desmontagem_Processar { Ordem_Producao = objOrdem_Producao })
            {
                objForm.Carregar();
                // Reloads only on OK, so the grid reflects the order after a successful
                // processing.
                if (objForm.ShowDialog() == DialogResult.OK) Carregar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Desmontagem", "ribbonPageGroup_Desmontagem");
            objGrupo.Tag = "##";
            // Atualizar calls Carregar directly with no parameters, because this view has no
            // filter.
            objGrupo.CALTARIX_Criar_Botao("Atualizar", "barButtonItem_Atualizar", CALTARIX.Resources.Icones_16.Atualizar, CALTARIX.Resources.Icones_32.Atualizar).ItemClick += (s, e) => Carregar();
            objGrupo.CALTARIX_Criar_Botao("Processar desmontagem", "barButtonItem_Processar", CALTARIX.Resources.Icones_16.Processar, CALTARIX.Resources.Icones_32.Processar).ItemClick += (s, e) => Processar();

            RibbonPageGroup objGrupo_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
