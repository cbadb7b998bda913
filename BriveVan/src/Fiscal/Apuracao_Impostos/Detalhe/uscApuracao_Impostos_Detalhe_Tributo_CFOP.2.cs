/*
 * Lists per-CFOP amounts from a stored procedure for one tax calculation and one tribute, grouped
 * by movement with summed totals in each group. The constructor builds the designer layout,
 * applies grid and toolbar settings, and wires the refresh button to Carregar. Carregar keeps the
 * identifier and tribute of its first call, so the button can reload the same data.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global.Std;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Apuracao_Impostos.Detalhe
{
    public partial class uscApuracao_Impostos_Detalhe_Tributo_CFOP : DevExpress.XtraEditors.XtraUserControl
    {
        #region -- Atributos --

        /// <summary>
        /// These two fields are the stored procedure parameters. Carregar sets them only while the
        /// identifier is still zero, and every later call reuses them.
        /// </summary>
        int myApimp_id;
        string myTributo;

        #endregion

        #region -- Controles --

        DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        DevExpress.XtraGrid.GridControl gridControl_Consulta;
        DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Movimento;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total_Produto;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Total;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_BC;
        DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;

        #endregion

        public uscApuracao_Impostos_Detalhe_Tributo_CFOP()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // The refresh handler passes the stored fields back into Carregar, so it reloads the
            // same selection. The two calls around it bracket the reload on the grid.
            simpleButton_Atualizar.Click += (s, e) => { gridControl_Consulta.CALTARIX_Trabalho_Iniciar(); Carregar(myApimp_id, myTributo); gridControl_Consulta.CALTARIX_Trabalho_Descansar(); };
        }

        #region -- Metodos --

        private void Inicializar_Componentes()
        {

            //Atributos da Grid
            var grid_config = new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true,
            };

            //Configurar aspecto visual da grid
            gridView_Consulta.CALTARIX_Ajustar_UI(atributos: grid_config);

            // Links the options toolbar to this grid view so its expand, collapse, export and
            // print buttons act on it. The other buttons are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
        }
        public void Carregar(int iApimp_id, string sTributo)
        {
            // Arguments are taken only while the stored identifier is zero. After a nonzero
            // identifier is stored, later arguments are ignored. If zero is passed, the field
            // stays zero and the next call takes its arguments.
            if (this.myApimp_id == 0)
            {
                this.myApimp_id = iApimp_id;
                this.myTributo = sTributo;
            }

            ConexaoSqlClient cDB = new ConexaoSqlClient(Util.Logon.String_Conexao);

            Stored_Procedure sp = new Stored_Procedure("sp_uscApuracao_Impostos_Detalhe_Tributo_CFOP_Carregar");

            sp.Adicionar_Parametro("@apdoc_apimp_id", System.Data.SqlDbType.Int, (object)this.myApimp_id, false);
            sp.Adicionar_Parametro("@apitr_tributo", System.Data.SqlDbType.VarChar, (object)this.myTributo, false);
            cDB.Carregar_Stored_Procedure(sp);
            // Binds the first result table directly. Its column names must match the grid field
            // names (Movimento, apiit_cfop, clas_desc, apiit_total_item, Total, apitr_bc,
            // apitr_valor) for the cells and group sums to fill.
            this.gridControl_Consulta.DataSource = (object)sp.Retorno_DataSet.Tables[0];

            // The view groups by Movimento, so the groups are expanded after binding to show the
            // detail rows at once.
            this.gridView_Consulta.ExpandAllGroups();

            // Closes the connection after binding. The grid keeps the filled table.
            cDB.Fechar();

        }
        #endregion
    }
}
