using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Extrato_Bancario;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// User control da tela Manutenção Extrato Bancario, aba Extrato.
    /// 
    /// Mostra o extrato da conta escolhida no filtro: os movimentos do período e, embaixo, o
    /// saldo anterior, os créditos, os débitos, o saldo final, os saldos compensado, não
    /// compensado e previsto, o bloqueio e o total marcado.
    /// 
    /// Quando a tela for mostrar o extrato de crédito do cliente ou do fornecedor, o CALTARIX_Credito
    /// vai ser True. Os extratos das duas telas são a mesma tela e a mesma rotina de
    /// atualização, só os pontos que dependem do tipo de extrato se diferem.
    /// 
    /// No crédito o Ribbon mostra Lançar Crédito e Recalcular Saldos; os botões de movimento,
    /// compensação, bloqueio e contabilidade ficam só no extrato bancário.
    /// </summary>
    public partial class uscManutencao_Extrato_Bancario_Extrato : XtraUserControl
    {
        #region Propriedades

        /// <summary>
        /// Código do layout do grid da aba Extrato, e do extrato de crédito.
        /// </summary>
        private const string myGrid_Layout_ID = "7D0B6C3E-2F4A-4E8B-9C1D-5A6E3F8B2C47";
        /// <summary>
        /// Layout of the credit statement, kept apart from the bank statement one because the two
        /// grids differ in editable columns and selection checkbox. Inicializar_Componentes picks
        /// the ID from CALTARIX_Credito.
        /// </summary>
        private const string myGrid_Layout_ID_Credito = "B41E7C09-6D2A-4F83-9E5B-2C7A1D8F0E63";
        /// <summary>
        /// Cor do movimento não compensado no grid.
        /// </summary>
        private static readonly Color cntCor_Nao_Compensado = Color.Gray;
        #endregion

        public uscManutencao_Extrato_Bancario_Extrato()
        {
            InitializeComponent();

            // Handlers are attached here and not in Inicializar_Componentes, so they are attached
            // once per control even though the components can be set up later.
            gridView_Extrato.RowStyle += GridView_Extrato_RowStyle;
            gridView_Extrato.SelectionChanged += (s, e) => Exibir_Total_Marcado();
            // ShownEditor stores the cell value before typing, so CellValueChanged can put it back
            // if saving fails.
            gridView_Extrato.ShownEditor += (s, e) => Guardar_Texto_Antes();
            // Saving on CellValueChanged requires myEdicao_Restaurando, otherwise the value
            // written back by the screen would be saved again.
            gridView_Extrato.CellValueChanged += GridView_Extrato_CellValueChanged;
        }
    }
}
