/*
 * Gives the grid view inside a SearchLookUpEdit popup a fixed read-only list look. This works
 * either on an editor instance or on a repository item used by grid cells. Columns are added
 * through the GridView's own column extension. The two CALTARIX_Ajustar_UI overloads set identical
 * options, so changing one without the other makes standalone and in-grid lookups look different.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSearchLookUpEdit
    {
        public static void CALTARIX_Ajustar_UI(this SearchLookUpEdit objSearchLookUpEdit)
        {
            GridView objGridView = objSearchLookUpEdit.Properties.View;

            // Rows in the popup are only picked, never edited in place.
            objGridView.OptionsBehavior.Editable = false;
            objGridView.OptionsView.ShowGroupPanel = false;
            objGridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            // Keeps every row the same height, even when cell text is long.
            objGridView.OptionsView.RowAutoHeight = false;
            // Shows a filter cell above each column for narrowing the list.
            objGridView.OptionsView.ShowAutoFilterRow = true;
            objGridView.OptionsView.ShowFooter = false;
            objGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            objGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            objGridView.OptionsView.ShowIndicator = false;
            objGridView.OptionsView.EnableAppearanceEvenRow = true;
            // The focused row is highlighted as a whole, with no separate cell highlight, and the
            // focus rectangle spans the full row.
            objGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            objGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            objGridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
        }

        public static void CALTARIX_Adicionar_Coluna(this SearchLookUpEdit objSearchLookUpEdit, String sCaption, String sFieldName, Int32 iWidth = 0, HorzAlignment Alignment = HorzAlignment.Default, FormatType FormatType = FormatType.None, String FormatString = "")
        {
            // Forwards unchanged. The defaults are width 0, default alignment and no format, and
            // their effect is decided by the GridView extension.
            objSearchLookUpEdit.Properties.View.CALTARIX_Adicionar_Coluna(sCaption, sFieldName, iWidth, Alignment, FormatType, FormatString);
        }

        public static void CALTARIX_Ajustar_UI(this RepositoryItemSearchLookUpEdit RepositoryItemSearchLookUpEdit)
        {
            // Same settings as the editor overload, applied to the repository item's view.
            GridView objGridView = RepositoryItemSearchLookUpEdit.View;

            objGridView.OptionsBehavior.Editable = false;
            objGridView.OptionsView.ShowGroupPanel = false;
            objGridView.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
            objGridView.OptionsView.RowAutoHeight = false;
            objGridView.OptionsView.ShowAutoFilterRow = true;
            objGridView.OptionsView.ShowFooter = false;
            objGridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            objGridView.OptionsView.ShowHorizontalLines = DefaultBoolean.True;
            objGridView.OptionsView.ShowIndicator = false;
            objGridView.OptionsView.EnableAppearanceEvenRow = true;
            objGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            objGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            objGridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
        }
    }
}
