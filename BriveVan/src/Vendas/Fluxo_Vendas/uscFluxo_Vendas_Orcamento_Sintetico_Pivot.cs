using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXPivotTable;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Hosts a pivot table filling the control below a filter panel docked at the top. Budget data
    /// reaches the pivot only through Atualizar_Grid, normally from a handler of
    /// CALTARIX_Atualizar_Grid.
    /// </summary>
    public class uscFluxo_Vendas_Orcamento_Sintetico_Pivot : XtraUserControl
    {
        #region Propriedades

        /// <summary>
        /// Guid.Parse in Inicializar_Componentes throws if this text is not a valid GUID. Saved
        /// layouts are loaded per logged user under this ID.
        /// </summary>
        private const string myPivot_Layout_ID = "A3E876E8-18F0-4B60-B096-EFF8257F5108";  // Mudar o guid na criação de
                                                                                          // cada Pivot. O ID do layout
                                                                                          // da pivot será personalizado
                                                                                          // para cada usuário

        private uscFluxo_Vendas_Orcamento_Filtro myUsc_Filtro;

        private System.ComponentModel.IContainer components = null;
        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable;
        private XtraUserControl xtraUserControl_Filtro;

        /// <summary>
        ///     Habilita / desabilita o uso do painel trabalhando.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                // True starts the pivot's progress panel and false stops it. The getter reads the
                // panel's current state.
                if (value)
                {
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                    return;
                }
                caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscFluxo_Vendas_Orcamento_Filtro CALTARIX_Painel_Filtros
        {
            get
            {
                return myUsc_Filtro;
            }
            set
            {
                // Any filter control shown before is removed first, so the panel only ever holds
                // the one just assigned.
                myUsc_Filtro = value;
                xtraUserControl_Filtro.Controls.Clear();
                xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);
            }
        }
        #endregion

        #region Eventos

        /// <summary>
        /// Dispara sempre que buscar a pesquisa no banco de dados
        /// Pode ser utilizado para controlar o Select Count e TOP
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        #endregion

        #region Construtor
		public uscFluxo_Vendas_Orcamento_Sintetico_Pivot()
        {
            // InitializeComponent must run first, because Inicializar_Componentes uses the pivot
            // and filter panel it creates.
            InitializeComponent();
            Inicializar_Componentes();
        }
        #endregion

        #region Métodos Públicos

        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtro);
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);

            // The grid (mixed data) tab is hidden and the pivot tab is selected, so the control opens on the
            // pivot view.
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
            caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_PivotTable);
        }

        /// <summary>
        /// Método para carregar os dados no grid
        /// </summary>
        public void Carregar()
        {
            // With no handler attached, nothing is loaded and the pivot keeps its current data.
            if (this.CALTARIX_Atualizar_Grid != null)
                CALTARIX_Atualizar_Grid(this, new CALTARIX_Atualizar_GridEventArgs());
        }
        /// <summary>
        /// Carrega os registros no data source
        /// </summary>
        /// <param name="dsDados"> Dataset com os dados para carregar o datasource</param>
        /// <param name="gridView"> GridView que será carregado</param>
        public void Atualizar_Grid(System.Data.DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Only the first table of the dataset is used, so a dataset with no tables throws
            // here.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Botões - Pivot

            //Botão Fechar

            RibbonPageGroup rpgFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpgFechar.Tag = "##";

            BarButtonItem bbiFechar = Funcoes_RibbonControl.Criar_Botao(rpgFechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Desfazer, eIcones_ImageIndex_16_32.Desfazer, null);
            bbiFechar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) =>
            {
                // The control must be hosted on a form, because ParentForm is null otherwise.
                this.ParentForm.Close();
            };
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill pivot is added before the Top filter panel. WinForms docks the last-added
        /// control first, so the filter takes the top strip and the pivot fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.xtraUserControl_Filtro = new XtraUserControl();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = DockStyle.Fill;
            this.caltarixPivotTable.Location = new System.Drawing.Point(0, 132);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new System.Drawing.Size(885, 429);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // xtraUserControl_Filtro
            // 
            this.xtraUserControl_Filtro.Dock = DockStyle.Top;
            this.xtraUserControl_Filtro.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtro.Name = "xtraUserControl_Filtro";
            this.xtraUserControl_Filtro.Size = new System.Drawing.Size(885, 132);
            this.xtraUserControl_Filtro.TabIndex = 10;
            // 
            // uscFluxo_Vendas_Orcamento_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Controls.Add(this.xtraUserControl_Filtro);
            this.Name = "uscFluxo_Vendas_Orcamento_Sintetico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
