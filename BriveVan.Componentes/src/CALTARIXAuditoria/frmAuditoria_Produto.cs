/*
 * Shows two read-only grids for one product's audit. Carregar sets the title from Produto, then
 * binds the first table of Grupos and of Alteracoes through Mostrar, which rebuilds the columns
 * from that table each time. The caller sets the three properties before calling Carregar.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Componentes.CALTARIXAuditoria
{
    /// <summary>
    /// Shown by CALTARIXAutoria_Produto.CALTARIX_Auditar after a product is saved: the audit groups that the changed
    /// fields touch (Grupos, from sp_CALTARIXAutoria_Produto_Auditar) above the fields changed (Alteracoes: Campo, Antes, Depois).
    /// </summary>
    public class frmAuditoria_Produto : XtraForm
    {
        private readonly GridControl gridControl_Grupos = new GridControl { Dock = DockStyle.Top, Height = 160, Name = "gridControl_Grupos" };
        private readonly GridControl gridControl_Alteracoes = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Alteracoes" };

        public DataSet Alteracoes { get; set; }
        public DataSet Grupos { get; set; }
        public BriveVan.Objetos.clsProduto Produto { get; set; }

        public frmAuditoria_Produto()
        {
            gridControl_Grupos.MainView = new GridView(gridControl_Grupos) { Name = "gridView_Grupos" };
            gridControl_Alteracoes.MainView = new GridView(gridControl_Alteracoes) { Name = "gridView_Alteracoes" };
            // The Fill grid is added before the Top grid, so the Top grid is docked first and the
            // Fill grid takes the space left below it.
            Controls.Add(gridControl_Alteracoes);
            Controls.Add(gridControl_Grupos);
            Size = new System.Drawing.Size(720, 520);
            StartPosition = FormStartPosition.CenterParent;
            ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, true);
        }

        public void Carregar()
        {
            // With no Produto, the title stays generic.
            Text = Produto == null ? "Auditoria" : $"Auditoria - {Produto.Codigo} {Produto.Descricao}";
            Mostrar(gridControl_Grupos, Grupos);
            Mostrar(gridControl_Alteracoes, Alteracoes);
        }

        private static void Mostrar(GridControl objGrid, DataSet ds)
        {
            var objView = (GridView)objGrid.MainView;
            // Clearing first lets PopulateColumns build columns only from the new table, with none
            // left over from an earlier call.
            objView.Columns.Clear();
            // A null DataSet or one with no tables leaves the grid empty.
            objGrid.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
            objView.PopulateColumns();
            objView.OptionsBehavior.Editable = false;
        }
    }
}
