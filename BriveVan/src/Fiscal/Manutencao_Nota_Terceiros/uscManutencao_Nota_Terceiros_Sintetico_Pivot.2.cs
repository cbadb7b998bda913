/*
 * Wraps a pivot table docked over the whole control and passes layout, data and progress requests
 * to it. On construction the pivot receives the filter panel, loads this user's layouts stored
 * under a fixed GUID, and hides its chart tab. Loading is event-driven. Carregar raises
 * CALTARIX_Atualizar_Grid, and the subscriber is expected to supply data through Atualizar_Grid,
 * which converts the DataSet's first table via a GridView into pivot fields. The ribbon hook adds
 * a close button for the hosting form.
 */
using CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    public class uscManutencao_Nota_Terceiros_Sintetico_Pivot : XtraUserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse inside Inicializar_Componentes, so a malformed value makes
        /// construction throw. Combined with the logged user, it keys this pivot's saved layouts.
        /// </summary>
        private const string myPivot_Layout_ID = "7CE3A5B1-E42C-4421-AD23-C2C8037FC32E";

        #region " Campos de Controle do Cliente "

        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// No field backs this property. The pivot's progress panel holds the state, with true
        /// starting the panel and false resting it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }

            set { if (value) caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel(); else caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel(); }
        }
        #endregion


        private CALTARIXPivotTable caltarixPivotTable;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// CALTARIX_Painel_Filtros cannot be assigned before this constructor, so the pivot gets a
        /// null filter panel unless Inicializar_Componentes is called again later.
        /// </summary>
        public uscManutencao_Nota_Terceiros_Sintetico_Pivot()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }


        /// <summary>
        /// The steps run in a fixed order: set the filter panel, load the saved layouts, hide the
        /// chart tab.
        /// </summary>
        public void Inicializar_Componentes()
        {
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            
            //Carrega Meus Layuts(Se Existir) E Remove Padrões
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(System.Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);

            //Remove a Página Gráfica
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.Graphic_Chart);
        }

        public void Carregar()
        {
            // If nothing subscribes, nothing happens and the pivot keeps its previous fields. The
            // args are empty, so the data must come back through Atualizar_Grid.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only the first table of dsDados is used. A DataSet without tables throws an index
            // error here.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true));
        }


        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objRibbonPageGroup_Fechar;
            BarButtonItem objbarButtonItem_Fechar;
            objRibbonPageGroup_Fechar = objRibbonPage.Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objRibbonPageGroup_Fechar.Tag = "##";

            objbarButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32._Fechar, eIcones_ImageIndex_16_32._Fechar);
            // ParentForm is resolved when the button is clicked, and closing that form takes this
            // control down with it.
            objbarButtonItem_Fechar.ItemClick += (object e, ItemClickEventArgs s) => { this.ParentForm.Close(); };
            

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
        /// The pivot is docked Fill, so it covers the full 885x561 area and follows the control's
        /// size.
        /// </summary>
        private void InitializeComponent()
        {
            caltarixPivotTable = new BriveVan.Componentes.CALTARIXPivotTable.CALTARIXPivotTable();
            SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            caltarixPivotTable.Dock = DockStyle.Fill;
            caltarixPivotTable.Location = new Point(0, 0);
            caltarixPivotTable.Name = "caltarixPivotTable";
            caltarixPivotTable.Size = new Size(885, 561);
            caltarixPivotTable.TabIndex = 9;
            // 
            // uscManutencao_Nota_Terceiros
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(caltarixPivotTable);
            Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
            Size = new Size(885, 561);
            ResumeLayout(false);
        }
    }
}
