/*
 * Dialog that hosts uscOrdem_Servico_Anexos for one service order. Carregar opens a connection
 * from the logon string, lets the control load the order's attachments through it, and then closes
 * it.
 */
namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    using CALTARIX;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using DevExpress.XtraEditors;
    using System.Windows.Forms;

    public partial class frmOrdem_Servico_Anexos : XtraForm
    {
        /// <summary>
        /// Created when the fields are initialized, so Inicializar_Componentes can dock it straight
        /// away.
        /// </summary>
        private uscOrdem_Servico_Anexos myAnexos = new uscOrdem_Servico_Anexos();

        #region Construtor

        /// <summary>
        /// Construtor da classe frmOrdem_Servico_Anexos
        /// </summary>
        public frmOrdem_Servico_Anexos()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #endregion

        #region Inicializar componentes

        /// <summary>
        /// Inicializa os componentes e controles necessários
        /// para que o módulo seja exibido corretamente
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Anexo_1);

            #region myAnexos

            myAnexos.Dock = DockStyle.Fill;
            Controls.Add(myAnexos);

            #endregion
        }

        #endregion

        public void Carregar(clsOrdem_Servico objOrdem_Servico)
        {
            // The connection lasts only for this load call, because it is closed right after; the
            // control cannot use it later.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            myAnexos.Carregar(objConexao, objOrdem_Servico);
            objConexao.Fechar();
        }
    }
}
