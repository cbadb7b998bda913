// Written from its caller (uscLivro_Fiscal_Entrada, which docks it in its "Info" tab and calls Carregar with the
// loaded entry book record, Livro_Fiscal_Entrada, before the connection is closed): the record's notes (Observacoes), written back into the record as they are typed.
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada;

namespace BriveVan.Fiscal.Livro_Fiscal_Entrada
{
    public class uscLivro_Fiscal_Entrada_Info : XtraUserControl
    {
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Dock = DockStyle.Fill };
        private BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada myLivro;

        public uscLivro_Fiscal_Entrada_Info()
        {
            GroupControl objGrupo = new GroupControl { Text = "Observações", Dock = DockStyle.Fill };
            objGrupo.Controls.Add(memoEdit_Observacoes);
            this.Controls.Add(objGrupo);
            memoEdit_Observacoes.EditValueChanged += (s, e) => { if (myLivro != null) myLivro.Observacoes = memoEdit_Observacoes.Text; };
        }

        public void Carregar(BriveVan.Negocios.Fiscal.Livro_Fiscal_Entrada.Livro_Fiscal_Entrada objLivro)
        {
            myLivro = null;
            memoEdit_Observacoes.Text = objLivro.Observacoes;
            myLivro = objLivro;
        }
    }
}
