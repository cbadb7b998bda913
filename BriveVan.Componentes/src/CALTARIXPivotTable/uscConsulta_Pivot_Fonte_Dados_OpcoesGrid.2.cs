/*
 * Provides a ribbon toolbar that shows and changes the display options of a GridView supplied from
 * outside through CALTARIX_GridView. The constructor wires each check item to one grid option, and
 * wires the best-fit and print buttons to grid actions. Alreraizar_Botoes_Grid works the other
 * way, copying the grid's current options into the check items while IsWorking is raised so the
 * handlers stay idle. Both resize handlers keep the control exactly as tall as its ribbon, so only
 * the ribbon shows.
 */
#region [USING'S]
using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;

using DevExpress.Data.Filtering;
using BriveVan.Global;
#endregion

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    [ToolboxItem(false)]
    public partial class uscConsulta_Pivot_Fonte_Dados_OpcoesGrid : UserControl
    {
        #region Constantes e Variaveis dentro do escopo da classe 


        /// <summary>
        /// Must be set before any toolbar item is used or Alreraizar_Botoes_Grid is called,
        /// because every handler reads it without a null check.
        /// </summary>
        public GridView CALTARIX_GridView { get; set; }

        /// <summary>
        /// True while Alreraizar_Botoes_Grid copies the grid state into the check items, so the
        /// CheckedChanged handlers don't write the same values back to the grid.
        /// </summary>
        bool IsWorking = false;

        #endregion


        #region Construtores



        public uscConsulta_Pivot_Fonte_Dados_OpcoesGrid()
        {
            InitializeComponent();

            // Runs after InitializeComponent because the ribbon's height exists only once it has
            // been built and laid out.
            Inicializar_Componentes();

            // Both the control's own resize and the ribbon's resize reset the height. Without
            // this, the ribbon could change height (for example after a skin or font change) and
            // leave a blank strip or clip the ribbon.
            this.Resize += (s, e) =>
            {
                this.Height = ribbonControl_Produto.Height;
            };
            this.ribbonControl_Produto.Resize += (s, e) =>
            {

                this.Height = ribbonControl_Produto.Height;

            };

            barCheckItem_AutoFiltro.CheckedChanged += (s, e) =>
            {
                if (IsWorking)
                    return;


                CALTARIX_GridView.OptionsView.ShowAutoFilterRow = barCheckItem_AutoFiltro.Checked ? true : false;

            };
            barCheckItem_LinhaVertical.CheckedChanged += (s, e) =>
            {
                if (IsWorking)
                    return;

                // The grid option is a DefaultBoolean, so the check state maps to True or False
                // explicitly, never to Default.
                CALTARIX_GridView.OptionsView.ShowVerticalLines = barCheckItem_LinhaVertical.Checked ? DefaultBoolean.True : DefaultBoolean.False;

            };
            barCheckItem_LinhaHorizontal.CheckedChanged += (s, e) =>
            {
                if (IsWorking)
                    return;

                CALTARIX_GridView.OptionsView.ShowHorizontalLines = barCheckItem_LinhaHorizontal.Checked ? DefaultBoolean.True : DefaultBoolean.False;

            };
            barCheckItem_Zebrar.CheckedChanged += (s, e) =>
            {
                if (IsWorking)
                    return;

                CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow = barCheckItem_Zebrar.Checked ? true : false;
            };
            barCheckItem_Find.CheckedChanged += (s, e) =>
            {
                if (IsWorking)
                    return;

                CALTARIX_GridView.OptionsFind.AlwaysVisible = barCheckItem_Find.Checked ? true : false;
            };
            barCheckItem_Agrupamento.CheckedChanged += (s, e) =>
            {
                if (IsWorking)
                    return;

                CALTARIX_GridView.OptionsView.ShowGroupPanel = barCheckItem_Agrupamento.Checked ? true : false;
            };

            barButtonItem_BestFit.ItemClick += (s, e) =>
            {
                if (IsWorking)
                    return;

                CALTARIX_GridView.BestFitColumns();
            };
            // Listens to ItemClick, not CheckedChanged, so setting Checked from code does not
            // trigger this handler.
            barCheckItem_AutoWidth.ItemClick += (s, e) =>
            {
                if (IsWorking)
                    return;

                CALTARIX_GridView.OptionsView.ColumnAutoWidth = barCheckItem_AutoWidth.Checked ? true : false;

                // When auto width is turned off, columns keep no stretched widths and are sized to
                // their content instead.
                if (!CALTARIX_GridView.OptionsView.ColumnAutoWidth)
                    CALTARIX_GridView.BestFitColumns();
            };




            barButtonItem_Imprimir.ItemClick += (s, e) =>
            {
                // A failure while opening the print preview goes to the shared error handler
                // instead of escaping the click event.
                try
                {
                    CALTARIX_GridView.ShowRibbonPrintPreview();
                }
                catch (Exception erro)
                {
                    GlobalUtil.Erros.Processar_Erro(erro);
                }
            };


        }

        #endregion

        #region Metodos e Funções da classe


        void Inicializar_Componentes()
        {
            this.Height = ribbonControl_Produto.Height;
        }

        /// <summary>
        /// Call this after CALTARIX_GridView is set or its options change elsewhere, so the toolbar
        /// reflects the grid.
        /// </summary>
        public void Alreraizar_Botoes_Grid()
        {
            // Each Checked assignment below raises CheckedChanged, and the raised flag makes those
            // handlers return early.
            IsWorking = true;

            barCheckItem_Agrupamento.Checked = CALTARIX_GridView.OptionsView.ShowGroupPanel;
            barCheckItem_Find.Checked = CALTARIX_GridView.OptionsFind.AlwaysVisible;
            barCheckItem_Zebrar.Checked = CALTARIX_GridView.OptionsView.EnableAppearanceEvenRow;
            // Only DefaultBoolean.True counts as checked. If ShowHorizontalLines is Default, the
            // item shows unchecked, and checking it later writes an explicit True.
            barCheckItem_LinhaHorizontal.Checked = (CALTARIX_GridView.OptionsView.ShowHorizontalLines == DefaultBoolean.True) ? true : false;
            barCheckItem_LinhaVertical.Checked = (CALTARIX_GridView.OptionsView.ShowVerticalLines == DefaultBoolean.True) ? true : false;
            barCheckItem_AutoWidth.Checked = CALTARIX_GridView.OptionsView.ColumnAutoWidth;
            barCheckItem_AutoFiltro.Checked = CALTARIX_GridView.OptionsView.ShowAutoFilterRow;



            // Lowered again so that later clicks by the user reach the grid.
            IsWorking = false;
        }

        #endregion

    }
}
