/*
 * Shows a read-only grid of goods received against purchase orders, filled from a stored procedure
 * that takes no parameters. The constructor builds the grid and its single view in code.
 * Criar_Ribbon adds a reload button to a ribbon page supplied by the host, and both that button
 * and the host call Carregar. Carregar applies the grid look only on its first call, guarded by
 * myCarregado. On every call it opens a connection, binds the first result table and rebuilds the
 * columns, showing a progress panel over the grid until the finally block.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers: frmManutencao_Pedido_Compra's "Recebimentos" query, which hides the filter panel and
    /// calls Criar_Ribbon(page) and Carregar(). It loads itself, with no filter: the goods received against purchase
    /// orders, read-only, from the panel's own procedure sp_uscManutencao_Pedido_Compra_Recebimentos_Atualizar_Grid
    /// (no parameters). Its ribbon reloads the list.
    /// </summary>
    public class uscManutencao_Pedido_Compra_Recebimentos : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GridControl gridControl_Recebimentos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Recebimentos" };
        private readonly GridView gridView_Recebimentos = new GridView();
        /// <summary>
        /// Set by the first Carregar so the layout is applied once, while the data reload runs on
        /// every call.
        /// </summary>
        private bool myCarregado;

        public uscManutencao_Pedido_Compra_Recebimentos()
        {
            gridView_Recebimentos.GridControl = gridControl_Recebimentos;
            gridView_Recebimentos.Name = "gridView_Recebimentos";
            gridControl_Recebimentos.MainView = gridView_Recebimentos;
            // The view is set as the main view and also registered in ViewCollection, so the grid
            // control owns and draws it.
            gridControl_Recebimentos.ViewCollection.Add(gridView_Recebimentos);
            Controls.Add(gridControl_Recebimentos);
            Name = "uscManutencao_Pedido_Compra_Recebimentos";
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Carregar();
        }

        /// <summary>The first call sets the grid up; each call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Recebimentos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Busca = true,
                });
                myCarregado = true;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            gridControl_Recebimentos.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Pedido_Compra_Recebimentos_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Recebimentos.DataSource = objSP.Retorno_DataSet.Tables[0];
                // Columns are regenerated from whatever the procedure returns, so a renamed or
                // added result column shows up without any change here.
                gridView_Recebimentos.PopulateColumns();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                gridControl_Recebimentos.CALTARIX_Trabalho_Descansar_ProgressPanel();
                // Only an open connection is closed, so a null connection (when the constructor
                // threw) or an already closed one raises no second error from finally.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
