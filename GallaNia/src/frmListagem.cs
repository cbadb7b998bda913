/*
 * Shows the local count totals per product in a ribbon form grid. The constructor wires the Fechar
 * and Imprimir ribbon buttons, defers loading to the Shown event and then applies the grid display
 * settings. The data comes from one query that joins products to their count rows and yields one
 * grid row per counted product.
 */
using DevExpress.Utils;
using System.Text;

namespace GallaNia
{
    /// <summary>
    /// Formulario Listagem
    /// </summary>
    public partial class frmListagem : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Construtores 
        public frmListagem()
        {
            InitializeComponent();

            barButtonItem_Fechar.ItemClick += (s, ee) => Close();
            barButtonItem_Imprimir.ItemClick += (s,ee) => gridView_Contagem.ShowRibbonPrintPreview();

            // Loading on Shown lets the window appear before the query runs; until then the grid
            // is empty.
            Shown += (s, e) => Atualizar_Grid();

            Inicializar_Componentes();
        }
        #endregion

        #region Eventos


        private void barButtonItem_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gridView_Contagem.ShowRibbonPrintPreview();
        }

        #endregion

        #region Metodos 
        private void Inicializar_Componentes()
        {
            // Inicializar as configurações do componente Grid
            var a_Grid = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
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
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            // These settings are applied after InitializeComponent, on top of the designer's view
            // options such as the item count footer on Descricao.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Contagem, a_Grid);

        }

        private void Atualizar_Grid()
        {
            var cmd = new StringBuilder();
            var conn = new EVRANO.ConexaoOledb(Util.String_Conexao);

            cmd.Append("SELECT");
            // Grouping is by conta_produ_id, so each group is one product and Max simply yields
            // its single code, description and unit. Counts of 3 and 5 for a product sum to a Qtde
            // of 8. Products without count rows are dropped by the inner join.
            cmd.Append("\tMax(Produtos.produ_codigo) AS Codigo,");
            cmd.Append("\tMax(CStr(Produtos.produ_descricao)) AS Descricao,");
            cmd.Append("\tMax(Produtos.produ_unidade) AS UN,");
            cmd.Append("\tMax(Contagem.conta_localizacao) AS Localizacao,");
            cmd.Append("\tSum(Contagem.conta_quantidade) AS Qtde ");
            cmd.Append("FROM Produtos INNER JOIN Contagem ON Produtos.produ_id = Contagem.conta_produ_id ");
            cmd.Append("GROUP BY Contagem.conta_produ_id;");

            var ds = conn.Carregar_DataSet(cmd.ToString());

            // The grid columns bind by FieldName to the aliases Codigo, Descricao, UN, Qtde and
            // Localizacao, so renaming an alias leaves its column blank.
            gridControl_Contagem.DataSource = ds.Tables[0];
        }
        #endregion
    }
}
