/*
 * Lists an inventory's count lines in a grid and, when allowed, writes a quantity edit or a line
 * deletion straight to the database through a clsInventario_Contagem_1 keyed by the row's
 * ivt1_pkey. Carregar must be called first, because it stores the inventory and the permission
 * flags that Atualizar and the grid handlers read. Each operation opens its own connection and
 * closes it in finally.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos.Inventario;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Manutencao_Inventario.Contagem
{
    /// <summary>
    /// Written from its callers (uscContagem_Detalhe_Itens, frmContagem_Lancamento): the lines counted for an inventory
    /// (clsInventario_Contagem_1.Carregar_Todos). Carregar(inventory, change, delete): with change allowed the counted
    /// quantity is edited in the grid (Atualizar_Quantidade), with delete allowed the focused line can be removed (Excluir);
    /// both off shows the lines read-only. Atualizar reloads them.
    /// </summary>
    public class uscContagem_Lancamento_Itens : XtraUserControl
    {
        /// <summary>
        /// Column that identifies a line when clsInventario_Contagem_1 is built from a grid row.
        /// </summary>
        private const string cntCampo_Chave = "ivt1_pkey";
        /// <summary>
        /// The only column that can enter edit mode, and the only one whose changes are saved.
        /// </summary>
        private const string cntCampo_Quantidade = "ivt1_coun_qty";

        private GridControl gridControl_Itens = new GridControl { Name = "gridControl_Itens", Dock = DockStyle.Fill };
        private GridView gridView_Itens;
        private SimpleButton simpleButton_Excluir = new SimpleButton { Name = "simpleButton_Excluir", Text = "Excluir lançamento", Dock = DockStyle.Right, Width = 140 };
        /// <summary>
        /// Hidden until Carregar is called with deletion allowed.
        /// </summary>
        private PanelControl panelControl_Botoes = new PanelControl { Name = "panelControl_Botoes", Dock = DockStyle.Bottom, Height = 36, Visible = false };
        private clsInventario myInventario;
        private bool myPermitir_Alteracao;

        public uscContagem_Lancamento_Itens()
        {
            gridView_Itens = new GridView(gridControl_Itens) { Name = "gridView_Itens" };
            gridControl_Itens.MainView = gridView_Itens;
            panelControl_Botoes.Controls.Add(simpleButton_Excluir);
            Controls.Add(gridControl_Itens);
            Controls.Add(panelControl_Botoes);
            simpleButton_Excluir.Click += (s, e) => Excluir();
            // Editing is cancelled unless changes are allowed and the focused column is the
            // quantity. A null FocusedColumn compares unequal, so it is cancelled too.
            gridView_Itens.ShowingEditor += (s, e) => e.Cancel = !myPermitir_Alteracao || gridView_Itens.FocusedColumn?.FieldName != cntCampo_Quantidade;
            // CellValueChanged runs after the grid has stored the new value. If the save fails,
            // the grid keeps the edited value until the next Atualizar.
            gridView_Itens.CellValueChanged += (s, e) => { if (e.Column?.FieldName == cntCampo_Quantidade) Alterar_Quantidade(e.RowHandle, e.Value); };
        }

        public void Carregar(clsInventario inventario, bool bPermitir_Alteracao, bool bPermitir_Exclusao)
        {
            myInventario = inventario;
            myPermitir_Alteracao = bPermitir_Alteracao;
            panelControl_Botoes.Visible = bPermitir_Exclusao;
            // The lines are read from the database each time Carregar is called.
            Atualizar();
        }

        public void Atualizar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                gridControl_Itens.DataSource = clsInventario_Contagem_1.Carregar_Todos(objConexao, myInventario).Tables[0];
                // PopulateColumns rebuilds the columns on every reload, so they always follow the
                // table that was returned.
                gridView_Itens.PopulateColumns();
                gridView_Itens.BestFitColumns();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private clsInventario_Contagem_1 Lancamento(int iRowHandle, ConexaoSqlClient objConexao)
        {
            // Only ID is set. A new object is built for each edit or delete from that row's key,
            // and Convert.ToString turns a DBNull key into an empty string.
            return new clsInventario_Contagem_1(Util.Sessao.Sessao_Atual, objConexao) { ID = Convert.ToString(gridView_Itens.GetRowCellValue(iRowHandle, cntCampo_Chave)) };
        }

        private void Alterar_Quantidade(int iRowHandle, object objValor)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A value that Convert.ToDecimal cannot parse throws here and is reported by the
                // catch.
                Lancamento(iRowHandle, objConexao).Atualizar_Quantidade(Convert.ToDecimal(objValor));
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Excluir()
        {
            // A negative handle means no data row is focused (for example an empty grid), and
            // nothing happens.
            if (gridView_Itens.FocusedRowHandle < 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do lançamento selecionado?") != DialogResult.Yes) return;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Lancamento(gridView_Itens.FocusedRowHandle, objConexao).Excluir();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
            // The reload runs after finally whether the delete succeeded or not, so the grid shows
            // what the database now holds.
            Atualizar();
        }
    }
}
