using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CALTARIX.Std;
using BriveVan.Objetos;
using BriveVan.Negocios;

namespace BriveVan.Comercial.Manutencao_Orcamento
{
    public partial class uscContornos : XtraUserControl
    {
    }
}
