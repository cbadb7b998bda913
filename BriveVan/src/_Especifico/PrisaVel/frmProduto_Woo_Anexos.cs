/*
 * A form that shows a product's WooCommerce attachments by docking one attachments panel to fill
 * it. Carregar opens a SQL connection from the logon connection string, passes it to the panel
 * with the product, and closes it afterwards.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.PrisaVel
{
    public partial class frmProduto_Woo_Anexos : DevExpress.XtraEditors.XtraForm
    {
        //============================DECLARAÇÃO
        uscProduto_Woo_Anexos myAnexos = new uscProduto_Woo_Anexos();
        //===================MÉTODOS E FUNÇÕES
        public frmProduto_Woo_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Anexo_1);
            //
            //
            myAnexos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(myAnexos);
        }
        public void Carregar(clsProduto objProduto)
        {
            // The connection lasts only for this load, so the panel has to finish its queries
            // inside myAnexos.Carregar, before Fechar runs.
            var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myAnexos.Carregar(myConexao, objProduto);
            myConexao.Fechar();
        }
    }
}
