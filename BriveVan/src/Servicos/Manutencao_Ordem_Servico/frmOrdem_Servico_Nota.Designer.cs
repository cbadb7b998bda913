using DevExpress.XtraEditors;

namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    public partial class frmOrdem_Servico_Nota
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_OS = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Avisos = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Filial = new Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.comboBoxEdit_Movimento = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.uscCliente = new Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single();
            this.caltarixFiltro_Vendedor = new Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit();
            this.radioGroup_Opcao = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixFiltro_Condicao = new Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
            this.spinEdit_Desconto = new DevExpress.XtraEditors.SpinEdit();
            this.comboBoxEdit_Tipo_OS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Status_OS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_Linhas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Linhas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Linha_OS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Servico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Emitida = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Quantidade_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha_Unitario_Nota = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_OS = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_OS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Avisos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Nota = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vendedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Opcao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Condicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Desconto = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_OS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Status_OS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Linhas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Linhas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Opcao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_OS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status_OS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Linhas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Linhas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Nota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Status_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Linhas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Linhas)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_OS);
            this.layoutControl1.Controls.Add(this.labelControl_Avisos);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Movimento);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Controls.Add(this.uscCliente);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Vendedor);
            this.layoutControl1.Controls.Add(this.radioGroup_Opcao);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Condicao);
            this.layoutControl1.Controls.Add(this.spinEdit_Desconto);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_OS);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Status_OS);
            this.layoutControl1.Controls.Add(this.gridControl_Linhas);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(617, 339, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1100, 640);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_OS
            // 
            this.labelControl_OS.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl_OS.Appearance.Options.UseFont = true;
            this.labelControl_OS.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_OS.Location = new System.Drawing.Point(7, 28);
            this.labelControl_OS.Name = "labelControl_OS";
            this.labelControl_OS.Padding = new System.Windows.Forms.Padding(2);
            this.labelControl_OS.Size = new System.Drawing.Size(1086, 17);
            this.labelControl_OS.StyleController = this.layoutControl1;
            this.labelControl_OS.TabIndex = 0;
            // 
            // labelControl_Avisos
            // 
            this.labelControl_Avisos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Avisos.Location = new System.Drawing.Point(7, 49);
            this.labelControl_Avisos.Name = "labelControl_Avisos";
            this.labelControl_Avisos.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Avisos.Size = new System.Drawing.Size(1086, 12);
            this.labelControl_Avisos.StyleController = this.layoutControl1;
            this.labelControl_Avisos.TabIndex = 1;
            // 
            // caltarixFiltro_Filial
            // 
            this.caltarixFiltro_Filial.Location = new System.Drawing.Point(7, 110);
            this.caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            this.caltarixFiltro_Filial.Size = new System.Drawing.Size(296, 20);
            this.caltarixFiltro_Filial.TabIndex = 2;
            // 
            // comboBoxEdit_Movimento
            // 
            this.comboBoxEdit_Movimento.Location = new System.Drawing.Point(307, 110);
            this.comboBoxEdit_Movimento.Name = "comboBoxEdit_Movimento";
            this.comboBoxEdit_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Movimento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Movimento.Size = new System.Drawing.Size(580, 20);
            this.comboBoxEdit_Movimento.StyleController = this.layoutControl1;
            this.comboBoxEdit_Movimento.TabIndex = 3;
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(891, 110);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(202, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 4;
            // 
            // uscCliente
            // 
            this.uscCliente.CALTARIX_Cliente = null;
            this.uscCliente.Location = new System.Drawing.Point(7, 152);
            this.uscCliente.Name = "uscCliente";
            this.uscCliente.Size = new System.Drawing.Size(782, 20);
            this.uscCliente.TabIndex = 5;
            // 
            // caltarixFiltro_Vendedor
            // 
            this.caltarixFiltro_Vendedor.Location = new System.Drawing.Point(793, 152);
            this.caltarixFiltro_Vendedor.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Vendedor.Name = "caltarixFiltro_Vendedor";
            this.caltarixFiltro_Vendedor.Size = new System.Drawing.Size(300, 20);
            this.caltarixFiltro_Vendedor.TabIndex = 6;
            // 
            // radioGroup_Opcao
            // 
            this.radioGroup_Opcao.Location = new System.Drawing.Point(7, 194);
            this.radioGroup_Opcao.Name = "radioGroup_Opcao";
            this.radioGroup_Opcao.Properties.Columns = 3;
            this.radioGroup_Opcao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Opcao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Conjugado"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Só produto"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Só serviço")});
            this.radioGroup_Opcao.Size = new System.Drawing.Size(296, 20);
            this.radioGroup_Opcao.StyleController = this.layoutControl1;
            this.radioGroup_Opcao.TabIndex = 7;
            // 
            // caltarixFiltro_Condicao
            // 
            this.caltarixFiltro_Condicao.Location = new System.Drawing.Point(307, 194);
            this.caltarixFiltro_Condicao.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Condicao.Name = "caltarixFiltro_Condicao";
            this.caltarixFiltro_Condicao.Size = new System.Drawing.Size(580, 20);
            this.caltarixFiltro_Condicao.TabIndex = 8;
            // 
            // spinEdit_Desconto
            // 
            this.spinEdit_Desconto.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Desconto.Location = new System.Drawing.Point(891, 194);
            this.spinEdit_Desconto.Name = "spinEdit_Desconto";
            this.spinEdit_Desconto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Desconto.Size = new System.Drawing.Size(202, 20);
            this.spinEdit_Desconto.StyleController = this.layoutControl1;
            this.spinEdit_Desconto.TabIndex = 9;
            // 
            // comboBoxEdit_Tipo_OS
            // 
            this.comboBoxEdit_Tipo_OS.Location = new System.Drawing.Point(7, 236);
            this.comboBoxEdit_Tipo_OS.Name = "comboBoxEdit_Tipo_OS";
            this.comboBoxEdit_Tipo_OS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_OS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Tipo_OS.Size = new System.Drawing.Size(541, 20);
            this.comboBoxEdit_Tipo_OS.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_OS.TabIndex = 10;
            // 
            // comboBoxEdit_Status_OS
            // 
            this.comboBoxEdit_Status_OS.Location = new System.Drawing.Point(552, 236);
            this.comboBoxEdit_Status_OS.Name = "comboBoxEdit_Status_OS";
            this.comboBoxEdit_Status_OS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Status_OS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Status_OS.Size = new System.Drawing.Size(541, 20);
            this.comboBoxEdit_Status_OS.StyleController = this.layoutControl1;
            this.comboBoxEdit_Status_OS.TabIndex = 11;
            // 
            // gridControl_Linhas
            // 
            this.gridControl_Linhas.Location = new System.Drawing.Point(7, 286);
            this.gridControl_Linhas.MainView = this.gridView_Linhas;
            this.gridControl_Linhas.Name = "gridControl_Linhas";
            this.gridControl_Linhas.Size = new System.Drawing.Size(1086, 347);
            this.gridControl_Linhas.TabIndex = 12;
            this.gridControl_Linhas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Linhas});
            // 
            // gridView_Linhas
            // 
            this.gridView_Linhas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Linha_OS,
            this.gridColumn_Linha_Codigo,
            this.gridColumn_Linha_Descricao,
            this.gridColumn_Linha_Unidade,
            this.gridColumn_Linha_Servico,
            this.gridColumn_Linha_Quantidade,
            this.gridColumn_Linha_Emitida,
            this.gridColumn_Linha_Pendente,
            this.gridColumn_Linha_Quantidade_Nota,
            this.gridColumn_Linha_Unitario_Nota});
            this.gridView_Linhas.GridControl = this.gridControl_Linhas;
            this.gridView_Linhas.Name = "gridView_Linhas";
            // 
            // gridColumn_Linha_OS
            // 
            this.gridColumn_Linha_OS.Caption = "OS";
            this.gridColumn_Linha_OS.FieldName = "OS_Numero";
            this.gridColumn_Linha_OS.Name = "gridColumn_Linha_OS";
            this.gridColumn_Linha_OS.Visible = true;
            this.gridColumn_Linha_OS.VisibleIndex = 0;
            this.gridColumn_Linha_OS.Width = 70;
            // 
            // gridColumn_Linha_Codigo
            // 
            this.gridColumn_Linha_Codigo.Caption = "Código";
            this.gridColumn_Linha_Codigo.FieldName = "Codigo";
            this.gridColumn_Linha_Codigo.Name = "gridColumn_Linha_Codigo";
            this.gridColumn_Linha_Codigo.Visible = true;
            this.gridColumn_Linha_Codigo.VisibleIndex = 1;
            this.gridColumn_Linha_Codigo.Width = 100;
            // 
            // gridColumn_Linha_Descricao
            // 
            this.gridColumn_Linha_Descricao.Caption = "Descrição";
            this.gridColumn_Linha_Descricao.FieldName = "Descricao";
            this.gridColumn_Linha_Descricao.Name = "gridColumn_Linha_Descricao";
            this.gridColumn_Linha_Descricao.Visible = true;
            this.gridColumn_Linha_Descricao.VisibleIndex = 2;
            this.gridColumn_Linha_Descricao.Width = 280;
            // 
            // gridColumn_Linha_Unidade
            // 
            this.gridColumn_Linha_Unidade.Caption = "Un.";
            this.gridColumn_Linha_Unidade.FieldName = "Unidade";
            this.gridColumn_Linha_Unidade.Name = "gridColumn_Linha_Unidade";
            this.gridColumn_Linha_Unidade.Visible = true;
            this.gridColumn_Linha_Unidade.VisibleIndex = 3;
            this.gridColumn_Linha_Unidade.Width = 45;
            // 
            // gridColumn_Linha_Servico
            // 
            this.gridColumn_Linha_Servico.Caption = "Serviço";
            this.gridColumn_Linha_Servico.FieldName = "Servico";
            this.gridColumn_Linha_Servico.Name = "gridColumn_Linha_Servico";
            this.gridColumn_Linha_Servico.Width = 60;
            // 
            // gridColumn_Linha_Quantidade
            // 
            this.gridColumn_Linha_Quantidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha_Quantidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Linha_Quantidade.Caption = "Qtde. OS";
            this.gridColumn_Linha_Quantidade.DisplayFormat.FormatString = "N4";
            this.gridColumn_Linha_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Linha_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Linha_Quantidade.Name = "gridColumn_Linha_Quantidade";
            this.gridColumn_Linha_Quantidade.Visible = true;
            this.gridColumn_Linha_Quantidade.VisibleIndex = 4;
            this.gridColumn_Linha_Quantidade.Width = 85;
            // 
            // gridColumn_Linha_Emitida
            // 
            this.gridColumn_Linha_Emitida.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha_Emitida.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Linha_Emitida.Caption = "Já Emitida";
            this.gridColumn_Linha_Emitida.DisplayFormat.FormatString = "N4";
            this.gridColumn_Linha_Emitida.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Linha_Emitida.FieldName = "Emitida";
            this.gridColumn_Linha_Emitida.Name = "gridColumn_Linha_Emitida";
            this.gridColumn_Linha_Emitida.Visible = true;
            this.gridColumn_Linha_Emitida.VisibleIndex = 5;
            this.gridColumn_Linha_Emitida.Width = 85;
            // 
            // gridColumn_Linha_Pendente
            // 
            this.gridColumn_Linha_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Linha_Pendente.Caption = "Pendente";
            this.gridColumn_Linha_Pendente.DisplayFormat.FormatString = "N4";
            this.gridColumn_Linha_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Linha_Pendente.FieldName = "Pendente";
            this.gridColumn_Linha_Pendente.Name = "gridColumn_Linha_Pendente";
            this.gridColumn_Linha_Pendente.Visible = true;
            this.gridColumn_Linha_Pendente.VisibleIndex = 6;
            this.gridColumn_Linha_Pendente.Width = 85;
            // 
            // gridColumn_Linha_Quantidade_Nota
            // 
            this.gridColumn_Linha_Quantidade_Nota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha_Quantidade_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Linha_Quantidade_Nota.Caption = "Qtde. Nota";
            this.gridColumn_Linha_Quantidade_Nota.DisplayFormat.FormatString = "N4";
            this.gridColumn_Linha_Quantidade_Nota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Linha_Quantidade_Nota.FieldName = "Quantidade_Nota";
            this.gridColumn_Linha_Quantidade_Nota.Name = "gridColumn_Linha_Quantidade_Nota";
            this.gridColumn_Linha_Quantidade_Nota.Visible = true;
            this.gridColumn_Linha_Quantidade_Nota.VisibleIndex = 7;
            this.gridColumn_Linha_Quantidade_Nota.Width = 95;
            // 
            // gridColumn_Linha_Unitario_Nota
            // 
            this.gridColumn_Linha_Unitario_Nota.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Linha_Unitario_Nota.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Linha_Unitario_Nota.Caption = "Unitário";
            this.gridColumn_Linha_Unitario_Nota.DisplayFormat.FormatString = "N4";
            this.gridColumn_Linha_Unitario_Nota.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Linha_Unitario_Nota.FieldName = "Unitario_Nota";
            this.gridColumn_Linha_Unitario_Nota.Name = "gridColumn_Linha_Unitario_Nota";
            this.gridColumn_Linha_Unitario_Nota.Visible = true;
            this.gridColumn_Linha_Unitario_Nota.VisibleIndex = 8;
            this.gridColumn_Linha_Unitario_Nota.Width = 100;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_OS,
            this.layoutControlGroup_Nota,
            this.layoutControlGroup_Linhas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1100, 640);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_OS
            // 
            this.layoutControlGroup_OS.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_OS,
            this.layoutControlItem_Avisos});
            this.layoutControlGroup_OS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_OS.Name = "layoutControlGroup_OS";
            this.layoutControlGroup_OS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_OS.Size = new System.Drawing.Size(1096, 64);
            this.layoutControlGroup_OS.Text = "Ordens de serviço";
            // 
            // layoutControlItem_OS
            // 
            this.layoutControlItem_OS.Control = this.labelControl_OS;
            this.layoutControlItem_OS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_OS.Name = "layoutControlItem_OS";
            this.layoutControlItem_OS.Size = new System.Drawing.Size(1090, 21);
            this.layoutControlItem_OS.TextVisible = false;
            // 
            // layoutControlItem_Avisos
            // 
            this.layoutControlItem_Avisos.Control = this.labelControl_Avisos;
            this.layoutControlItem_Avisos.Location = new System.Drawing.Point(0, 21);
            this.layoutControlItem_Avisos.Name = "layoutControlItem_Avisos";
            this.layoutControlItem_Avisos.Size = new System.Drawing.Size(1090, 16);
            this.layoutControlItem_Avisos.TextVisible = false;
            this.layoutControlItem_Avisos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup_Nota
            // 
            this.layoutControlGroup_Nota.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Filial,
            this.layoutControlItem_Movimento,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Vendedor,
            this.layoutControlItem_Opcao,
            this.layoutControlItem_Condicao,
            this.layoutControlItem_Desconto,
            this.layoutControlItem_Tipo_OS,
            this.layoutControlItem_Status_OS});
            this.layoutControlGroup_Nota.Location = new System.Drawing.Point(0, 64);
            this.layoutControlGroup_Nota.Name = "layoutControlGroup_Nota";
            this.layoutControlGroup_Nota.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Nota.Size = new System.Drawing.Size(1096, 195);
            this.layoutControlGroup_Nota.Text = "Nota fiscal";
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(300, 42);
            this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(300, 42);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(300, 42);
            this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Filial.Text = "Filial da nota:";
            this.layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Filial.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Filial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Movimento
            // 
            this.layoutControlItem_Movimento.Control = this.comboBoxEdit_Movimento;
            this.layoutControlItem_Movimento.Location = new System.Drawing.Point(300, 0);
            this.layoutControlItem_Movimento.MinSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
            this.layoutControlItem_Movimento.Size = new System.Drawing.Size(584, 42);
            this.layoutControlItem_Movimento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Movimento.Text = "Tipo de movimento:";
            this.layoutControlItem_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Movimento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Movimento.TextToControlDistance = 5;
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(884, 0);
            this.layoutControlItem_Serie.MaxSize = new System.Drawing.Size(206, 42);
            this.layoutControlItem_Serie.MinSize = new System.Drawing.Size(206, 42);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(206, 42);
            this.layoutControlItem_Serie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Serie.Text = "Série:";
            this.layoutControlItem_Serie.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Serie.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Serie.TextToControlDistance = 5;
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.uscCliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(234, 42);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(786, 42);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.Text = "Destinatário:";
            this.layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cliente.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Cliente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Vendedor
            // 
            this.layoutControlItem_Vendedor.Control = this.caltarixFiltro_Vendedor;
            this.layoutControlItem_Vendedor.Location = new System.Drawing.Point(786, 42);
            this.layoutControlItem_Vendedor.MaxSize = new System.Drawing.Size(304, 42);
            this.layoutControlItem_Vendedor.MinSize = new System.Drawing.Size(304, 42);
            this.layoutControlItem_Vendedor.Name = "layoutControlItem_Vendedor";
            this.layoutControlItem_Vendedor.Size = new System.Drawing.Size(304, 42);
            this.layoutControlItem_Vendedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Vendedor.Text = "Vendedor:";
            this.layoutControlItem_Vendedor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Vendedor.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Vendedor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Opcao
            // 
            this.layoutControlItem_Opcao.Control = this.radioGroup_Opcao;
            this.layoutControlItem_Opcao.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Opcao.MaxSize = new System.Drawing.Size(300, 42);
            this.layoutControlItem_Opcao.MinSize = new System.Drawing.Size(300, 42);
            this.layoutControlItem_Opcao.Name = "layoutControlItem_Opcao";
            this.layoutControlItem_Opcao.Size = new System.Drawing.Size(300, 42);
            this.layoutControlItem_Opcao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Opcao.Text = "Itens da nota:";
            this.layoutControlItem_Opcao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Opcao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Opcao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Condicao
            // 
            this.layoutControlItem_Condicao.Control = this.caltarixFiltro_Condicao;
            this.layoutControlItem_Condicao.Location = new System.Drawing.Point(300, 84);
            this.layoutControlItem_Condicao.MinSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Condicao.Name = "layoutControlItem_Condicao";
            this.layoutControlItem_Condicao.Size = new System.Drawing.Size(584, 42);
            this.layoutControlItem_Condicao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Condicao.Text = "Condição de pagamento:";
            this.layoutControlItem_Condicao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Condicao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Condicao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Desconto
            // 
            this.layoutControlItem_Desconto.Control = this.spinEdit_Desconto;
            this.layoutControlItem_Desconto.Location = new System.Drawing.Point(884, 84);
            this.layoutControlItem_Desconto.MaxSize = new System.Drawing.Size(206, 42);
            this.layoutControlItem_Desconto.MinSize = new System.Drawing.Size(206, 42);
            this.layoutControlItem_Desconto.Name = "layoutControlItem_Desconto";
            this.layoutControlItem_Desconto.Size = new System.Drawing.Size(206, 42);
            this.layoutControlItem_Desconto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Desconto.Text = "Desconto da nota (R$):";
            this.layoutControlItem_Desconto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Desconto.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Desconto.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo_OS
            // 
            this.layoutControlItem_Tipo_OS.Control = this.comboBoxEdit_Tipo_OS;
            this.layoutControlItem_Tipo_OS.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem_Tipo_OS.MinSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Tipo_OS.Name = "layoutControlItem_Tipo_OS";
            this.layoutControlItem_Tipo_OS.Size = new System.Drawing.Size(545, 42);
            this.layoutControlItem_Tipo_OS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Tipo_OS.Text = "Tipo da OS ao salvar a nota:";
            this.layoutControlItem_Tipo_OS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Tipo_OS.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tipo_OS.TextToControlDistance = 5;
            // 
            // layoutControlItem_Status_OS
            // 
            this.layoutControlItem_Status_OS.Control = this.comboBoxEdit_Status_OS;
            this.layoutControlItem_Status_OS.Location = new System.Drawing.Point(545, 126);
            this.layoutControlItem_Status_OS.MinSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Status_OS.Name = "layoutControlItem_Status_OS";
            this.layoutControlItem_Status_OS.Size = new System.Drawing.Size(545, 42);
            this.layoutControlItem_Status_OS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Status_OS.Text = "Status da OS ao salvar a nota:";
            this.layoutControlItem_Status_OS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Status_OS.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Status_OS.TextToControlDistance = 5;
            // 
            // layoutControlGroup_Linhas
            // 
            this.layoutControlGroup_Linhas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Linhas});
            this.layoutControlGroup_Linhas.Location = new System.Drawing.Point(0, 259);
            this.layoutControlGroup_Linhas.Name = "layoutControlGroup_Linhas";
            this.layoutControlGroup_Linhas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Linhas.Size = new System.Drawing.Size(1096, 377);
            this.layoutControlGroup_Linhas.Text = "Itens (marque o que vai na nota)";
            // 
            // layoutControlItem_Linhas
            // 
            this.layoutControlItem_Linhas.Control = this.gridControl_Linhas;
            this.layoutControlItem_Linhas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Linhas.Name = "layoutControlItem_Linhas";
            this.layoutControlItem_Linhas.Size = new System.Drawing.Size(1090, 350);
            this.layoutControlItem_Linhas.TextVisible = false;
            // 
            // frmOrdem_Servico_Nota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmOrdem_Servico_Nota";
            this.Text = "Nota Fiscal da OS";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Opcao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_OS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Status_OS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Linhas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Linhas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Avisos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Nota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vendedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Opcao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Condicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Desconto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Status_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Linhas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Linhas)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private LabelControl labelControl_OS;
        private LabelControl labelControl_Avisos;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single uscCliente;
        private Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Opcao;
        private Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit caltarixFiltro_Condicao;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Desconto;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_OS;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Status_OS;
        private DevExpress.XtraGrid.GridControl gridControl_Linhas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Linhas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_OS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Unidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Servico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Emitida;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Quantidade_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha_Unitario_Nota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_OS;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Nota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Linhas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_OS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Avisos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Opcao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Condicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_OS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Status_OS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Linhas;
    }
}
