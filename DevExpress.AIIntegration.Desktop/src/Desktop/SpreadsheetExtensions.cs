/*
 * Classifies the spreadsheet control's current selection and extracts PNG bytes for a selected
 * picture, an image cell or a chart sheet. GetSelectedElements holds the rules, and the public
 * predicates and GetPictureBytes call it again on every use, so each answer reflects the current
 * selection.
 */
using System.Collections.Generic;
using DevExpress.AIIntegration.Desktop;
using DevExpress.AIIntegration.Desktop.Internal;
using DevExpress.Office.Utils;
using DevExpress.Spreadsheet;
using DevExpress.XtraPrinting;
using DevExpress.XtraSpreadsheet;

namespace DevExpress.AIIntegration.Desktop {
    public static class SpreadsheetExtensions {
        enum SelectedElement {
            None,
            TextCell,
            FormulaCell,
            ImageCell,
            ImageShape,
            ChartShape
        }
        /// <summary>
        /// Checks run in priority order: an active chart sheet first, then more than one shape
        /// (None), then a lone picture or chart shape. Any other single shape falls through to the
        /// cell checks. Example: a 1x1 cell holding =A1+1 gives FormulaCell, while a 3x2 range
        /// always gives TextCell.
        /// </summary>
        static SelectedElement GetSelectedElements(this ISpreadsheetControl spreadsheet) {
            if(spreadsheet.ActiveChartSheet != null) return SelectedElement.ChartShape;
            IList<Shape> shapes = spreadsheet.GetSelectedShapes();
            if(shapes.Count > 1) return SelectedElement.None;

            if(shapes.Count == 1) {
                Shape shape = shapes[0];
                if(shape.ShapeType == ShapeType.Picture) return SelectedElement.ImageShape;
                if(shape.ShapeType == ShapeType.Chart) return SelectedElement.ChartShape;
            }

            CellRange range = spreadsheet.Selection;
            bool singleCell = range.ColumnCount == 1 && range.RowCount == 1;
            if(singleCell && range.HasFormula) return SelectedElement.FormulaCell;
            if(singleCell && spreadsheet.SelectedCell.Value.IsCellImage) return SelectedElement.ImageCell;
            return SelectedElement.TextCell;
        }

        public static bool IsSingleFormulaSelected(this ISpreadsheetControl spreadsheet)
            => spreadsheet.GetSelectedElements() == SelectedElement.FormulaCell;

        public static bool IsTextSelected(this ISpreadsheetControl spreadsheet) {
            var result = spreadsheet.GetSelectedElements();
            // Formula cells count as text, so a single formula cell satisfies both this check and
            // IsSingleFormulaSelected.
            return result == SelectedElement.TextCell || result == SelectedElement.FormulaCell;
        }

        public static bool IsSinglePictureSelected(this ISpreadsheetControl spreadsheet) {
            var result = spreadsheet.GetSelectedElements();
            return result == SelectedElement.ImageShape || result == SelectedElement.ImageCell;
        }

        static byte[] GetChartImageBytes(this ISpreadsheetControl spreadsheet) {
            // Reached only through GetImageBytes when the active sheet is a chart sheet, so
            // ActiveChartSheet is expected to be set here.
            OfficeImage image = spreadsheet.ActiveChartSheet.Chart.GetImage();
            return image.GetImageBytes(OfficeImageFormat.Png);
        }

        static byte[] GetPictureBytes(this ISpreadsheetControl spreadsheet) {
            OfficeImage image = null;
            SelectedElement selectedElement = spreadsheet.GetSelectedElements();
            // Every classification other than ImageShape falls back to the selected cell, which
            // yields null unless that cell holds a cell image.
            if(selectedElement == SelectedElement.ImageShape) image = spreadsheet.ActiveWorksheet.SelectedShape.ExportToImage();
            else {
                CellValue value = spreadsheet.SelectedCell.Value;
                if(value.IsCellImage)
                    image = value.ImageValue;
            }
            if(image == null) return null;
            return image.GetImageBytes(OfficeImageFormat.Png);
        }

        public static byte[] GetImageBytes(this ISpreadsheetControl spreadsheet) {
            // Worksheets and chart sheets take separate paths, and every other sheet type yields
            // null.
            switch (spreadsheet.ActiveSheet.SheetType) {
                case SheetType.Worksheet: return spreadsheet.GetPictureBytes();
                case SheetType.ChartSheet: return spreadsheet.GetChartImageBytes();
                default: return null;
            }
        }
    }
}
