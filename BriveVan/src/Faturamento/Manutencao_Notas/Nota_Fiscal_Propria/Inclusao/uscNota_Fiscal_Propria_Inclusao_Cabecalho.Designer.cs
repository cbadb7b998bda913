namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao {
    partial class uscNota_Fiscal_Propria_Inclusao_Cabecalho {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Serie = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Modelo = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit_Emissao = new DevExpress.XtraEditors.TimeEdit();
            this.dateEdit_Saida = new DevExpress.XtraEditors.DateEdit();
            this.timeEdit_Saida = new DevExpress.XtraEditors.TimeEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Serie = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Numero = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Modelo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Emissao_Hora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saida = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Saida_Hora = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Almoxarifado = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Almoxarifado_Remessa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Hora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida_Hora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado_Remessa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Serie);
            this.layoutControl1.Controls.Add(this.textEdit_Modelo);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Situacao);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl1.Controls.Add(this.timeEdit_Emissao);
            this.layoutControl1.Controls.Add(this.dateEdit_Saida);
            this.layoutControl1.Controls.Add(this.timeEdit_Saida);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(701, 367, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1178, 175);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Serie
            // 
            this.comboBoxEdit_Serie.Location = new System.Drawing.Point(314, 20);
            this.comboBoxEdit_Serie.Name = "comboBoxEdit_Serie";
            this.comboBoxEdit_Serie.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie.Size = new System.Drawing.Size(196, 20);
            this.comboBoxEdit_Serie.StyleController = this.layoutControl1;
            this.comboBoxEdit_Serie.TabIndex = 5;
            // 
            // textEdit_Modelo
            // 
            this.textEdit_Modelo.Location = new System.Drawing.Point(314, 62);
            this.textEdit_Modelo.Name = "textEdit_Modelo";
            this.textEdit_Modelo.Properties.ReadOnly = true;
            this.textEdit_Modelo.Size = new System.Drawing.Size(196, 20);
            this.textEdit_Modelo.StyleController = this.layoutControl1;
            this.textEdit_Modelo.TabIndex = 6;
            this.textEdit_Modelo.TabStop = false;
            // 
            // comboBoxEdit_Situacao
            // 
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(2, 62);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(203, 20);
            this.comboBoxEdit_Situacao.StyleController = this.layoutControl1;
            this.comboBoxEdit_Situacao.TabIndex = 8;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(209, 62);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Size = new System.Drawing.Size(101, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 9;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(514, 20);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(95, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl1;
            this.dateEdit_Emissao.TabIndex = 10;
            // 
            // timeEdit_Emissao
            // 
            this.timeEdit_Emissao.EditValue = null;
            this.timeEdit_Emissao.Location = new System.Drawing.Point(613, 20);
            this.timeEdit_Emissao.Name = "timeEdit_Emissao";
            this.timeEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit_Emissao.Size = new System.Drawing.Size(86, 20);
            this.timeEdit_Emissao.StyleController = this.layoutControl1;
            this.timeEdit_Emissao.TabIndex = 11;
            // 
            // dateEdit_Saida
            // 
            this.dateEdit_Saida.EditValue = null;
            this.dateEdit_Saida.Location = new System.Drawing.Point(703, 20);
            this.dateEdit_Saida.Name = "dateEdit_Saida";
            this.dateEdit_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Saida.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Saida.Size = new System.Drawing.Size(96, 20);
            this.dateEdit_Saida.StyleController = this.layoutControl1;
            this.dateEdit_Saida.TabIndex = 12;
            // 
            // timeEdit_Saida
            // 
            this.timeEdit_Saida.EditValue = null;
            this.timeEdit_Saida.Location = new System.Drawing.Point(803, 20);
            this.timeEdit_Saida.Name = "timeEdit_Saida";
            this.timeEdit_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit_Saida.Size = new System.Drawing.Size(82, 20);
            this.timeEdit_Saida.StyleController = this.layoutControl1;
            this.timeEdit_Saida.TabIndex = 13;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Filial,
            this.layoutControlItem_Serie,
            this.layoutControlItem_Situacao,
            this.layoutControlItem_Numero,
            this.layoutControlItem_Almoxarifado,
            this.emptySpaceItem3,
            this.layoutControlItem_Almoxarifado_Remessa,
            this.layoutControlItem_Modelo,
            this.layoutControlItem_Emissao,
            this.layoutControlItem_Emissao_Hora,
            this.layoutControlItem_Tipo_Movimento,
            this.layoutControlItem_Saida,
            this.layoutControlItem_Saida_Hora});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1178, 175);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Serie
            // 
            this.layoutControlItem_Serie.Control = this.comboBoxEdit_Serie;
            this.layoutControlItem_Serie.Location = new System.Drawing.Point(312, 0);
            this.layoutControlItem_Serie.MaxSize = new System.Drawing.Size(200, 0);
            this.layoutControlItem_Serie.MinSize = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Serie.Name = "layoutControlItem_Serie";
            this.layoutControlItem_Serie.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Serie.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Serie.Text = "Série:";
            this.layoutControlItem_Serie.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Serie.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Serie.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem_Serie.TextToControlDistance = 5;
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.comboBoxEdit_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 42);
            this.layoutControlItem_Situacao.MaxSize = new System.Drawing.Size(207, 0);
            this.layoutControlItem_Situacao.MinSize = new System.Drawing.Size(207, 42);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(207, 42);
            this.layoutControlItem_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Situacao.Text = "Situação:";
            this.layoutControlItem_Situacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Situacao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Situacao.TextSize = new System.Drawing.Size(45, 13);
            this.layoutControlItem_Situacao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Numero
            // 
            this.layoutControlItem_Numero.Control = this.textEdit_Numero;
            this.layoutControlItem_Numero.Location = new System.Drawing.Point(207, 42);
            this.layoutControlItem_Numero.MaxSize = new System.Drawing.Size(105, 0);
            this.layoutControlItem_Numero.MinSize = new System.Drawing.Size(105, 42);
            this.layoutControlItem_Numero.Name = "layoutControlItem_Numero";
            this.layoutControlItem_Numero.Size = new System.Drawing.Size(105, 42);
            this.layoutControlItem_Numero.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Numero.Text = "Número:";
            this.layoutControlItem_Numero.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Numero.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Numero.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Numero.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(887, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(291, 175);
            // 
            // layoutControlItem_Modelo
            // 
            this.layoutControlItem_Modelo.Control = this.textEdit_Modelo;
            this.layoutControlItem_Modelo.Location = new System.Drawing.Point(312, 42);
            this.layoutControlItem_Modelo.MaxSize = new System.Drawing.Size(200, 40);
            this.layoutControlItem_Modelo.MinSize = new System.Drawing.Size(200, 40);
            this.layoutControlItem_Modelo.Name = "layoutControlItem_Modelo";
            this.layoutControlItem_Modelo.Size = new System.Drawing.Size(200, 42);
            this.layoutControlItem_Modelo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Modelo.Text = "Modelo:";
            this.layoutControlItem_Modelo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Modelo.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Modelo.TextSize = new System.Drawing.Size(38, 13);
            this.layoutControlItem_Modelo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Emissao
            // 
            this.layoutControlItem_Emissao.Control = this.dateEdit_Emissao;
            this.layoutControlItem_Emissao.Location = new System.Drawing.Point(512, 0);
            this.layoutControlItem_Emissao.MaxSize = new System.Drawing.Size(99, 42);
            this.layoutControlItem_Emissao.MinSize = new System.Drawing.Size(99, 42);
            this.layoutControlItem_Emissao.Name = "layoutControlItem_Emissao";
            this.layoutControlItem_Emissao.Size = new System.Drawing.Size(99, 42);
            this.layoutControlItem_Emissao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Emissao.Text = "Emissão:";
            this.layoutControlItem_Emissao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Emissao.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Emissao.TextSize = new System.Drawing.Size(42, 13);
            this.layoutControlItem_Emissao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Emissao_Hora
            // 
            this.layoutControlItem_Emissao_Hora.Control = this.timeEdit_Emissao;
            this.layoutControlItem_Emissao_Hora.Location = new System.Drawing.Point(611, 0);
            this.layoutControlItem_Emissao_Hora.MaxSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Emissao_Hora.MinSize = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Emissao_Hora.Name = "layoutControlItem_Emissao_Hora";
            this.layoutControlItem_Emissao_Hora.Size = new System.Drawing.Size(90, 42);
            this.layoutControlItem_Emissao_Hora.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Emissao_Hora.Text = "Hora:";
            this.layoutControlItem_Emissao_Hora.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Emissao_Hora.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Emissao_Hora.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem_Emissao_Hora.TextToControlDistance = 5;
            // 
            // layoutControlItem_Saida
            // 
            this.layoutControlItem_Saida.Control = this.dateEdit_Saida;
            this.layoutControlItem_Saida.Location = new System.Drawing.Point(701, 0);
            this.layoutControlItem_Saida.MaxSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem_Saida.MinSize = new System.Drawing.Size(100, 42);
            this.layoutControlItem_Saida.Name = "layoutControlItem_Saida";
            this.layoutControlItem_Saida.Size = new System.Drawing.Size(100, 42);
            this.layoutControlItem_Saida.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saida.Text = "Saída/Entrada:";
            this.layoutControlItem_Saida.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Saida.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Saida.TextSize = new System.Drawing.Size(72, 13);
            this.layoutControlItem_Saida.TextToControlDistance = 5;
            // 
            // layoutControlItem_Saida_Hora
            // 
            this.layoutControlItem_Saida_Hora.Control = this.timeEdit_Saida;
            this.layoutControlItem_Saida_Hora.Location = new System.Drawing.Point(801, 0);
            this.layoutControlItem_Saida_Hora.MaxSize = new System.Drawing.Size(86, 42);
            this.layoutControlItem_Saida_Hora.MinSize = new System.Drawing.Size(86, 42);
            this.layoutControlItem_Saida_Hora.Name = "layoutControlItem_Saida_Hora";
            this.layoutControlItem_Saida_Hora.Size = new System.Drawing.Size(86, 42);
            this.layoutControlItem_Saida_Hora.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Saida_Hora.Text = "Hora:";
            this.layoutControlItem_Saida_Hora.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Saida_Hora.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Saida_Hora.TextSize = new System.Drawing.Size(27, 13);
            this.layoutControlItem_Saida_Hora.TextToControlDistance = 5;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(2, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(308, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 4;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(514, 62);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(371, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 7;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(2, 104);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(444, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 14;
            // 
            // caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.Location = new System.Drawing.Point(450, 104);
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit";
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.Size = new System.Drawing.Size(435, 20);
            this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit.TabIndex = 15;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(312, 0);
            this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(312, 42);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(312, 42);
            this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Filial.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(24, 13);
            this.layoutControlItem_Filial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Almoxarifado
            // 
            this.layoutControlItem_Almoxarifado.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit;
            this.layoutControlItem_Almoxarifado.Location = new System.Drawing.Point(0, 84);
            this.layoutControlItem_Almoxarifado.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem_Almoxarifado.Name = "layoutControlItem_Almoxarifado";
            this.layoutControlItem_Almoxarifado.Size = new System.Drawing.Size(448, 91);
            this.layoutControlItem_Almoxarifado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Almoxarifado.Text = "Almoxarifado:";
            this.layoutControlItem_Almoxarifado.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Almoxarifado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Almoxarifado.TextSize = new System.Drawing.Size(67, 13);
            this.layoutControlItem_Almoxarifado.TextToControlDistance = 5;
            // 
            // layoutControlItem_Almoxarifado_Remessa
            // 
            this.layoutControlItem_Almoxarifado_Remessa.Control = this.caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit;
            this.layoutControlItem_Almoxarifado_Remessa.Location = new System.Drawing.Point(448, 84);
            this.layoutControlItem_Almoxarifado_Remessa.MinSize = new System.Drawing.Size(184, 42);
            this.layoutControlItem_Almoxarifado_Remessa.Name = "layoutControlItem_Almoxarifado_Remessa";
            this.layoutControlItem_Almoxarifado_Remessa.Size = new System.Drawing.Size(439, 91);
            this.layoutControlItem_Almoxarifado_Remessa.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Almoxarifado_Remessa.Text = "Almoxarifado de Terceiros (remessa):";
            this.layoutControlItem_Almoxarifado_Remessa.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Almoxarifado_Remessa.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Almoxarifado_Remessa.TextSize = new System.Drawing.Size(180, 13);
            this.layoutControlItem_Almoxarifado_Remessa.TextToControlDistance = 5;
            // 
            // layoutControlItem_Tipo_Movimento
            // 
            this.layoutControlItem_Tipo_Movimento.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(512, 42);
            this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
            this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(375, 42);
            this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
            this.layoutControlItem_Tipo_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Tipo_Movimento.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(94, 13);
            this.layoutControlItem_Tipo_Movimento.TextToControlDistance = 5;
            // 
            // uscNota_Fiscal_Propria_Inclusao_Cabecalho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Inclusao_Cabecalho";
            this.Size = new System.Drawing.Size(1178, 175);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Serie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Numero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emissao_Hora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Saida_Hora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Almoxarifado_Remessa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie;
        private DevExpress.XtraEditors.TextEdit textEdit_Modelo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Emissao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Saida;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Saida;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_Remessa_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Serie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Modelo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emissao_Hora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saida;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Saida_Hora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Almoxarifado_Remessa;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
