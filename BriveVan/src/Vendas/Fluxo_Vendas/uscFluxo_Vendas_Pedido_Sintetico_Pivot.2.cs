/*
 * Shows sales-order summary data in a pivot table, with a filter panel docked above it. The
 * constructor builds both controls, then hands the filter host to the pivot and loads saved
 * layouts for a fixed layout key and the logged-in user. Carregar only raises
 * CALTARIX_Atualizar_Grid. Data reaches the pivot when Atualizar_Grid is called. Criar_Ribbon adds
 * a button that closes the hosting form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    public class uscFluxo_Vendas_Pedido_Sintetico_Pivot : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Parsed with new Guid on every construction, so it must stay in valid GUID format or the
        /// constructor throws.
        /// </summary>
        private const string myPivot_Layout_ID = "A3E876E8-18F0-4B60-B096-EFF8257F5108";
        private uscFluxo_Vendas_Pedido_Filtro myUsc_Filtro;
        private CALTARIXPivotTable caltarixPivotTable;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtro;
        private IContainer components = null;

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        public uscFluxo_Vendas_Pedido_Sintetico_Pivot()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it uses the pivot and filter host created
            // there.
            Inicializar_Componentes();
        }

        /// <summary>
        /// The flag lives in the pivot's progress panel: setting true starts it, false stops it,
        /// and the getter reads it back.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            set
            {
                if (value)
                {
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
            get => caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel();
        }


        public uscFluxo_Vendas_Pedido_Filtro CALTARIX_Painel_Filtros
        {
            set
            {
                myUsc_Filtro = value;
                // Clearing first leaves the host holding only the newest filter panel.
                xtraUserControl_Filtro.Controls.Clear();
                xtraUserControl_Filtro.Controls.Add(myUsc_Filtro);
            }
            get => myUsc_Filtro;
        }

        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(xtraUserControl_Filtro);
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(new Guid(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.Fields);
            caltarixPivotTable.CALTARIX_Selecionar_Tab(CALTARIXPivotTable.eTAB_Selecionado.Desktop);
        }

        public void Carregar()
        {
            // With no subscribers the null-conditional call does nothing, so the grid stays
            // unchanged.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Only the first table is used, so dsDados needs at least one table; the grid view
            // shapes how its columns are converted.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }



        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            var rp_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rp_Fechar.Tag = "##";
            var rpb_FecharRibbon = Funcoes_RibbonControl.Criar_Botao(rp_Fechar, "Fechar", "barButtonItem_Fechar", Funcoes_RibbonControl.eIcones_ImageIndex_16_32.Fechar_32x32, Funcoes_RibbonControl.eIcones_ImageIndex_16_32.Fechar_32x32);
            rpb_FecharRibbon.ItemClick += (s, e) =>
            {
                // Needs the control to be placed on a form, since ParentForm is used directly.
                ParentForm.Close();
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill pivot is added before the Top filter host, so the filter takes the top strip
        /// and the pivot fills the space left.
        /// </summary>
        private void InitializeComponent()
        {
            caltarixPivotTable = new CALTARIXPivotTable();
            xtraUserControl_Filtro = new DevExpress.XtraEditors.XtraUserControl();
            SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            caltarixPivotTable.Dock = DockStyle.Fill;
            caltarixPivotTable.Location = new Point(0, 132);
            caltarixPivotTable.Name = "caltarixPivotTable";
            caltarixPivotTable.Size = new Size(885, 429);
            caltarixPivotTable.TabIndex = 9;
            // 
            // xtraUserControl_Filtro
            // 
            xtraUserControl_Filtro.Dock = DockStyle.Top;
            xtraUserControl_Filtro.Location = new Point(0, 0);
            xtraUserControl_Filtro.Name = "xtraUserControl_Filtro";
            xtraUserControl_Filtro.Size = new Size(885, 132);
            xtraUserControl_Filtro.TabIndex = 10;
            // 
            // uscFluxo_Vendas_Pedido_Sintetico_Pivot
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(caltarixPivotTable);
            Controls.Add(xtraUserControl_Filtro);
            Name = "uscFluxo_Vendas_Orcamento_Sintetico_Pivot";
            Size = new Size(885, 561);
            ResumeLayout(false);
        }
    }
}
