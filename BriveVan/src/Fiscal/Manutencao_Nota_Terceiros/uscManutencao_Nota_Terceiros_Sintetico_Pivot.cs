/*
 * Shows summarized third-party invoice data in a pivot table and adds a Fechar ribbon group whose
 * button closes the parent form. At construction, the control builds its pivot, passes the filter
 * panel, loads layouts for the logged-in user and hides the grid tab. The host refreshes the
 * control in two steps: it calls Carregar, which raises CALTARIX_Atualizar_Grid, and then supplies
 * a DataSet and GridView to Atualizar_Grid, which converts them into pivot fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static CALTARIX.Winforms.Util;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros {
    /// <summary>
    /// Summary counterpart of the detailed pivot. Data comes back through Atualizar_Grid after the
    /// CALTARIX_Atualizar_Grid handler runs.
    /// </summary>
    public class uscManutencao_Nota_Terceiros_Sintetico_Pivot : XtraUserControl {

        #region Variaveis

        /// <summary>
        /// Read only by Inicializar_Codigo's filter setup in Inicializar_Componentes, so a value
        /// assigned after construction needs that method to run again.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }        

        /// <summary>
        /// A fixed layout key, distinct from the detailed control's, used with the logged-in user
        /// to load this pivot's saved layouts.
        /// </summary>
        private const string myPivot_Layout_ID = "7CE3A5B1-E42C-4421-AD23-C2C8037FC32E";

        private IContainer components = null;
        private CALTARIXPivotTable caltarixPivotTable;

        #endregion

        #region Eventos

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// The value is not stored in this control: reads return the pivot's progress-panel state,
        /// and writes start it (true) or rest it (false).
        /// </summary>
        public bool CALTARIX_Trabalhando {
            get { return caltarixPivotTable.CALTARIX_Trabalhando_ProgressPanel(); }
            set {
                if (value)
                    caltarixPivotTable.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    caltarixPivotTable.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region Publicos
        /// <summary>
        /// The order is required: Inicializar_Componentes uses caltarixPivotTable, which
        /// InitializeComponent creates.
        /// </summary>
        public uscManutencao_Nota_Terceiros_Sintetico_Pivot() {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Called from the constructor, when CALTARIX_Painel_Filtros is still unassigned.
        /// </summary>
        public void Inicializar_Componentes() {

            //Adiciona o Control dos filtros
            caltarixPivotTable.CALTARIX_Setar_Painel_Filtro(CALTARIX_Painel_Filtros);
            //Carrega os Layouts(Dashboard / Grids)
            caltarixPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(myPivot_Layout_ID), Util.Logon.Usuario_Logado);
            //Esconde abas 
            caltarixPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
        }

        /// <summary>
        /// The event args are created empty; with no subscriber, nothing is raised and nothing
        /// refreshes.
        /// </summary>
        public void Carregar() {
            //Atualiza os dados
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Uses dsDados.Tables[0] alone, so an empty DataSet cannot be loaded and any other tables
        /// are ignored.
        /// </summary>
        public void Atualizar_Grid(DataSet dsDados, DevExpress.XtraGrid.Views.Grid.GridView gridView) {
            //Atualiza os dados no pivot
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage) {

            //Cria o Group Fechar
            var grupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupo.Tag = "##";//Grupo Fixo

            // Closing goes through ParentForm at click time, so the button works only while this
            // control sits inside a form.
            Funcoes_RibbonControl.Criar_Botao(grupo, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar).ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s) {
                this.ParentForm.Close();
            };
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // Disposing the base control also disposes its child controls, such as the pivot.
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.caltarixPivotTable = new CALTARIXPivotTable();
            this.SuspendLayout();
            // 
            // caltarixPivotTable
            // 
            this.caltarixPivotTable.Dock = DockStyle.Fill;
            this.caltarixPivotTable.Location = new Point(0, 0);
            this.caltarixPivotTable.Name = "caltarixPivotTable";
            this.caltarixPivotTable.Size = new Size(885, 561);
            this.caltarixPivotTable.TabIndex = 9;
            // 
            // uscManutencao_Nota_Terceiros_Sintetico_Pivot
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.caltarixPivotTable);
            this.Name = "uscManutencao_Pedido_Compra_Sintetico_Pivot";
            this.Size = new Size(885, 561);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
