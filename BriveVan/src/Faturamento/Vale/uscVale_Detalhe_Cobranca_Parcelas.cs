/*
 * Shows the Parcelas of a Vale_Detalhe in a grid that cannot be edited, one row per item with
 * sequence, days, percentage and amount columns. The constructor builds the designer layout, then
 * applies shared view attributes and a footer drawing hook. Carregar only rebinds the data source,
 * and the footer counts rows and sums the percentage and amount columns.
 */
namespace BriveVan.Faturamento.Vale
{
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Faturamento.Vale;
    //=============================================================
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Views.Grid;
    //=============================================================
    using System.ComponentModel;

    //=============================================================
    [ToolboxItem(false)]
    public partial class uscVale_Detalhe_Cobranca_Parcelas : XtraUserControl
    {
        //Construtor - Criar a UI do Form
        //=============================================================
        public uscVale_Detalhe_Cobranca_Parcelas()
        {
            // Must run first, because gridView_Parcelas and its columns are created here and the
            // attribute call below would otherwise receive null.
            InitializeComponent();

            ExtGridView.GridView_Atributos objGridView_Padrao = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false,
            };
            // Exibir_Rodape is True to match the designer's ShowFooter, since the footer holds the
            // row count and the two sums.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Parcelas, objGridView_Padrao);

            //Efeito customizado para o rodapé da grid
            gridView_Parcelas.CustomDrawFooterCell += (s, e) =>
            {
                //Invés de exibir o resultado à direita, o Summary será alinhado no centro
                e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
            };
        }

        //Métodos públicos
        //=============================================================
        public void Carregar(Vale_Detalhe objVale)
        {
            // Columns bind by their GridCol_ field names, so items in Parcelas need those
            // properties for cells to show values; a null objVale throws here.
            gridControl_Parcelas.DataSource = objVale.Parcelas;
        }
    }
}
