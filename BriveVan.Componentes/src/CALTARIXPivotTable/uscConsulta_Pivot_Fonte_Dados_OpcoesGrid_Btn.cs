/*
 * A button strip that switches display options of a DevExpress GridView assigned to
 * CALTARIX_GridView. The constructor attaches handlers that copy each check button's Checked state
 * into the matching view option. The plain button sizes the view's columns to their contents.
 * Alreraizar_Botoes_Grid does the reverse, reading the view's current options into the buttons,
 * with IsWorking set so those handlers don't write the same values back. The control's height is
 * kept equal to its inner panel's height.
 */
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    [ToolboxItem(false)]
    public partial class uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn : UserControl
    {
        /// <summary>
        /// True only while Alreraizar_Botoes_Grid is copying view options into the buttons; every
        /// handler returns at once while it is set.
        /// </summary>
        bool IsWorking;
        /// <summary>
        /// Must be assigned before any button is used or Alreraizar_Botoes_Grid is called, since
        /// every handler dereferences it.
        /// </summary>
        public GridView CALTARIX_GridView { get; set; }
        public uscConsulta_Pivot_Fonte_Dados_OpcoesGrid_Btn()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Height is re-synced both when the control itself is resized and when the panel is,
            // so the control never shows space beyond the panel.
            this.Resize += (s, e) => this.Height = panelControl_Fundo.Height;
            panelControl_Fundo.Resize += (s, e) => this.Height = panelControl_Fundo.Height;

            checkButton_AutoFiltro.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ShowAutoFilterRow = checkButton_AutoFiltro.Checked;
            };

            checkButton_LinhaVertical.CheckedChanged += (s, e) =>
            {
                if (IsWorking) return;
                // Unchecked maps to DefaultBoolean.False, not Default, so lines are switched off
                // explicitly rather than left to the view's default.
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

                // Turning auto width off best-fits the columns to their contents; turning it on
                // leaves column sizing to the view.
                if (!CALTARIX_GridView.OptionsView.ColumnAutoWidth)
                {
                    CALTARIX_GridView.BestFitColumns();
                }
            };
        }

        void Inicializar_Componentes()
        {
            // Sets the starting height before the resize handlers are attached.
            this.Height = panelControl_Fundo.Height;
        }

        public void Alreraizar_Botoes_Grid()
        {
            IsWorking = true;
            checkButton_Agrupamento.Checked = CALTARIX_GridView.OptionsView.ShowGroupPanel;
            checkButton_Find.Checked = CALTARIX_GridView.OptionsFind.AlwaysVisible;
            checkButton_Zebrar.Checked = CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow;
            // Only DefaultBoolean.True counts as checked, so a view left at Default or False shows
            // this button unchecked.
            checkButton_LinhaHorizontal.Checked = CALTARIX_GridView.OptionsView.ShowHorizontalLines == DevExpress.Utils.DefaultBoolean.True;
            checkButton_LinhaVertical.Checked = CALTARIX_GridView.OptionsView.ShowVerticalLines == DevExpress.Utils.DefaultBoolean.True;
            checkButton_AutoWidth.Checked = CALTARIX_GridView.OptionsView.ColumnAutoWidth;
            checkButton_AutoFiltro.Checked = CALTARIX_GridView.OptionsView.ShowAutoFilterRow;
            IsWorking = false;


        }

    }
}
