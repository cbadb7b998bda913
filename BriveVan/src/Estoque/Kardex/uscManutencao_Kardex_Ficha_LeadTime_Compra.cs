/*
 * Lists a product's purchases in a grid, with order and entry dates and lead time in days. The
 * grid is styled once at construction through the shared grid extension. Carregar fills it from a
 * stored procedure keyed by the product key, on a connection the caller supplies, and Limpar
 * unbinds it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Estoque.Kardex
{
    public partial class uscManutencao_Kardex_Ficha_LeadTime_Compra : DevExpress.XtraEditors.XtraUserControl
    {
        public uscManutencao_Kardex_Ficha_LeadTime_Compra()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Componentes.Extensoes.ExtGridView.GridView_Atributos stcAtributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();
            stcAtributos.Editavel = DevExpress.Utils.DefaultBoolean.True;
            stcAtributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            stcAtributos.Quebrar_Linha_Row = false;
            stcAtributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            stcAtributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;
            stcAtributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            stcAtributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            stcAtributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            stcAtributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            stcAtributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;
            stcAtributos.Exibir_Checkbox_Selecao = false;
            stcAtributos.Exibir_Foco_Na_Selecao = true;
            stcAtributos.Exibir_Painel_Busca = true;

            // Applies all the flags above to the view in one call, so changing the grid's look
            // means changing these flags.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Compras, stcAtributos);
        }

        public void Limpar()
        {
            gridControl_Compras.DataSource = null;
            // Refreshing after nulling the source makes the emptied grid show at once.
            gridControl_Compras.RefreshDataSource();
        }

        public void Carregar(CALTARIX.ConexaoSqlClient objConexao, Objetos.clsProduto produto)
        {
            CALTARIX.Stored_Procedure objStoredProcedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Kardex_Ficha_LeadTime_Compra_Carregar");
            objStoredProcedure.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, produto.Pkey, false);
            // This method neither opens nor closes the connection; that stays with the caller.
            objConexao.Carregar_Stored_Procedure(objStoredProcedure);

            // Only the first result table is bound. Columns match by field name, so that table
            // needs fiin_code, dist_alia, dist_city, fioi_qty, buyo_regi_date, fiin_in___date,
            // Dias and Lead_Time_Medio to fill every column.
            gridControl_Compras.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];
        }
    }
}
