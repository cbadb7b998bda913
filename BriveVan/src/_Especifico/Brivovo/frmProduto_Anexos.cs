/*
 * Shows one product's attachments in a centered window filled by a uscProduto_Anexos control. The
 * constructor applies the window's button and icon setup and docks the control. A caller then
 * passes the product to Carregar, which opens a connection from the logon connection string, hands
 * it with the product to the control and closes it.
 */
using CALTARIX;
using CALTARIX.Bancario.CNAB;
using CALTARIX.IO;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
namespace BriveVan._Especifico.Brivovo
{
    /// <summary>
    /// Window showing the attachments of one product through a uscProduto_Anexos that fills the
    /// client area.
    /// </summary>
    public class frmProduto_Anexos : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        uscProduto_Anexos myAnexos = new uscProduto_Anexos();

        public frmProduto_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Anexo_1);

            // The control is added after InitializeComponent, so the Fill dock makes it take the
            // whole 900 by 528 client area.
            myAnexos.Dock = DockStyle.Fill;
            this.Controls.Add(myAnexos);

        }

        /// <summary>
        /// Call after construction. The connection handed to myAnexos is closed as soon as its
        /// Carregar returns, so the control must not keep using it afterwards.
        /// </summary>
        public void Carregar(clsProduto objProduto)
        {
            // Each call to Carregar opens its own connection; none is kept between calls.
            CALTARIX.ConexaoSqlClient myBanco = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            myAnexos.Carregar(myBanco, objProduto);

            // No try/finally surrounds the call above, so an exception from myAnexos.Carregar
            // propagates before this line runs.
            myBanco.Fechar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmWooProduto_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 528);
            this.Name = "frmWooProduto_Anexos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anexos do Produtos do WooCommerce";
            this.ResumeLayout(false);
        }
    }
}
