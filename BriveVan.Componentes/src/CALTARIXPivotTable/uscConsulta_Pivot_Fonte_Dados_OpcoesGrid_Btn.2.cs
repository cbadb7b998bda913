/*
 * Builds a strip of buttons that switch display options of an assigned DevExpress GridView:
 * auto-filter row, vertical and horizontal lines, even-row shading, find panel, group panel and
 * column auto-width, plus a best-fit button. Each button's handler writes straight into
 * CALTARIX_GridView. Alreraizar_Botoes_Grid works the other way, copying the view's current
 * options into the buttons while IsWorking tells the handlers to ignore those changes. The
 * control's height is held equal to its inner panel's height.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    [ToolboxItem(false)]
    public partial class uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn : UserControl
    {
        // GRID VIEW
        public GridView CALTARIX_GridView { get; set; }

        /// <summary>
        /// Every handler uses CALTARIX_GridView without a null check, so it must be assigned before
        /// any button is used.
        /// </summary>
        public uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads panelControl_Fundo, which is
            // created there.
            this.Inicializar_Componentes();

            // Any resize of either the control or the panel snaps the control's height back to the
            // panel's, so only width is really free to change.
            this.Resize += (s, e) => { this.Height = panelControl_Fundo.Height; };
            panelControl_Fundo.Resize += (s, e) => { this.Height = panelControl_Fundo.Height; };

            checkButton_AutoFiltro.CheckedChanged += (s, e) =>
            {
                // Skips the write-back while Alreraizar_Botoes_Grid is loading the button states
                // from the view.
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ShowAutoFilterRow = checkButton_AutoFiltro.Checked;
            };

            checkButton_LinhaVertical.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                // Maps Checked to an explicit True or False, so a view left at
                // DefaultBoolean.Default becomes fixed after the first toggle.
                CALTARIX_GridView.OptionsView.ShowVerticalLines = checkButton_LinhaVertical.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            };

            checkButton_LinhaHorizontal.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ShowHorizontalLines = checkButton_LinhaHorizontal.Checked ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
            };

            checkButton_Zebrar.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow = checkButton_Zebrar.Checked;
            };

            checkButton_Find.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsFind.AlwaysVisible = checkButton_Find.Checked;
            };

            checkButton_Agrupamento.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ShowGroupPanel = checkButton_Agrupamento.Checked;
            };

            simpleButton_BestFit.Click += (s, e) =>
            {
                if (IsWorking) return;
                CALTARIX_GridView.BestFitColumns();
            };

            checkButton_AutoWidth.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ColumnAutoWidth = checkButton_AutoWidth.Checked;
                // Turning auto-width off immediately fits columns to their content instead of
                // keeping the stretched widths.
                if (!CALTARIX_GridView.OptionsView.ColumnAutoWidth)
                    CALTARIX_GridView.BestFitColumns();
            };
        }

        /// <summary>
        /// True only while Alreraizar_Botoes_Grid runs.
        /// </summary>
        private bool IsWorking = false;

        private void Inicializar_Componentes()
        {
            this.Height = panelControl_Fundo.Height;
        }

        /// <summary>
        /// Call after CALTARIX_GridView is assigned, or whenever the view's options change
        /// elsewhere, so the buttons match the view.
        /// </summary>
        public void Alreraizar_Botoes_Grid()
        {
            IsWorking = true;
            checkButton_Agrupamento.Checked = CALTARIX_GridView.OptionsView.ShowGroupPanel;
            checkButton_Find.Checked = CALTARIX_GridView.OptionsFind.AlwaysVisible;
            checkButton_Zebrar.Checked = CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow;
            // DefaultBoolean.Default shows as unchecked here, even if the grid actually draws the
            // lines.
            checkButton_LinhaHorizontal.Checked = CALTARIX_GridView.OptionsView.ShowHorizontalLines == DevExpress.Utils.DefaultBoolean.True;
            checkButton_LinhaVertical.Checked = CALTARIX_GridView.OptionsView.ShowVerticalLines == DevExpress.Utils.DefaultBoolean.True;
            checkButton_AutoWidth.Checked = CALTARIX_GridView.OptionsView.ColumnAutoWidth;
            checkButton_AutoFiltro.Checked = CALTARIX_GridView.OptionsView.ShowAutoFilterRow;
            IsWorking = false;
        }
    }
}
