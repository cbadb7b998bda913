namespace BriveVan._Especifico.Dorvevia.NFe_Importacao
{
    partial class frmLancamento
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridLookUpEdit_Nota = new DevExpress.XtraEditors.GridLookUpEdit();
            this.gridLookUpEdit_Nota_View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl_Lancamentos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Lancamentos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_mdesp_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_mdesp_tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Despesa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Debito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Debito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Credito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Historico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Importar_Excel = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Nota = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Importar_Excel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Importar_Excel = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota_View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lancamentos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Importar_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Importar_Excel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            this.SuspendLayout();
            //
            // layoutControl1
            //
            this.layoutControl1.Controls.Add(this.gridLookUpEdit_Nota);
            this.layoutControl1.Controls.Add(this.gridControl_Lancamentos);
            this.layoutControl1.Controls.Add(this.simpleButton_Importar_Excel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(789, 520);
            this.layoutControl1.TabIndex = 0;
            //
            // gridLookUpEdit_Nota
            //
            this.gridLookUpEdit_Nota.Location = new System.Drawing.Point(80, 12);
            this.gridLookUpEdit_Nota.Name = "gridLookUpEdit_Nota";
            this.gridLookUpEdit_Nota.Properties.PopupView = this.gridLookUpEdit_Nota_View;
            this.gridLookUpEdit_Nota.Size = new System.Drawing.Size(697, 20);
            this.gridLookUpEdit_Nota.StyleController = this.layoutControl1;
            this.gridLookUpEdit_Nota.TabIndex = 0;
            this.gridLookUpEdit_Nota_View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit_Nota_View.Name = "gridLookUpEdit_Nota_View";
            this.gridLookUpEdit_Nota_View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit_Nota_View.OptionsView.ShowGroupPanel = false;
            //
            // gridControl_Lancamentos
            //
            this.gridControl_Lancamentos.Location = new System.Drawing.Point(12, 60);
            this.gridControl_Lancamentos.MainView = this.gridView_Lancamentos;
            this.gridControl_Lancamentos.Name = "gridControl_Lancamentos";
            this.gridControl_Lancamentos.Size = new System.Drawing.Size(765, 448);
            this.gridControl_Lancamentos.TabIndex = 2;
            this.gridControl_Lancamentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Lancamentos});
            //
            // gridView_Lancamentos
            //
            this.gridView_Lancamentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_mdesp_id,
                this.gridColumn_mdesp_tipo,
                this.gridColumn_Despesa,
                this.gridColumn_Conta_Debito,
                this.gridColumn_Conta_Credito,
                this.gridColumn_Valor_Debito,
                this.gridColumn_Valor_Credito,
                this.gridColumn_Historico});
            this.gridView_Lancamentos.GridControl = this.gridControl_Lancamentos;
            this.gridView_Lancamentos.Name = "gridView_Lancamentos";
            this.gridView_Lancamentos.OptionsNavigation.AutoFocusNewRow = true;
            this.gridView_Lancamentos.OptionsView.ShowFooter = true;
            this.gridView_Lancamentos.OptionsView.ShowGroupPanel = false;
            //
            // gridColumn_mdesp_id (oculta)
            //
            this.gridColumn_mdesp_id.Caption = "ID Despesa";
            this.gridColumn_mdesp_id.FieldName = "mdesp_id";
            this.gridColumn_mdesp_id.Name = "gridColumn_mdesp_id";
            this.gridColumn_mdesp_id.OptionsColumn.FixedWidth = true;
            //
            // gridColumn_mdesp_tipo (oculta)
            //
            this.gridColumn_mdesp_tipo.Caption = "Tipo";
            this.gridColumn_mdesp_tipo.FieldName = "mdesp_tipo";
            this.gridColumn_mdesp_tipo.Name = "gridColumn_mdesp_tipo";
            this.gridColumn_mdesp_tipo.OptionsColumn.FixedWidth = true;
            //
            // gridColumn_Despesa (sempre readonly)
            //
            this.gridColumn_Despesa.Caption = "Despesa";
            this.gridColumn_Despesa.FieldName = "mdesp_desc";
            this.gridColumn_Despesa.Name = "gridColumn_Despesa";
            this.gridColumn_Despesa.OptionsColumn.AllowEdit = false;
            this.gridColumn_Despesa.Visible = true;
            this.gridColumn_Despesa.VisibleIndex = 0;
            this.gridColumn_Despesa.Width = 205;
            //
            // gridColumn_Conta_Debito
            //
            this.gridColumn_Conta_Debito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Conta_Debito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Debito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Conta_Debito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Debito.Caption = "Conta Débito";
            this.gridColumn_Conta_Debito.FieldName = "mlanc_conta_debito";
            this.gridColumn_Conta_Debito.Name = "gridColumn_Conta_Debito";
            this.gridColumn_Conta_Debito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta_Debito.Visible = true;
            this.gridColumn_Conta_Debito.VisibleIndex = 1;
            this.gridColumn_Conta_Debito.Width = 85;
            //
            // gridColumn_Conta_Credito
            //
            this.gridColumn_Conta_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Conta_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Conta_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta_Credito.Caption = "Conta Crédito";
            this.gridColumn_Conta_Credito.FieldName = "mlanc_conta_credito";
            this.gridColumn_Conta_Credito.Name = "gridColumn_Conta_Credito";
            this.gridColumn_Conta_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Conta_Credito.Visible = true;
            this.gridColumn_Conta_Credito.VisibleIndex = 2;
            this.gridColumn_Conta_Credito.Width = 85;
            //
            // gridColumn_Valor_Debito
            //
            this.gridColumn_Valor_Debito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Debito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Debito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Debito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Debito.Caption = "Valor Débito (R$)";
            this.gridColumn_Valor_Debito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_Debito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Debito.FieldName = "mlanc_valor_debito";
            this.gridColumn_Valor_Debito.Name = "gridColumn_Valor_Debito";
            this.gridColumn_Valor_Debito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Debito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "mlanc_valor_debito", "Total: {0:N2}")});
            this.gridColumn_Valor_Debito.Visible = true;
            this.gridColumn_Valor_Debito.VisibleIndex = 3;
            this.gridColumn_Valor_Debito.Width = 85;
            //
            // gridColumn_Valor_Credito
            //
            this.gridColumn_Valor_Credito.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Credito.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Credito.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Credito.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Valor_Credito.Caption = "Valor Crédito (R$)";
            this.gridColumn_Valor_Credito.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor_Credito.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Credito.FieldName = "mlanc_valor_credito";
            this.gridColumn_Valor_Credito.Name = "gridColumn_Valor_Credito";
            this.gridColumn_Valor_Credito.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Credito.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "mlanc_valor_credito", "Total: {0:N2}")});
            this.gridColumn_Valor_Credito.Visible = true;
            this.gridColumn_Valor_Credito.VisibleIndex = 4;
            this.gridColumn_Valor_Credito.Width = 85;
            //
            // gridColumn_Historico (sempre editável)
            //
            this.gridColumn_Historico.Caption = "Histórico";
            this.gridColumn_Historico.FieldName = "mlanc_Historico";
            this.gridColumn_Historico.Name = "gridColumn_Historico";
            this.gridColumn_Historico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Historico.Visible = true;
            this.gridColumn_Historico.VisibleIndex = 5;
            this.gridColumn_Historico.Width = 200;
            //
            // simpleButton_Importar_Excel
            //
            this.simpleButton_Importar_Excel.Location = new System.Drawing.Point(12, 36);
            this.simpleButton_Importar_Excel.Name = "simpleButton_Importar_Excel";
            this.simpleButton_Importar_Excel.Size = new System.Drawing.Size(140, 20);
            this.simpleButton_Importar_Excel.StyleController = this.layoutControl1;
            this.simpleButton_Importar_Excel.TabIndex = 1;
            this.simpleButton_Importar_Excel.Text = "Importar Excel";
            this.simpleButton_Importar_Excel.Click += new System.EventHandler(this.SimpleButton_Importar_Excel_Click);
            //
            // Root
            //
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Nota,
            this.layoutControlItem_Importar_Excel,
            this.emptySpaceItem_Importar_Excel,
            this.layoutControlItem_Grid});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(789, 520);
            this.Root.TextVisible = false;
            //
            // layoutControlItem_Nota
            //
            this.layoutControlItem_Nota.Control = this.gridLookUpEdit_Nota;
            this.layoutControlItem_Nota.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nota.Name = "layoutControlItem_Nota";
            this.layoutControlItem_Nota.Size = new System.Drawing.Size(769, 24);
            this.layoutControlItem_Nota.Text = "Nota Fiscal:";
            this.layoutControlItem_Nota.TextSize = new System.Drawing.Size(56, 13);
            //
            // layoutControlItem_Importar_Excel
            //
            this.layoutControlItem_Importar_Excel.Control = this.simpleButton_Importar_Excel;
            this.layoutControlItem_Importar_Excel.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Importar_Excel.MaxSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem_Importar_Excel.MinSize = new System.Drawing.Size(144, 24);
            this.layoutControlItem_Importar_Excel.Name = "layoutControlItem_Importar_Excel";
            this.layoutControlItem_Importar_Excel.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem_Importar_Excel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Importar_Excel.TextVisible = false;
            //
            // emptySpaceItem_Importar_Excel
            //
            this.emptySpaceItem_Importar_Excel.AllowHotTrack = false;
            this.emptySpaceItem_Importar_Excel.Location = new System.Drawing.Point(144, 24);
            this.emptySpaceItem_Importar_Excel.Name = "emptySpaceItem_Importar_Excel";
            this.emptySpaceItem_Importar_Excel.Size = new System.Drawing.Size(625, 24);
            this.emptySpaceItem_Importar_Excel.TextSize = new System.Drawing.Size(0, 0);
            //
            // layoutControlItem_Grid
            //
            this.layoutControlItem_Grid.Control = this.gridControl_Lancamentos;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(769, 452);
            this.layoutControlItem_Grid.TextVisible = false;
            //
            // caltarixCadastro_Validar
            //
            this.caltarixCadastro_Validar.Chave = "";
            this.caltarixCadastro_Validar.Estado_Cadastro = CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro.Alteracao;
            //
            // frmLancamento
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 520);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmLancamento";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lançamento Contábil — Nota Fiscal";
            this.Load += new System.EventHandler(this.frmLancamento_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit_Nota_View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Lancamentos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Importar_Excel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Importar_Excel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEdit_Nota;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit_Nota_View;

        // Grid de lançamentos
        private DevExpress.XtraGrid.GridControl gridControl_Lancamentos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lancamentos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_mdesp_id;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_mdesp_tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Despesa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Debito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta_Credito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Debito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Credito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Historico;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Importar_Excel;

        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Importar_Excel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Importar_Excel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro caltarixCadastro_Validar;
    }
}
