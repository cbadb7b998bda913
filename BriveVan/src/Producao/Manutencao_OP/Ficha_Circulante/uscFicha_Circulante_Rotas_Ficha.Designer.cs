namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
	partial class uscFicha_Circulante_Rotas_Ficha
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
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Circulante_Rotas_Ficha));
			this.panelControl_Side = new DevExpress.XtraEditors.PanelControl();
			this.radioGroup_Sequencia = new DevExpress.XtraEditors.RadioGroup();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Qtde_Componentes_Pendentes = new DevExpress.XtraEditors.TextEdit();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barButtonItem_Ficha_Manual = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Ficha_CodBar_Mod_01 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Ficha_CodBar_Mod_02 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Ficha_CodBar_Mod_03 = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Coletor_Suspensao = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItem_Coletor_Suspensao_Atividade = new DevExpress.XtraBars.BarButtonItem();
			this.simpleButton_Reiniciar_Ficha = new DevExpress.XtraEditors.SimpleButton();
			this.popupMenu_Ficha = new DevExpress.XtraBars.PopupMenu(this.components);
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton_MP_Atribuir_Restantes = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_MP_Limpar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_MP_Remover = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_MP_Definir = new DevExpress.XtraEditors.SimpleButton();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton_DOWN = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_UP = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl_Rota = new DevExpress.XtraGrid.GridControl();
			this.gridView_Rota = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridControl_MP = new DevExpress.XtraGrid.GridControl();
			this.gridView_MP = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.dropDownButton_Opcoes = new DevExpress.XtraEditors.DropDownButton();
			this.popupMenu_Outras_Funcoes = new DevExpress.XtraBars.PopupMenu(this.components);
			this.dropDownButton_Imprimir = new DevExpress.XtraEditors.DropDownButton();
			this.simpleButton_Excluir_Operacao = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Add_Operacao = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Refazer_Numeracao = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Seq_Add = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Seq_Convergente = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Seq_Divergente = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl_Convergente = new DevExpress.XtraEditors.LabelControl();
			this.labelControl_Divergente = new DevExpress.XtraEditors.LabelControl();
			this.textEdit_Seq_Convergente = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Seq_Divergente = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Side)).BeginInit();
			this.panelControl_Side.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Sequencia.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Componentes_Pendentes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu_Ficha)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Rota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Rota)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_MP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_MP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu_Outras_Funcoes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Convergente.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Divergente.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl_Side
			// 
			this.panelControl_Side.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl_Side.Controls.Add(this.radioGroup_Sequencia);
			this.panelControl_Side.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelControl_Side.Location = new System.Drawing.Point(0, 42);
			this.panelControl_Side.Name = "panelControl_Side";
			this.panelControl_Side.Size = new System.Drawing.Size(105, 345);
			this.panelControl_Side.TabIndex = 22;
			// 
			// radioGroup_Sequencia
			// 
			this.radioGroup_Sequencia.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioGroup_Sequencia.EditValue = "SEQU_0";
			this.radioGroup_Sequencia.Location = new System.Drawing.Point(0, 0);
			this.radioGroup_Sequencia.Name = "radioGroup_Sequencia";
			this.radioGroup_Sequencia.Properties.Columns = 1;
			this.radioGroup_Sequencia.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_0", "Sequência [0]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_1", "Sequência [1]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_2", "Sequência [2]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_3", "Sequência [3]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_4", "Sequência [4]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_5", "Sequência [5]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_6", "Sequência [6]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_7", "Sequência [7]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_8", "Sequência [8]"),
			new DevExpress.XtraEditors.Controls.RadioGroupItem("SEQU_9", "Sequência [9]")});
			this.radioGroup_Sequencia.Properties.ItemVertAlignment = DevExpress.XtraEditors.RadioItemVertAlignment.Top;
			this.radioGroup_Sequencia.Size = new System.Drawing.Size(105, 345);
			this.radioGroup_Sequencia.TabIndex = 24;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.textEdit_Qtde_Componentes_Pendentes);
			this.layoutControl1.Controls.Add(this.panelControl3);
			this.layoutControl1.Controls.Add(this.panelControl1);
			this.layoutControl1.Controls.Add(this.gridControl_Rota);
			this.layoutControl1.Controls.Add(this.gridControl_MP);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(105, 42);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(816, 501, 650, 400);
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(1082, 345);
			this.layoutControl1.TabIndex = 26;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// textEdit_Qtde_Componentes_Pendentes
			// 
			this.textEdit_Qtde_Componentes_Pendentes.Location = new System.Drawing.Point(973, 320);
			this.textEdit_Qtde_Componentes_Pendentes.MenuManager = this.barManager1;
			this.textEdit_Qtde_Componentes_Pendentes.Name = "textEdit_Qtde_Componentes_Pendentes";
			this.textEdit_Qtde_Componentes_Pendentes.Properties.Appearance.Options.UseTextOptions = true;
			this.textEdit_Qtde_Componentes_Pendentes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.textEdit_Qtde_Componentes_Pendentes.Properties.ReadOnly = true;
			this.textEdit_Qtde_Componentes_Pendentes.Size = new System.Drawing.Size(104, 20);
			this.textEdit_Qtde_Componentes_Pendentes.StyleController = this.layoutControl1;
			this.textEdit_Qtde_Componentes_Pendentes.TabIndex = 8;
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barButtonItem_Ficha_Manual,
			this.barButtonItem_Ficha_CodBar_Mod_01,
			this.barButtonItem_Ficha_CodBar_Mod_02,
			this.barButtonItem_Ficha_CodBar_Mod_03,
			this.barButtonItem_Coletor_Suspensao,
			this.barButtonItem_Coletor_Suspensao_Atividade});
			this.barManager1.MaxItemId = 6;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(1187, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 387);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(1187, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 387);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(1187, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 387);
			// 
			// barButtonItem_Ficha_Manual
			// 
			this.barButtonItem_Ficha_Manual.Caption = "Imprimir Ficha Circulante MANUAL";
			this.barButtonItem_Ficha_Manual.Id = 0;
			this.barButtonItem_Ficha_Manual.Name = "barButtonItem_Ficha_Manual";
			this.barButtonItem_Ficha_Manual.Tag = "Process_Flow.rpt";
			// 
			// barButtonItem_Ficha_CodBar_Mod_01
			// 
			this.barButtonItem_Ficha_CodBar_Mod_01.Caption = "Imprimir Ficha com Código de Barras - MODELO 1";
			this.barButtonItem_Ficha_CodBar_Mod_01.Id = 1;
			this.barButtonItem_Ficha_CodBar_Mod_01.Name = "barButtonItem_Ficha_CodBar_Mod_01";
			this.barButtonItem_Ficha_CodBar_Mod_01.Tag = "Process_Flow_CodBar.rpt";
			// 
			// barButtonItem_Ficha_CodBar_Mod_02
			// 
			this.barButtonItem_Ficha_CodBar_Mod_02.Caption = "Imprimir Ficha com Código de Barras - MODELO 2";
			this.barButtonItem_Ficha_CodBar_Mod_02.Id = 2;
			this.barButtonItem_Ficha_CodBar_Mod_02.Name = "barButtonItem_Ficha_CodBar_Mod_02";
			this.barButtonItem_Ficha_CodBar_Mod_02.Tag = "Process_Flow_Codbar_2.rpt";
			// 
			// barButtonItem_Ficha_CodBar_Mod_03
			// 
			this.barButtonItem_Ficha_CodBar_Mod_03.Caption = "Imprimir Ficha com Código de Barras - MODELO 3";
			this.barButtonItem_Ficha_CodBar_Mod_03.Id = 3;
			this.barButtonItem_Ficha_CodBar_Mod_03.Name = "barButtonItem_Ficha_CodBar_Mod_03";
			this.barButtonItem_Ficha_CodBar_Mod_03.Tag = "Process_Flow_Codbar_3.rpt";
			// 
			// barButtonItem_Coletor_Suspensao
			// 
			this.barButtonItem_Coletor_Suspensao.Caption = "Suspensão de Módulo Coletor - TOTAL";
			this.barButtonItem_Coletor_Suspensao.Id = 4;
			this.barButtonItem_Coletor_Suspensao.Name = "barButtonItem_Coletor_Suspensao";
			// 
			// barButtonItem_Coletor_Suspensao_Atividade
			// 
			this.barButtonItem_Coletor_Suspensao_Atividade.Caption = "Suspensão de Módulo Coletor (Inclui a Atividade Selecionada e as seguintes)";
			this.barButtonItem_Coletor_Suspensao_Atividade.Id = 5;
			this.barButtonItem_Coletor_Suspensao_Atividade.Name = "barButtonItem_Coletor_Suspensao_Atividade";
			// 
			// simpleButton_Reiniciar_Ficha
			// 
			this.simpleButton_Reiniciar_Ficha.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Reiniciar_Ficha.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Reiniciar_Ficha.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Reiniciar_Ficha.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Reiniciar_Ficha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Reiniciar_Ficha.ImageOptions.SvgImage")));
			this.simpleButton_Reiniciar_Ficha.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.simpleButton_Reiniciar_Ficha.Location = new System.Drawing.Point(402, 0);
			this.simpleButton_Reiniciar_Ficha.Name = "simpleButton_Reiniciar_Ficha";
			this.barManager1.SetPopupContextMenu(this.simpleButton_Reiniciar_Ficha, this.popupMenu_Ficha);
			this.simpleButton_Reiniciar_Ficha.Size = new System.Drawing.Size(93, 42);
			this.simpleButton_Reiniciar_Ficha.TabIndex = 5;
			this.simpleButton_Reiniciar_Ficha.Text = "Reiniciar Ficha";
			// 
			// popupMenu_Ficha
			// 
			this.popupMenu_Ficha.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ficha_Manual),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ficha_CodBar_Mod_01),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ficha_CodBar_Mod_02),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Ficha_CodBar_Mod_03)});
			this.popupMenu_Ficha.Manager = this.barManager1;
			this.popupMenu_Ficha.Name = "popupMenu_Ficha";
			// 
			// panelControl3
			// 
			this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl3.Controls.Add(this.simpleButton_MP_Atribuir_Restantes);
			this.panelControl3.Controls.Add(this.simpleButton_MP_Limpar);
			this.panelControl3.Controls.Add(this.simpleButton_MP_Remover);
			this.panelControl3.Controls.Add(this.simpleButton_MP_Definir);
			this.panelControl3.Location = new System.Drawing.Point(655, 26);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(422, 33);
			this.panelControl3.TabIndex = 7;
			// 
			// simpleButton_MP_Atribuir_Restantes
			// 
			this.simpleButton_MP_Atribuir_Restantes.Appearance.Options.UseTextOptions = true;
			this.simpleButton_MP_Atribuir_Restantes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_MP_Atribuir_Restantes.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_MP_Atribuir_Restantes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_MP_Atribuir_Restantes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_MP_Atribuir_Restantes.ImageOptions.SvgImage")));
			this.simpleButton_MP_Atribuir_Restantes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_MP_Atribuir_Restantes.Location = new System.Drawing.Point(258, 0);
			this.simpleButton_MP_Atribuir_Restantes.Name = "simpleButton_MP_Atribuir_Restantes";
			this.simpleButton_MP_Atribuir_Restantes.Size = new System.Drawing.Size(88, 33);
			this.simpleButton_MP_Atribuir_Restantes.TabIndex = 4;
			this.simpleButton_MP_Atribuir_Restantes.Text = "Atribuir Restantes";
			// 
			// simpleButton_MP_Limpar
			// 
			this.simpleButton_MP_Limpar.Appearance.Options.UseTextOptions = true;
			this.simpleButton_MP_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_MP_Limpar.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_MP_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_MP_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_MP_Limpar.ImageOptions.SvgImage")));
			this.simpleButton_MP_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_MP_Limpar.Location = new System.Drawing.Point(176, 0);
			this.simpleButton_MP_Limpar.Name = "simpleButton_MP_Limpar";
			this.simpleButton_MP_Limpar.Size = new System.Drawing.Size(82, 33);
			this.simpleButton_MP_Limpar.TabIndex = 3;
			this.simpleButton_MP_Limpar.Text = "Limpar Lista";
			// 
			// simpleButton_MP_Remover
			// 
			this.simpleButton_MP_Remover.Appearance.Options.UseTextOptions = true;
			this.simpleButton_MP_Remover.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_MP_Remover.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_MP_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_MP_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_MP_Remover.ImageOptions.SvgImage")));
			this.simpleButton_MP_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_MP_Remover.Location = new System.Drawing.Point(88, 0);
			this.simpleButton_MP_Remover.Name = "simpleButton_MP_Remover";
			this.simpleButton_MP_Remover.Size = new System.Drawing.Size(88, 33);
			this.simpleButton_MP_Remover.TabIndex = 2;
			this.simpleButton_MP_Remover.Text = "Remover Material";
			// 
			// simpleButton_MP_Definir
			// 
			this.simpleButton_MP_Definir.Appearance.Options.UseTextOptions = true;
			this.simpleButton_MP_Definir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_MP_Definir.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_MP_Definir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_MP_Definir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_MP_Definir.ImageOptions.SvgImage")));
			this.simpleButton_MP_Definir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_MP_Definir.Location = new System.Drawing.Point(0, 0);
			this.simpleButton_MP_Definir.Name = "simpleButton_MP_Definir";
			this.simpleButton_MP_Definir.Size = new System.Drawing.Size(88, 33);
			this.simpleButton_MP_Definir.TabIndex = 1;
			this.simpleButton_MP_Definir.Text = "Definir Materiais";
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.simpleButton_DOWN);
			this.panelControl1.Controls.Add(this.simpleButton_UP);
			this.panelControl1.Location = new System.Drawing.Point(614, 2);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(34, 341);
			this.panelControl1.TabIndex = 5;
			// 
			// simpleButton_DOWN
			// 
			this.simpleButton_DOWN.Dock = System.Windows.Forms.DockStyle.Top;
			this.simpleButton_DOWN.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
			this.simpleButton_DOWN.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_DOWN.ImageOptions.SvgImage")));
			this.simpleButton_DOWN.Location = new System.Drawing.Point(0, 40);
			this.simpleButton_DOWN.Name = "simpleButton_DOWN";
			this.simpleButton_DOWN.Size = new System.Drawing.Size(34, 40);
			this.simpleButton_DOWN.TabIndex = 1;
			// 
			// simpleButton_UP
			// 
			this.simpleButton_UP.Dock = System.Windows.Forms.DockStyle.Top;
			this.simpleButton_UP.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
			this.simpleButton_UP.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_UP.ImageOptions.SvgImage")));
			this.simpleButton_UP.Location = new System.Drawing.Point(0, 0);
			this.simpleButton_UP.Name = "simpleButton_UP";
			this.simpleButton_UP.Size = new System.Drawing.Size(34, 40);
			this.simpleButton_UP.TabIndex = 0;
			// 
			// gridControl_Rota
			// 
			this.gridControl_Rota.Location = new System.Drawing.Point(2, 2);
			this.gridControl_Rota.MainView = this.gridView_Rota;
			this.gridControl_Rota.Name = "gridControl_Rota";
			this.gridControl_Rota.Size = new System.Drawing.Size(598, 341);
			this.gridControl_Rota.TabIndex = 4;
			this.gridControl_Rota.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Rota});
			// 
			// gridView_Rota
			// 
			this.gridView_Rota.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn3,
			this.gridColumn4,
			this.gridColumn5,
			this.gridColumn6,
			this.gridColumn7,
			this.gridColumn8,
			this.gridColumn9,
			this.gridColumn16,
			this.gridColumn15,
			this.gridColumn17});
			gridFormatRule1.ApplyToRow = true;
			gridFormatRule1.Name = "Format_Vermelho";
			formatConditionRuleExpression1.Expression = "[GridCol_Coletor_Em_Suspensao] = True";
			formatConditionRuleExpression1.PredefinedName = "Red Fill, Red Text";
			gridFormatRule1.Rule = formatConditionRuleExpression1;
			this.gridView_Rota.FormatRules.Add(gridFormatRule1);
			this.gridView_Rota.GridControl = this.gridControl_Rota;
			this.gridView_Rota.Name = "gridView_Rota";
			this.gridView_Rota.OptionsCustomization.AllowSort = false;
			this.gridView_Rota.OptionsView.ColumnAutoWidth = false;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Produto";
			this.gridColumn1.FieldName = "GridCol_prod_desc";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_prod_desc", "{0} Itens...")});
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			this.gridColumn1.Width = 140;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.Caption = "OP N°";
			this.gridColumn2.FieldName = "GridCol_Operacao_Numero";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 60;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Atividade";
			this.gridColumn3.FieldName = "GridCol_oper_desc";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 140;
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Equipamento";
			this.gridColumn4.FieldName = "GridCol_Equipamento";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 3;
			this.gridColumn4.Width = 140;
			// 
			// gridColumn5
			// 
			this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn5.Caption = "Tempo Padrão";
			this.gridColumn5.DisplayFormat.FormatString = "{0:N2} Min";
			this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn5.FieldName = "GridCol_flcr_tempo_padrao";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_flcr_tempo_padrao", "{0:N2} Min")});
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 4;
			this.gridColumn5.Width = 95;
			// 
			// gridColumn6
			// 
			this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn6.Caption = "Tempo Setup";
			this.gridColumn6.DisplayFormat.FormatString = "{0:N2} Min";
			this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn6.FieldName = "GridCol_flcr_tempo_setup";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_flcr_tempo_setup", "{0:N2} Min")});
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 5;
			this.gridColumn6.Width = 95;
			// 
			// gridColumn7
			// 
			this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn7.Caption = "Ignorar CT";
			this.gridColumn7.FieldName = "GridCol_Ignorar_Centro_Trabalho_String";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 6;
			// 
			// gridColumn8
			// 
			this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn8.Caption = "CodBar ID";
			this.gridColumn8.FieldName = "GridCol_CodBar";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 7;
			this.gridColumn8.Width = 100;
			// 
			// gridColumn9
			// 
			this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn9.Caption = "Ordem";
			this.gridColumn9.FieldName = "GridCol_flcr_order";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 8;
			this.gridColumn9.Width = 60;
			// 
			// gridColumn16
			// 
			this.gridColumn16.Caption = "Orientação de Fabricação";
			this.gridColumn16.FieldName = "GridCol_Orientacao_Fabricacao";
			this.gridColumn16.Name = "gridColumn16";
			this.gridColumn16.Visible = true;
			this.gridColumn16.VisibleIndex = 9;
			this.gridColumn16.Width = 250;
			// 
			// gridColumn15
			// 
			this.gridColumn15.Caption = "GridCol_flcr_pkey";
			this.gridColumn15.FieldName = "GridCol_flcr_pkey";
			this.gridColumn15.Name = "gridColumn15";
			// 
			// gridColumn17
			// 
			this.gridColumn17.Caption = "Apont Suspenso";
			this.gridColumn17.FieldName = "GridCol_Coletor_Em_Suspensao";
			this.gridColumn17.Name = "gridColumn17";
			this.gridColumn17.Visible = true;
			this.gridColumn17.VisibleIndex = 10;
			// 
			// gridControl_MP
			// 
			this.gridControl_MP.Location = new System.Drawing.Point(655, 63);
			this.gridControl_MP.MainView = this.gridView_MP;
			this.gridControl_MP.Name = "gridControl_MP";
			this.gridControl_MP.Size = new System.Drawing.Size(422, 253);
			this.gridControl_MP.TabIndex = 6;
			this.gridControl_MP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_MP});
			// 
			// gridView_MP
			// 
			this.gridView_MP.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn10,
			this.gridColumn11,
			this.gridColumn12,
			this.gridColumn13,
			this.gridColumn14});
			this.gridView_MP.GridControl = this.gridControl_MP;
			this.gridView_MP.Name = "gridView_MP";
			// 
			// gridColumn10
			// 
			this.gridColumn10.Caption = "Código";
			this.gridColumn10.FieldName = "prod_bar__code";
			this.gridColumn10.Name = "gridColumn10";
			this.gridColumn10.OptionsColumn.FixedWidth = true;
			this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "prod_bar__code", "{0} Itens...")});
			this.gridColumn10.Visible = true;
			this.gridColumn10.VisibleIndex = 0;
			this.gridColumn10.Width = 90;
			// 
			// gridColumn11
			// 
			this.gridColumn11.Caption = "Produto";
			this.gridColumn11.FieldName = "prod_desc";
			this.gridColumn11.Name = "gridColumn11";
			this.gridColumn11.Visible = true;
			this.gridColumn11.VisibleIndex = 1;
			this.gridColumn11.Width = 172;
			// 
			// gridColumn12
			// 
			this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn12.Caption = "UN";
			this.gridColumn12.FieldName = "prod_unit";
			this.gridColumn12.Name = "gridColumn12";
			this.gridColumn12.OptionsColumn.FixedWidth = true;
			this.gridColumn12.Visible = true;
			this.gridColumn12.VisibleIndex = 2;
			this.gridColumn12.Width = 50;
			// 
			// gridColumn13
			// 
			this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn13.Caption = "Quantidade";
			this.gridColumn13.DisplayFormat.FormatString = "{0:#,###,###,##0.00######}";
			this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn13.FieldName = "flcri_qtde";
			this.gridColumn13.Name = "gridColumn13";
			this.gridColumn13.OptionsColumn.FixedWidth = true;
			this.gridColumn13.Visible = true;
			this.gridColumn13.VisibleIndex = 3;
			this.gridColumn13.Width = 85;
			// 
			// gridColumn14
			// 
			this.gridColumn14.Caption = "flcri_id";
			this.gridColumn14.FieldName = "flcri_id";
			this.gridColumn14.Name = "gridColumn14";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.layoutControlGroup1,
			this.splitterItem1});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(1082, 345);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.gridControl_Rota;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(602, 345);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.panelControl1;
			this.layoutControlItem2.Location = new System.Drawing.Point(612, 0);
			this.layoutControlItem2.MaxSize = new System.Drawing.Size(38, 0);
			this.layoutControlItem2.MinSize = new System.Drawing.Size(38, 5);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(38, 345);
			this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem3,
			this.layoutControlItem5,
			this.layoutControlItem4,
			this.emptySpaceItem1});
			this.layoutControlGroup1.Location = new System.Drawing.Point(650, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(432, 345);
			this.layoutControlGroup1.Text = "Matérias-Prima utilizadas na pperação";
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.gridControl_MP;
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 37);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(426, 257);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.panelControl3;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 37);
			this.layoutControlItem5.MinSize = new System.Drawing.Size(5, 37);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(426, 37);
			this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem5.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.textEdit_Qtde_Componentes_Pendentes;
			this.layoutControlItem4.Location = new System.Drawing.Point(116, 294);
			this.layoutControlItem4.MaxSize = new System.Drawing.Size(310, 24);
			this.layoutControlItem4.MinSize = new System.Drawing.Size(310, 24);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(310, 24);
			this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem4.Text = "Componentes Pendentes de Atribuição:";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(190, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 294);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(116, 24);
			// 
			// splitterItem1
			// 
			this.splitterItem1.Location = new System.Drawing.Point(602, 0);
			this.splitterItem1.Name = "splitterItem1";
			this.splitterItem1.Size = new System.Drawing.Size(10, 345);
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.dropDownButton_Opcoes);
			this.panelControl2.Controls.Add(this.dropDownButton_Imprimir);
			this.panelControl2.Controls.Add(this.simpleButton_Reiniciar_Ficha);
			this.panelControl2.Controls.Add(this.simpleButton_Excluir_Operacao);
			this.panelControl2.Controls.Add(this.simpleButton_Add_Operacao);
			this.panelControl2.Controls.Add(this.simpleButton_Refazer_Numeracao);
			this.panelControl2.Controls.Add(this.simpleButton_Seq_Add);
			this.panelControl2.Controls.Add(this.simpleButton_Seq_Convergente);
			this.panelControl2.Controls.Add(this.simpleButton_Seq_Divergente);
			this.panelControl2.Controls.Add(this.labelControl_Convergente);
			this.panelControl2.Controls.Add(this.labelControl_Divergente);
			this.panelControl2.Controls.Add(this.textEdit_Seq_Convergente);
			this.panelControl2.Controls.Add(this.textEdit_Seq_Divergente);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl2.Location = new System.Drawing.Point(0, 0);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(1187, 42);
			this.panelControl2.TabIndex = 28;
			// 
			// dropDownButton_Opcoes
			// 
			this.dropDownButton_Opcoes.Appearance.Options.UseTextOptions = true;
			this.dropDownButton_Opcoes.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.dropDownButton_Opcoes.Dock = System.Windows.Forms.DockStyle.Left;
			this.dropDownButton_Opcoes.DropDownControl = this.popupMenu_Outras_Funcoes;
			this.dropDownButton_Opcoes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.dropDownButton_Opcoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("dropDownButton_Opcoes.ImageOptions.SvgImage")));
			this.dropDownButton_Opcoes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.dropDownButton_Opcoes.Location = new System.Drawing.Point(599, 0);
			this.dropDownButton_Opcoes.Name = "dropDownButton_Opcoes";
			this.dropDownButton_Opcoes.Size = new System.Drawing.Size(104, 42);
			this.dropDownButton_Opcoes.TabIndex = 12;
			this.dropDownButton_Opcoes.Text = "Outras Funções";
			// 
			// popupMenu_Outras_Funcoes
			// 
			this.popupMenu_Outras_Funcoes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Coletor_Suspensao),
			new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Coletor_Suspensao_Atividade)});
			this.popupMenu_Outras_Funcoes.Manager = this.barManager1;
			this.popupMenu_Outras_Funcoes.Name = "popupMenu_Outras_Funcoes";
			// 
			// dropDownButton_Imprimir
			// 
			this.dropDownButton_Imprimir.Appearance.Options.UseTextOptions = true;
			this.dropDownButton_Imprimir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.dropDownButton_Imprimir.Dock = System.Windows.Forms.DockStyle.Left;
			this.dropDownButton_Imprimir.DropDownControl = this.popupMenu_Ficha;
			this.dropDownButton_Imprimir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.dropDownButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("dropDownButton_Imprimir.ImageOptions.SvgImage")));
			this.dropDownButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.dropDownButton_Imprimir.Location = new System.Drawing.Point(495, 0);
			this.dropDownButton_Imprimir.Name = "dropDownButton_Imprimir";
			this.dropDownButton_Imprimir.Size = new System.Drawing.Size(104, 42);
			this.dropDownButton_Imprimir.TabIndex = 1;
			this.dropDownButton_Imprimir.Text = "Imprimir Ficha";
			// 
			// simpleButton_Excluir_Operacao
			// 
			this.simpleButton_Excluir_Operacao.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Excluir_Operacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Excluir_Operacao.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Excluir_Operacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Excluir_Operacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Excluir_Operacao.ImageOptions.SvgImage")));
			this.simpleButton_Excluir_Operacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.simpleButton_Excluir_Operacao.Location = new System.Drawing.Point(303, 0);
			this.simpleButton_Excluir_Operacao.Name = "simpleButton_Excluir_Operacao";
			this.simpleButton_Excluir_Operacao.Size = new System.Drawing.Size(99, 42);
			this.simpleButton_Excluir_Operacao.TabIndex = 4;
			this.simpleButton_Excluir_Operacao.Text = "Excluir Operação";
			// 
			// simpleButton_Add_Operacao
			// 
			this.simpleButton_Add_Operacao.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Add_Operacao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Add_Operacao.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Add_Operacao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Add_Operacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Add_Operacao.ImageOptions.SvgImage")));
			this.simpleButton_Add_Operacao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.simpleButton_Add_Operacao.Location = new System.Drawing.Point(204, 0);
			this.simpleButton_Add_Operacao.Name = "simpleButton_Add_Operacao";
			this.simpleButton_Add_Operacao.Size = new System.Drawing.Size(99, 42);
			this.simpleButton_Add_Operacao.TabIndex = 3;
			this.simpleButton_Add_Operacao.Text = "Adicionar Operação";
			// 
			// simpleButton_Refazer_Numeracao
			// 
			this.simpleButton_Refazer_Numeracao.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Refazer_Numeracao.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Refazer_Numeracao.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Refazer_Numeracao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Refazer_Numeracao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Refazer_Numeracao.ImageOptions.SvgImage")));
			this.simpleButton_Refazer_Numeracao.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.simpleButton_Refazer_Numeracao.Location = new System.Drawing.Point(105, 0);
			this.simpleButton_Refazer_Numeracao.Name = "simpleButton_Refazer_Numeracao";
			this.simpleButton_Refazer_Numeracao.Size = new System.Drawing.Size(99, 42);
			this.simpleButton_Refazer_Numeracao.TabIndex = 2;
			this.simpleButton_Refazer_Numeracao.Text = "Refazer Numeração";
			// 
			// simpleButton_Seq_Add
			// 
			this.simpleButton_Seq_Add.Appearance.Options.UseTextOptions = true;
			this.simpleButton_Seq_Add.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.simpleButton_Seq_Add.Dock = System.Windows.Forms.DockStyle.Left;
			this.simpleButton_Seq_Add.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Seq_Add.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Seq_Add.ImageOptions.SvgImage")));
			this.simpleButton_Seq_Add.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			this.simpleButton_Seq_Add.Location = new System.Drawing.Point(0, 0);
			this.simpleButton_Seq_Add.Name = "simpleButton_Seq_Add";
			this.simpleButton_Seq_Add.Size = new System.Drawing.Size(105, 42);
			this.simpleButton_Seq_Add.TabIndex = 0;
			this.simpleButton_Seq_Add.Text = "Abrir Sequência";
			// 
			// simpleButton_Seq_Convergente
			// 
			this.simpleButton_Seq_Convergente.Location = new System.Drawing.Point(1133, 22);
			this.simpleButton_Seq_Convergente.Name = "simpleButton_Seq_Convergente";
			this.simpleButton_Seq_Convergente.Size = new System.Drawing.Size(41, 19);
			this.simpleButton_Seq_Convergente.TabIndex = 11;
			this.simpleButton_Seq_Convergente.Text = "...";
			// 
			// simpleButton_Seq_Divergente
			// 
			this.simpleButton_Seq_Divergente.Location = new System.Drawing.Point(1133, 3);
			this.simpleButton_Seq_Divergente.Name = "simpleButton_Seq_Divergente";
			this.simpleButton_Seq_Divergente.Size = new System.Drawing.Size(41, 19);
			this.simpleButton_Seq_Divergente.TabIndex = 10;
			this.simpleButton_Seq_Divergente.Text = "...";
			// 
			// labelControl_Convergente
			// 
			this.labelControl_Convergente.Location = new System.Drawing.Point(712, 24);
			this.labelControl_Convergente.Name = "labelControl_Convergente";
			this.labelControl_Convergente.Size = new System.Drawing.Size(117, 13);
			this.labelControl_Convergente.TabIndex = 9;
			this.labelControl_Convergente.Text = "Operação Convergente:";
			// 
			// labelControl_Divergente
			// 
			this.labelControl_Divergente.Location = new System.Drawing.Point(712, 5);
			this.labelControl_Divergente.Name = "labelControl_Divergente";
			this.labelControl_Divergente.Size = new System.Drawing.Size(107, 13);
			this.labelControl_Divergente.TabIndex = 8;
			this.labelControl_Divergente.Text = "Operação Divergente:";
			// 
			// textEdit_Seq_Convergente
			// 
			this.textEdit_Seq_Convergente.Location = new System.Drawing.Point(835, 21);
			this.textEdit_Seq_Convergente.Name = "textEdit_Seq_Convergente";
			this.textEdit_Seq_Convergente.Properties.ReadOnly = true;
			this.textEdit_Seq_Convergente.Size = new System.Drawing.Size(297, 20);
			this.textEdit_Seq_Convergente.TabIndex = 7;
			// 
			// textEdit_Seq_Divergente
			// 
			this.textEdit_Seq_Divergente.Location = new System.Drawing.Point(835, 2);
			this.textEdit_Seq_Divergente.Name = "textEdit_Seq_Divergente";
			this.textEdit_Seq_Divergente.Properties.ReadOnly = true;
			this.textEdit_Seq_Divergente.Size = new System.Drawing.Size(297, 20);
			this.textEdit_Seq_Divergente.TabIndex = 6;
			// 
			// uscFicha_Circulante_Rotas_Ficha
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.panelControl_Side);
			this.Controls.Add(this.panelControl2);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "uscFicha_Circulante_Rotas_Ficha";
			this.Size = new System.Drawing.Size(1187, 387);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Side)).EndInit();
			this.panelControl_Side.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.radioGroup_Sequencia.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Qtde_Componentes_Pendentes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu_Ficha)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Rota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Rota)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_MP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_MP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.panelControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu_Outras_Funcoes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Convergente.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Seq_Divergente.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private DevExpress.XtraEditors.PanelControl panelControl_Side;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.RadioGroup radioGroup_Sequencia;
		private DevExpress.XtraGrid.GridControl gridControl_MP;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_MP;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraGrid.GridControl gridControl_Rota;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Rota;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.SplitterItem splitterItem1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_DOWN;
		private DevExpress.XtraEditors.SimpleButton simpleButton_UP;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Seq_Add;
		private DevExpress.XtraEditors.DropDownButton dropDownButton_Imprimir;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.SimpleButton simpleButton_MP_Definir;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraEditors.SimpleButton simpleButton_MP_Atribuir_Restantes;
		private DevExpress.XtraEditors.SimpleButton simpleButton_MP_Limpar;
		private DevExpress.XtraEditors.SimpleButton simpleButton_MP_Remover;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Refazer_Numeracao;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir_Operacao;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Add_Operacao;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Reiniciar_Ficha;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq_Convergente;
		private DevExpress.XtraEditors.TextEdit textEdit_Seq_Divergente;
		private DevExpress.XtraEditors.LabelControl labelControl_Convergente;
		private DevExpress.XtraEditors.LabelControl labelControl_Divergente;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Seq_Convergente;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Seq_Divergente;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraBars.PopupMenu popupMenu_Ficha;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Ficha_Manual;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Ficha_CodBar_Mod_01;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Ficha_CodBar_Mod_02;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Ficha_CodBar_Mod_03;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
		private DevExpress.XtraEditors.TextEdit textEdit_Qtde_Componentes_Pendentes;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.DropDownButton dropDownButton_Opcoes;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Coletor_Suspensao;
		private DevExpress.XtraBars.PopupMenu popupMenu_Outras_Funcoes;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
		private DevExpress.XtraBars.BarButtonItem barButtonItem_Coletor_Suspensao_Atividade;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
	}
}
