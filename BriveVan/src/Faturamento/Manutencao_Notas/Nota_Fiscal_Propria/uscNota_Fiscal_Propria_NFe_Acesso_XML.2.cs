/*
 * Shows a read-only grid of the people allowed to access a note's NF-e XML, filled from a stored
 * procedure keyed on the note's ID. The constructor builds the designer controls and then applies
 * the grid display settings. Carregar queries the database, binds the result to the grid and
 * closes the connection afterwards.
 */
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_NFe_Acesso_XML : XtraUserControl
    {
        public uscNota_Fiscal_Propria_NFe_Acesso_XML()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates gridView_Acesso_XML.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Acesso_XML, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
            });
        }

        public void Carregar(BriveVan.Objetos.clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            CALTARIX.ConexaoSqlClient sqlConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure spAcessoXML = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_NFe_Acesso_XML_Atualizar_Grid");
                spAcessoXML.Adicionar_Parametro("@fiou_id", System.Data.SqlDbType.Int, objNota_Fiscal_Propria.ID, false);
                sqlConexao.Carregar_Stored_Procedure(spAcessoXML, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.Retorno_DataSet);

                // Binds only the first table of the returned DataSet; its columns must match the
                // grid's GridCol_ field names to appear.
                gridControl_Acesso_XML.DataSource = spAcessoXML.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // Runs even when the query throws, and closes the connection only when its state
                // is Open.
                if (sqlConexao.Estado_Conexao == System.Data.ConnectionState.Open) sqlConexao.Fechar();
            }
        }
    }
}
