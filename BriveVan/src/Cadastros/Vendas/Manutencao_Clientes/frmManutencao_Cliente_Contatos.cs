/*
 * Shows the contacts of one client: a contacts user control is docked into the form, given default
 * filters for active client contacts, and fed a DataSet from a stored procedure keyed by the
 * client's ID. A caller sets Cliente and then calls Carregar; later refreshes come from the
 * control's own update event, which replaces the filters and reloads through the same
 * Carregar_Dados path.
 */
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.CRM.Manutencao_Contatos;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes
{
    public partial class frmManutencao_Cliente_Contatos : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Must be assigned before Carregar or any refresh, because Carregar, Carregar_Dados and
        /// the caption line all read it without a null check.
        /// </summary>
        public clsCliente Cliente { get; set; } = null;
        private uscManutencao_Contatos_Sintetico myUscManutencao_Contatos_Sintetico = new uscManutencao_Contatos_Sintetico();
        /// <summary>
        /// Filters handed to the contacts control on every load: defaults are set in
        /// Inicializar_Componentes, the client ID is added in Carregar, and each refresh event
        /// replaces the whole object.
        /// </summary>
        private CALTARIX_Atualizar_Grid_EventArgs myFiltos = new CALTARIX_Atualizar_Grid_EventArgs();
        public frmManutencao_Cliente_Contatos()
        {
            InitializeComponent();
            this.myUscManutencao_Contatos_Sintetico.CALTARIX_Atualizar_Grid += MyUscManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;
            this.Inicializar_Componentes();
        }

        private void MyUscManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid(object sender, CALTARIX_Atualizar_Grid_EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // The event's arguments replace the whole filter object, so the defaults and client ID
            // set earlier remain only if the control sends them back in e.
            this.myFiltos = e;
            CALTARIX.ConexaoSqlClient conSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.Carregar_Dados(conSQL);
            conSQL.Fechar();
            Util.Trabalho.Descansar();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Packs._148705_Essential_Collection_SVG._148705_id_card_3);

            this.myFiltos.Vinculo_Contatos = CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Cliente;
            this.myFiltos.Situacao = CALTARIX_Atualizar_Grid_EventArgs.eSituacao.Ativos;

            this.myUscManutencao_Contatos_Sintetico.Dock = DockStyle.Fill;
            this.xtraUserControl_Main.Controls.Add(this.myUscManutencao_Contatos_Sintetico);
        }
        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient conSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            this.Cliente.Conexao = conSQL;
            this.Cliente.Carregar();
            this.Text = "Contados do Cliente: " + Cliente.Codigo + " - " + Cliente.Fantasia;

            this.myFiltos.ID_Fixo_Entidade = this.Cliente.ID;
            this.myUscManutencao_Contatos_Sintetico.Criar_Ribbon(this.ribbonControl_Produto.Pages[0]);

            this.Carregar_Dados(conSQL);
            conSQL.Fechar();
        }
        public void Carregar_Dados(CALTARIX.ConexaoSqlClient objConexao)
        {
            CALTARIX.Stored_Procedure myStored_Procedure = new CALTARIX.Stored_Procedure("sp_frmManutencao_Cliente_Contatos_Carregar");
            // The client ID is sent as a VarChar parameter, and the procedure's DataSet goes to
            // the control together with the current filters.
            myStored_Procedure.Adicionar_Parametro("@cust_pkey", System.Data.SqlDbType.VarChar, this.Cliente.ID, false);
            objConexao.Carregar_Stored_Procedure(myStored_Procedure);
            this.myUscManutencao_Contatos_Sintetico.Carregar(myStored_Procedure.Retorno_DataSet, this.myFiltos);
        }
    }
}
