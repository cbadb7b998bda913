using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    partial class frmContrato_Fechamento
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButton_Historico_Aplicar = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleButton_Historico_Somar = new DevExpress.XtraEditors.SimpleButton();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).BeginInit();
            layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Main
            // 
            layoutControl_Main.Controls.Add(simpleButton_Historico_Somar);
            layoutControl_Main.Controls.Add(simpleButton_Historico_Aplicar);
            layoutControl_Main.Controls.Add(caltarixFiltro_Historico_Fiscal_searchLookUpEdit);
            layoutControl_Main.Controls.Add(memoEdit_Observacoes);
            layoutControl_Main.Controls.Add(gridControl_Itens);
            layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            layoutControl_Main.Name = "layoutControl_Main";
            layoutControl_Main.Root = Root;
            layoutControl_Main.Size = new System.Drawing.Size(1045, 582);
            layoutControl_Main.TabIndex = 0;
            layoutControl_Main.Text = "layoutControl1";
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(15, 413);
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(1015, 154);
            memoEdit_Observacoes.StyleController = layoutControl_Main;
            memoEdit_Observacoes.TabIndex = 5;
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new System.Drawing.Point(12, 12);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(1021, 347);
            gridControl_Itens.TabIndex = 4;
            gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "Codigo";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "Descricao";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 200;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "UN";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            gridColumn3.Width = 55;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.Caption = "Quantidade";
            gridColumn4.DisplayFormat.FormatString = "{0:N2}";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "Quantidade";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 95;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.Caption = "Unitario Base";
            gridColumn5.DisplayFormat.FormatString = "{0:C2}";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "Unitario_Inicial";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 4;
            gridColumn5.Width = 95;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn6.Caption = "%Desconto";
            gridColumn6.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn6.FieldName = "Desconto_Perc";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 5;
            gridColumn6.Width = 80;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn7.Caption = "Unitário";
            gridColumn7.DisplayFormat.FormatString = "{0:C2}";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn7.FieldName = "Unitario_Final";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 6;
            gridColumn7.Width = 95;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn8.Caption = "SubTotal";
            gridColumn8.DisplayFormat.FormatString = "{0:C2}";
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.FieldName = "SubTotal";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SubTotal", "{0:C2}") });
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 7;
            gridColumn8.Width = 95;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "Observações";
            gridColumn9.FieldName = "Observacoes";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 8;
            gridColumn9.Width = 400;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlGroup1, layoutControlItem3, layoutControlItem4, layoutControlItem5 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(1045, 582);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Itens;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(1025, 351);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2 });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 377);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(1025, 185);
            layoutControlGroup1.Text = "Observações Gerais";
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = memoEdit_Observacoes;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(1019, 158);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // caltarixFiltro_Historico_Fiscal_searchLookUpEdit
            // 
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_ReadOnly = false;
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Location = new System.Drawing.Point(140, 363);
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Name = "caltarixFiltro_Historico_Fiscal_searchLookUpEdit";
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Size = new System.Drawing.Size(687, 20);
            caltarixFiltro_Historico_Fiscal_searchLookUpEdit.TabIndex = 47;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = caltarixFiltro_Historico_Fiscal_searchLookUpEdit;
            layoutControlItem3.Location = new System.Drawing.Point(0, 351);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(819, 26);
            layoutControlItem3.Text = "Observações Disponíveis:";
            layoutControlItem3.TextAlignMode = TextAlignModeItem.CustomSize;
            layoutControlItem3.TextSize = new System.Drawing.Size(123, 13);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // simpleButton_Historico_Aplicar
            // 
            simpleButton_Historico_Aplicar.Location = new System.Drawing.Point(831, 363);
            simpleButton_Historico_Aplicar.Name = "simpleButton_Historico_Aplicar";
            simpleButton_Historico_Aplicar.Size = new System.Drawing.Size(100, 22);
            simpleButton_Historico_Aplicar.StyleController = layoutControl_Main;
            simpleButton_Historico_Aplicar.TabIndex = 49;
            simpleButton_Historico_Aplicar.Text = "Aplicar Observação";
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = simpleButton_Historico_Aplicar;
            layoutControlItem4.Location = new System.Drawing.Point(819, 351);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(104, 26);
            layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem4.TextVisible = false;
            // 
            // simpleButton_Historico_Somar
            // 
            simpleButton_Historico_Somar.Location = new System.Drawing.Point(935, 363);
            simpleButton_Historico_Somar.Name = "simpleButton_Historico_Somar";
            simpleButton_Historico_Somar.Size = new System.Drawing.Size(98, 22);
            simpleButton_Historico_Somar.StyleController = layoutControl_Main;
            simpleButton_Historico_Somar.TabIndex = 50;
            simpleButton_Historico_Somar.Text = "Somar Observação";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButton_Historico_Somar;
            layoutControlItem5.Location = new System.Drawing.Point(923, 351);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(102, 26);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // frmContrato_Fechamento
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1045, 582);
            Controls.Add(layoutControl_Main);
            Name = "frmContrato_Fechamento";
            Text = "Fechamento ID: {0}";
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).EndInit();
            layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Itens).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit caltarixFiltro_Historico_Fiscal_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Historico_Aplicar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Historico_Somar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
