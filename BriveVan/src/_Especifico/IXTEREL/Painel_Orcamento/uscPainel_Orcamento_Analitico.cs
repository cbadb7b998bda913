// Written from its callers (frmPainel_Orcamento): the budget panel's "Analítico" view, which its host docks, opens first
// and drives with Criar_Ribbon(page) and Carregar(); the panel stands in no part. Like its synthetic sibling
// (uscPainel_Orcamento_Sintetico, one row per budget from sp_IXTEREL_uscPainel_Orcamento_Sintetico_Atualizar_Grid), it
// lists the budgets item by item, read-only, from its own procedure sp_IXTEREL_uscPainel_Orcamento_Analitico_Atualizar_Grid
// (no parameters); its ribbon reloads the list and closes the host.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    public class uscPainel_Orcamento_Analitico : UserControl
    {
        private readonly GridControl gridControl_Principal = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Principal" };
        private readonly GridView gridView_Principal = new GridView();
        private bool myCarregado;

        public uscPainel_Orcamento_Analitico()
        {
            gridView_Principal.GridControl = gridControl_Principal;
            gridView_Principal.Name = "gridView_Principal";
            gridControl_Principal.MainView = gridView_Principal;
            gridControl_Principal.ViewCollection.Add(gridView_Principal);
            Controls.Add(gridControl_Principal);
        }

        /// <summary>The first call sets the grid up; each call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Principal.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Busca = true,
                });
                myCarregado = true;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            gridControl_Principal.CALTARIX_Trabalho_Iniciar();
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_IXTEREL_uscPainel_Orcamento_Analitico_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objProcedure);
                gridControl_Principal.DataSource = objProcedure.Retorno_DataSet.Tables[0];
                gridView_Principal.PopulateColumns();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                gridControl_Principal.CALTARIX_Trabalho_Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupoPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupoPrincipal.Tag = "##";
            objGrupoPrincipal.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Carregar();
            RibbonPageGroup objGrupoTela = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupoTela.Tag = "##";
            objGrupoTela.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => { ParentForm?.Close(); };
        }
    }
}
