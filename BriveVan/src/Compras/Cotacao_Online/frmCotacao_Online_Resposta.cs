// Written from its callers (IXTEREL's uscPainel_Orcamento_Cotacoes, "Responder"): the dialog in which the buyer types a
// supplier's answer to a quotation that runs offline; no part holds it. Carregar(quotation ID, supplier ID) reads the
// supplier's answer (clsCotacao_Online_Resposta.Carregar_Por_Fornecedor: payment terms, freight, contact, notes) and,
// for each item of the quotation, the supplier's answer to it (clsCotacao_Online_Itens_Resposta.Carregar_Por_Fornecedor),
// a new one with the item's code, unit and quantity where there is none yet. The grid takes price, ICMS, IPI, DA % and
// value, lead time, validity, the supplier's budget number and a note per item and shows each row's gross unit price
// and total (clsResposta_Item) and the answer's total. Saving stores the answer and every item answer in one transaction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Compras.Cotacao_Online
{
    public class frmCotacao_Online_Resposta : XtraForm
    {
        private readonly TextEdit textEdit_Fornecedor = new TextEdit { ReadOnly = true };
        private readonly TextEdit textEdit_Condicao_Pagamento = new TextEdit();
        private readonly TextEdit textEdit_Tipo_Frete = new TextEdit();
        private readonly TextEdit textEdit_Contato_Nome = new TextEdit();
        private readonly TextEdit textEdit_Contato_Telefone = new TextEdit();
        private readonly TextEdit textEdit_Contato_Email = new TextEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Height = 50 };
        private readonly TextEdit textEdit_Total = new TextEdit { ReadOnly = true };
        /// <summary>
        /// The grid is bound directly to myItens. That list object is only cleared and refilled,
        /// never replaced, so the binding stays valid. Because a List raises no change events, each
        /// change needs RefreshDataSource.
        /// </summary>
        private readonly GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Itens" };
        private readonly GridView gridView_Itens = new GridView();
        private readonly List<clsResposta_Item> myItens = new List<clsResposta_Item>();
        /// <summary>
        /// The quotation and supplier keys saved by Carregar are reused by Salvar to rebuild the
        /// answer's references.
        /// </summary>
        private string myCtonl_ID = string.Empty;
        private string myDist_Pkey = string.Empty;
        /// <summary>
        /// myResposta stays null until Carregar runs, and Salvar does nothing while it is null.
        /// </summary>
        private clsCotacao_Online_Resposta myResposta;

        /// <summary>The answer's total: the sum of the priced items' totals.</summary>
        public decimal Total => myItens.Sum(i => i.Total);

        public frmCotacao_Online_Resposta()
        {
            Text = "Resposta da Cotação";
            Name = "frmCotacao_Online_Resposta";
            Width = 1000;
            Height = 560;
            StartPosition = FormStartPosition.CenterParent;

            // Four columns hold two label/editor pairs per row.
            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 4, AutoSize = true };
            Adicionar_Campo(campos, "Fornecedor", textEdit_Fornecedor, 0);
            Adicionar_Campo(campos, "Total", textEdit_Total, 2);
            Adicionar_Campo(campos, "Condição de Pagamento", textEdit_Condicao_Pagamento, 0);
            Adicionar_Campo(campos, "Tipo de Frete", textEdit_Tipo_Frete, 2);
            Adicionar_Campo(campos, "Contato", textEdit_Contato_Nome, 0);
            Adicionar_Campo(campos, "Telefone", textEdit_Contato_Telefone, 2);
            Adicionar_Campo(campos, "E-mail", textEdit_Contato_Email, 0);
            Adicionar_Campo(campos, "Observações", memoEdit_Observacoes, 2);

            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            gridControl_Itens.DataSource = myItens;
            // Columns are generated from clsResposta_Item's public properties. The names listed
            // below must match those property names.
            gridView_Itens.PopulateColumns();
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.True });
            // Only the listed columns take input. Code, description, unit, quantity and the
            // computed values stay read-only.
            gridView_Itens.CALTARIX_Definir_Campos_Editaveis(false, new[] { "Unitario", "ICMS", "IPI", "DA_Perc", "DA_Valor", "Prazo_Dias", "Validade", "Numero_Orcamento", "Observacao" });
            // The Resposta column would show the underlying record object, so it is hidden. The
            // null check covers the case where no such column was generated.
            if (gridView_Itens.Columns["Resposta"] != null) gridView_Itens.Columns["Resposta"].Visible = false;
            // After each edit, the list is redrawn so computed columns update, and the total is
            // recalculated.
            gridView_Itens.CellValueChanged += (s, e) => { gridControl_Itens.RefreshDataSource(); Exibir_Total(); };

            // The fill-docked grid is added before the top-docked panel. The panel is laid out
            // first and takes the top, and the grid fills what remains.
            Controls.Add(gridControl_Itens);
            Controls.Add(campos);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, true);
        }

        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle, int iColuna)
        {
            // Column 0 opens a new row, and column 2 reuses the current one. A call for Fornecedor
            // at 0 makes row 0 and fills columns 0/1; Total at 2 then fills columns 2/3 of row 0.
            // The four pairs of calls give four rows.
            if (iColuna == 0) campos.RowCount++;
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, iColuna, campos.RowCount - 1);
            controle.Width = 300;
            campos.Controls.Add(controle, iColuna + 1, campos.RowCount - 1);
        }

        /// <summary>
        /// "C2" formats the total as currency in the current culture with two decimals.
        /// </summary>
        private void Exibir_Total() => textEdit_Total.Text = Total.ToString("C2");

        /// <summary>Reads the answer of supplier sDist_Pkey to quotation sCtonl_ID, one row per item of the quotation.</summary>
        public void Carregar(string sCtonl_ID, string sDist_Pkey)
        {
            myCtonl_ID = sCtonl_ID;
            myDist_Pkey = sDist_Pkey;
            // Clearing the list first means calling Carregar again replaces the rows instead of
            // adding duplicates.
            myItens.Clear();

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsCotacao_Online objCotacao = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao) { ID = sCtonl_ID };
                objCotacao.Carregar();
                clsFornecedor objFornecedor = new clsFornecedor(Util.Sessao.Sessao_Atual, objConexao) { ID = sDist_Pkey };
                objFornecedor.Carregar();

                myResposta = new clsCotacao_Online_Resposta(Util.Sessao.Sessao_Atual, objConexao) { Cotacao_Online = objCotacao, Fornecedor = objFornecedor };
                // The answer's header fields come from this load. Its return value is not checked,
                // so if no answer exists, the fields show whatever defaults the object holds.
                myResposta.Carregar_Por_Fornecedor();
                textEdit_Fornecedor.Text = objFornecedor.Razao_Social;
                textEdit_Condicao_Pagamento.Text = myResposta.Condicao_Pagamento;
                textEdit_Tipo_Frete.Text = myResposta.Tipo_Frete;
                textEdit_Contato_Nome.Text = myResposta.Contato_Nome;
                textEdit_Contato_Telefone.Text = myResposta.Contato_Telefone;
                textEdit_Contato_Email.Text = myResposta.Contato_Email;
                memoEdit_Observacoes.Text = myResposta.Observacoes;

                foreach (clsCotacao_Online_Item objItem in objCotacao.Itens)
                {
                    clsCotacao_Online_Itens_Resposta objResposta_Item = new clsCotacao_Online_Itens_Resposta(Util.Sessao.Sessao_Atual, objConexao) { Cotacao_Online_Item = objItem, Fornecedor = objFornecedor };
                    // When the supplier has no answer for an item yet, a new one is seeded from
                    // the quotation item. It gets the code, unit, quantity and lead time, while
                    // prices and taxes keep their defaults.
                    if (!objResposta_Item.Carregar_Por_Fornecedor())
                    {
                        objResposta_Item.Produto_Codigo = objItem.Produto_Codigo;
                        objResposta_Item.Produto_Unidade_Medida = objItem.Produto_Unidade_Medida;
                        objResposta_Item.Produto_Quantidade = objItem.Produto_Quantidade;
                        objResposta_Item.Produto_Prazo_Dias = objItem.Produto_Prazo_Dias;
                    }
                    // Each row keeps the record object in Resposta, and Salvar later writes the
                    // grid values back into that same object. The description comes from the
                    // quotation item, not from the answer.
                    myItens.Add(new clsResposta_Item
                    {
                        Resposta = objResposta_Item,
                        Codigo = objResposta_Item.Produto_Codigo,
                        Descricao = objItem.Produto_Descricao,
                        UN = objResposta_Item.Produto_Unidade_Medida,
                        Quantidade = objResposta_Item.Produto_Quantidade,
                        Unitario = objResposta_Item.Produto_Unitario,
                        ICMS = objResposta_Item.Produto_Icms,
                        IPI = objResposta_Item.Produto_IPI,
                        DA_Perc = objResposta_Item.Produto_DA_Perc,
                        DA_Valor = objResposta_Item.Produto_DA_Valor,
                        Prazo_Dias = objResposta_Item.Produto_Prazo_Dias,
                        Validade = objResposta_Item.Data_Validade,
                        Numero_Orcamento = objResposta_Item.Numero_Orcamento,
                        Observacao = objResposta_Item.Produto_Observacao,
                    });
                }
            }
            finally
            {
                objConexao.Fechar();
            }
            // The refresh and total run after the connection is closed, because the list was
            // filled in place and the grid is not notified.
            gridControl_Itens.RefreshDataSource();
            Exibir_Total();
        }

        private void Salvar()
        {
            if (myResposta == null) return;
            // CloseEditor and UpdateCurrentRow push a value still being typed into the list.
            // Without them, the last edited cell could be missing from what is saved.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Transacao_Begin();

                // A fresh answer object is built with the ID read at load time. The quotation and
                // supplier are referenced only by ID. Header texts are trimmed, but the notes keep
                // their spacing.
                clsCotacao_Online_Resposta objResposta = new clsCotacao_Online_Resposta(Util.Sessao.Sessao_Atual, objConexao)
                {
                    ID = myResposta.ID,
                    Cotacao_Online = new clsCotacao_Online(null) { ID = myCtonl_ID },
                    Fornecedor = new clsFornecedor() { ID = myDist_Pkey },
                    Condicao_Pagamento = textEdit_Condicao_Pagamento.Text.Trim(),
                    Tipo_Frete = textEdit_Tipo_Frete.Text.Trim(),
                    Contato_Nome = textEdit_Contato_Nome.Text.Trim(),
                    Contato_Telefone = textEdit_Contato_Telefone.Text.Trim(),
                    Contato_Email = textEdit_Contato_Email.Text.Trim(),
                    Observacoes = memoEdit_Observacoes.Text,
                };
                objResposta.Salvar();

                foreach (clsResposta_Item objItem in myItens)
                {
                    clsCotacao_Online_Itens_Resposta objResposta_Item = objItem.Resposta;
                    // The item records were loaded on a connection that is now closed. Pointing
                    // them at this connection makes them save inside the current transaction.
                    objResposta_Item.Conexao = objConexao;
                    objResposta_Item.Produto_Unitario = objItem.Unitario;
                    objResposta_Item.Produto_Icms = objItem.ICMS;
                    objResposta_Item.Produto_IPI = objItem.IPI;
                    objResposta_Item.Produto_DA_Perc = objItem.DA_Perc;
                    objResposta_Item.Produto_DA_Valor = objItem.DA_Valor;
                    objResposta_Item.Produto_Prazo_Dias = objItem.Prazo_Dias;
                    objResposta_Item.Data_Validade = objItem.Validade;
                    objResposta_Item.Numero_Orcamento = objItem.Numero_Orcamento;
                    objResposta_Item.Produto_Observacao = objItem.Observacao;
                    objResposta_Item.Salvar();
                }

                // The commit comes only after the answer and every item are saved, so any failure
                // leaves none of them written.
                objConexao.Transacao_Commit(false);
                Util.Trabalho.Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // A rollback is attempted only while the transaction is still open, and the busy
                // indicator is cleared before the error is handled.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}
