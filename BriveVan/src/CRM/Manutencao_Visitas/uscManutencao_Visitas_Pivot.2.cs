/*
 * Shows visit data in a pivot table under a filter panel whose filter control is handed in from
 * outside. Carregar places the given filter control in the top panel. On the first call only, it
 * also loads the logged-in user's saved layouts for this view and hides the layout tab.
 * Atualizar_Grid converts the first table of the supplied data set into pivot fields, and
 * Criar_Ribbon adds a button that closes the hosting form.
 */
namespace BriveVan.CRM.Manutencao_Visitas
{
    using CALTARIX;
    using CALTARIX.Winforms.Util;
    using BriveVan.Componentes;
    using BriveVan.Componentes.CALTARIXPivotTable;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class uscManutencao_Visitas_Pivot : UserControl
    {
        private uscManutencao_Visitas_Filtro myUscManutencao_Visitas_Filtro;
        private IContainer components = null;
        private const string myPivot_Layout_ID = "CF875BC8-1CAD-42B1-B7FB-DD4C7C4EFD9A";
        /// <summary>
        /// Set after the first Carregar, so later calls only swap the filter control and do not
        /// load the layouts again.
        /// </summary>
        private bool myCarregado = false;
        private XtraUserControl xtraUserControl_Filtros;
        private CALTARIXPivotTable evranoPivotTable_Consulta_Pivot;

        public uscManutencao_Visitas_Pivot()
        {
            InitializeComponent();
        }

        private void Inicializar_Componentes()
        {
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            this.evranoPivotTable_Consulta_Pivot.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.Layout);
        }

        public void Carregar(uscManutencao_Visitas_Filtro objUscManutencao_Visitas_Filtro)
        {
            this.myUscManutencao_Visitas_Filtro = objUscManutencao_Visitas_Filtro;
            // Clearing first keeps just one filter control in the panel. Adding it also takes it
            // out of any earlier parent, since a WinForms control can have only one parent.
            this.xtraUserControl_Filtros.Controls.Clear();
            this.xtraUserControl_Filtros.Controls.Add(this.myUscManutencao_Visitas_Filtro);
            if (!myCarregado)
                this.Inicializar_Componentes();
            myCarregado = true;
        }

        public void Atualizar_Grid(CALTARIX.Util.CALTARIX_Atualizar_Grid_EventArgs CALTARIX_Atualizar_Grid_EventArgs)
        {
            // Conversion or loading failures are handed to Processar_Erro instead of propagating
            // to the caller.
            try
            {
                CALTARIX.Util.Trabalho.Iniciar(true);
                // Only Tables[0] of the event's data set is read, and the grid view from the same
                // event args goes into the conversion with it.
                this.evranoPivotTable_Consulta_Pivot.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(CALTARIX_Atualizar_Grid_EventArgs.DataSource.Tables[0], CALTARIX_Atualizar_Grid_EventArgs.GridView, true), 0);
                CALTARIX.Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                CALTARIX.Util.Erros.Processar_Erro(ex, null);
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup groupFechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            groupFechar.Tag = "##";
            
            var barButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(groupFechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            barButtonItem_Fechar.ItemClick += (e, s) =>
            {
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
        /// The fill-docked pivot table is added before the top-docked filter panel. WinForms docks
        /// the last-added control first, so the filter panel takes the top strip and the pivot
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.evranoPivotTable_Consulta_Pivot = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new System.Drawing.Size(1002, 96);
            this.xtraUserControl_Filtros.TabIndex = 7;
            // 
            // evranoPivotTable_Consulta_Pivot
            // 
            this.evranoPivotTable_Consulta_Pivot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.evranoPivotTable_Consulta_Pivot.Location = new System.Drawing.Point(0, 96);
            this.evranoPivotTable_Consulta_Pivot.Name = "evranoPivotTable_Consulta_Pivot";
            this.evranoPivotTable_Consulta_Pivot.Size = new System.Drawing.Size(1002, 463);
            this.evranoPivotTable_Consulta_Pivot.TabIndex = 8;
            // 
            // uscManutencao_Visitas_Pivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.evranoPivotTable_Consulta_Pivot);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Visitas_Pivot";
            this.Size = new System.Drawing.Size(1002, 559);
            this.ResumeLayout(false);

        }
    }
}
