namespace BriveVan.Financeiro.Cheques
{
    partial class frmAtrelar_Cheques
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAtrelar_Cheques));
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Titulos = new DevExpress.XtraEditors.LabelControl();
            this.radioGroup_Atrelados = new DevExpress.XtraEditors.RadioGroup();
            this.dateEdit_Cadastro_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Cadastro_Fim = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Filtrar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Cheques = new DevExpress.XtraGrid.GridControl();
            this.gridView_Cheques = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Agencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Emitente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cadastro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bom_Para = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Atrelados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_Total = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Titulos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Filtro = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Atrelados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cadastro_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cadastro_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filtrar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Atrelados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Filtro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atrelados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cadastro_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cadastro_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filtrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.labelControl_Titulos);
            this.layoutControl_Main.Controls.Add(this.radioGroup_Atrelados);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Cadastro_Inicio);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Cadastro_Fim);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Filtrar);
            this.layoutControl_Main.Controls.Add(this.gridControl_Cheques);
            this.layoutControl_Main.Controls.Add(this.labelControl_Total);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(900, 520);
            this.layoutControl_Main.TabIndex = 0;
            // 
            // labelControl_Titulos
            // 
            this.labelControl_Titulos.Location = new System.Drawing.Point(12, 12);
            this.labelControl_Titulos.Name = "labelControl_Titulos";
            this.labelControl_Titulos.Size = new System.Drawing.Size(876, 13);
            this.labelControl_Titulos.StyleController = this.layoutControl_Main;
            this.labelControl_Titulos.TabIndex = 0;
            // 
            // radioGroup_Atrelados
            // 
            this.radioGroup_Atrelados.EditValue = "N";
            this.radioGroup_Atrelados.Location = new System.Drawing.Point(24, 62);
            this.radioGroup_Atrelados.Name = "radioGroup_Atrelados";
            this.radioGroup_Atrelados.Properties.Columns = 2;
            this.radioGroup_Atrelados.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Atrelados.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("N", "Nunca atrelados a um título"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("T", "Todos")});
            this.radioGroup_Atrelados.Size = new System.Drawing.Size(244, 34);
            this.radioGroup_Atrelados.StyleController = this.layoutControl_Main;
            this.radioGroup_Atrelados.TabIndex = 1;
            // 
            // dateEdit_Cadastro_Inicio
            // 
            this.dateEdit_Cadastro_Inicio.EditValue = null;
            this.dateEdit_Cadastro_Inicio.Location = new System.Drawing.Point(357, 62);
            this.dateEdit_Cadastro_Inicio.Name = "dateEdit_Cadastro_Inicio";
            this.dateEdit_Cadastro_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Cadastro_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Cadastro_Inicio.Size = new System.Drawing.Size(110, 20);
            this.dateEdit_Cadastro_Inicio.StyleController = this.layoutControl_Main;
            this.dateEdit_Cadastro_Inicio.TabIndex = 2;
            // 
            // dateEdit_Cadastro_Fim
            // 
            this.dateEdit_Cadastro_Fim.EditValue = null;
            this.dateEdit_Cadastro_Fim.Location = new System.Drawing.Point(496, 62);
            this.dateEdit_Cadastro_Fim.Name = "dateEdit_Cadastro_Fim";
            this.dateEdit_Cadastro_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Cadastro_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Cadastro_Fim.Size = new System.Drawing.Size(117, 20);
            this.dateEdit_Cadastro_Fim.StyleController = this.layoutControl_Main;
            this.dateEdit_Cadastro_Fim.TabIndex = 3;
            // 
            // simpleButton_Filtrar
            // 
            this.simpleButton_Filtrar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Filtrar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Filtrar.ImageOptions.SvgImage")));
            this.simpleButton_Filtrar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Filtrar.Location = new System.Drawing.Point(766, 62);
            this.simpleButton_Filtrar.Name = "simpleButton_Filtrar";
            this.simpleButton_Filtrar.Size = new System.Drawing.Size(110, 28);
            this.simpleButton_Filtrar.StyleController = this.layoutControl_Main;
            this.simpleButton_Filtrar.TabIndex = 4;
            this.simpleButton_Filtrar.Text = "Filtrar";
            // 
            // gridControl_Cheques
            // 
            this.gridControl_Cheques.Location = new System.Drawing.Point(12, 112);
            this.gridControl_Cheques.MainView = this.gridView_Cheques;
            this.gridControl_Cheques.Name = "gridControl_Cheques";
            this.gridControl_Cheques.Size = new System.Drawing.Size(876, 379);
            this.gridControl_Cheques.TabIndex = 5;
            this.gridControl_Cheques.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Cheques});
            // 
            // gridView_Cheques
            // 
            this.gridView_Cheques.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Banco,
            this.gridColumn_Agencia,
            this.gridColumn_Conta,
            this.gridColumn_Numero,
            this.gridColumn_Emitente,
            this.gridColumn_Cadastro,
            this.gridColumn_Bom_Para,
            this.gridColumn_Valor,
            this.gridColumn_Situacao,
            this.gridColumn_Atrelados});
            this.gridView_Cheques.GridControl = this.gridControl_Cheques;
            this.gridView_Cheques.Name = "gridView_Cheques";
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Banco";
            this.gridColumn_Banco.FieldName = "GridCol_Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 0;
            this.gridColumn_Banco.Width = 50;
            // 
            // gridColumn_Agencia
            // 
            this.gridColumn_Agencia.Caption = "Agência";
            this.gridColumn_Agencia.FieldName = "GridCol_Agencia";
            this.gridColumn_Agencia.Name = "gridColumn_Agencia";
            this.gridColumn_Agencia.Visible = true;
            this.gridColumn_Agencia.VisibleIndex = 1;
            this.gridColumn_Agencia.Width = 60;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 2;
            this.gridColumn_Conta.Width = 80;
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "GridCol_Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 3;
            this.gridColumn_Numero.Width = 70;
            // 
            // gridColumn_Emitente
            // 
            this.gridColumn_Emitente.Caption = "Emitente";
            this.gridColumn_Emitente.FieldName = "GridCol_Emitente";
            this.gridColumn_Emitente.Name = "gridColumn_Emitente";
            this.gridColumn_Emitente.Visible = true;
            this.gridColumn_Emitente.VisibleIndex = 4;
            this.gridColumn_Emitente.Width = 220;
            // 
            // gridColumn_Cadastro
            // 
            this.gridColumn_Cadastro.Caption = "Cadastro";
            this.gridColumn_Cadastro.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Cadastro.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Cadastro.FieldName = "GridCol_Cadastro";
            this.gridColumn_Cadastro.Name = "gridColumn_Cadastro";
            this.gridColumn_Cadastro.Visible = true;
            this.gridColumn_Cadastro.VisibleIndex = 5;
            // 
            // gridColumn_Bom_Para
            // 
            this.gridColumn_Bom_Para.Caption = "Bom para";
            this.gridColumn_Bom_Para.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Bom_Para.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Bom_Para.FieldName = "GridCol_Bom_Para";
            this.gridColumn_Bom_Para.Name = "gridColumn_Bom_Para";
            this.gridColumn_Bom_Para.Visible = true;
            this.gridColumn_Bom_Para.VisibleIndex = 6;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 7;
            this.gridColumn_Valor.Width = 85;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 8;
            this.gridColumn_Situacao.Width = 110;
            // 
            // gridColumn_Atrelados
            // 
            this.gridColumn_Atrelados.Caption = "Títulos já atrelados";
            this.gridColumn_Atrelados.FieldName = "GridCol_Atrelados";
            this.gridColumn_Atrelados.Name = "gridColumn_Atrelados";
            this.gridColumn_Atrelados.Visible = true;
            this.gridColumn_Atrelados.VisibleIndex = 9;
            this.gridColumn_Atrelados.Width = 70;
            // 
            // labelControl_Total
            // 
            this.labelControl_Total.Location = new System.Drawing.Point(12, 495);
            this.labelControl_Total.Name = "labelControl_Total";
            this.labelControl_Total.Size = new System.Drawing.Size(114, 13);
            this.labelControl_Total.StyleController = this.layoutControl_Main;
            this.labelControl_Total.TabIndex = 6;
            this.labelControl_Total.Text = "0 cheque(s) marcado(s)";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Titulos,
            this.layoutControlGroup_Filtro,
            this.layoutControlItem_Grid,
            this.layoutControlItem_Total});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(900, 520);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Titulos
            // 
            this.layoutControlItem_Titulos.Control = this.labelControl_Titulos;
            this.layoutControlItem_Titulos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Titulos.Name = "layoutControlItem_Titulos";
            this.layoutControlItem_Titulos.Size = new System.Drawing.Size(880, 17);
            this.layoutControlItem_Titulos.TextVisible = false;
            // 
            // layoutControlGroup_Filtro
            // 
            this.layoutControlGroup_Filtro.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Atrelados,
            this.layoutControlItem_Cadastro_Inicio,
            this.layoutControlItem_Cadastro_Fim,
            this.layoutControlItem_Filtrar,
            this.emptySpaceItem1});
            this.layoutControlGroup_Filtro.Location = new System.Drawing.Point(0, 17);
            this.layoutControlGroup_Filtro.Name = "layoutControlGroup_Filtro";
            this.layoutControlGroup_Filtro.Size = new System.Drawing.Size(880, 83);
            this.layoutControlGroup_Filtro.Text = "Trazer os cheques";
            // 
            // layoutControlItem_Atrelados
            // 
            this.layoutControlItem_Atrelados.Control = this.radioGroup_Atrelados;
            this.layoutControlItem_Atrelados.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Atrelados.Name = "layoutControlItem_Atrelados";
            this.layoutControlItem_Atrelados.Size = new System.Drawing.Size(248, 38);
            this.layoutControlItem_Atrelados.TextVisible = false;
            // 
            // layoutControlItem_Cadastro_Inicio
            // 
            this.layoutControlItem_Cadastro_Inicio.Control = this.dateEdit_Cadastro_Inicio;
            this.layoutControlItem_Cadastro_Inicio.Location = new System.Drawing.Point(248, 0);
            this.layoutControlItem_Cadastro_Inicio.MaxSize = new System.Drawing.Size(199, 24);
            this.layoutControlItem_Cadastro_Inicio.MinSize = new System.Drawing.Size(199, 24);
            this.layoutControlItem_Cadastro_Inicio.Name = "layoutControlItem_Cadastro_Inicio";
            this.layoutControlItem_Cadastro_Inicio.Size = new System.Drawing.Size(199, 38);
            this.layoutControlItem_Cadastro_Inicio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cadastro_Inicio.Text = "Cadastrados de:";
            this.layoutControlItem_Cadastro_Inicio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cadastro_Inicio.TextSize = new System.Drawing.Size(80, 13);
            this.layoutControlItem_Cadastro_Inicio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cadastro_Fim
            // 
            this.layoutControlItem_Cadastro_Fim.Control = this.dateEdit_Cadastro_Fim;
            this.layoutControlItem_Cadastro_Fim.Location = new System.Drawing.Point(447, 0);
            this.layoutControlItem_Cadastro_Fim.MaxSize = new System.Drawing.Size(146, 24);
            this.layoutControlItem_Cadastro_Fim.MinSize = new System.Drawing.Size(146, 24);
            this.layoutControlItem_Cadastro_Fim.Name = "layoutControlItem_Cadastro_Fim";
            this.layoutControlItem_Cadastro_Fim.Size = new System.Drawing.Size(146, 38);
            this.layoutControlItem_Cadastro_Fim.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cadastro_Fim.Text = "até:";
            this.layoutControlItem_Cadastro_Fim.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cadastro_Fim.TextSize = new System.Drawing.Size(20, 13);
            this.layoutControlItem_Cadastro_Fim.TextToControlDistance = 5;
            // 
            // layoutControlItem_Filtrar
            // 
            this.layoutControlItem_Filtrar.Control = this.simpleButton_Filtrar;
            this.layoutControlItem_Filtrar.Location = new System.Drawing.Point(742, 0);
            this.layoutControlItem_Filtrar.Name = "layoutControlItem_Filtrar";
            this.layoutControlItem_Filtrar.Size = new System.Drawing.Size(114, 38);
            this.layoutControlItem_Filtrar.TextVisible = false;
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_Cheques;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 100);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(880, 383);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // layoutControlItem_Total
            // 
            this.layoutControlItem_Total.Control = this.labelControl_Total;
            this.layoutControlItem_Total.Location = new System.Drawing.Point(0, 483);
            this.layoutControlItem_Total.Name = "layoutControlItem_Total";
            this.layoutControlItem_Total.Size = new System.Drawing.Size(880, 17);
            this.layoutControlItem_Total.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(593, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(149, 38);
            // 
            // frmAtrelar_Cheques
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmAtrelar_Cheques";
            this.Text = "Atrelar Cheques aos Títulos";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Atrelados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Cadastro_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Cheques)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Filtro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atrelados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cadastro_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cadastro_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filtrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Titulos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Filtro;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Atrelados;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atrelados;
        private DevExpress.XtraEditors.DateEdit dateEdit_Cadastro_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cadastro_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Cadastro_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cadastro_Fim;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Filtrar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filtrar;
        private DevExpress.XtraGrid.GridControl gridControl_Cheques;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Cheques;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Agencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Emitente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cadastro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bom_Para;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Atrelados;
        private DevExpress.XtraEditors.LabelControl labelControl_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
