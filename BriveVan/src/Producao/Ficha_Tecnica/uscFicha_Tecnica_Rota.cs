// Written from its callers (uscFicha_Tecnica.cs, uscFicha_Tecnica.2.cs: the "Rota" tab of the structure screen): the
// manufacturing routes of the product shown. The caller sets Produto, then Carregar lists the product's routes through
// clsRota_Fabricacao.Pegar_Rotas_por_Produto (sp_clsRota_Fabricacao_Pegar_Rotas_por_Produto) and hands the focused
// route to the route detail panel of this folder (uscFicha_Tecnica_Rota_Detalhe: its operations and the products
// each consumes). Limpar empties both; Criar_Ribbon gives the tab the "Fechar" group its sibling tabs have.
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Master-detail panel. The routes grid on top drives the detail control below, and every focus
    /// change reloads the detail for the newly focused route.
    /// </summary>
    public class uscFicha_Tecnica_Rota : XtraUserControl
    {
        /// <summary>
        /// Horizontal = false stacks the panels vertically, so Panel1 (routes) sits above Panel2
        /// (detail).
        /// </summary>
        private readonly SplitContainerControl splitContainerControl_Rotas = new SplitContainerControl { Dock = DockStyle.Fill, Horizontal = false };
        private readonly GridControl gridControl_Rotas = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Rotas = new GridView();
        private readonly uscFicha_Tecnica_Rota_Detalhe myRota_Detalhe = new uscFicha_Tecnica_Rota_Detalhe { Dock = DockStyle.Fill };

        /// <summary>
        /// Must be set before Carregar. When it is null, Carregar leaves both parts empty.
        /// </summary>
        public clsProduto Produto { get; set; }

        public uscFicha_Tecnica_Rota()
        {
            gridControl_Rotas.MainView = gridView_Rotas;
            gridControl_Rotas.ViewCollection.Add(gridView_Rotas);
            gridView_Rotas.GridControl = gridControl_Rotas;
            gridView_Rotas.OptionsBehavior.Editable = false;
            splitContainerControl_Rotas.Panel1.Controls.Add(gridControl_Rotas);
            splitContainerControl_Rotas.Panel2.Controls.Add(myRota_Detalhe);
            Controls.Add(splitContainerControl_Rotas);
            gridView_Rotas.FocusedRowChanged += (s, e) => Carregar_Itens();
        }

        public void Limpar()
        {
            gridControl_Rotas.DataSource = null;
            myRota_Detalhe.CALTARIX_Limpar();
        }

        public void Carregar()
        {
            // Clearing first means a null product or a failed query leaves none of the previous
            // product's routes or detail on screen.
            Limpar();
            if (Produto == null)
                return;

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                DataTable dtRotas = new DataTable();
                // Only the ID and name are shown. The ID is kept as text because Carregar_Itens
                // reads it back with ToString to build the route object.
                dtRotas.Columns.Add("ID", typeof(string));
                dtRotas.Columns.Add("Rota", typeof(string));
                foreach (clsRota_Fabricacao objRota in clsRota_Fabricacao.Pegar_Rotas_por_Produto(objConexao, Produto))
                    dtRotas.Rows.Add(objRota.ID, objRota.Nome);
                gridControl_Rotas.DataSource = dtRotas;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
            // Runs after the load whatever its outcome. With no rows there is no focused row, so
            // the detail is cleared.
            Carregar_Itens();
        }

        private void Carregar_Itens()
        {
            // A negative handle means no route row is focused, so the detail is emptied rather
            // than left showing another route.
            if (gridView_Rotas.FocusedRowHandle < 0)
            {
                myRota_Detalhe.CALTARIX_Limpar();
                return;
            }
            try
            {
                // The route object is passed with only the ID taken from the row.
                myRota_Detalhe.CALTARIX_Carregar(new clsRota_Fabricacao(Util.Sessao.Sessao_Atual) { ID = gridView_Rotas.GetFocusedRowCellValue("ID").ToString() });
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var objFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objFechar.Tag = "##";
            // Closes the hosting form, not just this tab.
            objFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
