/*
 * Shows one product's price-change history for one price list in a read-only grid. The caller sets
 * Prod_Pkey and Lista before showing the form. Load then runs Carregar, which queries
 * Produto_Preco_Log with both as parameters and binds the result to the grid.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Written from its caller: the price log that uscLista_Preco_Detalhe_Produtos opens for the focused product of a
    /// price list (Prod_Pkey, Lista). It lists the product's rows of Produto_Preco_Log (the table the price updates
    /// write: date, user, price, list, source, build, notes) for that list, newest first, read-only.
    /// </summary>
    public class frmCadastro_Produto_Log_Preco : DevExpress.XtraEditors.XtraForm
    {
        public string Prod_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// Sent to the query as it is, so if the caller leaves it unset the query filters on
        /// int.MinValue.
        /// </summary>
        public int Lista { get; set; } = int.MinValue;

        public frmCadastro_Produto_Log_Preco()
        {
            InitializeComponent();
            // The query waits for Load because the caller assigns Prod_Pkey and Lista after the
            // constructor returns.
            this.Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            SqlCommand objComando = objConexao.Abrir_Conexao().CreateCommand();
            objComando.CommandText = "SELECT prplg_data AS Data, prplg_cuse_fkey AS Usuario, prplg_preco AS Preco, prplg_fonte AS Fonte, " +
                                     "prplg_build AS Build, prplg_observacoes AS Observacoes FROM Produto_Preco_Log " +
                                     "WHERE prplg_prod_fkey = @prod AND prplg_lista = @lista ORDER BY prplg_data DESC";
            objComando.Parameters.AddWithValue("@prod", Prod_Pkey);
            objComando.Parameters.AddWithValue("@lista", Lista);
            DataTable dtLog = new DataTable();
            // Fill leaves an already open connection open, so Fechar is called after binding. The
            // grid's column names come from the SELECT aliases.
            new SqlDataAdapter(objComando).Fill(dtLog);
            gridControl_Log.DataSource = dtLog;
            objConexao.Fechar();
        }

        private void InitializeComponent()
        {
            this.gridControl_Log = new DevExpress.XtraGrid.GridControl();
            this.gridView_Log = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.SuspendLayout();
            this.gridControl_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Log.MainView = this.gridView_Log;
            this.gridControl_Log.Name = "gridControl_Log";
            this.gridControl_Log.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Log });
            this.gridView_Log.GridControl = this.gridControl_Log;
            this.gridView_Log.Name = "gridView_Log";
            this.gridView_Log.OptionsBehavior.Editable = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.gridControl_Log);
            this.Name = "frmCadastro_Produto_Log_Preco";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Produto - Log de Preços";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl_Log;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log;
    }
}
