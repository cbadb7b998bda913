namespace BriveVan.Financeiro.Vale_Credito
{
    partial class frmVale_Credito
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single caltarixFiltro_Cliente;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraEditors.DateEdit dateEdit_Validade;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Motivo;
        private DevExpress.XtraGrid.GridControl gridControl_Extrato;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Extrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Movimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Onde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Validade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Motivo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Extrato;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Cliente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.textEdit_Valor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Filial = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Validade = new DevExpress.XtraEditors.DateEdit();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Motivo = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl_Extrato = new DevExpress.XtraGrid.GridControl();
            this.gridView_Extrato = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Onde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Validade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Motivo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Extrato = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Validade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.SuspendLayout();

            // layoutControl_Principal
            this.layoutControl_Principal.Controls.Add(this.labelControl_Resumo);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Cliente);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Filial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Valor);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Validade);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacao);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Motivo);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Extrato);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(820, 470);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";

            // labelControl_Resumo
            this.labelControl_Resumo.Location = new System.Drawing.Point(2, 4);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Text = "Vale";
            this.labelControl_Resumo.Size = new System.Drawing.Size(816, 34);
            this.labelControl_Resumo.StyleController = this.layoutControl_Principal;
            this.labelControl_Resumo.TabIndex = 1;

            // caltarixFiltro_Cliente
            this.caltarixFiltro_Cliente.Location = new System.Drawing.Point(2, 59);
            this.caltarixFiltro_Cliente.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Cliente.Name = "caltarixFiltro_Cliente";
            this.caltarixFiltro_Cliente.Size = new System.Drawing.Size(336, 20);
            this.caltarixFiltro_Cliente.TabIndex = 2;

            // textEdit_Filial
            this.textEdit_Filial.Location = new System.Drawing.Point(342, 59);
            this.textEdit_Filial.Name = "textEdit_Filial";
            this.textEdit_Filial.Properties.ReadOnly = true;
            this.textEdit_Filial.Size = new System.Drawing.Size(176, 20);
            this.textEdit_Filial.StyleController = this.layoutControl_Principal;
            this.textEdit_Filial.TabIndex = 9;
            this.textEdit_Filial.TabStop = false;

            // textEdit_Valor
            this.textEdit_Valor.Location = new System.Drawing.Point(522, 59);
            this.textEdit_Valor.Name = "textEdit_Valor";
            this.textEdit_Valor.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor.Size = new System.Drawing.Size(146, 20);
            this.textEdit_Valor.StyleController = this.layoutControl_Principal;
            this.textEdit_Valor.TabIndex = 3;

            // dateEdit_Validade
            this.dateEdit_Validade.EditValue = null;
            this.dateEdit_Validade.Location = new System.Drawing.Point(672, 59);
            this.dateEdit_Validade.Name = "dateEdit_Validade";
            this.dateEdit_Validade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Validade.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Validade.Size = new System.Drawing.Size(146, 20);
            this.dateEdit_Validade.StyleController = this.layoutControl_Principal;
            this.dateEdit_Validade.TabIndex = 4;

            // memoEdit_Observacao
            this.memoEdit_Observacao.Location = new System.Drawing.Point(2, 104);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(406, 54);
            this.memoEdit_Observacao.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacao.TabIndex = 5;

            // memoEdit_Motivo
            this.memoEdit_Motivo.Location = new System.Drawing.Point(412, 104);
            this.memoEdit_Motivo.Name = "memoEdit_Motivo";
            this.memoEdit_Motivo.Size = new System.Drawing.Size(406, 54);
            this.memoEdit_Motivo.StyleController = this.layoutControl_Principal;
            this.memoEdit_Motivo.TabIndex = 6;

            // gridControl_Extrato
            this.gridControl_Extrato.Location = new System.Drawing.Point(2, 179);
            this.gridControl_Extrato.MainView = this.gridView_Extrato;
            this.gridControl_Extrato.Name = "gridControl_Extrato";
            this.gridControl_Extrato.Size = new System.Drawing.Size(816, 289);
            this.gridControl_Extrato.TabIndex = 7;
            this.gridControl_Extrato.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Extrato});

            // gridView_Extrato
            this.gridView_Extrato.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Tipo,
            this.gridColumn_Valor_Movimento,
            this.gridColumn_Saldo,
            this.gridColumn_Onde,
            this.gridColumn_Usuario,
            this.gridColumn_Filial});
            this.gridView_Extrato.GridControl = this.gridControl_Extrato;
            this.gridView_Extrato.Name = "gridView_Extrato";

            // gridColumn_Data
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.FieldName = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 110;

            // gridColumn_Tipo
            this.gridColumn_Tipo.Caption = "Movimento";
            this.gridColumn_Tipo.FieldName = "Tipo_Descricao";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 1;
            this.gridColumn_Tipo.Width = 100;

            // gridColumn_Valor_Movimento
            this.gridColumn_Valor_Movimento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Movimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Movimento.Caption = "Valor";
            this.gridColumn_Valor_Movimento.FieldName = "Valor";
            this.gridColumn_Valor_Movimento.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor_Movimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Movimento.Name = "gridColumn_Valor_Movimento";
            this.gridColumn_Valor_Movimento.Visible = true;
            this.gridColumn_Valor_Movimento.VisibleIndex = 2;
            this.gridColumn_Valor_Movimento.Width = 90;

            // gridColumn_Saldo
            this.gridColumn_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo.Caption = "Saldo";
            this.gridColumn_Saldo.FieldName = "Saldo";
            this.gridColumn_Saldo.DisplayFormat.FormatString = "n2";
            this.gridColumn_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo.Name = "gridColumn_Saldo";
            this.gridColumn_Saldo.Visible = true;
            this.gridColumn_Saldo.VisibleIndex = 3;
            this.gridColumn_Saldo.Width = 90;

            // gridColumn_Onde
            this.gridColumn_Onde.Caption = "Onde";
            this.gridColumn_Onde.FieldName = "Onde";
            this.gridColumn_Onde.Name = "gridColumn_Onde";
            this.gridColumn_Onde.Visible = true;
            this.gridColumn_Onde.VisibleIndex = 4;
            this.gridColumn_Onde.Width = 260;

            // gridColumn_Usuario
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 5;
            this.gridColumn_Usuario.Width = 90;

            // gridColumn_Filial
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "Filial";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 6;
            this.gridColumn_Filial.Width = 140;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Valor,
            this.layoutControlItem_Validade,
            this.layoutControlItem_Observacao,
            this.layoutControlItem_Motivo,
            this.layoutControlItem_Extrato});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(820, 470);
            this.Root.TextVisible = false;

            // layoutControlItem_Resumo
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Resumo.MaxSize = new System.Drawing.Size(0, 40);
            this.layoutControlItem_Resumo.MinSize = new System.Drawing.Size(50, 40);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(820, 40);
            this.layoutControlItem_Resumo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Resumo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Resumo.TextVisible = false;

            // layoutControlItem_Cliente
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 45);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(50, 45);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(340, 45);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Cliente";
            this.layoutControlItem_Cliente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(150, 13);

            // layoutControlItem_Filial
            this.layoutControlItem_Filial.Control = this.textEdit_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(340, 40);
            this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(180, 45);
            this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(180, 45);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(180, 45);
            this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Filial.Text = "Filial";
            this.layoutControlItem_Filial.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(150, 13);

            // layoutControlItem_Valor
            this.layoutControlItem_Valor.Control = this.textEdit_Valor;
            this.layoutControlItem_Valor.Location = new System.Drawing.Point(520, 40);
            this.layoutControlItem_Valor.MaxSize = new System.Drawing.Size(150, 45);
            this.layoutControlItem_Valor.MinSize = new System.Drawing.Size(150, 45);
            this.layoutControlItem_Valor.Name = "layoutControlItem_Valor";
            this.layoutControlItem_Valor.Size = new System.Drawing.Size(150, 45);
            this.layoutControlItem_Valor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valor.Text = "Valor";
            this.layoutControlItem_Valor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Valor.TextSize = new System.Drawing.Size(150, 13);

            // layoutControlItem_Validade
            this.layoutControlItem_Validade.Control = this.dateEdit_Validade;
            this.layoutControlItem_Validade.Location = new System.Drawing.Point(670, 40);
            this.layoutControlItem_Validade.MaxSize = new System.Drawing.Size(150, 45);
            this.layoutControlItem_Validade.MinSize = new System.Drawing.Size(150, 45);
            this.layoutControlItem_Validade.Name = "layoutControlItem_Validade";
            this.layoutControlItem_Validade.Size = new System.Drawing.Size(150, 45);
            this.layoutControlItem_Validade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Validade.Text = "Validade";
            this.layoutControlItem_Validade.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Validade.TextSize = new System.Drawing.Size(150, 13);

            // layoutControlItem_Observacao
            this.layoutControlItem_Observacao.Control = this.memoEdit_Observacao;
            this.layoutControlItem_Observacao.Location = new System.Drawing.Point(0, 85);
            this.layoutControlItem_Observacao.MaxSize = new System.Drawing.Size(0, 75);
            this.layoutControlItem_Observacao.MinSize = new System.Drawing.Size(50, 75);
            this.layoutControlItem_Observacao.Name = "layoutControlItem_Observacao";
            this.layoutControlItem_Observacao.Size = new System.Drawing.Size(410, 75);
            this.layoutControlItem_Observacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Observacao.Text = "Observação";
            this.layoutControlItem_Observacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacao.TextSize = new System.Drawing.Size(150, 13);

            // layoutControlItem_Motivo
            this.layoutControlItem_Motivo.Control = this.memoEdit_Motivo;
            this.layoutControlItem_Motivo.Location = new System.Drawing.Point(410, 85);
            this.layoutControlItem_Motivo.MaxSize = new System.Drawing.Size(0, 75);
            this.layoutControlItem_Motivo.MinSize = new System.Drawing.Size(50, 75);
            this.layoutControlItem_Motivo.Name = "layoutControlItem_Motivo";
            this.layoutControlItem_Motivo.Size = new System.Drawing.Size(410, 75);
            this.layoutControlItem_Motivo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Motivo.Text = "Motivo";
            this.layoutControlItem_Motivo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Motivo.TextSize = new System.Drawing.Size(150, 13);

            // layoutControlItem_Extrato
            this.layoutControlItem_Extrato.Control = this.gridControl_Extrato;
            this.layoutControlItem_Extrato.Location = new System.Drawing.Point(0, 160);
            this.layoutControlItem_Extrato.Name = "layoutControlItem_Extrato";
            this.layoutControlItem_Extrato.Size = new System.Drawing.Size(820, 310);
            this.layoutControlItem_Extrato.Text = "Extrato";
            this.layoutControlItem_Extrato.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Extrato.TextSize = new System.Drawing.Size(150, 13);

            // frmVale_Credito
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 470);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmVale_Credito";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vale Crédito";

            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Motivo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Validade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Extrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Motivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Validade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
