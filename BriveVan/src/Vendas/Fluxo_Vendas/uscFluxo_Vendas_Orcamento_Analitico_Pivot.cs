/*
 * A user control that shows a pivot table below a filter host panel. Construction wires the filter
 * host into the pivot, loads saved layouts keyed by a fixed ID and the logged-in user, hides the
 * chart tab and selects the pivot tab. Carregar does no loading itself; it raises
 * CALTARIX_Atualizar_Grid for a subscriber, and Atualizar_Grid converts the first table of a
 * DataSet through a GridView and loads it into the pivot. Criar_Ribbon adds a ribbon group whose
 * button closes the parent form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPivotTable;
using CALTARIX.Winforms;
using CALTARIX.Dominio;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.Export;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraGrid.Views.Grid;
using System.Runtime.InteropServices;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using static CALTARIX.Winforms.Util;
using static BriveVan.Util;
using Newtonsoft.Json;
using DevExpress.XtraBars.Docking;
using BriveVan.Vendas.Fluxo_Vendas;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public partial class uscFluxo_Vendas_Orcamento_Analitico_Pivot : XtraUserControl
    {
        /// <summary>
        /// Layout key passed through Guid.Parse during construction, so it must stay a valid GUID
        /// string or the constructor throws.
        /// </summary>
        private const string myPivot_Layout_ID = "661D32D5-752D-4FDD-B463-5D77394E3C10";

        #region Propriedades

        /// <summary>
        /// Busy flag backed by the pivot's progress panel: setting true starts it, setting false
        /// stops it, and reading asks the panel.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value) caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        private uscFluxo_Vendas_Orcamento_Filtro myUsc_Filtro;
        public uscFluxo_Vendas_Orcamento_Filtro CALTARIX_Painel_Filtros
        {
            get { return myUsc_Filtro; }
            // Replaces anything already in the filter host with the given filter control, so only
            // one filter panel is shown at a time.
            set 
            { 
                myUsc_Filtro = value;

                // Inclui o filtro
                xtraUserControl_Filtro.Controls.Clear();
                xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Raised only by Carregar, with fresh empty event args.
        /// </summary>
        public event EventHandler<Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        #endregion

        #region Construtores

        public uscFluxo_Vendas_Orcamento_Analitico_Pivot()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses the pivot and filter host created
            // there.
            Inicializar_Componentes();
        }

        public void Inicializar_Componentes()
        {
            // Chama o painel de filtros
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtro);

            // Carrega customizações
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);

            // Esconde os gráficos
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Chart);

            // Pivot tabela
            caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_PivotTable);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// If nothing subscribes to CALTARIX_Atualizar_Grid, the null-conditional call makes this
        /// do nothing.
        /// </summary>
        public void Carregar()
        {
            CALTARIX_Atualizar_Grid?.Invoke(this, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Only dsDados.Tables[0] is read, so the DataSet needs at least one table; any further
        /// tables are ignored.
        /// </summary>
        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            DataTable dtPassagem;

            // Converte para datatable
            dtPassagem = EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true);
            caltarixPivotTable.Carregar_Campos(dtPassagem, 0);
        }        

        #endregion

        #region Ribbon

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup rpgFechar;

            // Fechar
            rpgFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpgFechar.Tag = "##";
            (Funcoes_RibbonControl.Criar_Botao(
                rpgFechar, "Fechar", "barButtonItem_Fechar",
                eIcones_ImageIndex_16_32.Fechar,
                eIcones_ImageIndex_16_32.Fechar)
            ).ItemClick += delegate (object e, ItemClickEventArgs s) { ParentForm.Close(); };
        }

        #endregion

    }
}
