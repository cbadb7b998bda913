/*
 * Hosts a product's balance summary. The constructor adjusts the screen, and Carregar builds a
 * uscResumo docked to fill the form, adds it to the form, then passes it the product.
 */
using CALTARIX.Winforms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Estoque.Resumo_Saldos {
    public partial class frmResumo_Saldos : DevExpress.XtraEditors.XtraForm {

        #region Construtores

        public frmResumo_Saldos() {
            InitializeComponent();
            Inicializar_Componentes();
        }
        private void Inicializar_Componentes() {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
        }
        /// <summary>
        /// Each call adds another uscResumo to the form and removes none.
        /// </summary>
        public void Carregar(clsProduto objProduto) {
            uscResumo tmp = new uscResumo();
            tmp.Dock = DockStyle.Fill;
            this.Controls.Add(tmp);
            tmp.Carregar(objProduto);
        }

        #endregion

    }
}
