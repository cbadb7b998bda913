using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Body shared by the list sections of the product register (uscCad_Produto_Almoxarifados, _Mascaras, _Cotacoes,
    /// _Ficha_Tecnica): one grid over the product handed in by the form. Each record of these lists is saved by its own
    /// class, so Salvar and Validar have nothing to do with the product.
    /// </summary>
    public class uscCad_Produto_Lista : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        protected clsProduto myProduto;
        protected GridControl gridControl_Lista = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Lista" };
        protected GridView gridView_Lista;

        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        protected uscCad_Produto_Lista()
        {
            Dock = DockStyle.Fill;
            gridView_Lista = new GridView(gridControl_Lista);
            gridControl_Lista.MainView = gridView_Lista;
            Controls.Add(gridControl_Lista);
        }

        public virtual void Carregar()
        {
            gridControl_Lista.RefreshDataSource();
        }

        public void Limpar()
        {
            gridControl_Lista.DataSource = null;
        }

        /// <summary>
        /// Each record is saved by its own class: nothing to save with the product.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Nothing to check with the product.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
