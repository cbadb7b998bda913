/*
 * A DevExpress user control whose designer part docks a pivot table to fill its whole area;
 * construction runs Inicializar_Componentes.
 */
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Especifico.FENVETOR.Financeiro.Ferramentas
{
    public partial class uscManutencao_Controle_Faturamento_Compras_Sintetico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        private const string myPivot_Layout_ID = "";

        public uscManutencao_Controle_Faturamento_Compras_Sintetico_Pivot()
        {
            Inicializar_Componentes();
        }

        /// <summary>
        /// Public, so other code can call it again after construction, not just the constructor.
        /// </summary>
        public void Inicializar_Componentes()
        {
        }

        public void Carregar()
        {
        }

        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
        }
    }
}
