// Written from its caller: frmRomaneio_Conferencia builds it for the loaded production list and calls Carregar again after
// every check, return and finalisation. The panel lists what is still to be checked: each allocation of the list
// (clsOrdem_Producao_Programacao.Pegar_Alocacoes, each reloaded on one connection, as the form's Finalizar does), with its
// allocated balance, what was already picked or checked (Pegar_Total_Picking_ou_Conferido) and the difference, shown while
// above zero. The checked panel beside it (uscRomaneio_Conferencia_Conferido) reads the same balances.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class uscRomaneio_Conferencia_Pendente : XtraUserControl
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Itens = new GridView();

        public uscRomaneio_Conferencia_Pendente() : this("Itens Pendentes de Conferência", "Pendente") { }

        /// <summary>The grid of a list's balances, titled and summed on sColuna_Total; the checked panel builds the same.</summary>
        internal uscRomaneio_Conferencia_Pendente(string sTitulo, string sColuna_Total)
        {
            Dock = DockStyle.Fill;
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            gridView_Itens.GridControl = gridControl_Itens;
            foreach (string[] objColuna in new[] { new[] { "Código", "Codigo" }, new[] { "Descrição", "Descricao" }, new[] { "Alocado", "Alocado" }, new[] { "Conferido", "Conferido" }, new[] { "Pendente", "Pendente" } })
            {
                GridColumn objGridColumn = new GridColumn { Caption = objColuna[0], FieldName = objColuna[1], Name = "gridColumn_" + objColuna[1], Visible = true, VisibleIndex = gridView_Itens.Columns.Count };
                if (objColuna[1] == sColuna_Total) objGridColumn.Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, sColuna_Total, "{0:N2}"));
                gridView_Itens.Columns.Add(objGridColumn);
            }
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
            });
            GroupControl groupControl_Itens = new GroupControl { Text = sTitulo, Dock = DockStyle.Fill };
            groupControl_Itens.Controls.Add(gridControl_Itens);
            Controls.Add(groupControl_Itens);
        }

        internal GridView Grade => gridView_Itens;

        public void Carregar(clsOrdem_Producao_Programacao objProgramacao)
        {
            Exibir(objProgramacao, "Pendente > 0");
        }

        /// <summary>Shows the list's balances that pass sFiltro (a DataView row filter).</summary>
        internal void Exibir(clsOrdem_Producao_Programacao objProgramacao, string sFiltro)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                gridControl_Itens.DataSource = new DataView(Saldos(objProgramacao, objConexao), sFiltro, "Codigo", DataViewRowState.CurrentRows);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>One row an allocation of the list: its product, allocated balance, checked total and what is left.</summary>
        private static DataTable Saldos(clsOrdem_Producao_Programacao objProgramacao, ConexaoSqlClient objConexao)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("prhy_id", typeof(string));
            dt.Columns.Add("Codigo", typeof(string));
            dt.Columns.Add("Descricao", typeof(string));
            dt.Columns.Add("Alocado", typeof(decimal));
            dt.Columns.Add("Conferido", typeof(decimal));
            dt.Columns.Add("Pendente", typeof(decimal), "Alocado - Conferido");

            objProgramacao.Conexao = objConexao;
            foreach (clsOrdem_Producao_Alocacao objItem in objProgramacao.Pegar_Alocacoes())
            {
                clsOrdem_Producao_Alocacao objAlocacao = new clsOrdem_Producao_Alocacao(Util.Sessao.Sessao_Atual, objConexao) { ID = objItem.ID };
                if (!objAlocacao.Carregar()) continue;
                dt.Rows.Add(objAlocacao.ID, objAlocacao.Produto.Codigo, objAlocacao.Produto.Descricao, objAlocacao.Saldo_Alocado, objAlocacao.Pegar_Total_Picking_ou_Conferido());
            }
            return dt;
        }
    }
}
