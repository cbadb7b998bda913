/*
 * Hosts a pivot table that fills this user control and forwards the loading, progress and closing
 * work to it and to its host. The constructor builds the pivot and then applies the filter panel,
 * loads the logged user's saved layouts under a fixed layout GUID, and hides the chart tab.
 * Carregar does not fetch data itself. It raises CALTARIX_Atualizar_Grid so the subscriber can
 * query and call Atualizar_Grid, which turns the first table of a DataSet into pivot fields shaped
 * by a GridView. Criar_Ribbon adds a close button that closes the hosting form.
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
    public class uscManutencao_Nota_Terceiros_Analitico_Pivot : XtraUserControl
    {
        /// <summary>
        /// This value is parsed with Guid.Parse on every Inicializar_Componentes call, so it must
        /// stay a well-formed GUID. Otherwise a FormatException is thrown from the constructor.
        /// Together with the logged user, it selects which stored pivot layouts are loaded.
        /// </summary>
        private const string myPivot_Layout_ID = "3BA17A92-22DB-4932-995B-402FF6FB8D5A";

        #region " Campos de Controle do Cliente "

        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// The flag is kept by the pivot's progress panel, not by this control. Setting true starts
        /// the panel, setting false rests it, and the getter asks the pivot each time.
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
        /// The filter panel is still unset when Inicializar_Componentes runs here, so the pivot
        /// receives null unless it is called again after CALTARIX_Painel_Filtros is assigned.
        /// </summary>
        public uscManutencao_Nota_Terceiros_Analitico_Pivot()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }


        /// <summary>
        /// The filter panel is applied first, then the layouts are loaded, then the chart tab is
        /// hidden.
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
            // With no subscriber the null-conditional call does nothing, and the pivot keeps
            // whatever fields it already had. The event args carry no data, so the subscriber must
            // call Atualizar_Grid itself.
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        public void Atualizar_Grid(DataSet dsDados, GridView gridView)
        {
            // Only Tables[0] is read, and any further tables in the DataSet are ignored. A DataSet
            // with no tables throws here.
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true));
        }

      
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objRibbonPageGroup_Fechar;
            BarButtonItem objbarButtonItem_Fechar;
            objRibbonPageGroup_Fechar = objRibbonPage.Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");

            objRibbonPageGroup_Fechar.Tag = "##";

            objbarButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32._Fechar, eIcones_ImageIndex_16_32._Fechar);
            // The handler reads ParentForm at click time, so the control must still be inside a
            // form when the button is pressed.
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
        /// Docking Fill makes the pivot take the whole 885x561 client area and resize with the
        /// control.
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
            // uscManutencao_Nota_Fiscal_Terceiros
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
