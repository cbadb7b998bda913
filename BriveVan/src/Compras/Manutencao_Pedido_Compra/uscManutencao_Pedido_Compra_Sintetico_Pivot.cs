/*
 * Puts a pivot table component on screen and fills it with purchase order rows that the host
 * provides. Building the control sets up the pivot's filter panel, loads its saved layouts and
 * opens the fields tab. Carregar only raises CALTARIX_Atualizar_Grid, and the host's handler
 * answers by calling Atualizar_Grid. Atualizar_Grid turns the first table of its DataSet into
 * pivot fields, shaped by the given GridView. CALTARIX_Trabalhando drives the pivot's progress
 * panel, and Criar_Ribbon puts a close button on the host's ribbon page.
 */
using System;
using System.Data;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    /// <summary>
    /// User control showing the summary pivot view of purchase order data. The host supplies the
    /// data by handling CALTARIX_Atualizar_Grid and calling Atualizar_Grid.
    /// </summary>
    public class uscManutencao_Pedido_Compra_Sintetico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Turned into a Guid each time the pivot is initialised, so it must remain a well-formed
        /// GUID. It picks the saved pivot layouts loaded for the logged-on user.
        /// </summary>
        private const string myPivot_Layout_ID = "98924111-2BC9-4F1C-8F77-E7415E96BE19";
        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable;
        private System.ComponentModel.IContainer components = null;
        public DevExpress.XtraEditors.XtraUserControl CALTARIX_Painel_Filtros { get; set; }
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Passes straight through to the pivot's progress panel. Reading it reports whether the
        /// panel is working; true starts it and false rests it.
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

        public uscManutencao_Pedido_Compra_Sintetico_Pivot()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs inside the constructor, before any caller can set CALTARIX_Painel_Filtros, so at
        /// that point the filter panel passed is null. Because it is public, a host can run it
        /// again once the panel is assigned. The drawing tab is hidden first, then the fields tab
        /// is selected.
        /// </summary>
        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(new Guid(myPivot_Layout_ID), Util.Logon.Usuario_Logado);            
            caltarixPivotTable.CALTARIX_Esconder_Tab(BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable.eTAB_Selecionado.CALTARIX_Desenhar);
            caltarixPivotTable.CALTARIX_Selecionar_Tab(BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable.eTAB_Selecionado.CALTARIX_Campos);
        }

        public void Carregar()
        {
            // With no handler attached this does nothing; the pivot only gets data when a handler
            // calls Atualizar_Grid.
            if (CALTARIX_Atualizar_Grid != null) CALTARIX_Atualizar_Grid(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Reads only the first table; if the DataSet has no tables, the Tables indexer throws.
            // The true argument is handed to the converter unchanged.
            DataTable dtb = BriveVan.Componentes.CALTARIXPivotTable.EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true);
            caltarixPivotTable.Carregar_Campos(dtb);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            //Grupo Fechar
            DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup.Tag = "##";
            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar =  CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(ribbonPageGroup, "Fechar",
                "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.CALTARIX_IMG_16_32_sair, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.CALTARIX_IMG_16_32_sair,
                null, true, false);
            // Closes the entire form that hosts this control.
            barButtonItem_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.caltarixPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixPivotTable.Location = new System.Drawing.Point(0, 0);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new System.Drawing.Size(885, 561);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // uscManutencao_Pedido_Compra_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
            this.Size = new System.Drawing.Size(885, 561);
            this.ResumeLayout(false);
        }
    }
}
