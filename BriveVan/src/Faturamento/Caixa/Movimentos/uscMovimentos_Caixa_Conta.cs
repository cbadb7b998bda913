/*
 * Shows a cash account's statement and its summary by payment method in two read-only grids. The
 * constructor builds the designer layout and then applies one shared set of grid attributes to
 * both views. Exibir binds a Conta_Caixa's Extrato and Resumo and focuses the last statement row.
 */
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Negocios.Faturamento.Caixa.Movimentos_Caixa;

namespace BriveVan.Faturamento.Caixa.Movimentos
{
    public partial class uscMovimentos_Caixa_Conta : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constructor

        public uscMovimentos_Caixa_Conta()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it styles the views that call creates.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Both views share this object: not editable, and the footer stays on so the
            // designer's count and sum summaries remain visible.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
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
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Extrato, objAtributos);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Resumo, objAtributos);
        }

        #endregion

        #region Métodos Públicos

        public void Exibir(Conta_Caixa objConta)
        {
            // A null objConta clears both grids instead of throwing.
            gridControl_Extrato.DataSource = objConta?.Extrato;
            gridControl_Resumo.DataSource  = objConta?.Resumo;

            // Skipped when the statement is empty, because RowCount - 1 would be -1; with 5 rows,
            // handle 4 is focused.
            if (gridView_Extrato.RowCount > 0)
            {
                gridView_Extrato.FocusedRowHandle = gridView_Extrato.RowCount - 1;
            }
        }

        #endregion
    }
}
