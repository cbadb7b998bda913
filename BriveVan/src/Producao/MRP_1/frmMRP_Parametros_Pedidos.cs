// Written from its caller (frmMRP_Novo.cs, "Adicionar" of the orders whose demand the MRP run ignores): the dialog that
// picks those sales orders. Each order is chosen with the suite's sales-order picker
// (CALTARIXFiltro_Pedido_Venda_Persistencia_Single), loaded through clsPedido_Venda and added to the list; on OK the
// caller takes the whole list (Pedidos_Selecionados) as the run's ignored orders.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.MRP_1
{
    /// <summary>
    /// Keeps a list of sales-order summaries bound to a grid and lets the user grow or shrink it.
    /// Adicionar reads the ID from the picker, loads the order on its own connection, appends one
    /// clsFiltro_Pedido row, refreshes the grid and clears the picker. Remover drops the focused
    /// row by its data-source index. The grid's DataSource is the same List instance that
    /// Pedidos_Selecionados exposes, and a List raises no change events, so every change must be
    /// followed by RefreshDataSource or the grid keeps showing the old rows.
    /// </summary>
    public class frmMRP_Parametros_Pedidos : XtraForm
    {
        private readonly CALTARIXFiltro_Pedido_Venda_Persistencia_Single caltarixFiltro_Pedido_Venda = new CALTARIXFiltro_Pedido_Venda_Persistencia_Single();
        private readonly SimpleButton simpleButton_Adicionar = new SimpleButton { Text = "Adicionar" };
        private readonly SimpleButton simpleButton_Remover = new SimpleButton { Text = "Remover" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Pedidos = new DevExpress.XtraGrid.GridControl();
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Pedidos = new DevExpress.XtraGrid.Views.Grid.GridView();

        /// <summary>
        /// The property returns a mutable list. The grid is bound to this same instance, so changes
        /// made to it from outside the form also need a RefreshDataSource before they show.
        /// </summary>
        public List<clsFiltro_Pedido> Pedidos_Selecionados { get; } = new List<clsFiltro_Pedido>();

        public frmMRP_Parametros_Pedidos()
        {
            Text = "MRP - Pedidos de Venda Ignorados";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(640, 400);
            Controls.Add(new LabelControl { Text = "Pedido de venda", Location = new Point(12, 12) });
            caltarixFiltro_Pedido_Venda.Location = new Point(12, 28);
            caltarixFiltro_Pedido_Venda.Width = 420;
            Controls.Add(caltarixFiltro_Pedido_Venda);
            simpleButton_Adicionar.Location = new Point(440, 28);
            simpleButton_Remover.Location = new Point(530, 28);
            Controls.Add(simpleButton_Adicionar);
            Controls.Add(simpleButton_Remover);
            gridControl_Pedidos.MainView = gridView_Pedidos;
            gridControl_Pedidos.ViewCollection.Add(gridView_Pedidos);
            gridView_Pedidos.GridControl = gridControl_Pedidos;
            gridView_Pedidos.OptionsBehavior.Editable = false;
            gridControl_Pedidos.Location = new Point(12, 60);
            gridControl_Pedidos.Size = new Size(616, 290);
            gridControl_Pedidos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl_Pedidos.DataSource = Pedidos_Selecionados;
            Controls.Add(gridControl_Pedidos);
            simpleButton_Adicionar.Click += (s, e) => Adicionar();
            simpleButton_Remover.Click += (s, e) =>
            {
                // FocusedRowHandle is negative when no data row is focused, for example when the
                // grid is empty, so the click does nothing.
                if (gridView_Pedidos.FocusedRowHandle < 0) return;
                // A row handle follows view order, which can differ from list order once the grid
                // is sorted. GetDataSourceRowIndex maps it back so that the matching list element
                // is removed.
                Pedidos_Selecionados.RemoveAt(gridView_Pedidos.GetDataSourceRowIndex(gridView_Pedidos.FocusedRowHandle));
                gridControl_Pedidos.RefreshDataSource();
            };
            // The OK action only sets DialogResult. It neither checks nor copies the list.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, () => { DialogResult = DialogResult.OK; }, true);
        }

        private void Adicionar()
        {
            string sPedido_ID = caltarixFiltro_Pedido_Venda.CALTARIX_Pedido_Venda_ID;
            // An empty picker, or an order whose ID is already listed, ends without a message.
            // Picking the same order twice still leaves one row.
            if (string.IsNullOrWhiteSpace(sPedido_ID) || Pedidos_Selecionados.Exists(p => p.ID == sPedido_ID)) return;
            try
            {
                CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsPedido_Venda objPedido = new clsPedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { Pkey = sPedido_ID };
                // When Carregar returns false nothing is added, but the connection close, grid
                // refresh and picker clear below still run. A null Cliente gives an empty client
                // name.
                if (objPedido.Carregar())
                    Pedidos_Selecionados.Add(new clsFiltro_Pedido { ID = objPedido.Pkey, Numero = objPedido.Numero, Emissao = objPedido.Emissao, Cliente = objPedido.Cliente?.Razao_Social ?? string.Empty });
                objConexao.Fechar();
                gridControl_Pedidos.RefreshDataSource();
                caltarixFiltro_Pedido_Venda.Limpar();
            }
            catch (Exception ex)
            {
                // If the exception comes before Add, the list stays as it was.
                Util.Erros.Processar_Erro(ex);
            }
        }
    }
}
