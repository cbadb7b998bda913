using DevExpress.XtraEditors.Repository;

namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    partial class frmLancamento_Importar_Excel
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao_Original;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mdesp_Id;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit_Despesa;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Confirmar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Confirmar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;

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
            this.layoutControl1  = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens   = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Descricao_Original = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor  = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mdesp_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEdit_Despesa = new RepositoryItemLookUpEdit();
            this.simpleButton_Confirmar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar  = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Confirmar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cancelar = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Despesa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Confirmar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).BeginInit();
            this.SuspendLayout();

            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.simpleButton_Confirmar);
            this.layoutControl1.Controls.Add(this.simpleButton_Cancelar);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(760, 480);
            this.layoutControl1.TabIndex = 0;

            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(12, 12);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEdit_Despesa});
            this.gridControl_Itens.Size = new System.Drawing.Size(736, 420);
            this.gridControl_Itens.TabIndex = 0;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});

            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Descricao_Original,
            this.gridColumn_Valor,
            this.gridColumn_Mdesp_Id});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowFooter = false;
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;

            // 
            // gridColumn_Descricao_Original
            // 
            this.gridColumn_Descricao_Original.Caption = "Despesa (Planilha)";
            this.gridColumn_Descricao_Original.FieldName = "Descricao_Original";
            this.gridColumn_Descricao_Original.Name = "gridColumn_Descricao_Original";
            this.gridColumn_Descricao_Original.OptionsColumn.AllowEdit = false;
            this.gridColumn_Descricao_Original.Visible = true;
            this.gridColumn_Descricao_Original.VisibleIndex = 0;
            this.gridColumn_Descricao_Original.Width = 260;

            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor.Caption = "Valor R$";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 1;
            this.gridColumn_Valor.Width = 100;

            // 
            // gridColumn_Mdesp_Id
            // 
            this.gridColumn_Mdesp_Id.Caption = "Despesa no Sistema";
            this.gridColumn_Mdesp_Id.ColumnEdit = this.repositoryItemLookUpEdit_Despesa;
            this.gridColumn_Mdesp_Id.FieldName = "Mdesp_Id";
            this.gridColumn_Mdesp_Id.Name = "gridColumn_Mdesp_Id";
            this.gridColumn_Mdesp_Id.Visible = true;
            this.gridColumn_Mdesp_Id.VisibleIndex = 2;
            this.gridColumn_Mdesp_Id.Width = 300;
            // 
            // repositoryItemLookUpEdit_Despesa
            // 
            this.repositoryItemLookUpEdit_Despesa.AutoHeight = false;
            this.repositoryItemLookUpEdit_Despesa.Name = "repositoryItemLookUpEdit_Despesa";
            this.repositoryItemLookUpEdit_Despesa.NullText = "";
            this.repositoryItemLookUpEdit_Despesa.PopupFormSize = new System.Drawing.Size(360, 260);

            // 
            // simpleButton_Confirmar
            // 
            this.simpleButton_Confirmar.Location = new System.Drawing.Point(534, 444);
            this.simpleButton_Confirmar.Name = "simpleButton_Confirmar";
            this.simpleButton_Confirmar.Size = new System.Drawing.Size(100, 24);
            this.simpleButton_Confirmar.StyleController = this.layoutControl1;
            this.simpleButton_Confirmar.TabIndex = 1;
            this.simpleButton_Confirmar.Text = "Confirmar";
            this.simpleButton_Confirmar.Click += new System.EventHandler(this.SimpleButton_Confirmar_Click);

            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(648, 444);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(100, 24);
            this.simpleButton_Cancelar.StyleController = this.layoutControl1;
            this.simpleButton_Cancelar.TabIndex = 2;
            this.simpleButton_Cancelar.Text = "Cancelar";
            this.simpleButton_Cancelar.Click += new System.EventHandler(this.SimpleButton_Cancelar_Click);

            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Grid,
            this.emptySpaceItem_Botoes,
            this.layoutControlItem_Confirmar,
            this.layoutControlItem_Cancelar});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(760, 480);
            this.Root.TextVisible = false;

            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Itens;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(740, 424);
            this.layoutControlItem_Grid.TextVisible = false;

            // 
            // layoutControlItem_Confirmar
            // 
            this.layoutControlItem_Confirmar.Control = this.simpleButton_Confirmar;
            this.layoutControlItem_Confirmar.Location = new System.Drawing.Point(522, 424);
            this.layoutControlItem_Confirmar.MaxSize = new System.Drawing.Size(104, 28);
            this.layoutControlItem_Confirmar.MinSize = new System.Drawing.Size(104, 28);
            this.layoutControlItem_Confirmar.Name = "layoutControlItem_Confirmar";
            this.layoutControlItem_Confirmar.Size = new System.Drawing.Size(104, 28);
            this.layoutControlItem_Confirmar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Confirmar.TextVisible = false;

            // 
            // layoutControlItem_Cancelar
            // 
            this.layoutControlItem_Cancelar.Control = this.simpleButton_Cancelar;
            this.layoutControlItem_Cancelar.Location = new System.Drawing.Point(626, 424);
            this.layoutControlItem_Cancelar.MaxSize = new System.Drawing.Size(104, 28);
            this.layoutControlItem_Cancelar.MinSize = new System.Drawing.Size(104, 28);
            this.layoutControlItem_Cancelar.Name = "layoutControlItem_Cancelar";
            this.layoutControlItem_Cancelar.Size = new System.Drawing.Size(104, 28);
            this.layoutControlItem_Cancelar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cancelar.TextVisible = false;

            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.AllowHotTrack = false;
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(0, 424);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(522, 28);
            this.emptySpaceItem_Botoes.TextSize = new System.Drawing.Size(0, 0);

            // 
            // frmLancamento_Importar_Excel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.layoutControl1);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.Name = "frmLancamento_Importar_Excel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conferência de Importação — Planilha do Despachante";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEdit_Despesa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Confirmar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Botoes)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
