namespace BriveVan.Fiscal.Entrada_Documentos
{
	partial class uscEntrada_Documentos_Item_Editor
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
			this.caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
			this.textEdit_CFOP = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Peso = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Diferenca_ICMS = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_CST_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_CST_ICMS = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_ICMS_Aliquota = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_ICMS_Reducao = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_CST_IPI = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_IPI_Aliquota = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_CST_PIS = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_CST_COFINS = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_ST_Base = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_ST_Valor = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_ST_IVA = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit_Preco_Sugerido = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEdit_Referencia = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_FCI = new DevExpress.XtraEditors.TextEdit();
			this.simpleButton_FCI_Portal = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_FCI_Consulta = new DevExpress.XtraEditors.SimpleButton();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Produto = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Linha_4 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlGroup_Informados = new DevExpress.XtraLayout.LayoutControlGroup();
			this.checkEdit_Informados = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControlItem_Informados = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_ICMS_Base = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_ICMS_Base = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_ICMS_Valor = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_ICMS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_IPI_Base = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_IPI_Base = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_IPI_Valor = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_IPI_Valor = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_Cred_ICMS_Base = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_Cred_ICMS_Base = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_Cred_ICMS_Aliquota = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_Cred_ICMS_Valor = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_Cred_ICMS_Valor = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_Cred_IPI_Base = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_Cred_IPI_Base = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_Cred_IPI_Aliquota = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_Cred_IPI_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
			this.textEdit_Inf_Cred_IPI_Valor = new DevExpress.XtraEditors.TextEdit();
			this.layoutControlItem_Inf_Cred_IPI_Valor = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Tipo_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CFOP = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem_Unitario = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_ICMS_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_ICMS_Reducao = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_IPI_Aliquota = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CST_Origem = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CST_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CST_IPI = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CST_PIS = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_CST_COFINS = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem_ST_Base = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_ST_Valor = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_ST_IVA = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Preco_Sugerido = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Referencia = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_NCM = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Diferenca_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Peso = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_FCI = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_FCI_Portal = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_FCI_Consulta = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenca_ICMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_Origem.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Reducao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliquota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Base.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_IVA.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Preco_Sugerido.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Referencia.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_FCI.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Informados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Informados.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informados)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_ICMS_Base.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_ICMS_Base)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_ICMS_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_ICMS_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_IPI_Base.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_IPI_Base)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_IPI_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_IPI_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_ICMS_Base.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_ICMS_Base)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_ICMS_Aliquota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_ICMS_Aliquota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_ICMS_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_ICMS_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_IPI_Base.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_IPI_Base)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_IPI_Aliquota.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_IPI_Aliquota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_IPI_Valor.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_IPI_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Reducao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Aliquota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_Origem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_ICMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_IPI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_PIS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_COFINS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Base)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Valor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_IVA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Sugerido)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referencia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NCM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenca_ICMS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Peso)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCI_Portal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCI_Consulta)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.caltarixFiltro_Produto_Persistencia_Single);
			this.layoutControl1.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
			this.layoutControl1.Controls.Add(this.textEdit_CFOP);
			this.layoutControl1.Controls.Add(this.textEdit_Quantidade);
			this.layoutControl1.Controls.Add(this.checkEdit_Informados);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_ICMS_Base);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_ICMS_Valor);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_IPI_Base);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_IPI_Valor);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_Cred_ICMS_Base);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_Cred_ICMS_Aliquota);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_Cred_ICMS_Valor);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_Cred_IPI_Base);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_Cred_IPI_Aliquota);
			this.layoutControl1.Controls.Add(this.textEdit_Inf_Cred_IPI_Valor);
			this.layoutControl1.Controls.Add(this.textEdit_Unitario);
			this.layoutControl1.Controls.Add(this.textEdit_Total);
			this.layoutControl1.Controls.Add(this.textEdit_Peso);
			this.layoutControl1.Controls.Add(this.textEdit_Diferenca_ICMS);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_Origem);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_ICMS);
			this.layoutControl1.Controls.Add(this.textEdit_ICMS_Aliquota);
			this.layoutControl1.Controls.Add(this.textEdit_ICMS_Reducao);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_IPI);
			this.layoutControl1.Controls.Add(this.textEdit_IPI_Aliquota);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_PIS);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_CST_COFINS);
			this.layoutControl1.Controls.Add(this.textEdit_ST_Base);
			this.layoutControl1.Controls.Add(this.textEdit_ST_Valor);
			this.layoutControl1.Controls.Add(this.textEdit_ST_IVA);
			this.layoutControl1.Controls.Add(this.comboBoxEdit_Preco_Sugerido);
			this.layoutControl1.Controls.Add(this.textEdit_Referencia);
			this.layoutControl1.Controls.Add(this.textEdit_NCM);
			this.layoutControl1.Controls.Add(this.textEdit_FCI);
			this.layoutControl1.Controls.Add(this.simpleButton_FCI_Portal);
			this.layoutControl1.Controls.Add(this.simpleButton_FCI_Consulta);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1568, 258, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(1108, 503);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// caltarixFiltro_Produto_Persistencia_Single
			// 
			this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
			this.caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
			this.caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(2, 62);
			this.caltarixFiltro_Produto_Persistencia_Single.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
			this.caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(1104, 23);
			this.caltarixFiltro_Produto_Persistencia_Single.TabIndex = 4;
			// 
			// caltarixFiltro_Tipo_Movimento_searchLookUpEdit
			// 
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Movimentos_Todos;
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_ReadOnly = false;
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(2, 20);
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(983, 20);
			this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 5;
			// 
			// textEdit_CFOP
			// 
			this.textEdit_CFOP.Location = new System.Drawing.Point(989, 20);
			this.textEdit_CFOP.Name = "textEdit_CFOP";
			this.textEdit_CFOP.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_CFOP.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_CFOP.Size = new System.Drawing.Size(117, 20);
			this.textEdit_CFOP.StyleController = this.layoutControl1;
			this.textEdit_CFOP.TabIndex = 6;
			// 
			// checkEdit_Informados
			// 
			this.checkEdit_Informados.Location = new System.Drawing.Point(7, 404);
			this.checkEdit_Informados.Name = "checkEdit_Informados";
			this.checkEdit_Informados.Properties.Caption = "Informar à mão a base e o valor do ICMS e do IPI e os créditos de ICMS e de IPI (desmarcar volta ao cálculo pelas alíquotas)";
			this.checkEdit_Informados.Size = new System.Drawing.Size(1094, 19);
			this.checkEdit_Informados.StyleController = this.layoutControl1;
			this.checkEdit_Informados.TabIndex = 40;
			// 
			// textEdit_Inf_ICMS_Base
			// 
			this.textEdit_Inf_ICMS_Base.Location = new System.Drawing.Point(7, 445);
			this.textEdit_Inf_ICMS_Base.Name = "textEdit_Inf_ICMS_Base";
			this.textEdit_Inf_ICMS_Base.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_ICMS_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_ICMS_Base.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_ICMS_Base.StyleController = this.layoutControl1;
			this.textEdit_Inf_ICMS_Base.TabIndex = 41;
			// 
			// textEdit_Inf_ICMS_Valor
			// 
			this.textEdit_Inf_ICMS_Valor.Location = new System.Drawing.Point(117, 445);
			this.textEdit_Inf_ICMS_Valor.Name = "textEdit_Inf_ICMS_Valor";
			this.textEdit_Inf_ICMS_Valor.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_ICMS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_ICMS_Valor.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_ICMS_Valor.StyleController = this.layoutControl1;
			this.textEdit_Inf_ICMS_Valor.TabIndex = 42;
			// 
			// textEdit_Inf_IPI_Base
			// 
			this.textEdit_Inf_IPI_Base.Location = new System.Drawing.Point(227, 445);
			this.textEdit_Inf_IPI_Base.Name = "textEdit_Inf_IPI_Base";
			this.textEdit_Inf_IPI_Base.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_IPI_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_IPI_Base.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_IPI_Base.StyleController = this.layoutControl1;
			this.textEdit_Inf_IPI_Base.TabIndex = 43;
			// 
			// textEdit_Inf_IPI_Valor
			// 
			this.textEdit_Inf_IPI_Valor.Location = new System.Drawing.Point(337, 445);
			this.textEdit_Inf_IPI_Valor.Name = "textEdit_Inf_IPI_Valor";
			this.textEdit_Inf_IPI_Valor.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_IPI_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_IPI_Valor.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_IPI_Valor.StyleController = this.layoutControl1;
			this.textEdit_Inf_IPI_Valor.TabIndex = 44;
			// 
			// textEdit_Inf_Cred_ICMS_Base
			// 
			this.textEdit_Inf_Cred_ICMS_Base.Location = new System.Drawing.Point(447, 445);
			this.textEdit_Inf_Cred_ICMS_Base.Name = "textEdit_Inf_Cred_ICMS_Base";
			this.textEdit_Inf_Cred_ICMS_Base.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_Cred_ICMS_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_Cred_ICMS_Base.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_Cred_ICMS_Base.StyleController = this.layoutControl1;
			this.textEdit_Inf_Cred_ICMS_Base.TabIndex = 45;
			// 
			// textEdit_Inf_Cred_ICMS_Aliquota
			// 
			this.textEdit_Inf_Cred_ICMS_Aliquota.Location = new System.Drawing.Point(557, 445);
			this.textEdit_Inf_Cred_ICMS_Aliquota.Name = "textEdit_Inf_Cred_ICMS_Aliquota";
			this.textEdit_Inf_Cred_ICMS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_Cred_ICMS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_Cred_ICMS_Aliquota.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_Cred_ICMS_Aliquota.StyleController = this.layoutControl1;
			this.textEdit_Inf_Cred_ICMS_Aliquota.TabIndex = 46;
			// 
			// textEdit_Inf_Cred_ICMS_Valor
			// 
			this.textEdit_Inf_Cred_ICMS_Valor.Location = new System.Drawing.Point(667, 445);
			this.textEdit_Inf_Cred_ICMS_Valor.Name = "textEdit_Inf_Cred_ICMS_Valor";
			this.textEdit_Inf_Cred_ICMS_Valor.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_Cred_ICMS_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_Cred_ICMS_Valor.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_Cred_ICMS_Valor.StyleController = this.layoutControl1;
			this.textEdit_Inf_Cred_ICMS_Valor.TabIndex = 47;
			// 
			// textEdit_Inf_Cred_IPI_Base
			// 
			this.textEdit_Inf_Cred_IPI_Base.Location = new System.Drawing.Point(777, 445);
			this.textEdit_Inf_Cred_IPI_Base.Name = "textEdit_Inf_Cred_IPI_Base";
			this.textEdit_Inf_Cred_IPI_Base.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_Cred_IPI_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_Cred_IPI_Base.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_Cred_IPI_Base.StyleController = this.layoutControl1;
			this.textEdit_Inf_Cred_IPI_Base.TabIndex = 48;
			// 
			// textEdit_Inf_Cred_IPI_Aliquota
			// 
			this.textEdit_Inf_Cred_IPI_Aliquota.Location = new System.Drawing.Point(887, 445);
			this.textEdit_Inf_Cred_IPI_Aliquota.Name = "textEdit_Inf_Cred_IPI_Aliquota";
			this.textEdit_Inf_Cred_IPI_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_Cred_IPI_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_Cred_IPI_Aliquota.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_Cred_IPI_Aliquota.StyleController = this.layoutControl1;
			this.textEdit_Inf_Cred_IPI_Aliquota.TabIndex = 49;
			// 
			// textEdit_Inf_Cred_IPI_Valor
			// 
			this.textEdit_Inf_Cred_IPI_Valor.Location = new System.Drawing.Point(997, 445);
			this.textEdit_Inf_Cred_IPI_Valor.Name = "textEdit_Inf_Cred_IPI_Valor";
			this.textEdit_Inf_Cred_IPI_Valor.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Inf_Cred_IPI_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Inf_Cred_IPI_Valor.Size = new System.Drawing.Size(106, 20);
			this.textEdit_Inf_Cred_IPI_Valor.StyleController = this.layoutControl1;
			this.textEdit_Inf_Cred_IPI_Valor.TabIndex = 50;
			// 
			// textEdit_Quantidade
			// 
			this.textEdit_Quantidade.Location = new System.Drawing.Point(2, 149);
			this.textEdit_Quantidade.Name = "textEdit_Quantidade";
			this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Quantidade.Size = new System.Drawing.Size(79, 20);
			this.textEdit_Quantidade.StyleController = this.layoutControl1;
			this.textEdit_Quantidade.TabIndex = 7;
			// 
			// textEdit_Unitario
			// 
			this.textEdit_Unitario.Location = new System.Drawing.Point(85, 149);
			this.textEdit_Unitario.Name = "textEdit_Unitario";
			this.textEdit_Unitario.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Unitario.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Unitario.Size = new System.Drawing.Size(89, 20);
			this.textEdit_Unitario.StyleController = this.layoutControl1;
			this.textEdit_Unitario.TabIndex = 8;
			// 
			// textEdit_Total
			// 
			this.textEdit_Total.Location = new System.Drawing.Point(178, 149);
			this.textEdit_Total.Name = "textEdit_Total";
			this.textEdit_Total.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.textEdit_Total.Properties.Appearance.Options.UseFont = true;
			this.textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Total.Properties.ReadOnly = true;
			this.textEdit_Total.Size = new System.Drawing.Size(99, 20);
			this.textEdit_Total.StyleController = this.layoutControl1;
			this.textEdit_Total.TabIndex = 9;
			this.textEdit_Total.TabStop = false;
			// 
			// textEdit_Peso
			// 
			this.textEdit_Peso.Location = new System.Drawing.Point(648, 149);
			this.textEdit_Peso.Name = "textEdit_Peso";
			this.textEdit_Peso.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Peso.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Peso.Size = new System.Drawing.Size(103, 20);
			this.textEdit_Peso.StyleController = this.layoutControl1;
			this.textEdit_Peso.TabIndex = 10;
			// 
			// textEdit_Diferenca_ICMS
			// 
			this.textEdit_Diferenca_ICMS.Location = new System.Drawing.Point(477, 149);
			this.textEdit_Diferenca_ICMS.Name = "textEdit_Diferenca_ICMS";
			this.textEdit_Diferenca_ICMS.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Diferenca_ICMS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_Diferenca_ICMS.Size = new System.Drawing.Size(167, 20);
			this.textEdit_Diferenca_ICMS.StyleController = this.layoutControl1;
			this.textEdit_Diferenca_ICMS.TabIndex = 11;
			// 
			// comboBoxEdit_CST_Origem
			// 
			this.comboBoxEdit_CST_Origem.Location = new System.Drawing.Point(72, 223);
			this.comboBoxEdit_CST_Origem.Name = "comboBoxEdit_CST_Origem";
			this.comboBoxEdit_CST_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_CST_Origem.Size = new System.Drawing.Size(1034, 20);
			this.comboBoxEdit_CST_Origem.StyleController = this.layoutControl1;
			this.comboBoxEdit_CST_Origem.TabIndex = 12;
			// 
			// comboBoxEdit_CST_ICMS
			// 
			this.comboBoxEdit_CST_ICMS.Location = new System.Drawing.Point(72, 247);
			this.comboBoxEdit_CST_ICMS.Name = "comboBoxEdit_CST_ICMS";
			this.comboBoxEdit_CST_ICMS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_CST_ICMS.Size = new System.Drawing.Size(1034, 20);
			this.comboBoxEdit_CST_ICMS.StyleController = this.layoutControl1;
			this.comboBoxEdit_CST_ICMS.TabIndex = 13;
			// 
			// textEdit_ICMS_Aliquota
			// 
			this.textEdit_ICMS_Aliquota.Location = new System.Drawing.Point(281, 149);
			this.textEdit_ICMS_Aliquota.Name = "textEdit_ICMS_Aliquota";
			this.textEdit_ICMS_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_ICMS_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_ICMS_Aliquota.Size = new System.Drawing.Size(60, 20);
			this.textEdit_ICMS_Aliquota.StyleController = this.layoutControl1;
			this.textEdit_ICMS_Aliquota.TabIndex = 14;
			// 
			// textEdit_ICMS_Reducao
			// 
			this.textEdit_ICMS_Reducao.Location = new System.Drawing.Point(345, 149);
			this.textEdit_ICMS_Reducao.Name = "textEdit_ICMS_Reducao";
			this.textEdit_ICMS_Reducao.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_ICMS_Reducao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_ICMS_Reducao.Size = new System.Drawing.Size(69, 20);
			this.textEdit_ICMS_Reducao.StyleController = this.layoutControl1;
			this.textEdit_ICMS_Reducao.TabIndex = 15;
			// 
			// comboBoxEdit_CST_IPI
			// 
			this.comboBoxEdit_CST_IPI.Location = new System.Drawing.Point(72, 271);
			this.comboBoxEdit_CST_IPI.Name = "comboBoxEdit_CST_IPI";
			this.comboBoxEdit_CST_IPI.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_CST_IPI.Size = new System.Drawing.Size(1034, 20);
			this.comboBoxEdit_CST_IPI.StyleController = this.layoutControl1;
			this.comboBoxEdit_CST_IPI.TabIndex = 16;
			// 
			// textEdit_IPI_Aliquota
			// 
			this.textEdit_IPI_Aliquota.Location = new System.Drawing.Point(418, 149);
			this.textEdit_IPI_Aliquota.Name = "textEdit_IPI_Aliquota";
			this.textEdit_IPI_Aliquota.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_IPI_Aliquota.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_IPI_Aliquota.Size = new System.Drawing.Size(55, 20);
			this.textEdit_IPI_Aliquota.StyleController = this.layoutControl1;
			this.textEdit_IPI_Aliquota.TabIndex = 17;
			// 
			// comboBoxEdit_CST_PIS
			// 
			this.comboBoxEdit_CST_PIS.Location = new System.Drawing.Point(72, 295);
			this.comboBoxEdit_CST_PIS.Name = "comboBoxEdit_CST_PIS";
			this.comboBoxEdit_CST_PIS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_CST_PIS.Size = new System.Drawing.Size(1034, 20);
			this.comboBoxEdit_CST_PIS.StyleController = this.layoutControl1;
			this.comboBoxEdit_CST_PIS.TabIndex = 18;
			// 
			// comboBoxEdit_CST_COFINS
			// 
			this.comboBoxEdit_CST_COFINS.Location = new System.Drawing.Point(72, 319);
			this.comboBoxEdit_CST_COFINS.Name = "comboBoxEdit_CST_COFINS";
			this.comboBoxEdit_CST_COFINS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_CST_COFINS.Size = new System.Drawing.Size(1034, 20);
			this.comboBoxEdit_CST_COFINS.StyleController = this.layoutControl1;
			this.comboBoxEdit_CST_COFINS.TabIndex = 19;
			// 
			// textEdit_ST_Base
			// 
			this.textEdit_ST_Base.Location = new System.Drawing.Point(2, 199);
			this.textEdit_ST_Base.Name = "textEdit_ST_Base";
			this.textEdit_ST_Base.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_ST_Base.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_ST_Base.Size = new System.Drawing.Size(167, 20);
			this.textEdit_ST_Base.StyleController = this.layoutControl1;
			this.textEdit_ST_Base.TabIndex = 20;
			// 
			// textEdit_ST_Valor
			// 
			this.textEdit_ST_Valor.Location = new System.Drawing.Point(173, 199);
			this.textEdit_ST_Valor.Name = "textEdit_ST_Valor";
			this.textEdit_ST_Valor.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_ST_Valor.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_ST_Valor.Size = new System.Drawing.Size(507, 20);
			this.textEdit_ST_Valor.StyleController = this.layoutControl1;
			this.textEdit_ST_Valor.TabIndex = 21;
			// 
			// textEdit_ST_IVA
			// 
			this.textEdit_ST_IVA.Location = new System.Drawing.Point(684, 199);
			this.textEdit_ST_IVA.Name = "textEdit_ST_IVA";
			this.textEdit_ST_IVA.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_ST_IVA.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.textEdit_ST_IVA.Size = new System.Drawing.Size(167, 20);
			this.textEdit_ST_IVA.StyleController = this.layoutControl1;
			this.textEdit_ST_IVA.TabIndex = 22;
			// 
			// comboBoxEdit_Preco_Sugerido
			// 
			this.comboBoxEdit_Preco_Sugerido.Location = new System.Drawing.Point(2, 107);
			this.comboBoxEdit_Preco_Sugerido.Name = "comboBoxEdit_Preco_Sugerido";
			this.comboBoxEdit_Preco_Sugerido.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Preco_Sugerido.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Preco_Sugerido.Size = new System.Drawing.Size(380, 20);
			this.comboBoxEdit_Preco_Sugerido.StyleController = this.layoutControl1;
			this.comboBoxEdit_Preco_Sugerido.TabIndex = 40;
			// 
			// textEdit_Referencia
			// 
			this.textEdit_Referencia.Location = new System.Drawing.Point(386, 107);
			this.textEdit_Referencia.Name = "textEdit_Referencia";
			this.textEdit_Referencia.Properties.ReadOnly = true;
			this.textEdit_Referencia.Size = new System.Drawing.Size(599, 20);
			this.textEdit_Referencia.StyleController = this.layoutControl1;
			this.textEdit_Referencia.TabIndex = 41;
			this.textEdit_Referencia.TabStop = false;
			// 
			// textEdit_NCM
			// 
			this.textEdit_NCM.Location = new System.Drawing.Point(989, 107);
			this.textEdit_NCM.Name = "textEdit_NCM";
			this.textEdit_NCM.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_NCM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_NCM.Properties.ReadOnly = true;
			this.textEdit_NCM.Size = new System.Drawing.Size(117, 20);
			this.textEdit_NCM.StyleController = this.layoutControl1;
			this.textEdit_NCM.TabIndex = 42;
			this.textEdit_NCM.TabStop = false;
			// 
			// textEdit_FCI
			// 
			this.textEdit_FCI.Location = new System.Drawing.Point(72, 353);
			this.textEdit_FCI.Name = "textEdit_FCI";
			this.textEdit_FCI.Properties.MaxLength = 36;
			this.textEdit_FCI.Size = new System.Drawing.Size(716, 20);
			this.textEdit_FCI.StyleController = this.layoutControl1;
			this.textEdit_FCI.TabIndex = 43;
			// 
			// simpleButton_FCI_Portal
			// 
			this.simpleButton_FCI_Portal.Location = new System.Drawing.Point(792, 353);
			this.simpleButton_FCI_Portal.Name = "simpleButton_FCI_Portal";
			this.simpleButton_FCI_Portal.Size = new System.Drawing.Size(154, 22);
			this.simpleButton_FCI_Portal.StyleController = this.layoutControl1;
			this.simpleButton_FCI_Portal.TabIndex = 44;
			this.simpleButton_FCI_Portal.Text = "Acessar Portal FCI";
			// 
			// simpleButton_FCI_Consulta
			// 
			this.simpleButton_FCI_Consulta.Location = new System.Drawing.Point(950, 353);
			this.simpleButton_FCI_Consulta.Name = "simpleButton_FCI_Consulta";
			this.simpleButton_FCI_Consulta.Size = new System.Drawing.Size(156, 22);
			this.simpleButton_FCI_Consulta.StyleController = this.layoutControl1;
			this.simpleButton_FCI_Consulta.TabIndex = 45;
			this.simpleButton_FCI_Consulta.Text = "Acessar Consulta Pública";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlItem_Produto,
				this.emptySpaceItem_Linha_4,
				this.layoutControlGroup_Informados,
				this.layoutControlItem_Tipo_Movimento,
				this.layoutControlItem_CFOP,
				this.emptySpaceItem1,
				this.emptySpaceItem2,
				this.layoutControlItem_Quantidade,
				this.emptySpaceItem3,
				this.layoutControlItem_Unitario,
				this.layoutControlItem_Total,
				this.layoutControlItem_ICMS_Aliquota,
				this.layoutControlItem_ICMS_Reducao,
				this.layoutControlItem_IPI_Aliquota,
				this.layoutControlItem_CST_Origem,
				this.layoutControlItem_CST_ICMS,
				this.layoutControlItem_CST_IPI,
				this.layoutControlItem_CST_PIS,
				this.layoutControlItem_CST_COFINS,
				this.emptySpaceItem5,
				this.layoutControlItem_ST_Base,
				this.layoutControlItem_ST_Valor,
				this.layoutControlItem_ST_IVA,
				this.layoutControlItem_Preco_Sugerido,
				this.layoutControlItem_Referencia,
				this.layoutControlItem_NCM,
				this.layoutControlItem_Diferenca_ICMS,
				this.layoutControlItem_Peso,
				this.layoutControlItem_FCI,
				this.layoutControlItem_FCI_Portal,
				this.layoutControlItem_FCI_Consulta});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1108, 503);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Produto
			// 
			this.layoutControlItem_Produto.Control = this.caltarixFiltro_Produto_Persistencia_Single;
			this.layoutControlItem_Produto.Location = new System.Drawing.Point(0, 42);
			this.layoutControlItem_Produto.MinSize = new System.Drawing.Size(121, 40);
			this.layoutControlItem_Produto.Name = "layoutControlItem_Produto";
			this.layoutControlItem_Produto.Size = new System.Drawing.Size(1108, 45);
			this.layoutControlItem_Produto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Produto.Text = "Produto ou Serviço:";
			this.layoutControlItem_Produto.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Produto.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Produto.TextSize = new System.Drawing.Size(95, 13);
			this.layoutControlItem_Produto.TextToControlDistance = 5;
			// 
			// emptySpaceItem_Linha_4
			// 
			this.emptySpaceItem_Linha_4.Location = new System.Drawing.Point(0, 473);
			this.emptySpaceItem_Linha_4.Name = "emptySpaceItem_Linha_4";
			this.emptySpaceItem_Linha_4.Size = new System.Drawing.Size(1108, 30);
			// 
			// layoutControlGroup_Informados
			// 
			this.layoutControlGroup_Informados.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.layoutControlGroup_Informados.AppearanceGroup.Options.UseFont = true;
			this.layoutControlGroup_Informados.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlItem_Informados,
				this.layoutControlItem_Inf_ICMS_Base,
				this.layoutControlItem_Inf_ICMS_Valor,
				this.layoutControlItem_Inf_IPI_Base,
				this.layoutControlItem_Inf_IPI_Valor,
				this.layoutControlItem_Inf_Cred_ICMS_Base,
				this.layoutControlItem_Inf_Cred_ICMS_Aliquota,
				this.layoutControlItem_Inf_Cred_ICMS_Valor,
				this.layoutControlItem_Inf_Cred_IPI_Base,
				this.layoutControlItem_Inf_Cred_IPI_Aliquota,
				this.layoutControlItem_Inf_Cred_IPI_Valor});
			this.layoutControlGroup_Informados.Location = new System.Drawing.Point(0, 377);
			this.layoutControlGroup_Informados.Name = "layoutControlGroup_Informados";
			this.layoutControlGroup_Informados.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.layoutControlGroup_Informados.Size = new System.Drawing.Size(1108, 96);
			this.layoutControlGroup_Informados.Text = "Impostos Informados à Mão";
			// 
			// layoutControlItem_Informados
			// 
			this.layoutControlItem_Informados.Control = this.checkEdit_Informados;
			this.layoutControlItem_Informados.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Informados.Name = "layoutControlItem_Informados";
			this.layoutControlItem_Informados.Size = new System.Drawing.Size(1098, 23);
			this.layoutControlItem_Informados.TextVisible = false;
			// 
			// layoutControlItem_Inf_ICMS_Base
			// 
			this.layoutControlItem_Inf_ICMS_Base.Control = this.textEdit_Inf_ICMS_Base;
			this.layoutControlItem_Inf_ICMS_Base.Location = new System.Drawing.Point(0, 23);
			this.layoutControlItem_Inf_ICMS_Base.Name = "layoutControlItem_Inf_ICMS_Base";
			this.layoutControlItem_Inf_ICMS_Base.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_ICMS_Base.Text = "Base ICMS:";
			this.layoutControlItem_Inf_ICMS_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_ICMS_Base.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_ICMS_Base.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_ICMS_Valor
			// 
			this.layoutControlItem_Inf_ICMS_Valor.Control = this.textEdit_Inf_ICMS_Valor;
			this.layoutControlItem_Inf_ICMS_Valor.Location = new System.Drawing.Point(110, 23);
			this.layoutControlItem_Inf_ICMS_Valor.Name = "layoutControlItem_Inf_ICMS_Valor";
			this.layoutControlItem_Inf_ICMS_Valor.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_ICMS_Valor.Text = "Valor ICMS:";
			this.layoutControlItem_Inf_ICMS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_ICMS_Valor.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_ICMS_Valor.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_IPI_Base
			// 
			this.layoutControlItem_Inf_IPI_Base.Control = this.textEdit_Inf_IPI_Base;
			this.layoutControlItem_Inf_IPI_Base.Location = new System.Drawing.Point(220, 23);
			this.layoutControlItem_Inf_IPI_Base.Name = "layoutControlItem_Inf_IPI_Base";
			this.layoutControlItem_Inf_IPI_Base.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_IPI_Base.Text = "Base IPI:";
			this.layoutControlItem_Inf_IPI_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_IPI_Base.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_IPI_Base.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_IPI_Valor
			// 
			this.layoutControlItem_Inf_IPI_Valor.Control = this.textEdit_Inf_IPI_Valor;
			this.layoutControlItem_Inf_IPI_Valor.Location = new System.Drawing.Point(330, 23);
			this.layoutControlItem_Inf_IPI_Valor.Name = "layoutControlItem_Inf_IPI_Valor";
			this.layoutControlItem_Inf_IPI_Valor.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_IPI_Valor.Text = "Valor IPI:";
			this.layoutControlItem_Inf_IPI_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_IPI_Valor.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_IPI_Valor.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_Cred_ICMS_Base
			// 
			this.layoutControlItem_Inf_Cred_ICMS_Base.Control = this.textEdit_Inf_Cred_ICMS_Base;
			this.layoutControlItem_Inf_Cred_ICMS_Base.Location = new System.Drawing.Point(440, 23);
			this.layoutControlItem_Inf_Cred_ICMS_Base.Name = "layoutControlItem_Inf_Cred_ICMS_Base";
			this.layoutControlItem_Inf_Cred_ICMS_Base.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_Cred_ICMS_Base.Text = "Base Créd. ICMS:";
			this.layoutControlItem_Inf_Cred_ICMS_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_Cred_ICMS_Base.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_Cred_ICMS_Base.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_Cred_ICMS_Aliquota
			// 
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.Control = this.textEdit_Inf_Cred_ICMS_Aliquota;
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.Location = new System.Drawing.Point(550, 23);
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.Name = "layoutControlItem_Inf_Cred_ICMS_Aliquota";
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.Text = "Créd. ICMS (%):";
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_Cred_ICMS_Aliquota.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_Cred_ICMS_Valor
			// 
			this.layoutControlItem_Inf_Cred_ICMS_Valor.Control = this.textEdit_Inf_Cred_ICMS_Valor;
			this.layoutControlItem_Inf_Cred_ICMS_Valor.Location = new System.Drawing.Point(660, 23);
			this.layoutControlItem_Inf_Cred_ICMS_Valor.Name = "layoutControlItem_Inf_Cred_ICMS_Valor";
			this.layoutControlItem_Inf_Cred_ICMS_Valor.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_Cred_ICMS_Valor.Text = "Crédito ICMS:";
			this.layoutControlItem_Inf_Cred_ICMS_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_Cred_ICMS_Valor.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_Cred_ICMS_Valor.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_Cred_IPI_Base
			// 
			this.layoutControlItem_Inf_Cred_IPI_Base.Control = this.textEdit_Inf_Cred_IPI_Base;
			this.layoutControlItem_Inf_Cred_IPI_Base.Location = new System.Drawing.Point(770, 23);
			this.layoutControlItem_Inf_Cred_IPI_Base.Name = "layoutControlItem_Inf_Cred_IPI_Base";
			this.layoutControlItem_Inf_Cred_IPI_Base.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_Cred_IPI_Base.Text = "Base Créd. IPI:";
			this.layoutControlItem_Inf_Cred_IPI_Base.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_Cred_IPI_Base.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_Cred_IPI_Base.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_Cred_IPI_Aliquota
			// 
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.Control = this.textEdit_Inf_Cred_IPI_Aliquota;
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.Location = new System.Drawing.Point(880, 23);
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.Name = "layoutControlItem_Inf_Cred_IPI_Aliquota";
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.Size = new System.Drawing.Size(110, 42);
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.Text = "Créd. IPI (%):";
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_Cred_IPI_Aliquota.TextToControlDistance = 5;
			// 
			// layoutControlItem_Inf_Cred_IPI_Valor
			// 
			this.layoutControlItem_Inf_Cred_IPI_Valor.Control = this.textEdit_Inf_Cred_IPI_Valor;
			this.layoutControlItem_Inf_Cred_IPI_Valor.Location = new System.Drawing.Point(990, 23);
			this.layoutControlItem_Inf_Cred_IPI_Valor.Name = "layoutControlItem_Inf_Cred_IPI_Valor";
			this.layoutControlItem_Inf_Cred_IPI_Valor.Size = new System.Drawing.Size(108, 42);
			this.layoutControlItem_Inf_Cred_IPI_Valor.Text = "Crédito IPI:";
			this.layoutControlItem_Inf_Cred_IPI_Valor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Inf_Cred_IPI_Valor.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Inf_Cred_IPI_Valor.TextToControlDistance = 5;
			// 
			// layoutControlItem_Tipo_Movimento
			// 
			this.layoutControlItem_Tipo_Movimento.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
			this.layoutControlItem_Tipo_Movimento.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Tipo_Movimento.Name = "layoutControlItem_Tipo_Movimento";
			this.layoutControlItem_Tipo_Movimento.Size = new System.Drawing.Size(987, 42);
			this.layoutControlItem_Tipo_Movimento.Text = "Tipo de Movimento:";
			this.layoutControlItem_Tipo_Movimento.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Tipo_Movimento.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Tipo_Movimento.TextSize = new System.Drawing.Size(94, 13);
			this.layoutControlItem_Tipo_Movimento.TextToControlDistance = 5;
			// 
			// layoutControlItem_CFOP
			// 
			this.layoutControlItem_CFOP.Control = this.textEdit_CFOP;
			this.layoutControlItem_CFOP.Location = new System.Drawing.Point(987, 0);
			this.layoutControlItem_CFOP.MaxSize = new System.Drawing.Size(121, 40);
			this.layoutControlItem_CFOP.MinSize = new System.Drawing.Size(121, 40);
			this.layoutControlItem_CFOP.Name = "layoutControlItem_CFOP";
			this.layoutControlItem_CFOP.Size = new System.Drawing.Size(121, 42);
			this.layoutControlItem_CFOP.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_CFOP.Text = "CFOP:";
			this.layoutControlItem_CFOP.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_CFOP.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_CFOP.TextSize = new System.Drawing.Size(31, 13);
			this.layoutControlItem_CFOP.TextToControlDistance = 5;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 171);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(1108, 10);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 341);
			this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
			this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(1108, 10);
			this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			// 
			// layoutControlItem_Quantidade
			// 
			this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
			this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 129);
			this.layoutControlItem_Quantidade.MaxSize = new System.Drawing.Size(83, 42);
			this.layoutControlItem_Quantidade.MinSize = new System.Drawing.Size(83, 42);
			this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
			this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(83, 42);
			this.layoutControlItem_Quantidade.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Quantidade.Text = "Quantidade:";
			this.layoutControlItem_Quantidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Quantidade.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Quantidade.TextSize = new System.Drawing.Size(60, 13);
			this.layoutControlItem_Quantidade.TextToControlDistance = 5;
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.Location = new System.Drawing.Point(753, 129);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(355, 42);
			// 
			// layoutControlItem_Unitario
			// 
			this.layoutControlItem_Unitario.Control = this.textEdit_Unitario;
			this.layoutControlItem_Unitario.Location = new System.Drawing.Point(83, 129);
			this.layoutControlItem_Unitario.MaxSize = new System.Drawing.Size(93, 42);
			this.layoutControlItem_Unitario.MinSize = new System.Drawing.Size(93, 42);
			this.layoutControlItem_Unitario.Name = "layoutControlItem_Unitario";
			this.layoutControlItem_Unitario.Size = new System.Drawing.Size(93, 42);
			this.layoutControlItem_Unitario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Unitario.Text = "Unitário:";
			this.layoutControlItem_Unitario.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Unitario.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Unitario.TextSize = new System.Drawing.Size(41, 13);
			this.layoutControlItem_Unitario.TextToControlDistance = 5;
			// 
			// layoutControlItem_Total
			// 
			this.layoutControlItem_Total.Control = this.textEdit_Total;
			this.layoutControlItem_Total.Location = new System.Drawing.Point(176, 129);
			this.layoutControlItem_Total.MaxSize = new System.Drawing.Size(103, 42);
			this.layoutControlItem_Total.MinSize = new System.Drawing.Size(103, 42);
			this.layoutControlItem_Total.Name = "layoutControlItem_Total";
			this.layoutControlItem_Total.Size = new System.Drawing.Size(103, 42);
			this.layoutControlItem_Total.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Total.Text = "Total do Item:";
			this.layoutControlItem_Total.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Total.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Total.TextSize = new System.Drawing.Size(68, 13);
			this.layoutControlItem_Total.TextToControlDistance = 5;
			// 
			// layoutControlItem_ICMS_Aliquota
			// 
			this.layoutControlItem_ICMS_Aliquota.Control = this.textEdit_ICMS_Aliquota;
			this.layoutControlItem_ICMS_Aliquota.Location = new System.Drawing.Point(279, 129);
			this.layoutControlItem_ICMS_Aliquota.MaxSize = new System.Drawing.Size(64, 0);
			this.layoutControlItem_ICMS_Aliquota.MinSize = new System.Drawing.Size(64, 42);
			this.layoutControlItem_ICMS_Aliquota.Name = "layoutControlItem_ICMS_Aliquota";
			this.layoutControlItem_ICMS_Aliquota.Size = new System.Drawing.Size(64, 42);
			this.layoutControlItem_ICMS_Aliquota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_ICMS_Aliquota.Text = "ICMS (%):";
			this.layoutControlItem_ICMS_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_ICMS_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_ICMS_Aliquota.TextSize = new System.Drawing.Size(51, 13);
			this.layoutControlItem_ICMS_Aliquota.TextToControlDistance = 5;
			// 
			// layoutControlItem_ICMS_Reducao
			// 
			this.layoutControlItem_ICMS_Reducao.Control = this.textEdit_ICMS_Reducao;
			this.layoutControlItem_ICMS_Reducao.Location = new System.Drawing.Point(343, 129);
			this.layoutControlItem_ICMS_Reducao.MaxSize = new System.Drawing.Size(73, 42);
			this.layoutControlItem_ICMS_Reducao.MinSize = new System.Drawing.Size(73, 42);
			this.layoutControlItem_ICMS_Reducao.Name = "layoutControlItem_ICMS_Reducao";
			this.layoutControlItem_ICMS_Reducao.Size = new System.Drawing.Size(73, 42);
			this.layoutControlItem_ICMS_Reducao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_ICMS_Reducao.Text = "%Redução:";
			this.layoutControlItem_ICMS_Reducao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_ICMS_Reducao.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_ICMS_Reducao.TextSize = new System.Drawing.Size(57, 13);
			this.layoutControlItem_ICMS_Reducao.TextToControlDistance = 5;
			// 
			// layoutControlItem_IPI_Aliquota
			// 
			this.layoutControlItem_IPI_Aliquota.Control = this.textEdit_IPI_Aliquota;
			this.layoutControlItem_IPI_Aliquota.Location = new System.Drawing.Point(416, 129);
			this.layoutControlItem_IPI_Aliquota.MaxSize = new System.Drawing.Size(59, 42);
			this.layoutControlItem_IPI_Aliquota.MinSize = new System.Drawing.Size(59, 42);
			this.layoutControlItem_IPI_Aliquota.Name = "layoutControlItem_IPI_Aliquota";
			this.layoutControlItem_IPI_Aliquota.Size = new System.Drawing.Size(59, 42);
			this.layoutControlItem_IPI_Aliquota.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_IPI_Aliquota.Text = "IPI (%):";
			this.layoutControlItem_IPI_Aliquota.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_IPI_Aliquota.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_IPI_Aliquota.TextSize = new System.Drawing.Size(40, 13);
			this.layoutControlItem_IPI_Aliquota.TextToControlDistance = 5;
			// 
			// layoutControlItem_CST_Origem
			// 
			this.layoutControlItem_CST_Origem.Control = this.comboBoxEdit_CST_Origem;
			this.layoutControlItem_CST_Origem.Location = new System.Drawing.Point(0, 221);
			this.layoutControlItem_CST_Origem.Name = "layoutControlItem_CST_Origem";
			this.layoutControlItem_CST_Origem.Size = new System.Drawing.Size(1108, 24);
			this.layoutControlItem_CST_Origem.Text = "Origem:";
			this.layoutControlItem_CST_Origem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_CST_Origem.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem_CST_Origem.TextSize = new System.Drawing.Size(65, 20);
			this.layoutControlItem_CST_Origem.TextToControlDistance = 5;
			// 
			// layoutControlItem_CST_ICMS
			// 
			this.layoutControlItem_CST_ICMS.Control = this.comboBoxEdit_CST_ICMS;
			this.layoutControlItem_CST_ICMS.Location = new System.Drawing.Point(0, 245);
			this.layoutControlItem_CST_ICMS.Name = "layoutControlItem_CST_ICMS";
			this.layoutControlItem_CST_ICMS.Size = new System.Drawing.Size(1108, 24);
			this.layoutControlItem_CST_ICMS.Text = "CST ICMS:";
			this.layoutControlItem_CST_ICMS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_CST_ICMS.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem_CST_ICMS.TextSize = new System.Drawing.Size(65, 20);
			this.layoutControlItem_CST_ICMS.TextToControlDistance = 5;
			// 
			// layoutControlItem_CST_IPI
			// 
			this.layoutControlItem_CST_IPI.Control = this.comboBoxEdit_CST_IPI;
			this.layoutControlItem_CST_IPI.Location = new System.Drawing.Point(0, 269);
			this.layoutControlItem_CST_IPI.Name = "layoutControlItem_CST_IPI";
			this.layoutControlItem_CST_IPI.Size = new System.Drawing.Size(1108, 24);
			this.layoutControlItem_CST_IPI.Text = "CST IPI:";
			this.layoutControlItem_CST_IPI.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_CST_IPI.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem_CST_IPI.TextSize = new System.Drawing.Size(65, 20);
			this.layoutControlItem_CST_IPI.TextToControlDistance = 5;
			// 
			// layoutControlItem_CST_PIS
			// 
			this.layoutControlItem_CST_PIS.Control = this.comboBoxEdit_CST_PIS;
			this.layoutControlItem_CST_PIS.Location = new System.Drawing.Point(0, 293);
			this.layoutControlItem_CST_PIS.Name = "layoutControlItem_CST_PIS";
			this.layoutControlItem_CST_PIS.Size = new System.Drawing.Size(1108, 24);
			this.layoutControlItem_CST_PIS.Text = "CST PIS:";
			this.layoutControlItem_CST_PIS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_CST_PIS.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem_CST_PIS.TextSize = new System.Drawing.Size(65, 20);
			this.layoutControlItem_CST_PIS.TextToControlDistance = 5;
			// 
			// layoutControlItem_CST_COFINS
			// 
			this.layoutControlItem_CST_COFINS.Control = this.comboBoxEdit_CST_COFINS;
			this.layoutControlItem_CST_COFINS.Location = new System.Drawing.Point(0, 317);
			this.layoutControlItem_CST_COFINS.Name = "layoutControlItem_CST_COFINS";
			this.layoutControlItem_CST_COFINS.Size = new System.Drawing.Size(1108, 24);
			this.layoutControlItem_CST_COFINS.Text = "CST COFINS:";
			this.layoutControlItem_CST_COFINS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_CST_COFINS.TextLocation = DevExpress.Utils.Locations.Left;
			this.layoutControlItem_CST_COFINS.TextSize = new System.Drawing.Size(65, 20);
			this.layoutControlItem_CST_COFINS.TextToControlDistance = 5;
			// 
			// emptySpaceItem5
			// 
			this.emptySpaceItem5.Location = new System.Drawing.Point(853, 181);
			this.emptySpaceItem5.Name = "emptySpaceItem5";
			this.emptySpaceItem5.Size = new System.Drawing.Size(255, 40);
			// 
			// layoutControlItem_ST_Base
			// 
			this.layoutControlItem_ST_Base.Control = this.textEdit_ST_Base;
			this.layoutControlItem_ST_Base.Location = new System.Drawing.Point(0, 181);
			this.layoutControlItem_ST_Base.Name = "layoutControlItem_ST_Base";
			this.layoutControlItem_ST_Base.Size = new System.Drawing.Size(171, 40);
			this.layoutControlItem_ST_Base.Text = "Base ICMS ST:";
			this.layoutControlItem_ST_Base.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_ST_Base.TextSize = new System.Drawing.Size(71, 13);
			// 
			// layoutControlItem_ST_Valor
			// 
			this.layoutControlItem_ST_Valor.Control = this.textEdit_ST_Valor;
			this.layoutControlItem_ST_Valor.Location = new System.Drawing.Point(171, 181);
			this.layoutControlItem_ST_Valor.Name = "layoutControlItem_ST_Valor";
			this.layoutControlItem_ST_Valor.Size = new System.Drawing.Size(511, 40);
			this.layoutControlItem_ST_Valor.Text = "Valor ICMS ST:";
			this.layoutControlItem_ST_Valor.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_ST_Valor.TextSize = new System.Drawing.Size(71, 13);
			// 
			// layoutControlItem_ST_IVA
			// 
			this.layoutControlItem_ST_IVA.Control = this.textEdit_ST_IVA;
			this.layoutControlItem_ST_IVA.Location = new System.Drawing.Point(682, 181);
			this.layoutControlItem_ST_IVA.Name = "layoutControlItem_ST_IVA";
			this.layoutControlItem_ST_IVA.Size = new System.Drawing.Size(171, 40);
			this.layoutControlItem_ST_IVA.Text = "MVA ST (%):";
			this.layoutControlItem_ST_IVA.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_ST_IVA.TextSize = new System.Drawing.Size(71, 13);
			// 
			// layoutControlItem_Preco_Sugerido
			// 
			this.layoutControlItem_Preco_Sugerido.Control = this.comboBoxEdit_Preco_Sugerido;
			this.layoutControlItem_Preco_Sugerido.Location = new System.Drawing.Point(0, 87);
			this.layoutControlItem_Preco_Sugerido.MaxSize = new System.Drawing.Size(384, 42);
			this.layoutControlItem_Preco_Sugerido.MinSize = new System.Drawing.Size(384, 42);
			this.layoutControlItem_Preco_Sugerido.Name = "layoutControlItem_Preco_Sugerido";
			this.layoutControlItem_Preco_Sugerido.Size = new System.Drawing.Size(384, 42);
			this.layoutControlItem_Preco_Sugerido.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_Preco_Sugerido.Text = "Preço unitário sugerido conforme:";
			this.layoutControlItem_Preco_Sugerido.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Preco_Sugerido.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Preco_Sugerido.TextSize = new System.Drawing.Size(162, 13);
			this.layoutControlItem_Preco_Sugerido.TextToControlDistance = 5;
			// 
			// layoutControlItem_Referencia
			// 
			this.layoutControlItem_Referencia.Control = this.textEdit_Referencia;
			this.layoutControlItem_Referencia.Location = new System.Drawing.Point(384, 87);
			this.layoutControlItem_Referencia.Name = "layoutControlItem_Referencia";
			this.layoutControlItem_Referencia.Size = new System.Drawing.Size(603, 42);
			this.layoutControlItem_Referencia.Text = "Referência do emitente:";
			this.layoutControlItem_Referencia.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Referencia.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Referencia.TextSize = new System.Drawing.Size(116, 13);
			this.layoutControlItem_Referencia.TextToControlDistance = 5;
			// 
			// layoutControlItem_NCM
			// 
			this.layoutControlItem_NCM.Control = this.textEdit_NCM;
			this.layoutControlItem_NCM.Location = new System.Drawing.Point(987, 87);
			this.layoutControlItem_NCM.MaxSize = new System.Drawing.Size(121, 42);
			this.layoutControlItem_NCM.MinSize = new System.Drawing.Size(121, 42);
			this.layoutControlItem_NCM.Name = "layoutControlItem_NCM";
			this.layoutControlItem_NCM.Size = new System.Drawing.Size(121, 42);
			this.layoutControlItem_NCM.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_NCM.Text = "NCM:";
			this.layoutControlItem_NCM.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_NCM.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_NCM.TextSize = new System.Drawing.Size(26, 13);
			this.layoutControlItem_NCM.TextToControlDistance = 5;
			// 
			// layoutControlItem_Diferenca_ICMS
			// 
			this.layoutControlItem_Diferenca_ICMS.Control = this.textEdit_Diferenca_ICMS;
			this.layoutControlItem_Diferenca_ICMS.Location = new System.Drawing.Point(475, 129);
			this.layoutControlItem_Diferenca_ICMS.Name = "layoutControlItem_Diferenca_ICMS";
			this.layoutControlItem_Diferenca_ICMS.Size = new System.Drawing.Size(171, 42);
			this.layoutControlItem_Diferenca_ICMS.Text = "%Acréscimo (Formação de Custo):";
			this.layoutControlItem_Diferenca_ICMS.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Diferenca_ICMS.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Diferenca_ICMS.TextSize = new System.Drawing.Size(167, 13);
			this.layoutControlItem_Diferenca_ICMS.TextToControlDistance = 5;
			// 
			// layoutControlItem_Peso
			// 
			this.layoutControlItem_Peso.Control = this.textEdit_Peso;
			this.layoutControlItem_Peso.Location = new System.Drawing.Point(646, 129);
			this.layoutControlItem_Peso.Name = "layoutControlItem_Peso";
			this.layoutControlItem_Peso.Size = new System.Drawing.Size(107, 42);
			this.layoutControlItem_Peso.Text = "Peso Líquido Unitário:";
			this.layoutControlItem_Peso.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this.layoutControlItem_Peso.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem_Peso.TextSize = new System.Drawing.Size(103, 13);
			this.layoutControlItem_Peso.TextToControlDistance = 5;
			// 
			// layoutControlItem_FCI
			// 
			this.layoutControlItem_FCI.Control = this.textEdit_FCI;
			this.layoutControlItem_FCI.Location = new System.Drawing.Point(0, 351);
			this.layoutControlItem_FCI.Name = "layoutControlItem_FCI";
			this.layoutControlItem_FCI.Size = new System.Drawing.Size(790, 26);
			this.layoutControlItem_FCI.Text = "FCI nº:";
			this.layoutControlItem_FCI.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.layoutControlItem_FCI.TextSize = new System.Drawing.Size(65, 13);
			this.layoutControlItem_FCI.TextToControlDistance = 5;
			// 
			// layoutControlItem_FCI_Portal
			// 
			this.layoutControlItem_FCI_Portal.Control = this.simpleButton_FCI_Portal;
			this.layoutControlItem_FCI_Portal.Location = new System.Drawing.Point(790, 351);
			this.layoutControlItem_FCI_Portal.MaxSize = new System.Drawing.Size(158, 26);
			this.layoutControlItem_FCI_Portal.MinSize = new System.Drawing.Size(158, 26);
			this.layoutControlItem_FCI_Portal.Name = "layoutControlItem_FCI_Portal";
			this.layoutControlItem_FCI_Portal.Size = new System.Drawing.Size(158, 26);
			this.layoutControlItem_FCI_Portal.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_FCI_Portal.TextVisible = false;
			// 
			// layoutControlItem_FCI_Consulta
			// 
			this.layoutControlItem_FCI_Consulta.Control = this.simpleButton_FCI_Consulta;
			this.layoutControlItem_FCI_Consulta.Location = new System.Drawing.Point(948, 351);
			this.layoutControlItem_FCI_Consulta.MaxSize = new System.Drawing.Size(160, 26);
			this.layoutControlItem_FCI_Consulta.MinSize = new System.Drawing.Size(160, 26);
			this.layoutControlItem_FCI_Consulta.Name = "layoutControlItem_FCI_Consulta";
			this.layoutControlItem_FCI_Consulta.Size = new System.Drawing.Size(160, 26);
			this.layoutControlItem_FCI_Consulta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem_FCI_Consulta.TextVisible = false;
			// 
			// uscEntrada_Documentos_Item_Editor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Name = "uscEntrada_Documentos_Item_Editor";
			this.Size = new System.Drawing.Size(1108, 503);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_CFOP.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Unitario.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Peso.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Diferenca_ICMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_Origem.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_ICMS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Aliquota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ICMS_Reducao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_IPI.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Aliquota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_PIS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_CST_COFINS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Base.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_ST_IVA.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Preco_Sugerido.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Referencia.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_NCM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_FCI.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Produto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Linha_4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Informados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Informados.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Informados)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_ICMS_Base.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_ICMS_Base)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_ICMS_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_ICMS_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_IPI_Base.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_IPI_Base)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_IPI_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_IPI_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_ICMS_Base.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_ICMS_Base)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_ICMS_Aliquota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_ICMS_Aliquota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_ICMS_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_ICMS_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_IPI_Base.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_IPI_Base)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_IPI_Aliquota.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_IPI_Aliquota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Inf_Cred_IPI_Valor.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inf_Cred_IPI_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Movimento)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CFOP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unitario)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Aliquota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS_Reducao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Aliquota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_Origem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_ICMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_IPI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_PIS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_CST_COFINS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Base)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_Valor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ST_IVA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Preco_Sugerido)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Referencia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_NCM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diferenca_ICMS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Peso)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCI_Portal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_FCI_Consulta)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Preco_Sugerido;
		private DevExpress.XtraEditors.TextEdit textEdit_Referencia;
		private DevExpress.XtraEditors.TextEdit textEdit_NCM;
		private DevExpress.XtraEditors.TextEdit textEdit_FCI;
		private DevExpress.XtraEditors.SimpleButton simpleButton_FCI_Portal;
		private DevExpress.XtraEditors.SimpleButton simpleButton_FCI_Consulta;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Preco_Sugerido;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Referencia;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_NCM;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FCI;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FCI_Portal;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_FCI_Consulta;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
		private DevExpress.XtraEditors.TextEdit textEdit_CFOP;
		private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
		private DevExpress.XtraEditors.TextEdit textEdit_Unitario;
		private DevExpress.XtraEditors.TextEdit textEdit_Total;
		private DevExpress.XtraEditors.TextEdit textEdit_Peso;
		private DevExpress.XtraEditors.TextEdit textEdit_Diferenca_ICMS;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_Origem;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_ICMS;
		private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Aliquota;
		private DevExpress.XtraEditors.TextEdit textEdit_ICMS_Reducao;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_IPI;
		private DevExpress.XtraEditors.TextEdit textEdit_IPI_Aliquota;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_PIS;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_CST_COFINS;
		private DevExpress.XtraEditors.TextEdit textEdit_ST_Base;
		private DevExpress.XtraEditors.TextEdit textEdit_ST_Valor;
		private DevExpress.XtraEditors.TextEdit textEdit_ST_IVA;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Produto;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Movimento;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CFOP;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unitario;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Peso;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Diferenca_ICMS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CST_Origem;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CST_ICMS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Aliquota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS_Reducao;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CST_IPI;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI_Aliquota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CST_PIS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_CST_COFINS;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ST_Base;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ST_Valor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ST_IVA;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Linha_4;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Informados;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Informados;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Informados;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_ICMS_Base;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_ICMS_Base;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_ICMS_Valor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_ICMS_Valor;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_IPI_Base;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_IPI_Base;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_IPI_Valor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_IPI_Valor;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_Cred_ICMS_Base;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_Cred_ICMS_Base;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_Cred_ICMS_Aliquota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_Cred_ICMS_Aliquota;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_Cred_ICMS_Valor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_Cred_ICMS_Valor;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_Cred_IPI_Base;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_Cred_IPI_Base;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_Cred_IPI_Aliquota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_Cred_IPI_Aliquota;
		private DevExpress.XtraEditors.TextEdit textEdit_Inf_Cred_IPI_Valor;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inf_Cred_IPI_Valor;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
	}
}
