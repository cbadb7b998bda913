
namespace BriveVan.Componentes.CALTARIXAnalytics
{
    partial class uscCALTARIXAnalytics_Grid
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Zerar_Null = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_varchar_01 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_02 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_03 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_04 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_05 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_varchar_06 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zerar_Null.Properties)).BeginInit();
            this.caltarixOpcoesGridView_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkEdit_Zerar_Null);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(797, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 6;
            // 
            // checkEdit_Zerar_Null
            // 
            this.checkEdit_Zerar_Null.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_Zerar_Null.Location = new System.Drawing.Point(2, 2);
            this.checkEdit_Zerar_Null.Name = "checkEdit_Zerar_Null";
            this.checkEdit_Zerar_Null.Properties.Caption = "Exibir valores ausentes como zerados no grid.";
            this.checkEdit_Zerar_Null.Size = new System.Drawing.Size(360, 32);
            this.checkEdit_Zerar_Null.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.Controls.Add(this.popupControlContainer_Layout);
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(428, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Location = new System.Drawing.Point(187, 98);
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            this.popupControlContainer_Layout.Size = new System.Drawing.Size(562, 152);
            this.popupControlContainer_Layout.TabIndex = 5;
            this.popupControlContainer_Layout.Visible = false;
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Consulta.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(797, 340);
            this.gridControl_Consulta.TabIndex = 7;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_varchar_01,
            this.gridColumn_varchar_02,
            this.gridColumn_varchar_03,
            this.gridColumn_varchar_04,
            this.gridColumn_varchar_05,
            this.gridColumn_varchar_06});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            this.gridView_Consulta.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_varchar_01
            // 
            this.gridColumn_varchar_01.Caption = "qryms_varchar_01";
            this.gridColumn_varchar_01.FieldName = "qryms_varchar_01";
            this.gridColumn_varchar_01.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_01.Name = "gridColumn_varchar_01";
            this.gridColumn_varchar_01.Visible = true;
            this.gridColumn_varchar_01.VisibleIndex = 0;
            // 
            // gridColumn_varchar_02
            // 
            this.gridColumn_varchar_02.Caption = "qryms_varchar_02";
            this.gridColumn_varchar_02.FieldName = "qryms_varchar_02";
            this.gridColumn_varchar_02.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_02.Name = "gridColumn_varchar_02";
            this.gridColumn_varchar_02.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "qryms_varchar_02", "{0} Registros...")});
            this.gridColumn_varchar_02.Visible = true;
            this.gridColumn_varchar_02.VisibleIndex = 1;
            this.gridColumn_varchar_02.Width = 250;
            // 
            // gridColumn_varchar_03
            // 
            this.gridColumn_varchar_03.Caption = "qryms_varchar_03";
            this.gridColumn_varchar_03.FieldName = "qryms_varchar_03";
            this.gridColumn_varchar_03.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_03.Name = "gridColumn_varchar_03";
            this.gridColumn_varchar_03.Visible = true;
            this.gridColumn_varchar_03.VisibleIndex = 2;
            this.gridColumn_varchar_03.Width = 120;
            // 
            // gridColumn_varchar_04
            // 
            this.gridColumn_varchar_04.Caption = "qryms_varchar_04";
            this.gridColumn_varchar_04.FieldName = "qryms_varchar_04";
            this.gridColumn_varchar_04.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_04.Name = "gridColumn_varchar_04";
            this.gridColumn_varchar_04.Visible = true;
            this.gridColumn_varchar_04.VisibleIndex = 3;
            this.gridColumn_varchar_04.Width = 120;
            // 
            // gridColumn_varchar_05
            // 
            this.gridColumn_varchar_05.Caption = "qryms_varchar_05";
            this.gridColumn_varchar_05.FieldName = "qryms_varchar_05";
            this.gridColumn_varchar_05.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_05.Name = "gridColumn_varchar_05";
            this.gridColumn_varchar_05.Visible = true;
            this.gridColumn_varchar_05.VisibleIndex = 4;
            this.gridColumn_varchar_05.Width = 120;
            // 
            // gridColumn_varchar_06
            // 
            this.gridColumn_varchar_06.Caption = "qryms_varchar_06";
            this.gridColumn_varchar_06.FieldName = "qryms_varchar_06";
            this.gridColumn_varchar_06.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            this.gridColumn_varchar_06.Name = "gridColumn_varchar_06";
            this.gridColumn_varchar_06.Visible = true;
            this.gridColumn_varchar_06.VisibleIndex = 5;
            this.gridColumn_varchar_06.Width = 120;
            // 
            // uscCALTARIXAnalytics_Grid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscCALTARIXAnalytics_Grid";
            this.Size = new System.Drawing.Size(797, 376);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zerar_Null.Properties)).EndInit();
            this.caltarixOpcoesGridView_Principal.ResumeLayout(false);
            this.caltarixOpcoesGridView_Principal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer_Layout;
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Zerar_Null;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_varchar_01;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_varchar_02;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_varchar_03;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_varchar_04;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_varchar_05;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_varchar_06;
    }
}
