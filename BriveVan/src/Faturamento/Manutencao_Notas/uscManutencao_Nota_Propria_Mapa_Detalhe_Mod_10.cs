/*
 * Shows a read-only grid of invoices grouped by recipient, with date, number and total columns.
 * The constructor builds the designer layout first and then lets Inicializar_Componentes apply the
 * shared grid options through ExtGridView. Callers then hand any list source to Carregar, which
 * binds it and expands every group. Dispose releases the components container before handing over
 * to the base control.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas {
    /// <summary>
    /// Grouped by the recipient column (GroupCount 1, ascending), so recipient shows as group
    /// headers. Date, number and total take visible positions 0 to 2, and the total's footer sum is
    /// per group.
    /// </summary>
    public  class uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10 : UserControl {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl_Detalhe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Detalhe;
        /// <summary>
        /// This is the recipient column and the sort and group key. A grouped column leaves the
        /// visible columns, which is why the date column can also take visible index 0.
        /// </summary>
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;


        public uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10() {
            InitializeComponent();
            Inicializar_Componentes();
        }
        /// <summary>
        /// Runs after InitializeComponent so the designer's view settings exist before the shared
        /// UI adjustment is applied.
        /// </summary>
        private void Inicializar_Componentes() {
            // The footer is on so the total column's sum can show, and the group panel is on so
            // the recipient grouping stays visible and can be changed.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Detalhe, objAtributos);
        }
        /// <summary>
        /// Any list source works. The column FieldNames (GridCol_*) must match its property or
        /// column names, or the cells stay empty.
        /// </summary>
        public void Carregar(object DataSource) {
            // Each call replaces the previous source outright, so nothing from an earlier load
            // stays in the grid.
            gridControl_Detalhe.DataSource = DataSource;
            // Groups only exist once data is bound, so this must follow the DataSource assignment.
            // Each reload re-expands every group.
            gridView_Detalhe.ExpandAllGroups();             //Node: Expande os Agrupadores
        }
        
        #region "Util"
        #endregion

        #region "Evento"  
        #endregion

        #region "Component Designer generated code"
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed components are released only on an explicit Dispose call, not from a
            // finalizer, where disposing is false.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // This must run in both cases so the base control releases its own handle and child
            // controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.gridControl_Detalhe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Detalhe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_Detalhe
            // 
            this.gridControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Detalhe.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Detalhe.MainView = this.gridView_Detalhe;
            this.gridControl_Detalhe.Name = "gridControl_Detalhe";
            this.gridControl_Detalhe.Size = new System.Drawing.Size(342, 402);
            this.gridControl_Detalhe.TabIndex = 0;
            this.gridControl_Detalhe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Detalhe});
            // 
            // gridView_Detalhe
            // 
            this.gridView_Detalhe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView_Detalhe.GridControl = this.gridControl_Detalhe;
            this.gridView_Detalhe.GroupCount = 1;
            this.gridView_Detalhe.Name = "gridView_Detalhe";
            this.gridView_Detalhe.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Destinatário";
            this.gridColumn1.FieldName = "GridCol_Destinatario";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Emissão";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "GridCol_Emissao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "Nota";
            this.gridColumn3.FieldName = "GridCol_Nota";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.Caption = "Total";
            this.gridColumn4.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "GridCol_Total_Nota";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Total_Nota", "{0:C2}")});
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 134;
            // 
            // uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Detalhe);
            this.Name = "uscManutencao_Nota_Propria_Mapa_Detalhe_Mod_10";
            this.Size = new System.Drawing.Size(342, 402);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Detalhe)).EndInit();
            this.ResumeLayout(false);

        }




        #endregion
        #endregion
    }
}
