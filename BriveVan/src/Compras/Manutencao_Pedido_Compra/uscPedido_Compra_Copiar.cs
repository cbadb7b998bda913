/*
 * Lets the user pick a purchase order to copy from and choose which groups of data to copy. The
 * constructor puts a read-only grid filling the control and, docked below it, a flow panel holding
 * seven check boxes built by Opcao, all ticked at start. Carregar fills the grid from a stored
 * procedure, sending the supplier id only when a supplier is given, and rebuilds the columns from
 * the result. The caller then reads the Copiar_ properties for the ticks, and Registro_Selecionado
 * or Buoi_ID for the focused order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// Written from its callers: the panel of frmPedido_Compra_Copiar, from which uscPedido_Compra_Geral's "Copiar dados"
    /// copies the filling of another purchase order. Carregar lists the supplier's orders (the panel's own procedure,
    /// sp_uscPedido_Compra_Copiar_Atualizar_Grid, with @Fornecedor; all suppliers when none is chosen); the focused row
    /// is Registro_Selecionado and its buyo_id is Buoi_ID; one tick per group of data decides what is copied.
    /// </summary>
    public class uscPedido_Compra_Copiar : UserControl
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Pedidos = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, Name = "gridControl_Pedidos" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Pedidos = new DevExpress.XtraGrid.Views.Grid.GridView();
        private readonly FlowLayoutPanel panel_Opcoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 56, Name = "panel_Opcoes" };
        /// <summary>
        /// Each option is created by the static Opcao during field initialisation, so it already
        /// exists, ticked, when the constructor places it in panel_Opcoes.
        /// </summary>
        private readonly DevExpress.XtraEditors.CheckEdit checkEdit_Centro_Custo = Opcao("Centro de Custo");
        private readonly DevExpress.XtraEditors.CheckEdit checkEdit_Condicao_Pagto = Opcao("Condição de Pagamento");
        private readonly DevExpress.XtraEditors.CheckEdit checkEdit_Tipo_Movimento = Opcao("Tipo de Movimento");
        private readonly DevExpress.XtraEditors.CheckEdit checkEdit_Plano_Contas = Opcao("Plano de Contas");
        private readonly DevExpress.XtraEditors.CheckEdit checkEdit_Tipo_Frete = Opcao("Tipo de Frete");
        private readonly DevExpress.XtraEditors.CheckEdit checkEdit_Transportadora = Opcao("Transportadora");
        private readonly DevExpress.XtraEditors.CheckEdit checkEdit_Contato = Opcao("Contato");

        /// <summary>
        /// Each property reads its box live, so the caller gets the tick state at the moment it
        /// asks, not the state at load time.
        /// </summary>
        public bool Copiar_Centro_Custo => checkEdit_Centro_Custo.Checked;
        public bool Copiar_Condicao_Pagto => checkEdit_Condicao_Pagto.Checked;
        public bool Copiar_Tipo_Movimento => checkEdit_Tipo_Movimento.Checked;
        public bool Copiar_Plano_Contas => checkEdit_Plano_Contas.Checked;
        public bool Copiar_Tipo_Frete => checkEdit_Tipo_Frete.Checked;
        public bool Copiar_Transportadora => checkEdit_Transportadora.Checked;
        public bool Copiar_Contato => checkEdit_Contato.Checked;

        /// <summary>The focused order's row, null when none is focused.</summary>
        public DataRow Registro_Selecionado => gridView_Pedidos.FocusedRowHandle < 0 ? null : gridView_Pedidos.GetDataRow(gridView_Pedidos.FocusedRowHandle);
        /// <summary>
        /// Reads buyo_id from the row that Registro_Selecionado returns and converts it with
        /// Convert.ToInt32, so the value follows the grid's current focus.
        /// </summary>
        public int Buoi_ID => Convert.ToInt32(Registro_Selecionado["buyo_id"]);

        public uscPedido_Compra_Copiar()
        {
            gridView_Pedidos.GridControl = gridControl_Pedidos;
            gridView_Pedidos.Name = "gridView_Pedidos";
            gridView_Pedidos.OptionsBehavior.Editable = false;
            gridControl_Pedidos.MainView = gridView_Pedidos;
            gridControl_Pedidos.ViewCollection.Add(gridView_Pedidos);
            panel_Opcoes.Controls.AddRange(new Control[] { checkEdit_Centro_Custo, checkEdit_Condicao_Pagto, checkEdit_Tipo_Movimento, checkEdit_Plano_Contas, checkEdit_Tipo_Frete, checkEdit_Transportadora, checkEdit_Contato });
            // WinForms docks the last added control first, so the Bottom panel added after this
            // takes its 56 pixels and the Fill grid gets the rest.
            Controls.Add(gridControl_Pedidos);
            Controls.Add(panel_Opcoes);
            Name = "uscPedido_Compra_Copiar";
        }

        private static DevExpress.XtraEditors.CheckEdit Opcao(string sTexto)
        {
            return new DevExpress.XtraEditors.CheckEdit { Text = sTexto, Checked = true, Width = 170 };
        }

        public void Carregar(clsFornecedor objFornecedor)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscPedido_Compra_Copiar_Atualizar_Grid");
            // The parameter is added only when a supplier is given; a null supplier leaves it out
            // rather than sending DBNull.
            if (objFornecedor != null) objSP.Adicionar_Parametro("@Fornecedor", SqlDbType.VarChar, objFornecedor.ID, false);
            // The DataSet return type is requested explicitly, and the grid binds the first table
            // of that set.
            objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            gridControl_Pedidos.DataSource = objSP.Retorno_DataSet.Tables[0];
            // PopulateColumns rebuilds the columns from the result on every load and replaces
            // whatever columns the view had.
            gridView_Pedidos.PopulateColumns();
            objConexao.Fechar();
        }
    }
}
