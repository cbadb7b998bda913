/*
 * Shows a ribbon above a DevExpress GridView that toggles its view options: the auto-filter row,
 * grid lines, alternating row colours, the find panel, the group panel, column auto width, best
 * fit and print preview. The caller assigns CALTARIX_GridView and then calls
 * Alreraizar_Botoes_Grid, which copies the grid's current options into the buttons. After that,
 * each button writes its own state straight back to the grid. The IsWorking flag stops that copy
 * from grid to buttons from setting off those writes. The control's height is kept equal to the
 * ribbon's height.
 */
namespace BriveVan.Componentes.CALTARIXPivotTable
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    [ToolboxItem(false)]
    public partial class uscConsulta_Pivot_Fonte_Dados_OpcoesGrid : UserControl
    {
        // Propriedade
        public GridView CALTARIX_GridView { get; set; }
        /// <summary>
        /// Set only while Alreraizar_Botoes_Grid runs, so the CheckedChanged handlers skip writing
        /// back to the grid while the buttons are being copied from it.
        /// </summary>
        private bool IsWorking = false;
        private IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        private DevExpress.XtraBars.BarEditItem barEditItem_Conexao;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_AutoFiltro;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_LinhaVertical;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_LinhaHorizontal;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Zebrar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_BestFit;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Find;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Agrupamento;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private RibbonPage ribbonPage_Principal;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonPageGroup ribbonPageGroup2;
        private RibbonPageGroup ribbonPageGroup3;
        private RibbonPageGroup ribbonPageGroup4;
        private BarCheckItem barCheckItem_AutoWidth;

        // Construtor
        public uscConsulta_Pivot_Fonte_Dados_OpcoesGrid()
        {
            // Inicializar UserControl
            InitializeComponent();

            // Inicializar Componentes
            Inicializar_Componentes();

            // Definir Tamanho do Usercontrol igual ao RibbonControl
            this.Resize += (s, e) => { this.Height = ribbonControl_Produto.Height; };
            // Both handlers are needed. The first undoes any height change applied to the control
            // from outside, and the second follows the ribbon when its own height changes, so the
            // control's height tracks the ribbon's.
            ribbonControl_Produto.Resize += (s, e) => { this.Height = ribbonControl_Produto.Height; };

            // AutoFiltro
            barCheckItem_AutoFiltro.CheckedChanged += (s, e) => 
            {
                if (IsWorking) return;
                // CALTARIX_GridView must be assigned before any button is used, because the
                // handlers dereference it directly.
                CALTARIX_GridView.OptionsView.ShowAutoFilterRow = barCheckItem_AutoFiltro.Checked; 
            };

            // LinhaVertical
            barCheckItem_LinhaVertical.CheckedChanged += (s, e) => 
            {
                if (IsWorking) return;
                // A checked box maps to DefaultBoolean.True and an unchecked one to False, so
                // after a click this option no longer sits at the grid's Default value.
                CALTARIX_GridView.OptionsView.ShowVerticalLines = barCheckItem_LinhaVertical.Checked ? DefaultBoolean.True : DefaultBoolean.False; 
            };

            // LinhaHorizontal
            barCheckItem_LinhaHorizontal.CheckedChanged += (s, e) => 
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ShowHorizontalLines = barCheckItem_LinhaHorizontal.Checked ? DefaultBoolean.True : DefaultBoolean.False; 
            };

            // Zebrar
            barCheckItem_Zebrar.CheckedChanged += (s, e) => 
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow = barCheckItem_Zebrar.Checked;
            };

            // Find
            barCheckItem_Find.CheckedChanged += (s, e) => 
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsFind.AlwaysVisible = barCheckItem_Find.Checked;
            };

            // Agrupamento
            barCheckItem_Agrupamento.CheckedChanged += (s, e) => 
            {
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ShowGroupPanel = barCheckItem_Agrupamento.Checked; 
            };

            // BestFit
            barButtonItem_BestFit.ItemClick += (s, e) => 
            {
                if (IsWorking) return;
                CALTARIX_GridView.BestFitColumns(); 
            };

            // AutoWidth
            barCheckItem_AutoWidth.ItemClick += (s, e) =>
            {
                // This handler listens to ItemClick rather than CheckedChanged, so setting Checked
                // in Alreraizar_Botoes_Grid does not reach it. It runs on user clicks and reads
                // the check state at that moment.
                if (IsWorking) return;
                CALTARIX_GridView.OptionsView.ColumnAutoWidth = barCheckItem_AutoWidth.Checked;
                // Turning auto width off is followed by a best fit, so the columns are sized to
                // their content. Turning it on leaves column sizing to the grid.
                if (!CALTARIX_GridView.OptionsView.ColumnAutoWidth)
                {
                    CALTARIX_GridView.BestFitColumns();
                }
            };

            // Imprimir
            barButtonItem_Imprimir.ItemClick += (s, e) => 
            {
                // Errors raised while opening the print preview go to the shared error handler
                // instead of escaping the click handler.
                try
                {
                    CALTARIX_GridView.ShowRibbonPrintPreview();
                }
                catch (Exception ex)
                {
                    BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);
                }
            };
        }

        /// <summary>
        /// Sets the starting height once, after InitializeComponent has built the ribbon. The
        /// resize handlers in the constructor keep the two heights in step from then on.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Definir Tamanho do Usercontrol igual ao RibbonControl
            this.Height = ribbonControl_Produto.Height;
        }

        /// <summary>
        /// Copies the grid's current options into the buttons. Call it after assigning
        /// CALTARIX_GridView or after changing its options elsewhere.
        /// </summary>
        public void Alreraizar_Botoes_Grid() 
        {
            IsWorking = true;
            barCheckItem_Agrupamento.Checked = CALTARIX_GridView.OptionsView.ShowGroupPanel;
            barCheckItem_Find.Checked = CALTARIX_GridView.OptionsFind.AlwaysVisible;
            barCheckItem_Zebrar.Checked = CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow;
            // Only DefaultBoolean.True counts as checked. For example, a grid whose
            // ShowHorizontalLines is Default shows this button unchecked, the same as False.
            barCheckItem_LinhaHorizontal.Checked = CALTARIX_GridView.OptionsView.ShowHorizontalLines == DefaultBoolean.True;
            barCheckItem_LinhaVertical.Checked = CALTARIX_GridView.OptionsView.ShowVerticalLines == DefaultBoolean.True;
            barCheckItem_AutoWidth.Checked = CALTARIX_GridView.OptionsView.ColumnAutoWidth;
            barCheckItem_AutoFiltro.Checked = CALTARIX_GridView.OptionsView.ShowAutoFilterRow;
            // Clearing the flag turns the handlers back on, so later user clicks write to the grid
            // again.
            IsWorking = false;
        }

        /// <summary>
        /// Disposes components when it exists, then lets the base UserControl dispose its child
        /// controls, which include the ribbon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
