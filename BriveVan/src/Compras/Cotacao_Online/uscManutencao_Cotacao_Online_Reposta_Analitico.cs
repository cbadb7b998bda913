using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Compras.Cotacao_Online
{
    /// <summary>
    /// Written from its callers: frmManutencao_Cotacao_Online's "Retornos - Analítico" view, which calls
    /// Criar_Ribbon(page) and Carregar() each time it is selected. It lists the suppliers' answers item by item (one row
    /// per answered item of each quotation, keyed like the synthetic list by ctonl_id) from the panel's own procedure
    /// sp_uscManutencao_Cotacao_Online_Reposta_Analitico_Atualizar_Grid (no parameters). Its ribbon reloads the list and
    /// opens the focused row's quotation in frmCotacao_Online, as the synthetic list's "Detalhes" does.
    /// </summary>
    public class uscManutencao_Cotacao_Online_Reposta_Analitico : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly GridControl gridControl_Analitico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Analitico" };
        private readonly GridView gridView_Analitico = new GridView();
        private bool myCarregado;

        public uscManutencao_Cotacao_Online_Reposta_Analitico()
        {
            gridView_Analitico.GridControl = gridControl_Analitico;
            gridView_Analitico.Name = "gridView_Analitico";
            gridControl_Analitico.MainView = gridView_Analitico;
            gridControl_Analitico.ViewCollection.Add(gridView_Analitico);
            Controls.Add(gridControl_Analitico);
            Name = "uscManutencao_Cotacao_Online_Reposta_Analitico";
            gridView_Analitico.DoubleClick += (s, e) => Detalhes();
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => Detalhes();
            objGrupo.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Carregar();
        }

        /// <summary>The first call sets the grid up; each call reloads the list.</summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                gridView_Analitico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
                {
                    Editavel = DevExpress.Utils.DefaultBoolean.False,
                    Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                    Exibir_Painel_Busca = true,
                });
                myCarregado = true;
            }

            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Cotacao_Online_Reposta_Analitico_Atualizar_Grid");
                objConexao.Carregar_Stored_Procedure(objSP);
                gridControl_Analitico.DataSource = objSP.Retorno_DataSet.Tables[0];
                gridView_Analitico.PopulateColumns();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        private void Detalhes()
        {
            if (gridView_Analitico.FocusedRowHandle < 0) return;

            Util.Trabalho.Iniciar(true);
            frmCotacao_Online objform = new frmCotacao_Online();
            objform.ID = gridView_Analitico.GetFocusedRowCellValue("ctonl_id").ToString();
            objform.Carregar();
            Util.Trabalho.Descansar();
            if (objform.ShowDialog() == DialogResult.OK)
                Carregar();
        }
    }
}
