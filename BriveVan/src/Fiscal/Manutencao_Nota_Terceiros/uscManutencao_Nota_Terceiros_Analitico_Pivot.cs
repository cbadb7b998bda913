/*
 * Hosts a pivot table that shows detailed third-party invoice data, with a Fechar ribbon button
 * that closes the parent form. The constructor builds the pivot, attaches the filter panel, loads
 * the saved layouts for the logged-in user and hides the grid tab. Data flows in two steps: the
 * host calls Carregar, which raises CALTARIX_Atualizar_Grid, and is then expected to pass a
 * DataSet and GridView to Atualizar_Grid, which converts them and loads the pivot fields.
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
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros {
    /// <summary>
    /// Data arrives through the CALTARIX_Atualizar_Grid handler, not from this control itself.
    /// </summary>
    public class uscManutencao_Nota_Terceiros_Analitico_Pivot : XtraUserControl {

        #region Variaveis

        /// <summary>
        /// This value reaches the pivot only through Inicializar_Componentes, so assigning it later
        /// has no effect unless that method is called again.
        /// </summary>
        public XtraUserControl CALTARIX_Painel_Filtros { get; set; }        

        /// <summary>
        /// Parsed on every Inicializar_Componentes call to choose which stored pivot layouts to
        /// load; it differs from the synthetic control's ID, so each control keeps its own layouts.
        /// </summary>
        private const string myPivot_Layout_ID = "3BA17A92-22DB-4932-995B-402FF6FB8D5A";

        private IContainer components = null;
        private CALTARIXPivotTable caltarixPivotTable;

        #endregion

        #region Eventos

        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;
        /// <summary>
        /// No state is kept here: the getter asks the pivot's progress panel, and the setter shows
        /// it on true or stops it on false.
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
        /// InitializeComponent must run first, because Inicializar_Componentes dereferences
        /// caltarixPivotTable, which only exists after it.
        /// </summary>
        public uscManutencao_Nota_Terceiros_Analitico_Pivot() {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Runs from the constructor, before any caller can assign CALTARIX_Painel_Filtros.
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
        /// If no handler is subscribed, the null-conditional call makes this do nothing and the
        /// pivot keeps its current data.
        /// </summary>
        public void Carregar() {
            //Atualiza os dados
            CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
        }

        /// <summary>
        /// Only the first table is read, so dsDados must hold at least one table; any extra tables
        /// are ignored.
        /// </summary>
        public void Atualizar_Grid(DataSet dsDados, GridView gridView) {
            //Atualiza os dados no pivot
            caltarixPivotTable.Carregar_Campos(EVRANOPivotTable_Util.Converter_DataTable_GridView(dsDados.Tables[0], gridView, true), 0);
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage) {

            //Cria o Group Fechar
            var grupo = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            grupo.Tag = "##";//Grupo Fixo

            // ParentForm is resolved only when the button is clicked, so the control must be
            // hosted in a form by then.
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
            // The base call also disposes child controls, including the pivot table.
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
            // uscManutencao_Nota_Terceiros_Analitico_Pivot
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
