/*
 * Applies one fixed look to the dropdown grid of a search lookup, for either a standalone editor
 * or a repository item used inside grids. It also adds columns to the editor's grid view. Both
 * styling methods set the same options directly on the GridView.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtSearchLookUpEdit
    {
        /// <summary>
        /// Makes the dropdown read-only with an auto filter row for typing searches. It hides the
        /// group panel, footer, indicator and vertical lines, and highlights the whole focused row
        /// instead of a single cell.
        /// </summary>
        public static void CALTARIX_Ajustar_UI(this SearchLookUpEdit objSearchLookUpEdit)
        {
            GridView objGridView = objSearchLookUpEdit.Properties.View;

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

        public static void CALTARIX_Adicionar_Coluna
        (
            this SearchLookUpEdit objSearchLookUpEdit,
               string sCaption,
               string sFieldName,
               int iWidth = 0,
               HorzAlignment Alignment = HorzAlignment.Default,
               FormatType FormatType = FormatType.None,
               string FormatString = ""
        )
        {
            GridView objGridView = objSearchLookUpEdit.Properties.View;
            // Forwards every argument unchanged to the GridView column helper, so defaults such as
            // iWidth 0 are interpreted there.
            objGridView.CALTARIX_Adicionar_Coluna(sCaption, sFieldName, iWidth, Alignment, FormatType, FormatString);
        }

        /// <summary>
        /// Same settings as the SearchLookUpEdit overload, applied to the repository item's View so
        /// in-place editors match standalone ones.
        /// </summary>
        public static void CALTARIX_Ajustar_UI(this RepositoryItemSearchLookUpEdit RepositoryItemSearchLookUpEdit)
        {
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
