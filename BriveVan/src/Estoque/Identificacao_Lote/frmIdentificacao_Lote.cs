using System;
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Negocio_Lote = BriveVan.Negocios.Estoque.Identificacao_Lote;

namespace BriveVan.Estoque.Identificacao_Lote
{
    /// <summary>
    /// Lot identification of a document's stock movements (opened from the own-invoice screens, the stock card and the production schedules):
    /// the items of the invoice, stock-card record or schedule (Negocios Identificacao_Lote.Carregar) on the left, the lots of
    /// the focused item (uscIdentificacao_Lote_Lotes) beside them.
    /// </summary>
    public class frmIdentificacao_Lote : DevExpress.XtraEditors.XtraForm
    {
        private Negocio_Lote.Identificacao_Lote myIdentificacao_Lote = new Negocio_Lote.Identificacao_Lote();
        private GridControl gridControl_Itens = new GridControl { Dock = DockStyle.Left, Width = 420, Name = "gridControl_Itens" };
        private GridView gridView_Itens;
        private uscIdentificacao_Lote_Lotes myUscIdentificacao_Lote_Lotes = new uscIdentificacao_Lote_Lotes { Dock = DockStyle.Fill };

        /// <summary>True once a lot was added or removed while the form was open.</summary>
        public bool CALTARIX_Lotes_Alterados { get; private set; }

        public frmIdentificacao_Lote()
        {
            Text = "Identificação de Lotes";
            Width = 1100;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            gridView_Itens = new GridView(gridControl_Itens);
            gridControl_Itens.MainView = gridView_Itens;
            gridView_Itens.FocusedRowChanged += (s, e) => myUscIdentificacao_Lote_Lotes.Carregar(gridView_Itens.GetFocusedRow() as Negocio_Lote.Item);
            myUscIdentificacao_Lote_Lotes.CALTARIX_Lotes_Alterados += (s, e) => CALTARIX_Lotes_Alterados = true;
            Controls.Add(myUscIdentificacao_Lote_Lotes);
            Controls.Add(gridControl_Itens);
        }

        /// <summary>The items of an own invoice.</summary>
        public Exception Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            return Exibir(myIdentificacao_Lote.Carregar(objNota_Fiscal_Propria));
        }

        /// <summary>The item of a stock-card record.</summary>
        public Exception Carregar(BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            return Exibir(myIdentificacao_Lote.Carregar(objKardex));
        }

        /// <summary>The fabricated item (Pai) or the components (Filho) of a production schedule.</summary>
        public Exception Carregar(clsOrdem_Producao_Programacao objProgramacao, Negocio_Lote.Identificacao_Lote.PromTipo tipo)
        {
            return Exibir(myIdentificacao_Lote.Carregar(objProgramacao, tipo));
        }

        private Exception Exibir(Exception ex)
        {
            if (ex != null) return ex;
            myUscIdentificacao_Lote_Lotes.Identificacao_Lote = myIdentificacao_Lote;
            gridControl_Itens.DataSource = myIdentificacao_Lote.Itens;
            myUscIdentificacao_Lote_Lotes.Carregar(myIdentificacao_Lote.Itens.Count > 0 ? myIdentificacao_Lote.Itens[0] : null);
            return null;
        }
    }
}
