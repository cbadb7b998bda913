/*
 * Hosts a pivot table under a replaceable filter panel for analytic sales order views. The
 * constructor wires the filter host into the pivot, loads the current user's saved layouts under a
 * fixed layout key, hides the Campos tab and selects Apresentacao. Carregar fetches no data
 * itself; it raises CALTARIX_Atualizar_Grid so a subscriber can query and pass the result back
 * through Atualizar_Grid. Criar_Ribbon adds a close button to a given ribbon page, and
 * CALTARIX_Trabalhando toggles the pivot's progress panel.
 */
using CALTARIX.Winforms.Util;

using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using static BriveVan.Componentes.CALTARIXPivotTable.EVRANOPivotTable_Util;
using static BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public class uscFluxo_Vendas_Pedido_Analitico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {

        #region AtributosEEventos

        /// <summary>
        /// Key under which saved pivot layouts are stored; changing it detaches the layouts already
        /// saved.
        /// </summary>
        private const string myPivot_Layout_ID = "04AB02CA-61EF-4051-A454-3DAB9D1F3955";
        private uscFluxo_Vendas_Pedido_Filtro myUsc_Filtro;
        /// <summary>
        /// With no subscriber, Carregar does nothing.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public bool CALTARIX_Trabalhando
        {
            // Reports whether the pivot's progress panel is currently active.
            get => caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }
        public uscFluxo_Vendas_Pedido_Filtro CALTARIX_Painel_Filtros
        {
            get => myUsc_Filtro;
            set
            {
                // Replaces any filter control already shown in the host area.
                myUsc_Filtro = value;
                xtraUserControl_Filtro.Controls.Clear();
                xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);
            }
        }

        #endregion

        #region Metodos

        public uscFluxo_Vendas_Pedido_Analitico_Pivot()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }
        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtro);
            // Layouts are loaded for the logged-in user, so each user sees their own saved set.
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(eTAB_Selecionado.Campos);
            caltarixPivotTable.CALTARIX_Selecionar_Tab(eTAB_Selecionado.Apresentacao);
        }

        public void Carregar()
        {
            // The null-conditional call makes this a no-op when no handler is attached.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only the first table of the DataSet is used, converted with the given grid view
            // before it is loaded into the pivot.
            caltarixPivotTable.Carregar_Campos(Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            //  Grupo
            RibbonPageGroup gruposistema = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            gruposistema.Tag = "##";
            //  Botão 
            BarButtonItem BtnFechar = Funcoes_RibbonControl.Criar_Botao(gruposistema, "Fechar", "barButtonItem_Fechar", 
                eIcones_ImageIndex_16_32.Ribbon_Barra_Fechar_16_32, 
                eIcones_ImageIndex_16_32.Ribbon_Barra_Fechar_16_32
            );
            //  Métodos
            BtnFechar.ItemClick += (object e, ItemClickEventArgs s) =>
            {
                // Closes the containing form, not just this control.
                ParentForm.Close();
            };
        }

        #endregion

        #region Codigo Gerado pelo Visual Studio

        /// <summary> 
        /// Required designer variable.
        /// </summary> 

        private IContainer components = null;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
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

        /// <summary>
        /// Controls.Add order matters for docking: the top-docked filter host is added last, so it
        /// claims its strip first and the pivot fills the remaining space.
        /// </summary>
        private BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable caltarixPivotTable;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtro;
        #endregion
        #endregion

    }
}
