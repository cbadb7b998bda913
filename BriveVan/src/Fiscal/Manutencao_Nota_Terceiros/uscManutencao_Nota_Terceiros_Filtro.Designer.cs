namespace BriveVan.Fiscal.Manutencao_Nota_Terceiros
{
    partial class uscManutencao_Nota_Terceiros_Filtro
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Cliente_Persistencia_Multi = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Multi();
            this.textEdit_PC_Origem = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Arquivo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Serie = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_SPED = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_CFOP = new DevExpress.XtraEditors.TextEdit();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.textEdit_Lote = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Quarentena = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Produto_Persistencia_Multi = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Multi();
            this.radioGroup_Emitente = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.radioGroup_Periodo_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.caltarixFiltro_Fornecedor_Persistencia_Multi = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Multi();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PC_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Serie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SPED.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Quarentena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Emitente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Principal);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(1307, 435);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1406, 439);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(1307, 435);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1406, 439);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Cliente_Persistencia_Multi);
            this.layoutControl_Principal.Controls.Add(this.textEdit_PC_Origem);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Arquivo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Serie);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Numero);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_SPED);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Modelo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CFOP);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Lote);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Quarentena);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Multi);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Emitente);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Periodo_Tipo);
            this.layoutControl_Principal.Controls.Add(this.caltarixPeriodo);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Fornecedor_Persistencia_Multi);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(497, 493, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1307, 435);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Cliente_Persistencia_Multi
            // 
            this.caltarixFiltro_Cliente_Persistencia_Multi.Location = new System.Drawing.Point(277, 50);
            this.caltarixFiltro_Cliente_Persistencia_Multi.Name = "caltarixFiltro_Cliente_Persistencia_Multi";
            this.caltarixFiltro_Cliente_Persistencia_Multi.Size = new System.Drawing.Size(214, 43);
            this.caltarixFiltro_Cliente_Persistencia_Multi.TabIndex = 202;
            // 
            // textEdit_PC_Origem
            // 
            this.textEdit_PC_Origem.Location = new System.Drawing.Point(955, 92);
            this.textEdit_PC_Origem.Name = "textEdit_PC_Origem";
            this.textEdit_PC_Origem.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_PC_Origem.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_PC_Origem.Size = new System.Drawing.Size(124, 20);
            this.textEdit_PC_Origem.StyleController = this.layoutControl_Principal;
            this.textEdit_PC_Origem.TabIndex = 201;
            // 
            // textEdit_Arquivo
            // 
            this.textEdit_Arquivo.Location = new System.Drawing.Point(1005, 50);
            this.textEdit_Arquivo.Name = "textEdit_Arquivo";
            this.textEdit_Arquivo.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Arquivo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Arquivo.Size = new System.Drawing.Size(74, 20);
            this.textEdit_Arquivo.StyleController = this.layoutControl_Principal;
            this.textEdit_Arquivo.TabIndex = 200;
            // 
            // textEdit_Serie
            // 
            this.textEdit_Serie.Location = new System.Drawing.Point(1005, 26);
            this.textEdit_Serie.Name = "textEdit_Serie";
            this.textEdit_Serie.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Serie.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Serie.Size = new System.Drawing.Size(74, 20);
            this.textEdit_Serie.StyleController = this.layoutControl_Principal;
            this.textEdit_Serie.TabIndex = 199;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(955, 151);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Numero.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Numero.Size = new System.Drawing.Size(124, 20);
            this.textEdit_Numero.StyleController = this.layoutControl_Principal;
            this.textEdit_Numero.TabIndex = 198;
            // 
            // comboBoxEdit_SPED
            // 
            this.comboBoxEdit_SPED.Location = new System.Drawing.Point(757, 125);
            this.comboBoxEdit_SPED.Name = "comboBoxEdit_SPED";
            this.comboBoxEdit_SPED.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_SPED.Size = new System.Drawing.Size(86, 20);
            this.comboBoxEdit_SPED.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_SPED.TabIndex = 197;
            // 
            // comboBoxEdit_Modelo
            // 
            this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(757, 151);
            this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
            this.comboBoxEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(188, 20);
            this.comboBoxEdit_Modelo.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Modelo.TabIndex = 196;
            // 
            // textEdit_CFOP
            // 
            this.textEdit_CFOP.Location = new System.Drawing.Point(883, 125);
            this.textEdit_CFOP.Name = "textEdit_CFOP";
            this.textEdit_CFOP.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CFOP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CFOP.Size = new System.Drawing.Size(62, 20);
            this.textEdit_CFOP.StyleController = this.layoutControl_Principal;
            this.textEdit_CFOP.TabIndex = 195;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(552, 2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(396, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 194;
            // 
            // textEdit_Lote
            // 
            this.textEdit_Lote.Location = new System.Drawing.Point(472, 125);
            this.textEdit_Lote.Name = "textEdit_Lote";
            this.textEdit_Lote.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Lote.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Lote.Size = new System.Drawing.Size(110, 20);
            this.textEdit_Lote.StyleController = this.layoutControl_Principal;
            this.textEdit_Lote.TabIndex = 193;
            // 
            // checkEdit_Quarentena
            // 
            this.checkEdit_Quarentena.Location = new System.Drawing.Point(300, 149);
            this.checkEdit_Quarentena.Name = "checkEdit_Quarentena";
            this.checkEdit_Quarentena.Properties.Caption = "Exibir somente notas Em Quarentena ou com Requisito de Inspeção";
            this.checkEdit_Quarentena.Size = new System.Drawing.Size(347, 20);
            this.checkEdit_Quarentena.StyleController = this.layoutControl_Principal;
            this.checkEdit_Quarentena.TabIndex = 192;
            // 
            // caltarixFiltro_Produto_Persistencia_Multi
            // 
            this.caltarixFiltro_Produto_Persistencia_Multi.Location = new System.Drawing.Point(501, 50);
            this.caltarixFiltro_Produto_Persistencia_Multi.Name = "caltarixFiltro_Produto_Persistencia_Multi";
            this.caltarixFiltro_Produto_Persistencia_Multi.Size = new System.Drawing.Size(444, 43);
            this.caltarixFiltro_Produto_Persistencia_Multi.TabIndex = 191;
            // 
            // radioGroup_Emitente
            // 
            this.radioGroup_Emitente.EditValue = "FORNECEDOR";
            this.radioGroup_Emitente.Location = new System.Drawing.Point(5, 50);
            this.radioGroup_Emitente.Name = "radioGroup_Emitente";
            this.radioGroup_Emitente.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Emitente.Properties.Columns = 1;
            this.radioGroup_Emitente.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("FORNECEDOR", "Fornecedor"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("CLIENTE", "Cliente")});
            this.radioGroup_Emitente.Properties.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.radioGroup_Emitente.Size = new System.Drawing.Size(90, 44);
            this.radioGroup_Emitente.StyleController = this.layoutControl_Principal;
            this.radioGroup_Emitente.TabIndex = 52;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(35, 2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(414, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 42;
            // 
            // radioGroup_Periodo_Tipo
            // 
            this.radioGroup_Periodo_Tipo.EditValue = "Emissao";
            this.radioGroup_Periodo_Tipo.Location = new System.Drawing.Point(4, 124);
            this.radioGroup_Periodo_Tipo.Name = "radioGroup_Periodo_Tipo";
            this.radioGroup_Periodo_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Periodo_Tipo.Properties.Columns = 1;
            this.radioGroup_Periodo_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("EMISSAO", "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ENTRADA", "Entrada")});
            this.radioGroup_Periodo_Tipo.Properties.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.radioGroup_Periodo_Tipo.Size = new System.Drawing.Size(78, 48);
            this.radioGroup_Periodo_Tipo.StyleController = this.layoutControl_Principal;
            this.radioGroup_Periodo_Tipo.TabIndex = 11;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(83, 125);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(209, 48);
            this.caltarixPeriodo.TabIndex = 10;
            // 
            // caltarixFiltro_Fornecedor_Persistencia_Multi
            // 
            this.caltarixFiltro_Fornecedor_Persistencia_Multi.Location = new System.Drawing.Point(99, 50);
            this.caltarixFiltro_Fornecedor_Persistencia_Multi.Name = "caltarixFiltro_Fornecedor_Persistencia_Multi";
            this.caltarixFiltro_Fornecedor_Persistencia_Multi.Size = new System.Drawing.Size(174, 43);
            this.caltarixFiltro_Fornecedor_Persistencia_Multi.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItem20,
            this.emptySpaceItem4,
            this.emptySpaceItem5,
            this.emptySpaceItem6,
            this.layoutControlGroup2,
            this.layoutControlGroup1,
            this.layoutControlGroup3,
            this.layoutControlGroup4,
            this.layoutControlItem9,
            this.layoutControlGroup6,
            this.layoutControlGroup8});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1307, 435);
            this.Root.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(1084, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(223, 200);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem20.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem20.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(137, 24);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(451, 24);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "Filial:";
            this.layoutControlItem20.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem20.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem20.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 176);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(1084, 24);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 200);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(1307, 10);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 210);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(1307, 225);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Cliente});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(496, 75);
            this.layoutControlGroup2.Text = "Emitente";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroup_Emitente;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(94, 48);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(94, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(94, 48);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor_Persistencia_Multi;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(94, 0);
            this.layoutControlItem_Fornecedor.MinSize = new System.Drawing.Size(104, 24);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(178, 48);
            this.layoutControlItem_Fornecedor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Fornecedor.TextVisible = false;
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.caltarixFiltro_Cliente_Persistencia_Multi;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(272, 0);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(218, 48);
            this.layoutControlItem_Cliente.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(496, 24);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(454, 75);
            this.layoutControlGroup1.Text = "Produtos Específicos";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixFiltro_Produto_Persistencia_Multi;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(448, 48);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup3.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 99);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(295, 77);
            this.layoutControlGroup3.Text = "Período";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.caltarixPeriodo;
            this.layoutControlItem7.Location = new System.Drawing.Point(80, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(209, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(209, 22);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(209, 50);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.radioGroup_Periodo_Tipo;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(80, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(80, 50);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem8.Size = new System.Drawing.Size(80, 50);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem13,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup4.Location = new System.Drawing.Point(295, 99);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(357, 77);
            this.layoutControlGroup4.Text = "Qualidade";
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.Location = new System.Drawing.Point(286, 0);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(65, 24);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit_Quarentena;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(351, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(351, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(351, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Lote;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(286, 24);
            this.layoutControlItem4.Text = " Notas que contenham o Lote N°:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(160, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem9.Location = new System.Drawing.Point(451, 0);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(203, 24);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(499, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Tipo de Movimento:";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(94, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem10,
            this.layoutControlItem12,
            this.layoutControlItem13});
            this.layoutControlGroup6.Location = new System.Drawing.Point(652, 99);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup6.Size = new System.Drawing.Size(298, 77);
            this.layoutControlGroup6.Text = "Fiscal";
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_CFOP;
            this.layoutControlItem10.Location = new System.Drawing.Point(190, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(102, 0);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(102, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "CFOP:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(31, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxEdit_Modelo;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(292, 24);
            this.layoutControlItem12.Text = "Documento Modelo:";
            this.layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem12.TextSize = new System.Drawing.Size(95, 20);
            this.layoutControlItem12.TextToControlDistance = 5;
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.comboBoxEdit_SPED;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(190, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(190, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(190, 26);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Auditadas SPED:";
            this.layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(95, 20);
            this.layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem14,
            this.emptySpaceItem7,
            this.layoutControlItem15});
            this.layoutControlGroup8.Location = new System.Drawing.Point(950, 0);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup8.Size = new System.Drawing.Size(134, 176);
            this.layoutControlGroup8.Text = "Diversos";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.textEdit_Arquivo;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(128, 24);
            this.layoutControlItem16.Text = " Arquivo:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(45, 20);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textEdit_PC_Origem;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(128, 42);
            this.layoutControlItem17.Text = " PC de Origem:";
            this.layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem17.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem17.TextSize = new System.Drawing.Size(72, 13);
            this.layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem14.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem14.Control = this.textEdit_Numero;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 107);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(128, 42);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(128, 42);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(128, 42);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = " Nota Fiscal Número:";
            this.layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem14.TextSize = new System.Drawing.Size(113, 13);
            this.layoutControlItem14.TextToControlDistance = 5;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 90);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(128, 17);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.textEdit_Serie;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(128, 24);
            this.layoutControlItem15.Text = " Série:";
            this.layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem15.TextSize = new System.Drawing.Size(45, 20);
            this.layoutControlItem15.TextToControlDistance = 5;
            // 
            // uscManutencao_Nota_Terceiros_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Nota_Terceiros_Filtro";
            this.Size = new System.Drawing.Size(1406, 439);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PC_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Arquivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Serie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_SPED.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Lote.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Quarentena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Emitente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Multi caltarixFiltro_Fornecedor_Persistencia_Multi;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Periodo_Tipo;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Emitente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Multi caltarixFiltro_Produto_Persistencia_Multi;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraEditors.TextEdit textEdit_Lote;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Quarentena;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modelo;
        private DevExpress.XtraEditors.TextEdit textEdit_CFOP;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_SPED;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.TextEdit textEdit_PC_Origem;
        private DevExpress.XtraEditors.TextEdit textEdit_Arquivo;
        private DevExpress.XtraEditors.TextEdit textEdit_Serie;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Multi caltarixFiltro_Cliente_Persistencia_Multi;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
    }
}
