/*
 * Lists sales order items by supplier in a read-only grid, filtered by branch, seller, period,
 * product type and supplier. On Load the control wires the clear button, shows or hides the cost
 * column according to its parent's Tag, loads the filter lists over one connection and defaults
 * the period to the last 30 days. The hosting screen calls Atualizar_Grid to run the stored
 * procedure with the current filter values, and reaches the view through GridView_Consulta.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CALTARIX;
using static BriveVan.Util;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Consultas.Vendas
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscPedidos_Fornecedor_Preferencial_Anal : UserControl
    {
        /// <summary>
        /// Exposes the grid view so the host can work with its columns and rows.
        /// </summary>
        public GridView GridView_Consulta
        {
            get
            {
                return gridView_Consulta;
            }
        }

        public uscPedidos_Fornecedor_Preferencial_Anal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requires a parent whose Tag is set, since the Tag decides whether the cost column is
        /// offered.
        /// </summary>
        private void uscPedidos_Fornecedor_Preferencial_Anal_Load(object sender, EventArgs e)
        {
            simpleButton_Limpar_Filtros.Click += simpleButton_Limpar_Filtros_Click;

            // With the Tag equal to this string, the Total_Custo column is visible and listed in
            // the customization form; with any other Tag it is hidden from both.
            if (Parent.Tag.ToString() == "R10.4")
            {
                gridView_Consulta.Columns["Total_Custo"].Visible = true;
                gridView_Consulta.Columns["Total_Custo"].OptionsColumn.ShowInCustomizationForm = true;
            }
            else
            {
                // An exception while hiding the column is ignored, so loading still goes on to
                // Inicializar_Componentes.
                try
                {
                    gridView_Consulta.Columns["Total_Custo"].Visible = false;
                    gridView_Consulta.Columns["Total_Custo"].OptionsColumn.ShowInCustomizationForm = false;
                }
                catch (Exception)
                {
                }
            }
            
            Inicializar_Componentes();
        }

        /// <summary>
        /// Resets the filters to the same state Inicializar_Componentes leaves them in: selections
        /// cleared and the period set to the last 30 days.
        /// </summary>
        private void simpleButton_Limpar_Filtros_Click(object sender, EventArgs e)
        {
            objFiltro_Filial.CALTARIX_Limpar();
            objFiltro_Vendedor.CALTARIX_Limpar();
            objFiltro_Tipo_Produto.CALTARIX_Limpar();
            objFiltro_Fornecedor.CALTARIX_Limpar();
            objFiltro_Periodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            objFiltro_Periodo.CALTARIX_Data_Final = DateTime.Now;
        }

        /// <summary>
        /// A single connection fills the branch, seller and product-type lists, then closes; the
        /// supplier filter is not loaded here.
        /// </summary>
        private void Inicializar_Componentes()
        {
            Util.Trabalho.Iniciar(true);
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            objFiltro_Filial.CALTARIX_Carregar(objConexao);
            objFiltro_Vendedor.CALTARIX_Carregar(objConexao);
            objFiltro_Tipo_Produto.CALTARIX_Carregar(objConexao);

            objConexao.Fechar();

            // The default period runs from 30 days ago up to the current time, e.g. opening the
            // screen on the 31st starts the period on the 1st.
            objFiltro_Periodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            objFiltro_Periodo.CALTARIX_Data_Final = DateTime.Now;

            simpleButton_Limpar_Filtros.Image = CALTARIX.Resources.Icones_32.Limpar_Filtros;

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Each unselected filter is sent as DBNull rather than being omitted, so the procedure
        /// always gets all six parameters.
        /// </summary>
        public void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objProcedure = new Stored_Procedure("sp_EVRANO_uscPedidos_Fornecedor_Preferencial_Anal_Atualizar_Grid");

            if (objFiltro_Filial.Filial != null)
            {
                objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, objFiltro_Filial.Filial.ID, false);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);
            }

            if (objFiltro_Vendedor.CALTARIX_Vendedor != null)
            {
                objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.Char, objFiltro_Vendedor.CALTARIX_Vendedor.ID, false);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@Vendedor", SqlDbType.Char, DBNull.Value, false);
            }

            objProcedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Inicial, false);
            objProcedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Final, false);

            if (!string.IsNullOrWhiteSpace(objFiltro_Tipo_Produto.Tipo_Produto_Pkey))
            {
                objProcedure.Adicionar_Parametro("@prod_tipr_fkey", SqlDbType.Char, objFiltro_Tipo_Produto.Tipo_Produto_Pkey, false);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@prod_tipr_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            if (objFiltro_Fornecedor.CALTARIX_Fornecedor != null)
            {
                objProcedure.Adicionar_Parametro("@proq_dist_fkey", SqlDbType.Char, objFiltro_Fornecedor.CALTARIX_Fornecedor.ID, false);
            }
            else
            {
                objProcedure.Adicionar_Parametro("@proq_dist_fkey", SqlDbType.Char, DBNull.Value, false);
            }

            objConexao.Carregar_Stored_Procedure(objProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            // Only the first result table is shown, and its columns must match the field names the
            // grid columns bind to, such as dist_alia, seli_qty, Total_Item and Total_Custo.
            gridControl_Consulta.DataSource = objProcedure.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
            objProcedure.Retorno_DataSet.Dispose();
            objProcedure = null;
        }
    }
}
