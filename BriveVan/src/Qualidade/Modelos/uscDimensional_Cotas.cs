// Written from its caller frmVisualizador_Modelos: no part holds the model viewer's dimensional panel. It lists the
// model's dimensions (clsModelo.Cotas: ID, lower and upper limits, observations) beside the photos.
using System.Windows.Forms;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Qualidade.Modelos
{
    /// <summary>
    /// A read-only grid of a model's dimensions. The Modelo property is the only way to give it
    /// data.
    /// </summary>
    public class uscDimensional_Cotas : XtraUserControl
    {
        private readonly GridControl gridControl_Cotas = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Cotas" };
        private readonly GridView gridView_Cotas;

        public uscDimensional_Cotas()
        {
            Dock = DockStyle.Fill;
            gridView_Cotas = new GridView(gridControl_Cotas);
            gridControl_Cotas.MainView = gridView_Cotas;
            // The grid is view-only, so rows cannot be edited in place.
            gridView_Cotas.OptionsBehavior.Editable = false;
            // Columns are bound by FieldName to the items of Cotas. PopulateColumns is not called,
            // so only these four columns appear.
            gridView_Cotas.Columns.Add(new GridColumn { FieldName = "ID", Caption = "Cota", Visible = true, VisibleIndex = 0 });
            gridView_Cotas.Columns.Add(new GridColumn { FieldName = "Limite_Inferior", Caption = "Limite Inferior", Visible = true, VisibleIndex = 1 });
            gridView_Cotas.Columns.Add(new GridColumn { FieldName = "Limite_Superior", Caption = "Limite Superior", Visible = true, VisibleIndex = 2 });
            gridView_Cotas.Columns.Add(new GridColumn { FieldName = "Observacoes", Caption = "Observações", Visible = true, VisibleIndex = 3 });
            Controls.Add(gridControl_Cotas);
        }

        public clsModelo Modelo
        {
            // A null model clears the grid. Otherwise the grid shows the Cotas collection as it
            // stands when this setter runs.
            set { gridControl_Cotas.DataSource = value == null ? null : value.Cotas; }
        }
    }
}
