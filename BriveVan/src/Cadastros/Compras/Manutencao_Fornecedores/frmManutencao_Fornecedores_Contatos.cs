/*
 * Shows the contacts linked to one supplier inside a hosted contacts view. The caller sets
 * Fornecedor and then calls Carregar, which loads the supplier, titles the form, points the shared
 * filter object at that supplier, builds the view's ribbon and fills the view from a stored
 * procedure. Later refresh requests from the view replace that filter with the event's own filter
 * and rerun the same load on a new connection.
 */
using CALTARIX;
using BriveVan.CRM.Manutencao_Contatos;
using BriveVan.Objetos;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using CALTARIX.Resources.Packs;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public partial class frmManutencao_Fornecedores_Contatos : XtraForm
    {
        /// <summary>
        /// This must be assigned before Carregar, because its ID keys both the filter and the
        /// stored procedure parameter.
        /// </summary>
        public clsFornecedor Fornecedor { get; set; } = null;
        uscManutencao_Contatos_Sintetico myUscManutencao_Contatos_Sintetico = new uscManutencao_Contatos_Sintetico();
        CALTARIX_Atualizar_Grid_EventArgs myFiltos = new CALTARIX_Atualizar_Grid_EventArgs();

        public frmManutencao_Fornecedores_Contatos()
        {
            InitializeComponent();

            myUscManutencao_Contatos_Sintetico.CALTARIX_Atualizar_Grid += MyUscManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid;
            Inicializar_Componentes();
        }

        private void MyUscManutencao_Contatos_Sintetico_CALTARIX_Atualizar_Grid(object sender, CALTARIX_Atualizar_Grid_EventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // The filter set in Carregar is replaced by whatever the view sends, so the next load
            // uses the view's criteria.
            myFiltos = e;

            ConexaoSqlClient xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Carregar_Dados(xConexao);
            xConexao.Fechar();
            Util.Trabalho.Descansar();
        }

        #region Load 
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(_148705_Essential_Collection_SVG._148705_id_card_3);

            // These are the initial filter values. Carregar switches the link to Fornecedor before
            // any data is loaded.
            myFiltos.Vinculo_Contatos = CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Cliente;
            myFiltos.Situacao = CALTARIX_Atualizar_Grid_EventArgs.eSituacao.Ativos;

            myUscManutencao_Contatos_Sintetico.Dock = DockStyle.Fill;
            xtraUserControl_Main.Controls.Add(myUscManutencao_Contatos_Sintetico);
        }

        public void Carregar()
        {
            ConexaoSqlClient xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Fornecedor.Conexao = xConexao;
            Fornecedor.Carregar();
            this.Text = "Contados do Fornecedor: " + Fornecedor.Codigo + " - " + Fornecedor.Fantasia;


            myFiltos.Vinculo_Contatos = CALTARIX_Atualizar_Grid_EventArgs.eVinculo_Contatos.Fornecedor;
            myFiltos.ID_Fixo_Entidade = Fornecedor.ID;

            myUscManutencao_Contatos_Sintetico.Criar_Ribbon(ribbonControl_Fornecedor.Pages[0]);
            Carregar_Dados(xConexao);
            xConexao.Fechar();
        }

        public void Carregar_Dados(ConexaoSqlClient objConexao)
        {
            Stored_Procedure xStoredProcedure = new Stored_Procedure("sp_frmManutencao_Fornecedor_Contatos_Carregar");
            // The procedure receives only the supplier ID. The filter is not sent to the database;
            // it goes to the view together with the returned DataSet.
            xStoredProcedure.Adicionar_Parametro("@dist_pkey", SqlDbType.VarChar, Fornecedor.ID, false);
            
            objConexao.Carregar_Stored_Procedure(xStoredProcedure);
            myUscManutencao_Contatos_Sintetico.Carregar(xStoredProcedure.Retorno_DataSet, myFiltos);
        }
        #endregion
    }
}
