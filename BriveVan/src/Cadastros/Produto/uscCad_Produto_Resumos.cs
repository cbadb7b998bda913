/*
 * Shows a read-only history grid for the product passed in through Produto, with the query picked
 * from the eight items of the side accordion menu. Each item's click handler follows the same
 * steps: return if no product is set, put the grid into its working state, copy the item's text
 * into the grid caption, and build a SQL Server query with the product key quoted through
 * Texto_Sql. It then loads that query into a DataSet, clears the old columns, binds the first
 * table, closes the connection and ends the working state. Limpar clears a result by restoring the
 * default caption and unbinding the grid, while Carregar and Salvar do nothing. Produto must be
 * assigned before any menu click can show data.
 */
using DevExpress.XtraBars.Navigation;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan.Cadastros.Produto
{
    public partial class uscCad_Produto_Resumos : UserControl, I_uscCad_Produto
    {
        /// <summary>
        /// Holds the product whose history is queried. It stays null until the Produto setter runs,
        /// and while it is null every click handler returns without touching the grid.
        /// </summary>
        private Objetos.clsProduto myProduto;
        /// <summary>
        /// Write-only: the control never hands the product back, and only reads its Pkey when a
        /// query is built.
        /// </summary>
        public Objetos.clsProduto Produto { set => myProduto = value; }
        public Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        public uscCad_Produto_Resumos()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it configures gridView_Consulta, which
            // InitializeComponent creates.
            Inicializar_Componentes();
        }


        /// <summary>
        /// Builds one GridView_Atributos and passes it to CALTARIX_Ajustar_UI together with
        /// gridView_Consulta. Because the settings are fixed here, every query shown later uses the
        /// same grid look.
        /// </summary>
        private void Inicializar_Componentes()
        {
            GridView_Atributos oGridView_Atributos = new GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, oGridView_Atributos);

            // Lets a clicked accordion item stay selected, so the highlighted item matches the
            // query shown in the grid.
            accordionControl_Menu.AllowItemSelection = true;
        }


        /// <summary>
        /// Does nothing: data is loaded only when a menu item is clicked, not when the host asks
        /// the control to load.
        /// </summary>
        public void Carregar() { }

        /// <summary>
        /// Returns the grid to the state set in the designer, with the default caption and no data.
        /// The columns of the last query stay in gridView_Consulta until the next handler clears
        /// them.
        /// </summary>
        public void Limpar()
        {
            gridView_Consulta.ViewCaption = "Nenhuma Consulta Selecionada";
            gridControl_Consulta.DataSource = null;
            gridControl_Consulta.RefreshDataSource();
        }

        /// <summary>
        /// Does nothing, because the control only displays query results and has nothing to save.
        /// </summary>
        public void Salvar() { }

        /// <summary>
        /// Validation runs first so the restrictions object receives the current result of
        /// caltarixValidacao.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            objRestricoes.Adicionar(caltarixValidacao);
        }


        /// <summary>
        /// Converts the value to text for use inside a single-quoted SQL literal by doubling each
        /// apostrophe, so AB'12 becomes AB''12 and the quote cannot end the literal early.
        /// </summary>
        private static string Texto_Sql(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }


        private void accordionControlElement_01_Click(object sender, EventArgs e)
        {
            // With no product there is no key to filter on, so the click is ignored and the grid
            // keeps whatever it showed before.
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            // The caption copies the clicked element's Text, for example Notas Fiscais de Venda.
            // The cast relies on the handler being attached only to accordion elements, as the
            // designer does.
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            // The fragments are joined with no separator, so each one starts with spaces or ends
            // with a space to keep SQL tokens apart. DISTINCT and the date ordering apply before
            // TOP 20, so the grid gets the 20 most recent distinct rows, and two item lines
            // identical in every selected column show as one.
            sbSql.Append("SELECT DISTINCT TOP 20");
            sbSql.Append("    fiou_date AS Emissão,");
            sbSql.Append("    fiou_docu_numb AS Nota,");
            sbSql.Append("    cust_desc AS Destinatário,");
            sbSql.Append("    CAST(fiot_qty AS NUMERIC(15,2)) AS Qtde,");
            sbSql.Append("    CAST(fiot_unit_pric AS NUMERIC(15,2)) AS Unitário,");
            // The total is rounded once from the unrounded product of quantity and price, so it
            // can differ by a cent from the shown Qtde times the shown Unitário.
            sbSql.Append("    CAST(fiot_qty * fiot_unit_pric AS NUMERIC(15,2)) AS [Total Produto],");
            sbSql.Append("    RTRIM(LTRIM(sell_alia)) AS Vendedor ");
            sbSql.Append("FROM Fiscal_Document_Out_Item ");
            sbSql.Append("INNER JOIN Fiscal_Document_Out ON fiot_fiou_fkey = fiou_pkey ");
            sbSql.Append("INNER JOIN Moviment_Type ON fiou_moty_fkey = moty_pkey ");
            sbSql.Append("INNER JOIN Customer ON fiou_cust_fkey = cust_pkey ");
            sbSql.Append("INNER JOIN Seller ON fiou_sell_fkey = sell_pkey ");
            sbSql.Append("WHERE ");
            // Keeps only movement types with moty_venda set to 1 and documents whose fiou_stat is
            // '4'.
            sbSql.Append("    moty_venda = 1");
            sbSql.Append("    AND fiou_stat = '4' ");
            sbSql.AppendFormat("    AND fiot_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            sbSql.Append("ORDER BY fiou_date DESC");

            // A new connection object is created on each click from the logon connection string,
            // and it is closed after the result is bound.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            // Clearing the columns first lets the grid build its columns from the new table.
            // Without this, columns from an earlier query, such as Vendedor, would remain although
            // the new table has no field by that name.
            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            // The DataSet holds its rows in memory, so the grid keeps showing them after the
            // connection is closed.
            objConexao.Fechar();

            // This pairs with CALTARIX_Trabalho_Iniciar above and is reached only when the query
            // and binding did not throw.
            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Follows the same steps as the sales-note query, but reads incoming fiscal documents for
        /// movement types with moty_compra set to 1. It adds the movement, IPI rate and unit cost
        /// columns and has no status filter.
        /// </summary>
        private void accordionControlElement_02_Click(object sender, EventArgs e)
        {
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT DISTINCT TOP 20");
            sbSql.Append("    fiin_in___date AS Entrada,");
            // Builds Movimento as code, hyphen, description, so code 101 with description X gives
            // 101-X. Under SQL Server's default concatenation rules, a NULL code or description
            // makes the whole value NULL.
            sbSql.Append("    moty_code + '-' + moty_desc AS Movimento,");
            sbSql.Append("    fiin_code AS Nota,");
            sbSql.Append("    dist_desc AS Emitente,");
            sbSql.Append("    CAST(fiit_qty AS NUMERIC(15,2)) AS Qtde,");
            sbSql.Append("    CAST(fiit_unit_pric AS NUMERIC(15,2)) AS Unitário,");
            sbSql.Append("    CAST(fiit_qty * fiit_unit_pric AS NUMERIC(15,2)) AS [Total Produto],");
            sbSql.Append("    CAST(fiit_tax2_rate AS NUMERIC(15,2)) AS [%IPI],");
            sbSql.Append("    CAST(fiit_unit_cust AS NUMERIC(15,2)) AS [Custo Unit] ");
            sbSql.Append("FROM Fiscal_Document_In_Item ");
            sbSql.Append("INNER JOIN Fiscal_Document_In ON fiit_fiin_fkey = fiin_pkey ");
            sbSql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sbSql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            sbSql.Append("WHERE ");
            sbSql.Append("    moty_compra = 1 AND ");
            sbSql.AppendFormat("    fiit_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            sbSql.Append("ORDER BY fiin_in___date DESC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            objConexao.Fechar();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Matches the purchases query except that the WHERE clause has no movement-type filter.
        /// Incoming documents of every movement type for the product appear, still limited to the
        /// 20 most recent distinct rows.
        /// </summary>
        private void accordionControlElement_03_Click(object sender, EventArgs e)
        {
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT DISTINCT TOP 20");
            sbSql.Append("    fiin_in___date AS Entrada,");
            sbSql.Append("    moty_code + '-' + moty_desc AS Movimento,");
            sbSql.Append("    fiin_code AS Nota,");
            sbSql.Append("    dist_desc AS Emitente,");
            sbSql.Append("    CAST(fiit_qty AS NUMERIC(15,2)) AS Qtde,");
            sbSql.Append("    CAST(fiit_unit_pric AS NUMERIC(15,2)) AS Unitário,");
            sbSql.Append("    CAST(fiit_qty * fiit_unit_pric AS NUMERIC(15,2)) AS [Total Produto],");
            sbSql.Append("    CAST(fiit_tax2_rate AS NUMERIC(15,2)) AS [%IPI],");
            sbSql.Append("    CAST(fiit_unit_cust AS NUMERIC(15,2)) AS [Custo Unit] ");
            sbSql.Append("FROM Fiscal_Document_In_Item ");
            sbSql.Append("INNER JOIN Fiscal_Document_In ON fiit_fiin_fkey = fiin_pkey ");
            sbSql.Append("INNER JOIN Moviment_Type ON fiin_moty_fkey = moty_pkey ");
            sbSql.Append("INNER JOIN Distributor ON fiin_dist_fkey = dist_pkey ");
            sbSql.Append("WHERE ");
            sbSql.AppendFormat("    fiit_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            sbSql.Append("ORDER BY fiin_in___date DESC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            gridControl_Consulta.RefreshDataSource();
            objConexao.Fechar();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Lists the product's most recent sales orders for sales movement types, newest
        /// registration date first. Unlike the sales-note query, it has no status filter and no
        /// seller column.
        /// </summary>
        private void accordionControlElement_04_Click(object sender, EventArgs e)
        {
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT DISTINCT TOP 20");
            sbSql.Append("    selo_regi_date AS Emissão,");
            sbSql.Append("    selo_docu_numb AS Nota,");
            sbSql.Append("    cust_desc AS Destinatário,");
            sbSql.Append("    CAST(seli_qty_total AS NUMERIC(15,2)) AS Qtde,");
            sbSql.Append("    CAST(seli_unit_pric AS NUMERIC(15,2)) AS Unitário,");
            sbSql.Append("    CAST(seli_qty_total * seli_unit_pric AS NUMERIC(15,2)) AS [Total Produto] ");
            sbSql.Append("FROM Sell_Order_Iten ");
            sbSql.Append("INNER JOIN Sell_Order ON seli_selo_fkey = selo_pkey ");
            sbSql.Append("INNER JOIN Moviment_Type ON selo_moty_fkey = moty_pkey ");
            sbSql.Append("INNER JOIN Customer ON selo_cust_fkey = cust_pkey ");
            sbSql.AppendFormat("WHERE moty_venda = 1 AND seli_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            sbSql.Append("ORDER BY selo_regi_date DESC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            objConexao.Fechar();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Has the same columns and filters as the sales-order query, but reads the
        /// Sell_Order_Budget tables instead of Sell_Order.
        /// </summary>
        private void accordionControlElement_05_Click(object sender, EventArgs e)
        {
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT DISTINCT TOP 20");
            sbSql.Append("    sebu_regi_date AS Emissão,");
            sbSql.Append("    sebu_docu_numb AS Nota,");
            sbSql.Append("    cust_desc AS Destinatário,");
            sbSql.Append("    CAST(sebi_qty_total AS NUMERIC(15,2)) AS Qtde,");
            sbSql.Append("    CAST(sebi_unit_pric AS NUMERIC(15,2)) AS Unitário,");
            sbSql.Append("    CAST(sebi_qty_total * sebi_unit_pric AS NUMERIC(15,2)) AS [Total Produto] ");
            sbSql.Append("FROM Sell_Order_Budget_Iten ");
            sbSql.Append("INNER JOIN Sell_Order_Budget ON sebi_sebu_fkey = sebu_pkey ");
            sbSql.Append("INNER JOIN Moviment_Type ON sebu_moty_fkey = moty_pkey ");
            sbSql.Append("INNER JOIN Customer ON sebu_cust_fkey = cust_pkey ");
            sbSql.AppendFormat("WHERE moty_venda = 1 AND sebi_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            sbSql.Append("ORDER BY sebu_regi_date DESC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            objConexao.Fechar();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Lists recent purchase orders for the product from Buy_Order, limited to movement types
        /// with moty_compra set to 1. The distributor is shown as Emitente.
        /// </summary>
        private void accordionControlElement_06_Click(object sender, EventArgs e)
        {
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT DISTINCT TOP 20");
            sbSql.Append("    buyo_regi_date AS Emissão,");
            sbSql.Append("    buyo_docu_numb AS Nota,");
            sbSql.Append("    dist_desc AS Emitente,");
            sbSql.Append("    CAST(buoi_qty AS NUMERIC(15,2)) AS Qtde,");
            sbSql.Append("    CAST(buoi_unit_pric AS NUMERIC(15,2)) AS Unitário,");
            sbSql.Append("    CAST(buoi_qty * buoi_unit_pric AS NUMERIC(15,2)) AS [Total Produto] ");
            sbSql.Append("FROM Buy_Order_Iten ");
            sbSql.Append("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey ");
            sbSql.Append("INNER JOIN Moviment_Type ON buyo_moty_fkey = moty_pkey ");
            sbSql.Append("INNER JOIN Distributor ON buyo_dist_fkey = dist_pkey ");
            sbSql.AppendFormat("WHERE moty_compra = 1 AND buoi_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            sbSql.Append("ORDER BY buyo_regi_date DESC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            objConexao.Fechar();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }
        /// <summary>
        /// Has neither DISTINCT nor TOP, unlike the other queries, so every open purchase-order
        /// line for the product is listed, earliest delivery date first.
        /// </summary>
        private void accordionControlElement_07_Click(object sender, EventArgs e)
        {
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT RTRIM(LTRIM(buyo_docu_numb)) AS Pedido,");
            sbSql.Append("    buyo_regi_date AS Emissão,");
            sbSql.Append("    dist_desc AS Fornecedor,");
            // The pending balance is ordered minus delivered minus cancelled, so 10 ordered, 6
            // delivered and 1 cancelled gives 3.00.
            sbSql.Append("    CAST(buoi_qty - (buoi_deli_qty + buoi_canc_qty) AS NUMERIC(15,2)) AS [Saldo Pendente],");
            sbSql.Append("    buoi_deli_date As Entrega ");
            sbSql.Append("FROM Buy_Order_Iten ");
            sbSql.Append("INNER JOIN Buy_Order ON buoi_buyo_fkey = buyo_pkey ");
            sbSql.Append("INNER JOIN Distributor ON buyo_dist_fkey = dist_pkey ");
            sbSql.AppendFormat("WHERE buoi_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            // Drops settled lines: 10 ordered with 7 delivered and 3 cancelled tests 10 > 10,
            // which is false, so that line is left out. A NULL delivered or cancelled quantity
            // makes the test unknown, which also leaves the line out.
            sbSql.Append("    AND buoi_qty > (buoi_deli_qty + buoi_canc_qty) ");
            sbSql.Append("ORDER BY buoi_deli_date");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            objConexao.Fechar();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }

        /// <summary>
        /// Shows the product's change log, newest first, with no row limit. The description column
        /// has no alias, so its grid column is bound to the field name prlgd_descricao.
        /// </summary>
        private void accordionControlElement_08_Click(object sender, EventArgs e)
        {
            if (myProduto is null) return;

            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            gridView_Consulta.ViewCaption = (sender as AccordionControlElement).Text;

            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT prlgd_data AS Data, cuse_alia AS Usuário, prlgd_descricao ");
            sbSql.Append("FROM Product_Log_Descritivo ");
            // The inner join drops log entries whose user has no matching row in CALTARIX_User.
            sbSql.Append("INNER JOIN CALTARIX_User ON prlgd_cuse_fkey = cuse_pkey ");
            sbSql.AppendFormat("WHERE prlgd_prod_fkey = '{0}' ", Texto_Sql(myProduto.Pkey));
            sbSql.Append("ORDER BY prlgd_data DESC");

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DataSet ds = objConexao.Carregar_DataSet(sbSql.ToString());

            gridView_Consulta.Columns.Clear();
            gridControl_Consulta.DataSource = ds.Tables[0];
            objConexao.Fechar();

            gridControl_Consulta.CALTARIX_Trabalho_Descansar();
        }
    }
}
