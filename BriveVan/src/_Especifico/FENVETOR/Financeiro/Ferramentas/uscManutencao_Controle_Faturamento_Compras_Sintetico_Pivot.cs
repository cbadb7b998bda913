using System.Data;
using System.Windows.Forms;

namespace BriveVan._Especifico.FENVETOR.Financeiro.Ferramentas
{
    public partial class uscManutencao_Controle_Faturamento_Compras_Sintetico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        private const string myPivot_Layout_ID = "";

        public uscManutencao_Controle_Faturamento_Compras_Sintetico_Pivot()
        {
            // Only the empty Inicializar_Componentes runs here, so the designer's pivot table is
            // never built and caltarixPivotTable remains null.
            Inicializar_Componentes();
        }

        public void Inicializar_Componentes()
        {
        }

        public void Carregar()
        {
        }

        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
        }
    }
}
