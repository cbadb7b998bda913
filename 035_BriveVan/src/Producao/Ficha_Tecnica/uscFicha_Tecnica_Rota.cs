// Written from its callers (uscFicha_Tecnica.cs, uscFicha_Tecnica.2.cs: the "Rota" tab of the structure screen): the
// manufacturing routes of the product shown. The caller sets Produto, then Carregar lists the product's routes through
// clsRota_Fabricacao.Pegar_Rotas_por_Produto (sp_clsRota_Fabricacao_Pegar_Rotas_por_Produto) and, for the focused
// route, its operations through clsRota_Fabricacao.Carregar (Itens: sequence, priority, operation, equipment,
// production and setup times, as the route detail's designer names the columns). Limpar empties both grids;
// Criar_Ribbon gives the tab the "Fechar" group its sibling tabs have. Routes are edited in the route screens.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Producao.Ficha_Tecnica
{
    public class uscFicha_Tecnica_Rota : XtraUserControl
    {
        private readonly SplitContainerControl splitContainerControl_Rotas = new SplitContainerControl { Dock = DockStyle.Fill, Horizontal = false };
        private readonly GridControl gridControl_Rotas = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Rotas = new GridView();
        private readonly GridControl gridControl_Rota_Itens = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Rota_Itens = new GridView();

        public clsProduto Produto { get; set; }

        public uscFicha_Tecnica_Rota()
        {
            foreach (var (objGrid, objView) in new[] { (gridControl_Rotas, gridView_Rotas), (gridControl_Rota_Itens, gridView_Rota_Itens) })
            {
                objGrid.MainView = objView;
                objGrid.ViewCollection.Add(objView);
                objView.GridControl = objGrid;
                objView.OptionsBehavior.Editable = false;
            }
            splitContainerControl_Rotas.Panel1.Controls.Add(gridControl_Rotas);
            splitContainerControl_Rotas.Panel2.Controls.Add(gridControl_Rota_Itens);
            Controls.Add(splitContainerControl_Rotas);
            gridView_Rotas.FocusedRowChanged += (s, e) => Carregar_Itens();
        }

        public void Limpar()
        {
            gridControl_Rotas.DataSource = null;
            gridControl_Rota_Itens.DataSource = null;
        }

        public void Carregar()
        {
            Limpar();
            if (Produto == null)
                return;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                DataTable dtRotas = new DataTable();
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
                objConexao.Fechar();
            }
            Carregar_Itens();
        }

        private void Carregar_Itens()
        {
            gridControl_Rota_Itens.DataSource = null;
            if (gridView_Rotas.FocusedRowHandle < 0)
                return;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsRota_Fabricacao objRota = new clsRota_Fabricacao(Util.Sessao.Sessao_Atual, objConexao) { ID = gridView_Rotas.GetFocusedRowCellValue("ID").ToString() };
                if (!objRota.Carregar())
                    return;
                DataTable dtItens = new DataTable();
                dtItens.Columns.Add("Sequencia", typeof(int));
                dtItens.Columns.Add("Sequencia_Prioridade", typeof(int));
                dtItens.Columns.Add("Operacao", typeof(string));
                dtItens.Columns.Add("Equipamento", typeof(string));
                dtItens.Columns.Add("Tempo_Producao", typeof(decimal));
                dtItens.Columns.Add("Tempo_Setup", typeof(decimal));
                foreach (clsRota_Fabricacao_Item objItem in objRota.Itens)
                    dtItens.Rows.Add(objItem.Sequencia, objItem.Sequencia_Prioridade, objItem.Operacao_Fabril?.Nome, objItem.Equipamento?.Nome, objItem.Tempo_Producao, objItem.Tempo_Setup);
                gridControl_Rota_Itens.DataSource = dtItens;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var objFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objFechar.Tag = "##";
            objFechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm.Close();
        }
    }
}
