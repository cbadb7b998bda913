namespace BriveVan.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    public class frmCRM_Pre_Cotacao_Anexos : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        private uscCRM_Pre_Cotacao_Anexos myAnexos = new uscCRM_Pre_Cotacao_Anexos();

        public frmCRM_Pre_Cotacao_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_SVG.Anexo_1);

            myAnexos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(myAnexos);
        }

        public void Carregar(BriveVan.Objetos.clsCRM_Pre_Cotacao objCRM_Pre_Cotacao)
        {
            CALTARIX.ConexaoSqlClient myConnSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            myAnexos.Carregar(myConnSQL, objCRM_Pre_Cotacao);
            myConnSQL.Fechar();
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
            // frmPedido_Compra_Anexos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 528);
            this.Name = "frmPedido_Compra_Anexos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Anexos da Pré-Cotação";
            this.ResumeLayout(false);
        }
    }
}
