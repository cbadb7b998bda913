/*
 * Scales the fonts of a DevExpress banded grid view by a zoom factor applied to a base font size
 * that is captured once. ZoomIn, ZoomOut and Reset each capture the base through Init, change the
 * factor and then call Apply. Apply rebuilds twelve appearance fonts inside a
 * BeginUpdate/EndUpdate pair, turns on automatic row height and can best-fit the columns
 * afterwards.
 */
using System;
using System.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace PelriNor {

    public sealed class GridZoomController {
        /// <summary>
        /// Zero means no base has been captured yet; Init fills it only in that case.
        /// </summary>
        private float _baseSize;
        public float ZoomFactor { get; private set; } = 1f;

        public GridZoomController(float? baseFontSize = null) {
            if (baseFontSize != null)
                _baseSize = baseFontSize.Value;
        }

        /* Captura base então não precisa de Init manual. */
        public void Init(BandedGridView view) {
            // Keeps any positive base, so later zooms always scale from the first captured size
            // rather than from the current zoomed font.
            if (_baseSize <= 0f)
                _baseSize = view.Appearance.Row.Font?.Size
                             ?? view.GridControl.Font.Size;
        }


        public void ZoomIn(BandedGridView view, float step = .1f, float max = 2f) {
            Init(view);
            // The factor is clamped, so at 1.95 with step 0.1 and max 2 it becomes 2.
            ZoomFactor = (float)Math.Min(max, ZoomFactor + step);
            Apply(view);
        }
        public void ZoomOut(BandedGridView view, float step = .1f, float min = .6f) {
            Init(view);
            ZoomFactor = (float)Math.Max(min, ZoomFactor - step);
            Apply(view);
        }
        public void Reset(BandedGridView view) {
            Init(view);
            ZoomFactor = 1f;
            Apply(view);
        }


        /// <summary>
        /// Apply does not call Init, so the base must already come from the constructor or Init.
        /// </summary>
        public void Apply(BandedGridView view, bool BestFitColumns = true) {
            // With a base of 9 and a factor of 1.2, every font becomes 10.8.
            float newSize = _baseSize * ZoomFactor;

            // Keeps each font's family and style and uses the grid control's font when an
            // appearance has none.
            Font Resize(Font f) {
                Font b = f ?? view.GridControl.Font;     
                return new Font(b.FontFamily, newSize, b.Style);
            }

            // The finally block makes EndUpdate run even if a font assignment throws, so the view
            // is not left locked.
            view.BeginUpdate();
            try {
                view.Appearance.Row.Font = Resize(view.Appearance.Row.Font);
                view.Appearance.HeaderPanel.Font = Resize(view.Appearance.HeaderPanel.Font);
                view.Appearance.FooterPanel.Font = Resize(view.Appearance.FooterPanel.Font);
                view.Appearance.GroupPanel.Font = Resize(view.Appearance.GroupPanel.Font);
                view.Appearance.GroupRow.Font = Resize(view.Appearance.GroupRow.Font);
                view.Appearance.Preview.Font = Resize(view.Appearance.Preview.Font);
                view.Appearance.FilterPanel.Font = Resize(view.Appearance.FilterPanel.Font);
                view.Appearance.FocusedRow.Font = Resize(view.Appearance.FocusedRow.Font);
                view.Appearance.SelectedRow.Font = Resize(view.Appearance.SelectedRow.Font);
                view.Appearance.EvenRow.Font = Resize(view.Appearance.EvenRow.Font);
                view.Appearance.OddRow.Font = Resize(view.Appearance.OddRow.Font);
                view.Appearance.BandPanel.Font = Resize(view.Appearance.BandPanel.Font);

                /* opcional – garante que a nova fonte não “corte” linhas */
                view.OptionsView.RowAutoHeight = true;
            }
            finally {
                view.EndUpdate();
            }

            // Runs after EndUpdate so column widths are measured with the new fonts.
            if (BestFitColumns)
                view.BestFitColumns();     // reencaixa colunas
        }
    }
}
