/*
 * Loads a product's cost-log rows once, when the form's Load event fires. It shows them in a
 * non-editable grid whose columns come from the query result.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Written from its callers (uscFicha_Tecnica_Estrutura.cs, uscFicha_Tecnica_Estrutura_Itens.cs): the replacement-cost
    /// log that the bill-of-materials screens open for a product (Prod_Pkey). It lists the product's rows of
    /// Produto_Custo_Log (the cost log Util_Codigo_Iteligente reads by prclg_prod_fkey and prclg_data), newest first,
    /// read-only; laid out as the price log frmCadastro_Produto_Log_Preco.
    /// </summary>
    public class frmCadastro_Produto_Log_Custo : DevExpress.XtraEditors.XtraForm
    {
        public string Prod_Pkey { get; set; } = string.Empty;

        public frmCadastro_Produto_Log_Custo()
        {
            InitializeComponent();
            // Prod_Pkey must be set before the form is shown, because the query runs once on Load
            // and changing the key afterwards does not refresh the grid.
            this.Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            SqlCommand objComando = objConexao.Abrir_Conexao().CreateCommand();
            objComando.CommandText = "SELECT * FROM Produto_Custo_Log WHERE prclg_prod_fkey = @prod ORDER BY prclg_data DESC";
            objComando.Parameters.AddWithValue("@prod", Prod_Pkey);
            DataTable dtLog = new DataTable();
            // The connection is already open, so Fill leaves it open, and Fechar closes it after
            // the grid is bound.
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
            this.Name = "frmCadastro_Produto_Log_Custo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Produto - Log de Custo de Reposição";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl_Log;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log;
    }
}
