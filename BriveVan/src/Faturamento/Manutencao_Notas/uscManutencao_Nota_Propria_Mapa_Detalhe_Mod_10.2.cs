/*
 * Shows a read-only grid of note details grouped by recipient. The constructor builds the designer
 * layout and then applies a fixed set of grid options. Carregar binds whatever data source it
 * receives and opens every group.
 */
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    public partial class uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10 : UserControl
    {

        public uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        void Inicializar_Componentes()
        {
            Componentes.Extensoes.ExtGridView.GridView_Atributos objGridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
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
                Exibir_Foco_Na_Selecao = true
            };

            // The options are applied after InitializeComponent because they change the view the
            // designer has already created.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Detalhe, objGridView_Atributos);
        }

        public void Carregar(object DataSource)
        {
            gridControl_Detalhe.DataSource = DataSource;

            // The view is grouped on its first column, so without this call the groups stay
            // collapsed and only the group rows show.
            gridView_Detalhe.ExpandAllGroups();
        }

    }
}
