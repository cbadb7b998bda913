/*
 * Shows the information central for one client inside a ribbon window. The constructor keeps only
 * the caller's client ID, builds the designer controls, then loads the client and adds the ribbon.
 * The client filter at the top drives every later reload. Unloading the filter's client empties
 * the main panel, and loading one copies its ID and runs Carregar_Cliente again. Each load checks
 * access first and only then hosts a new uscInfo_Cliente that fills the panel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using CALTARIX;

namespace BriveVan.Consultas.Central_Informacoes.Cliente
{
    public partial class frmInfo_Cliente_Ribbon : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Owned by the form; only the ID is taken from outside, and Carregar fills the rest from
        /// the database.
        /// </summary>
        private Objetos.clsCliente myCliente = new Objetos.clsCliente(Util.Sessao.Sessao_Atual);

        public frmInfo_Cliente_Ribbon(Objetos.clsCliente cliente)
        {
            // Set before Inicializar_Componentes, because that method already loads the client by
            // this ID.
            myCliente.ID = cliente.ID;

            InitializeComponent();
            Inicializar_Componentes();

            // Clearing the panel when the filter unloads keeps a previous client's data from
            // staying on screen.
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregou += (s, e) =>
            {
                xtraUserControl_Main.Controls.Clear();
            };
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                // The same myCliente is reused: only its ID changes, and the reload replaces the
                // hosted view.
                myCliente.ID = caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente.ID;
                Carregar_Cliente();
            };
        }

        private void Inicializar_Componentes()
        {
            caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.TabStop = false;

            caltarixWiki.CALTARIX_Artigo_ID = "EEBE9511";
            caltarixWiki.CALTARIX_Criar_Botao(this.ribbon);

            Carregar_Cliente();

            Criar_Ribbon();
        }

        /// <summary>
        /// With no connection given, it opens its own and closes it in finally; a connection passed
        /// in stays open for the caller. Errors go to caltarixErro with this form as owner, and the
        /// busy indicator always ends.
        /// </summary>
        private void Carregar_Cliente(ConexaoSqlClient objConexao = null)
        {
            xtraUserControl_Main.CALTARIX_Trabalho_Iniciar();
            bool criouConexao = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    criouConexao = true;
                }
                myCliente.Conexao = objConexao;

                myCliente.Carregar();
                this.Text = "CLIENTE: " + myCliente.Codigo;
                // Seeds the filter only when it is empty, so the first load shows the
                // constructor's client there.
                if (caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente == null)
                {
                    caltarixFiltro_Cliente_Persistencia_Single.CALTARIX_Cliente = myCliente;
                }

                // If access is denied, the panel is still cleared and stays empty; the check shows
                // the warning itself.
                bool permitido = uscInfo_Cliente.CALTARIX_Acesso_Permitido(myCliente, this);
                xtraUserControl_Main.Controls.Clear();
                if (permitido)
                {
                    uscInfo_Cliente objCliente = new uscInfo_Cliente(myCliente);
                    objCliente.Dock = System.Windows.Forms.DockStyle.Fill;
                    // The child view is loaded with the same connection before it is added to the
                    // panel.
                    objCliente.Carregar(objConexao);
                    xtraUserControl_Main.Controls.Add(objCliente);
                }
            }
            catch (Exception ex)
            {
                var objErro = new Componentes.CALTARIXErro.caltarixErro();
                objErro.CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (criouConexao && objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
                xtraUserControl_Main.CALTARIX_Trabalho_Descansar();
            }
        }

        public void Criar_Ribbon()
        {
            // The ribbon's only action is a Fechar group whose button closes this form.
            var groupFechar = ribbonPage_Principal.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            var btnFechar = groupFechar.CALTARIX_Criar_Botao_Fechar();
            btnFechar.ItemClick += (e, s) =>
            {
                this.Close();
            };
        }
    }
}
