/*
 * A centered window that shows a product's attachments by docking a uscProduto_Anexos control to
 * fill it. Carregar opens a database connection and hands it, with the product, to that control.
 * It closes the connection as soon as the control's Carregar returns.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.Brivovo
{
    public class frmProduto_Anexos : XtraForm
    {
        #region -- Atributos --
        private uscProduto_Anexos myAnexos = new uscProduto_Anexos();
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region -- Construtores --
        public frmProduto_Anexos()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the button, icon and docked control are applied to
            // the already designed form.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Anexo_1);
            myAnexos.Dock = DockStyle.Fill;
            this.Controls.Add(myAnexos);
        }
        #endregion

        #region -- Controles  --
        #endregion
        #region -- Eventos de Controles --
        #endregion

        #region -- Eventos Padrões --
        #region -- Load --
        #endregion
        #endregion

        #region -- Manipular dados --
        /// <summary>
        /// The connection exists only for the duration of this call.
        /// </summary>
        public void Carregar(clsProduto objProduto)
        {
            var cn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myAnexos.Carregar(cn, objProduto);
            cn.Fechar();
        }

        #endregion

        #region -- Outros --
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer settings: fixed client size, centered start position and window title.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // frmProduto_Anexos
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 528);
            this.Name = "frmWooProduto_Anexos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anexos do Produtos do WooCommerce";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
