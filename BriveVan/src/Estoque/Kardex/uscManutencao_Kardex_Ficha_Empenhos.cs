using System.Data;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Kardex
{
    /// <summary>
    /// Commitments of a product (the "Empenhos" tab of uscManutencao_Kardex_Ficha): the product's physical,
    /// committed and available balance in the chosen warehouse, read through clsEstoque.Pegar_Saldo.
    /// </summary>
    public class uscManutencao_Kardex_Ficha_Empenhos : DevExpress.XtraEditors.XtraUserControl
    {
        private GridControl gridControl_Empenhos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Empenhos" };
        private GridView gridView_Empenhos;

        /// <summary>The warehouse whose balance is read; none: every warehouse.</summary>
        public clsAlmoxarifado Almoxarifado { get; set; }

        /// <summary>The form that hosts the stock card.</summary>
        private Form myOwner;

        public uscManutencao_Kardex_Ficha_Empenhos(Form objOwner)
        {
            myOwner = objOwner;
            gridView_Empenhos = new GridView(gridControl_Empenhos);
            gridControl_Empenhos.MainView = gridView_Empenhos;
            Controls.Add(gridControl_Empenhos);
        }

        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, clsProduto objProduto)
        {
            clsEstoque objEstoque = new clsEstoque(Util.Sessao.Sessao_Atual, objConexao);
            if (Almoxarifado == null) objEstoque.Pegar_Saldo(objProduto);
            else objEstoque.Pegar_Saldo(Almoxarifado, objProduto);

            DataTable dtSaldo = new DataTable("Saldo");
            dtSaldo.Columns.Add("Saldo_Fisico", typeof(decimal));
            dtSaldo.Columns.Add("Saldo_Empenhado", typeof(decimal));
            dtSaldo.Columns.Add("Saldo_Disponivel", typeof(decimal));
            dtSaldo.Rows.Add(objEstoque.Saldo_Fisico, objEstoque.Saldo_Empenhado, objEstoque.Saldo_Disponivel);
            gridControl_Empenhos.DataSource = dtSaldo;
        }

        public void Limpar()
        {
            gridControl_Empenhos.DataSource = null;
        }
    }
}
