/*
 * Shows one product's attachments in a centered window filled by a docked uscProduto_Woo_Anexos
 * control. The constructor runs the layout, styles the form and adds the control. Carregar must
 * then be called to open a connection from the logon string, pass it with the product to the
 * control, and close it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CALTARIX;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using BriveVan.Objetos;

namespace BriveVan._Especifico.PrisaVel
{
    public class frmProduto_Woo_Anexos : DevExpress.XtraEditors.XtraForm
    {
        private uscProduto_Woo_Anexos myAnexos = new uscProduto_Woo_Anexos();

        private IContainer components = null;

        public frmProduto_Woo_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(Icones_SVG.Anexo_1);

            myAnexos.Dock = DockStyle.Fill;
            this.Controls.Add(myAnexos);
        }

        public void Carregar(clsProduto objProduto)
        {
            // The connection is closed as soon as the control's Carregar returns, so the control
            // gets no open connection after that call.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            myAnexos.Carregar(myConexao, objProduto);
            myConexao.Fechar();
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
