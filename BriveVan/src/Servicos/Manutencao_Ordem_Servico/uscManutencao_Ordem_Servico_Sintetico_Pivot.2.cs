/*
 * Shows a dataset in a single docked pivot-table component and adds a Close button to a caller's
 * ribbon. The constructor builds the designer controls, then sets up the pivot: it loads the saved
 * layouts for one fixed layout ID and the logged-in user, and hides every tab. Callers then pass
 * in data through Atualizar_Grid. The busy flag has no state of its own and forwards to the
 * component's progress panel.
 */
using CALTARIX.Winforms;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Objetos.Cadastro;
using BriveVan.Objetos.Configurador;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraCharts;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class uscManutencao_Ordem_Servico_Sintetico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        // ✅ Identificador estável do Layout
        private const string myPivot_Layout_ID = "98924111-2BC9-4F1C-8F77-E7415E96BE19";

        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        /// <summary>
        /// Reading this asks the pivot component whether its progress panel is running. Setting
        /// true starts the panel and false stops it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value == true)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Ordem_Servico_Sintetico_Pivot()
        {
            // This must run first because it creates caltarixPivotTable, which the setup call
            // below dereferences.
            InitializeComponent();

            Inicializar_Componentes();

        }

        #region Metodos Publicos

        public void Inicializar_Componentes()
        {
            // The constructor calls this method before any caller can set CALTARIX_Painel_Filtros,
            // so on that call the panel handed over is null unless it is set and this is called
            // again.
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);

            // Guid.Parse throws FormatException if the constant is ever edited into text that is
            // not a valid GUID.
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);

            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.abaTodasAsAbas);
        }

        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Only the first table of the DataSet is used, so a DataSet with no tables throws
            // here.
            this.caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var objGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo.Tag = "##";

            var objFechar = Funcoes_RibbonControl.Criar_Botao(objGrupo, "Fechar", "barButtonItem_Fechar",
                eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            objFechar.ItemClick += (e, s) =>
            {
                // This closes the whole hosting form, not only this control.
                this.ParentForm.Close();
            };
        }

        #endregion
    }
}
