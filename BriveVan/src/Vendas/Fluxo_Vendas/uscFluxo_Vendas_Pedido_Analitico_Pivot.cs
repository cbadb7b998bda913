/*
 * A user control that shows sales-order data in a pivot table, with a filter panel above it that
 * can be replaced. After the designer builds both child controls, the constructor attaches the
 * filter host to the pivot table, loads the logged user's saved layouts under a fixed GUID, hides
 * the grid tab and selects the pivot tab. Criar_Ribbon adds a Close button to a ribbon page that
 * the host supplies.
 */
namespace BriveVan.Vendas.Fluxo_Vendas
{
    using static CALTARIX.Winforms.Util;
    using BriveVan.Componentes.CALTARIXPivotTable;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Componentes.Util;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Hosts the pivot table filling the area below a filter panel docked at the top. Data arrives
    /// only when a CALTARIX_Atualizar_Grid handler calls Atualizar_Grid.
    /// </summary>
    public class uscFluxo_Vendas_Pedido_Analitico_Pivot : XtraUserControl
    {
        private const string myPivot_Layout_ID = "04AB02CA-61EF-4051-A454-3DAB9D1F3955";
        private uscFluxo_Vendas_Pedido_Filtro myUsc_Filtro;
        private IContainer components;
        private CALTARIXPivotTable caltarixPivotTable;
        private XtraUserControl xtraUserControl_Filtro;

        /// <summary>
        /// The getter reads the pivot table's progress panel state. Setting true shows the panel at
        /// 50% transparency, and setting false removes it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_50);
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        /// <summary>
        /// The setter clears the filter host first, so only the newly assigned panel stays inside
        /// it.
        /// </summary>
        public uscFluxo_Vendas_Pedido_Filtro CALTARIX_Painel_Filtros
        {
            get
            {
                return myUsc_Filtro;
            }
            set
            {
                myUsc_Filtro = value;

                this.xtraUserControl_Filtro.Controls.Clear();
                this.xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);

            }
        }

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        public uscFluxo_Vendas_Pedido_Analitico_Pivot()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        public void Inicializar_Componentes()
        {
            this.caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(this.xtraUserControl_Filtro);

            this.caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse("04AB02CA-61EF-4051-A454-3DAB9D1F3955"), Util.Logon.Usuario_Logado);
            this.caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);

            this.caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_PivotTable);
        }
        public void Carregar()
        {
            // With no subscriber nothing is loaded, and the pivot table stays empty.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Only the first table of the DataSet is converted, and the grid view is passed along
            // with it.
            this.caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupoRec = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoRec.Tag = "##";

            BarButtonItem itemFechar = Funcoes_RibbonControl.Criar_Botao(objGrupoRec, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Desfazer, eIcones_ImageIndex_16_32.Desfazer, null);
            // Closes the whole form that contains this control, not just the control.
            itemFechar.ItemClick += (e, s) =>
            {
                ParentForm.Close();
            };
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The pivot table is added before the filter panel. WinForms docks higher-index controls
        /// first, so the filter takes the top 132 pixels and the pivot table fills the remaining
        /// 429.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.xtraUserControl_Filtro = new DevExpress.XtraEditors.XtraUserControl();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixPivotTable.Location = new System.Drawing.Point(0, 132);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new System.Drawing.Size(885, 429);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // xtraUserControl_Filtro
            // 
            this.xtraUserControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtro.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtro.Name = "xtraUserControl_Filtro";
            this.xtraUserControl_Filtro.Size = new System.Drawing.Size(885, 132);
            this.xtraUserControl_Filtro.TabIndex = 10;
            // 
            // uscFluxo_Vendas_Pedido_Analitico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Controls.Add(this.xtraUserControl_Filtro);
            this.Name = "uscFluxo_Vendas_Pedido_Analitico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);

        }
    }
}
