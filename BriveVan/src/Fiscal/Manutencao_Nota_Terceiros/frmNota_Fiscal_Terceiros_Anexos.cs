/*
 * Hosts a uscNota_Fiscal_Terceiros_Anexos control that fills the form, and has it load a
 * clsNota_Fiscal_Terceiros over a new ConexaoSqlClient built from Util.Logon.String_Conexao. The
 * constructor adds the control, so Carregar can be called any time after the form is created.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;


namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public partial class frmNota_Fiscal_Terceiros_Anexos : XtraForm
    {
        /// <summary>
        /// Created with the form and reused by every Carregar call, so each load goes into the same
        /// control instance.
        /// </summary>
        private uscNota_Fiscal_Terceiros_Anexos myAnexos = new uscNota_Fiscal_Terceiros_Anexos();

        public frmNota_Fiscal_Terceiros_Anexos()
        {
            this.InitializeComponent();

            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Anexo_1);

            // With Fill docking, the control resizes along with the form.
            this.myAnexos.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(myAnexos);
        }

        /// <summary>
        /// Opens a new connection for each call and closes it only if it is still open. Exceptions
        /// from loading propagate to the caller.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Terceiros nota)
        {
            // The connection is built outside the try, so if this constructor throws, the finally
            // cleanup never runs.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                this.myAnexos.Carregar(objConexao, nota);
            }
            finally
            {
                if (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
