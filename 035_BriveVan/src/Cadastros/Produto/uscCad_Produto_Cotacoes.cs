using System;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Cotacoes" section of the product register: the suppliers' quotations of the product (clsProduto_Cotacao); CALTARIX_Fornecedor_Preferencial_Mudou tells the form to reload the product when the preferred supplier changes.
    /// No stored procedure or business class of the program lists them for a product (the Objetos classes load one
    /// record by ID), so the grid stays empty.
    /// </summary>
    public class uscCad_Produto_Cotacoes : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        private clsProduto myProduto;
        private GridControl gridControl_Lista = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Lista" };
        private GridView gridView_Lista;

        /// <summary>The preferred supplier of the product changed: the form reloads the product.</summary>
        public event EventHandler CALTARIX_Fornecedor_Preferencial_Mudou;

        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        public uscCad_Produto_Cotacoes()
        {
            Dock = DockStyle.Fill;
            gridView_Lista = new GridView(gridControl_Lista);
            gridControl_Lista.MainView = gridView_Lista;
            Controls.Add(gridControl_Lista);
        }

        public void Carregar()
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
