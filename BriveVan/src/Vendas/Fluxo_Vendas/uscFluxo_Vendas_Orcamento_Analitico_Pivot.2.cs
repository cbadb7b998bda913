/*
 * Hosts a pivot table under a docked filter area, and lets a caller place a sales-budget filter
 * panel in that area. The constructor connects the filter area to the pivot table, loads the saved
 * pivot layouts for the logged-on user under a fixed identifier, hides the calculations tab and
 * opens the fields tab. Carregar loads no data itself: it raises CALTARIX_Atualizar_Grid, and a
 * handler then supplies rows through Atualizar_Grid. Criar_Ribbon adds a close button to a given
 * ribbon page.
 */
using CALTARIX.Winforms;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Util;
using BriveVan.Negocios.Std.Modelo.Comercial.Vendas;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Modelo.Atmos.Globals;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscFluxo_Vendas_Orcamento_Analitico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Guid.Parse reads this in Inicializar_Componentes, so it must stay a valid GUID string or
        /// construction throws a FormatException; changing it points the control at a different set
        /// of stored layouts.
        /// </summary>
        private const string myPivot_Layout_ID = "661D32D5-752D-4FDD-B463-5D77394E3C10";

        #region Atributos

        private uscFluxo_Vendas_Orcamento_Filtro myUsc_Filtro;

        #endregion Atributos

        #region Propriedades

        /// <summary>
        /// Setting true starts the pivot table's progress panel and false stops it, so callers can
        /// wrap long loads between the two.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscFluxo_Vendas_Orcamento_Filtro CALTARIX_Painel_Filtros
        {
            get => myUsc_Filtro;
            set
            {
                myUsc_Filtro = value;
                // Clearing first keeps at most one filter panel hosted, so assigning a new panel
                // replaces the previous one.
                xtraUserControl_Filtro.Controls.Clear();
                xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);
            }
        }

        #endregion Propriedades

        #region Eventos

        /// <summary>
        /// Carregar raises this with empty arguments; if no handler is attached, nothing is loaded.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        #endregion Eventos

        #region Construtores

        public uscFluxo_Vendas_Orcamento_Analitico_Pivot()
        {
            InitializeComponent();

            // Must run after InitializeComponent, because it uses the pivot table and filter area
            // that are created there.
            Inicializar_Componentes();
        }

        #endregion Construtores

        #region Formulario

        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtro);
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.Calculos);
            caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.Campos);
        }

        #endregion Formulario

        #region Metodos

        public void Carregar()
        {
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only the first table is read, so a DataSet with no tables throws
            // IndexOutOfRangeException.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Criar o Grupo
            RibbonPageGroup ribbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            // Botão Fechar
            BarButtonItem barButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar",
                                                                                   eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            barButtonItem_Fechar.ItemClick += (s, e) =>
            {
                // Closes the whole form that contains this control, not just the control.
                ParentForm.Close();
            };
        }

        #endregion Metodos
    }
}
