/*
 * User control whose shown code only runs the designer setup: font-based scaling, its name, and a
 * 777 by 478 size with no child controls.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX.Resources;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Collections.Concurrent;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Class.Mascara;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Fiscal.Mapa_Fiscal
{
    public partial class uscMapa_Fiscal_Mascaras : DevExpress.XtraEditors.XtraUserControl
    {
        public uscMapa_Fiscal_Mascaras()
        {
            InitializeComponent();
        }
    }
}
