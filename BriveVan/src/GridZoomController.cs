/*
 * Scales the fonts of a DevExpress banded grid view by a zoom factor relative to a base font size.
 * The base size comes from the constructor or is captured once by Init from the row font or the
 * grid control font. ZoomIn, ZoomOut and Reset each call Init, change the factor and then Apply.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;

public sealed class GridZoomController
{
    private float _baseSize;
    public float ZoomFactor { get; private set; } = 1.0f;

    public GridZoomController(float? baseFontSize = null)
    {
        // Se você quiser fixar um tamanho base fora do grid, passe aqui.
        _baseSize = baseFontSize ?? 0f;
    }

    public void Init(BandedGridView view)
    {
        // Capture happens only while the base is not positive, so after the first call the base
        // stays fixed and Apply's enlarged fonts never feed back into it.
        if (_baseSize <= 0)
        {
            // Captura o tamanho atual do grid (fonte da linha principal ou do próprio Control)
            _baseSize = view.Appearance.Row.Font?.Size
                       ?? view.GridControl.Font.Size;
        }
    }

    public void ZoomIn(BandedGridView view, float step = 0.1f, float max = 2.0f)
    {
        Init(view);
        // Clamps at max, e.g. 1.95 + 0.1 gives 2.0 rather than 2.05; float steps can drift
        // slightly from exact tenths.
        ZoomFactor = Math.Min(max, ZoomFactor + step);
        Apply(view);
    }

    public void ZoomOut(BandedGridView view, float step = 0.1f, float min = 0.6f)
    {
        Init(view);
        ZoomFactor = Math.Max(min, ZoomFactor - step);
        Apply(view);
    }

    public void Reset(BandedGridView view)
    {
        Init(view);
        ZoomFactor = 1.0f;
        Apply(view);
    }

    /// <summary>
    /// Needs a positive base size from the constructor or Init, since Apply does not call Init
    /// itself.
    /// </summary>
    public void Apply(BandedGridView view, bool BestFitColumns = true)
    {
        // For example, base 9 at factor 1.2 gives 10.8.
        var newSize = _baseSize * ZoomFactor;

        // The finally block ensures EndUpdate runs even if a font assignment throws.
        view.BeginUpdate();
        try
        {
            // Linhas/Head/Footer/Band/…
            view.Appearance.Row.Font = NewFont(view.Appearance.Row.Font);
            view.Appearance.HeaderPanel.Font = NewFont(view.Appearance.HeaderPanel.Font);
            view.Appearance.FooterPanel.Font = NewFont(view.Appearance.FooterPanel.Font);
            view.Appearance.GroupPanel.Font = NewFont(view.Appearance.GroupPanel.Font);
            view.Appearance.GroupRow.Font = NewFont(view.Appearance.GroupRow.Font);
            view.Appearance.Preview.Font = NewFont(view.Appearance.Preview.Font);
            view.Appearance.FilterPanel.Font = NewFont(view.Appearance.FilterPanel.Font);
            view.Appearance.FocusedRow.Font = NewFont(view.Appearance.FocusedRow.Font);
            view.Appearance.SelectedRow.Font = NewFont(view.Appearance.SelectedRow.Font);
            view.Appearance.EvenRow.Font = NewFont(view.Appearance.EvenRow.Font);
            view.Appearance.OddRow.Font = NewFont(view.Appearance.OddRow.Font);
            view.Appearance.BandPanel.Font = NewFont(view.Appearance.BandPanel.Font);

            // Garante autosize de altura ao aplicar o zoom
            view.OptionsView.RowAutoHeight = true;
        }
        finally
        {
            view.EndUpdate();
        }

        // Runs after EndUpdate so column widths are measured with the new fonts.
        if (BestFitColumns) view.BestFitColumns();

        Font NewFont(Font f)
        {
            // Keeps the family and style of the source font and changes only its size.
            var baseF = f ?? ((Control)view.GridControl).Font;
            return new Font(baseF.FontFamily, newSize, baseF.Style);
        }
    }
}
