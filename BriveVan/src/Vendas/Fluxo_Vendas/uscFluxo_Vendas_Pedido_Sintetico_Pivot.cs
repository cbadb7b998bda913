/*
 * Hosts a pivot table with a filter panel docked above it. The constructor links the filter
 * container to the pivot, loads the pivot layouts stored under a fixed ID for the logged-in user,
 * hides the grid tab and opens the pivot tab. Carregar only raises CALTARIX_Atualizar_Grid.
 * Atualizar_Grid takes the first table of a DataSet together with a GridView and loads them into
 * the pivot as fields. Criar_Ribbon adds a close button to a ribbon page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using static CALTARIX.Winforms.Util;
using static BriveVan.Util;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public class uscFluxo_Vendas_Pedido_Sintetico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes, so it must stay a valid GUID string
        /// or construction throws.
        /// </summary>
        private const string myPivot_Layout_ID = "A3E876E8-18F0-4B60-B096-EFF8257F5108";
        private uscFluxo_Vendas_Pedido_Filtro myUsc_Filtro;

        private System.ComponentModel.IContainer components = null;
        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtro;

        /// <summary>
        /// Maps to the pivot's progress panel: setting true starts it, false stops it, and reading
        /// asks the pivot whether it is running.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return this.caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    this.caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    this.caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscFluxo_Vendas_Pedido_Filtro CALTARIX_Painel_Filtros
        {
            get { return myUsc_Filtro; }
            // Clearing the container first means only the newest filter panel is shown in it.
            set
            {
                myUsc_Filtro = value;
                this.xtraUserControl_Filtro.Controls.Clear();
                this.xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);
            }
        }

        /// <summary>
        /// Raised by Carregar with empty event args.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public uscFluxo_Vendas_Pedido_Sintetico_Pivot()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs after InitializeComponent in the constructor, which must come first because it
        /// creates both controls used here.
        /// </summary>
        public void Inicializar_Componentes()
        {
            this.caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(this.xtraUserControl_Filtro);

            this.caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Logon.Usuario_Logado);
            this.caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
            this.caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_PivotTable);
        }

        public void Carregar()
        {
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Only Tables[0] is read, so the DataSet needs at least one table.
            this.caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objRibbonGrupo = default(RibbonPageGroup);

            // Fechar
            objRibbonGrupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonGrupo.Tag = "##";

            Funcoes_RibbonControl.Criar_Botao(objRibbonGrupo, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar).ItemClick += (e, s) =>
            {
                // Closes the containing form, so the control must be hosted on a form when the
                // button is clicked.
                this.ParentForm.Close();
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
        /// The filter container is docked to the top at 132 pixels high, and the pivot fills the
        /// remaining space below it.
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
            // uscFluxo_Vendas_Pedido_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Controls.Add(this.xtraUserControl_Filtro);
            this.Name = "uscFluxo_Vendas_Orcamento_Sintetico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);
        }
    }
}
