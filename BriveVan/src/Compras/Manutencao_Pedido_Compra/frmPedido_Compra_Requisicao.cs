/*
 * Lists, in a read-only grid, the purchase requisitions linked to one purchase order. Carregar
 * first reads the matching requisition IDs in one query, then loads each one through
 * clsRequisicao_Compra on the same connection. Each loaded requisition becomes one DataTable row,
 * and the unsupervised ones are counted for the notice label. The grid is bound only after the
 * connection has been closed. The Fechar button ends the dialog with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using Microsoft.Data.SqlClient;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers (frmPedido_Compra.cs, frmPedido_Compra.2.cs "Salvar e Fechar"): the purchase requisitions the
    /// order just saved serves. Carregar(order key, supervision required) lists the requisitions linked to the order (Requisition
    /// rows whose requ_buyo_fkey is the order, each loaded through clsRequisicao_Compra): number, emission, product, quantity,
    /// expected delivery, situation and whether it is supervised; it answers false when the order serves none (the caller then
    /// shows nothing). With supervision required (parameter ERP_REQU_SUPERV_OBRIGATORIO) the requisitions not supervised are
    /// counted in the dialog's notice.
    /// </summary>
    public class frmPedido_Compra_Requisicao : XtraForm
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Requisicoes = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Requisicoes" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Requisicoes = new DevExpress.XtraGrid.Views.Grid.GridView();
        private readonly LabelControl labelControl_Aviso = new LabelControl { Dock = DockStyle.Top, Name = "labelControl_Aviso", Padding = new Padding(6) };
        private readonly SimpleButton simpleButton_Fechar = new SimpleButton { Name = "simpleButton_Fechar", Text = "Fechar", Dock = DockStyle.Right, Width = 100 };
        private readonly PanelControl panelControl_Botoes = new PanelControl { Dock = DockStyle.Bottom, Height = 34, Name = "panelControl_Botoes" };

        public frmPedido_Compra_Requisicao()
        {
            Name = "frmPedido_Compra_Requisicao";
            Text = "Pedido de Compra - Requisições Atendidas";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(760, 380);

            // The view must be both the grid's MainView and a member of its ViewCollection to
            // display; Editable false keeps every cell read-only.
            gridView_Requisicoes.GridControl = gridControl_Requisicoes;
            gridView_Requisicoes.Name = "gridView_Requisicoes";
            gridView_Requisicoes.OptionsBehavior.Editable = false;
            gridControl_Requisicoes.MainView = gridView_Requisicoes;
            gridControl_Requisicoes.ViewCollection.Add(gridView_Requisicoes);

            panelControl_Botoes.Controls.Add(simpleButton_Fechar);
            // The Fill grid is added first, so it docks last and takes only the space left by the
            // bottom button panel and the top notice.
            Controls.Add(gridControl_Requisicoes);
            Controls.Add(labelControl_Aviso);
            Controls.Add(panelControl_Botoes);

            simpleButton_Fechar.Click += (s, e) =>
            {
                // Setting OK before Close lets ShowDialog return OK; closing from the title bar
                // returns Cancel instead.
                DialogResult = DialogResult.OK;
                Close();
            };
        }

        /// <summary>
        /// Lists the requisitions served by the order <paramref name="sBuyo_Pkey"/>; false when there are none.
        /// </summary>
        public bool Carregar(string sBuyo_Pkey, bool bSupervisao_Obrigatoria)
        {
            DataTable dtRequisicoes = new DataTable("Requisicoes");
            // The column order must match the value order in the Rows.Add call below;
            // PopulateColumns takes these names as the grid headers.
            dtRequisicoes.Columns.Add("Requisição", typeof(string));
            dtRequisicoes.Columns.Add("Emissão", typeof(DateTime));
            dtRequisicoes.Columns.Add("Produto", typeof(string));
            dtRequisicoes.Columns.Add("Quantidade", typeof(decimal));
            dtRequisicoes.Columns.Add("Entrega", typeof(DateTime));
            dtRequisicoes.Columns.Add("Situação", typeof(string));
            dtRequisicoes.Columns.Add("Supervisionada", typeof(bool));

            // Declared outside the try so that finally can close it even when opening or a query
            // fails.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // All IDs are read and the reader disposed before any requisition loads on the
                // same connection, because a SqlConnection by default allows just one open reader
                // at a time.
                List<int> lstIDs = new List<int>();
                SqlCommand objComando = objConexao.Abrir_Conexao().CreateCommand();
                objComando.CommandText = "SELECT requ_id FROM Requisition WHERE requ_buyo_fkey = @buyo ORDER BY requ_id";
                objComando.Parameters.AddWithValue("@buyo", sBuyo_Pkey ?? string.Empty);
                using (SqlDataReader objLeitor = objComando.ExecuteReader())
                {
                    while (objLeitor.Read()) lstIDs.Add(Convert.ToInt32(objLeitor[0]));
                }

                int iNao_Supervisionadas = 0;
                foreach (int iID in lstIDs)
                {
                    clsRequisicao_Compra objRequisicao = new clsRequisicao_Compra(Util.Sessao.Sessao_Atual, objConexao) { ID = iID };
                    // A requisition that fails to load is skipped: it is neither listed nor
                    // counted, so the grid can show fewer rows than there are IDs.
                    if (!objRequisicao.Carregar()) continue;

                    bool bSupervisionada = objRequisicao.Esta_Supervisionada();
                    if (!bSupervisionada) iNao_Supervisionadas++;

                    // A catalogue product with a non-blank code shows as trimmed code plus
                    // description, e.g. " 123 " and "Parafuso" give "123 - Parafuso"; otherwise
                    // the loose-product text Produto_Avulso is shown.
                    string sProduto = objRequisicao.Produto != null && !string.IsNullOrWhiteSpace(objRequisicao.Produto.Codigo)
                        ? objRequisicao.Produto.Codigo.Trim() + " - " + objRequisicao.Produto.Descricao
                        : objRequisicao.Produto_Avulso;
                    dtRequisicoes.Rows.Add(objRequisicao.Numero, objRequisicao.Emissao, sProduto, objRequisicao.Quantidade,
                        objRequisicao.Data_Entrega == DateTime.MinValue ? (object)DBNull.Value : objRequisicao.Data_Entrega,
                        objRequisicao.Situacao.ToString().Replace('_', ' '), bSupervisionada);
                }

                // With 3 rows, 1 of them unsupervised and supervision required, the notice counts
                // 1; without the requirement, or with none unsupervised, it reports the total of
                // 3.
                labelControl_Aviso.Text = bSupervisao_Obrigatoria && iNao_Supervisionadas > 0
                    ? string.Format("Supervisão obrigatória: {0} requisição(ões) deste pedido ainda sem supervisão.", iNao_Supervisionadas)
                    : string.Format("Requisições atendidas por este pedido: {0}.", dtRequisicoes.Rows.Count);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                // On error the grid stays unbound and the caller gets false, just as when the
                // order has no requisitions.
                return false;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // PopulateColumns rebuilds the grid columns from the DataTable schema.
            gridControl_Requisicoes.DataSource = dtRequisicoes;
            gridView_Requisicoes.PopulateColumns();
            return dtRequisicoes.Rows.Count > 0;
        }
    }
}
