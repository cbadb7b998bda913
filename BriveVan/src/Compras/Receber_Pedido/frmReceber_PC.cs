/*
 * Lets the user receive a supplier's purchase orders in two steps on one form. Carregar fills
 * dtPedidos with the supplier's orders that still have pending or partly delivered items, and the
 * user ticks rows in the grid. The first Proximo call turns the ticked rows into a quoted key list
 * for uscReceber_PC_02, then swaps the grid for that control. The second call has the control
 * finish its step and copies its result before closing with OK. Whether the item control is
 * visible is the only state that tells which step is active.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BriveVan.Negocios.Compras.Pedido_Compra;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Compras.Receber_Pedido
{
    /// <summary>
    /// Receiving of a supplier's purchase orders (the entry of documents and the connector open it). Step 1: the
    /// supplier's orders with items still pending (Negocios Manutencao_Pedidos_Compra_Sintetico, filtered by the
    /// supplier and pending items); the user ticks the orders. Step 2 (uscReceber_PC_02): their items, where the
    /// received quantities are typed. OK hands on CALTARIX_Registros_Selecionados (buoi_pkey, Quantidade_Recebida).
    /// </summary>
    public class frmReceber_PC : DevExpress.XtraEditors.XtraForm
    {
        private GridControl gridControl_Pedidos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Pedidos" };
        private GridView gridView_Pedidos;
        /// <summary>
        /// Starts hidden; Proximo reads its Visible flag to tell step 1 from step 2.
        /// </summary>
        private uscReceber_PC_02 myUscReceber_PC_02 = new uscReceber_PC_02 { Dock = DockStyle.Fill, Visible = false };
        private DevExpress.XtraEditors.SimpleButton simpleButton_Proximo = new DevExpress.XtraEditors.SimpleButton { Text = "Próximo", Dock = DockStyle.Right, Width = 100 };
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton { Text = "Cancelar", Dock = DockStyle.Right, Width = 100 };
        /// <summary>
        /// One row per order; the column order set in the constructor must match the value order in
        /// Carregar's Rows.Add.
        /// </summary>
        private DataTable dtPedidos = new DataTable("Pedidos");

        /// <summary>The items received (buoi_pkey, Quantidade_Recebida), after OK.</summary>
        public DataTable CALTARIX_Registros_Selecionados { get; private set; }

        public frmReceber_PC()
        {
            Text = "Receber Pedidos de Compra";
            Width = 1000;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            // Selecionado is the tick box the user sets; buyo_pkey holds the order key that
            // Proximo quotes for step 2.
            dtPedidos.Columns.Add("Selecionado", typeof(bool));
            dtPedidos.Columns.Add("buyo_pkey", typeof(string));
            dtPedidos.Columns.Add("Pedido", typeof(string));
            dtPedidos.Columns.Add("Emissao", typeof(DateTime));
            dtPedidos.Columns.Add("Total", typeof(decimal));
            dtPedidos.Columns.Add("Perc_Recebido", typeof(decimal));
            gridView_Pedidos = new GridView(gridControl_Pedidos);
            gridControl_Pedidos.MainView = gridView_Pedidos;
            gridControl_Pedidos.DataSource = dtPedidos;

            var objBotoes = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            objBotoes.Controls.Add(simpleButton_Proximo);
            objBotoes.Controls.Add(simpleButton_Cancelar);
            // Grid and item control both fill the same area, and only one of them is visible at a
            // time.
            Controls.Add(gridControl_Pedidos);
            Controls.Add(myUscReceber_PC_02);
            Controls.Add(objBotoes);

            // Cancelling at either step leaves CALTARIX_Registros_Selecionados unset.
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            simpleButton_Proximo.Click += (s, e) => Proximo();
        }

        /// <summary>Lists the supplier's purchase orders with items still pending.</summary>
        public void Carregar(clsFornecedor objFornecedor)
        {
            // Clearing first makes a repeated call replace the list rather than append to it.
            dtPedidos.Rows.Clear();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                Manutencao_Pedidos_Compra_Sintetico objPedidos = new Manutencao_Pedidos_Compra_Sintetico(Util.Sessao.Sessao_Atual, objConexao);
                // Quotes are doubled so the ID fits an SQL IN list; an ID O'B becomes 'O''B'.
                objPedidos.Filtros.Fornecedores_SQL_IN = "'" + objFornecedor.ID.Replace("'", "''") + "'";
                objPedidos.Filtros.Apenas_Itens_Pendentes_ou_Entregues_Parcialmente = true;
                // Failure comes back as a returned exception, so the grid stays empty after the
                // clear, and finally still closes the connection.
                Exception ex = objPedidos.Atualizar_Grid(CancellationToken.None);
                if (ex != null)
                {
                    Util.Erros.Processar_Erro(ex);
                    return;
                }
                // Every order starts unticked.
                foreach (Manutencao_Pedidos_Compra_Sintetico_GridCol objPedido in objPedidos.Itens)
                    dtPedidos.Rows.Add(false, objPedido.GridCol_Pkey_Pedido, objPedido.GridCol_Numero_Pedido, objPedido.GridCol_Emissao, objPedido.GridCol_Total, objPedido.GridCol_Perc_Recebido_Qtde);
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        /// <summary>
        /// Step 1 -> 2: the ticked orders' items; step 2 -> OK: the received items.
        /// </summary>
        private void Proximo()
        {
            if (!myUscReceber_PC_02.Visible)
            {
                // Only rows whose Selecionado holds true count, so DBNull or false rows are
                // skipped; keys 10 and 12 become '10' and '12', joined below as '10','12'.
                string[] lstPedidos = dtPedidos.Rows.Cast<DataRow>().Where(r => r["Selecionado"] is bool b && b).Select(r => "'" + r["buyo_pkey"].ToString().Replace("'", "''") + "'").ToArray();
                if (lstPedidos.Length == 0)
                {
                    Util.Mensagem.Exibir_Aviso("Selecione ao menos um pedido.");
                    return;
                }
                // Items are loaded before the control is shown, so step 2 opens already filled.
                myUscReceber_PC_02.Carregar(string.Join(",", lstPedidos), null);
                gridControl_Pedidos.Visible = false;
                myUscReceber_PC_02.Visible = true;
                simpleButton_Proximo.Text = "Concluir";
                return;
            }
            // On failure the form stays on step 2, so the user can correct the quantities and
            // click again.
            Exception ex = myUscReceber_PC_02.Proximo();
            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
                return;
            }
            // The result is copied only after the control reports success.
            CALTARIX_Registros_Selecionados = myUscReceber_PC_02.CALTARIX_Registros_Selecionados;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
