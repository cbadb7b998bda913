/*
 * A ribbon strip whose check items mirror and toggle display options of an external GridView (auto
 * filter row, find panel, group panel, grid lines, even-row striping), plus buttons for best-fit
 * column widths and print preview. The constructor pins the control's height to the ribbon's
 * height. Carregar first copies the grid's current options into the check items and then wires
 * handlers that push later toggles back to the grid, so the grid must be assigned before it runs.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace BriveVan.Componentes.SQL_Editor
{
    [ToolboxItem(false)]
    public partial class uscSQL_Editor_OpcoesGrid : UserControl
    {
        #region "ATRIBUTOS"
        /// <summary>
        /// The grid every ribbon item reads from and writes to; nothing in this control assigns it,
        /// so the host sets it.
        /// </summary>
        public GridView CALTARIX_GridView
        {
            get;
            set;
        }
        #endregion

        #region "CONSTRUTORES"
        public uscSQL_Editor_OpcoesGrid()
        {
            InitializeComponent();

            this.Inicializar_Componentes();

            // Any resize, from the host or from the ribbon itself, snaps the control back to the
            // ribbon's height, so the designer's 145 pixels never show below the ribbon.
            this.Resize += delegate (Object s, EventArgs e) { this.Height = this.ribbonControl_Produto.Height; };
            this.ribbonControl_Produto.Resize += delegate (Object s, EventArgs e) { this.Height = this.ribbonControl_Produto.Height; };
        }
        #endregion

        #region "METODOS"
        private void Inicializar_Componentes()
        {
            // Applies the height once at construction, before either resize handler exists.
            this.Height = this.ribbonControl_Produto.Height;
        }

        /// <summary>
        /// Call only after CALTARIX_GridView is set, since every step reads it. Each call attaches
        /// another set of handlers.
        /// </summary>
        public void Carregar()
        {
            // The check states are copied before any handler is attached, so on the first call
            // these assignments do not write back to the grid.
            this.barCheckItem_Agrupamento.Checked = this.CALTARIX_GridView.OptionsView.ShowGroupPanel;
            this.barCheckItem_Find.Checked = this.CALTARIX_GridView.OptionsFind.AlwaysVisible;
            this.barCheckItem_Zebrar.Checked = this.CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow;
            // ShowHorizontalLines is a DefaultBoolean; only True counts as checked, so Default and
            // False both appear unchecked.
            this.barCheckItem_LinhaHorizontal.Checked = this.CALTARIX_GridView.OptionsView.ShowHorizontalLines == DefaultBoolean.True;
            this.barCheckItem_LinhaVertical.Checked = this.CALTARIX_GridView.OptionsView.ShowVerticalLines == DefaultBoolean.True;
            this.barCheckItem_AutoFiltro.Checked = this.CALTARIX_GridView.OptionsView.ShowAutoFilterRow;

            this.barCheckItem_AutoFiltro.CheckedChanged += delegate (Object s, ItemClickEventArgs e)
            {
                this.CALTARIX_GridView.OptionsView.ShowAutoFilterRow = this.barCheckItem_AutoFiltro.Checked;
            };
            this.barCheckItem_LinhaVertical.CheckedChanged += delegate (Object s, ItemClickEventArgs e)
            {
                // Toggling writes an explicit True or False, so a grid left at Default loses that
                // value after the first click.
                this.CALTARIX_GridView.OptionsView.ShowVerticalLines = this.barCheckItem_LinhaVertical.Checked ? DefaultBoolean.True : DefaultBoolean.False;
            };
            this.barCheckItem_LinhaHorizontal.CheckedChanged += delegate (Object s, ItemClickEventArgs e)
            {
                this.CALTARIX_GridView.OptionsView.ShowHorizontalLines = this.barCheckItem_LinhaHorizontal.Checked ? DefaultBoolean.True : DefaultBoolean.False;
            };
            this.barCheckItem_Zebrar.CheckedChanged += delegate (Object s, ItemClickEventArgs e)
            {
                this.CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow = this.barCheckItem_Zebrar.Checked;
            };
            this.barCheckItem_Find.CheckedChanged += delegate (Object s, ItemClickEventArgs e)
            {
                this.CALTARIX_GridView.OptionsFind.AlwaysVisible = this.barCheckItem_Find.Checked;
            };
            this.barCheckItem_Agrupamento.CheckedChanged += delegate (Object s, ItemClickEventArgs e)
            {
                this.CALTARIX_GridView.OptionsView.ShowGroupPanel = this.barCheckItem_Agrupamento.Checked;
            };
            this.barButtonItem_BestFit.ItemClick += delegate (Object s, ItemClickEventArgs e)
            {
                this.CALTARIX_GridView.BestFitColumns();
            };
            this.barButtonItem_Imprimir.ItemClick += delegate (Object s, ItemClickEventArgs e)
            {
                this.CALTARIX_GridView.ShowRibbonPrintPreview();
            };
        }
        #endregion
    }
}
