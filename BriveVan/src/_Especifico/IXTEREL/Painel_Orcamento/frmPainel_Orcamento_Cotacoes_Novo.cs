// Written from its callers (uscPainel_Orcamento_Cotacoes, "Gerar Cotações"): the dialog that generates a purchase
// quotation for a sales budget; no part holds it. Carregar(budget ID) lists the budget's items through Negocios'
// Orcamento_Itens (int.MinValue: no budget, nothing to list), all ticked. Confirming, with the suppliers to invite, creates
// in one transaction an online quotation of the budget's branch (clsCotacao_Online, objective naming the budget), one
// item per ticked budget item (clsCotacao_Online_Item: product, code, description, unit, quantity, lead time) and one
// participant per supplier (clsCotacao_Online_Participantes), and ties it to the budget through the dialog's own
// procedure sp_IXTEREL_frmPainel_Orcamento_Cotacoes_Novo_Vincular (@ctonl_id, @sebu_id), the link by which the panel's
// list (sp_IXTEREL_uscPainel_Orcamento_Cotacoes_Atualizar_Grid, @sebu_id) shows it. The caller reloads its list.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;

namespace BriveVan._Especifico.IXTEREL.Painel_Orcamento
{
    /// <summary>
    /// Built in code with no designer file. The tickable items grid fills the form under the
    /// supplier filter, and the form's Processar button runs Gerar, which closes the dialog with
    /// DialogResult.OK only after a committed save.
    /// </summary>
    public class frmPainel_Orcamento_Cotacoes_Novo : XtraForm
    {
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
        private readonly GridView gridView_Itens = new GridView();
        private readonly CALTARIXFiltro_Fornecedor_Persistencia_Multi caltarixFiltro_Fornecedores = new CALTARIXFiltro_Fornecedor_Persistencia_Multi { Dock = DockStyle.Top, Name = "caltarixFiltro_Fornecedores" };
        /// <summary>
        /// Budget loaded by the last Carregar call, or null when none was found. Gerar refuses to
        /// run while it is null.
        /// </summary>
        private clsOrcamento myOrcamento;
        /// <summary>
        /// Holds the items in the same order as the grid's data source, so a data source row index
        /// taken from the grid indexes this list directly.
        /// </summary>
        private List<Orcamento_Item> myItens = new List<Orcamento_Item>();

        public frmPainel_Orcamento_Cotacoes_Novo()
        {
            Text = "Gerar Cotações";
            Name = "frmPainel_Orcamento_Cotacoes_Novo";
            Width = 800;
            Height = 460;
            StartPosition = FormStartPosition.CenterParent;
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            // The selection checkbox column is how items are ticked. Editavel false keeps the
            // shown values exactly as they were loaded from the budget.
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False, Exibir_Checkbox_Selecao = true });
            gridView_Itens.OptionsSelection.MultiSelect = true;
            // The Fill grid is added before the Top filter because WinForms docks controls later
            // in the collection first. In the other order the grid would take the whole client
            // area and run under the filter.
            Controls.Add(gridControl_Itens);
            Controls.Add(caltarixFiltro_Fornecedores);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Gerar, false);
        }

        /// <summary>Lists the items of budget iSebu_ID, all ticked; int.MinValue lists none.</summary>
        public void Carregar(int iSebu_ID)
        {
            // Both fields are reset before loading. An unknown budget, where objOrcamento.Carregar
            // returns false, then ends with an empty grid and a null budget rather than the
            // previous budget's items.
            myOrcamento = null;
            myItens = new List<Orcamento_Item>();
            if (iSebu_ID != int.MinValue)
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                try
                {
                    clsOrcamento objOrcamento = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao) { ID = iSebu_ID };
                    if (objOrcamento.Carregar())
                    {
                        Orcamento_Itens objItens = new Orcamento_Itens(Util.Sessao.Sessao_Atual, objConexao);
                        // Item loading reports failure as a returned exception instead of throwing
                        // it, so it is rethrown here. The finally still closes the connection, and
                        // neither field is set.
                        Exception ex = objItens.Carregar(objOrcamento);
                        if (ex != null) throw ex;
                        myOrcamento = objOrcamento;
                        myItens = objItens.Itens;
                    }
                }
                finally
                {
                    objConexao.Fechar();
                }
            }
            // The anonymous projection keeps myItens' order and fixes the six properties that
            // PopulateColumns turns into columns. Observations and the product key stay out of the
            // grid, but Gerar still reads them from myItens.
            gridControl_Itens.DataSource = myItens.Select(i => new { i.GridCol_ID, i.GridCol_Codigo, i.GridCol_Descricao, i.GridCol_UN, i.GridCol_Quantidade, i.GridCol_Prazo_Entrega_Dias }).ToList();
            gridView_Itens.PopulateColumns();
            // Selecting every row ticks all items by default, so confirming right away quotes the
            // whole budget.
            gridView_Itens.SelectAll();
        }

        private void Gerar()
        {
            // GetSelectedRows returns row handles, and the negative handles of group rows are
            // dropped. GetDataSourceRowIndex maps each handle back to its position in myItens,
            // even after the user sorts or filters the grid.
            List<Orcamento_Item> lstItens = gridView_Itens.GetSelectedRows().Where(h => h >= 0).Select(h => myItens[gridView_Itens.GetDataSourceRowIndex(h)]).ToList();
            if (myOrcamento == null || lstItens.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione os itens do orçamento para os quais a cotação será gerada.");
                return;
            }
            if (caltarixFiltro_Fornecedores.CALTARIX_Fornecedores.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe os fornecedores que participarão da cotação.");
                return;
            }

            // Declared outside the try so the catch and finally can reach it. It stays null if the
            // failure happens before the connection is created.
            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // Everything from the quotation header to the budget link runs in this one
                // transaction, so a failure at any step leaves none of them saved.
                objConexao.Transacao_Begin();

                clsCotacao_Online objCotacao = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Objetivo = "Cotação do orçamento " + myOrcamento.Numero,
                    Filial = myOrcamento.Filial,
                };
                // The header is saved first because every item, every participant and the link
                // procedure below refer to it.
                objCotacao.Salvar();

                foreach (Orcamento_Item objItem in lstItens)
                {
                    // A product reference is attached only when the budget item has a product key.
                    // Otherwise the quotation item carries only the copied code, description,
                    // unit, quantity, lead time and observations.
                    new clsCotacao_Online_Item(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        Cotacao_Online = objCotacao,
                        Produto = !string.IsNullOrWhiteSpace(objItem.GridCol_Prod_Pkey) ? new clsProduto() { Pkey = objItem.GridCol_Prod_Pkey } : null,
                        Produto_Codigo = objItem.GridCol_Codigo,
                        Produto_Descricao = objItem.GridCol_Descricao,
                        Produto_Unidade_Medida = objItem.GridCol_UN,
                        Produto_Quantidade = objItem.GridCol_Quantidade,
                        Produto_Prazo_Dias = objItem.GridCol_Prazo_Entrega_Dias,
                        Produto_Observacao = objItem.GridCol_Observacoes,
                    }.Salvar();
                }

                // Each entry of the supplier filter becomes one participant, and its string is
                // used as the supplier ID.
                foreach (string sFornecedor in caltarixFiltro_Fornecedores.CALTARIX_Fornecedores)
                    new clsCotacao_Online_Participantes(Util.Sessao.Sessao_Atual, objConexao) { Cotacao_Online = objCotacao, Fornecedor = new clsFornecedor() { ID = sFornecedor } }.Inserir();

                Stored_Procedure objSP = new Stored_Procedure("sp_IXTEREL_frmPainel_Orcamento_Cotacoes_Novo_Vincular");
                objSP.Adicionar_Parametro("@ctonl_id", SqlDbType.Int, objCotacao.ID, false);
                objSP.Adicionar_Parametro("@sebu_id", SqlDbType.Int, myOrcamento.ID, false);
                objConexao.Executar_Stored_Procedure(objSP);

                // The commit comes before DialogResult is set, so the caller sees OK only when the
                // whole quotation exists.
                objConexao.Transacao_Commit(false);
                Util.Trabalho.Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Em_Transacao is checked because the failure may come before Transacao_Begin took
                // effect. After the rollback the dialog stays open with the user's ticks and
                // suppliers, ready for another try.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Closed only when open, since the connection may never have been created or
                // opened.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
