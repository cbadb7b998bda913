/*
 * A read-only grid of notes for a vale detail. The constructor applies the grid display settings
 * once. Each call to Carregar binds the given detail's Notas collection as the grid's data source,
 * replacing any earlier binding.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Vale
{
    public partial class uscVale_Detalhe_Notas : XtraUserControl
    {
        public uscVale_Detalhe_Notas()
        {
            this.InitializeComponent();

            // Editing and the auto-filter row are off and the footer is on, so the designer's
            // count summary on the Nota column is shown. Per-column filtering stays allowed.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Notas, atributos);
        }

        public void Carregar(BriveVan.Negocios.Faturamento.Vale.Vale_Detalhe objVale)
        {
            // The collection is assigned as is, and a null objVale throws NullReferenceException
            // here.
            this.gridControl_Notas.DataSource = objVale.Notas;
        }
    }
}
