namespace BriveVan.Estoque
{
	partial class uscManutencao_Lotes_Entrada_Saida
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
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
			this.uscFiltro_Produto_Persistencia_Simples_Produto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton_Editar = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
			this.gridControl_Lotes = new DevExpress.XtraGrid.GridControl();
			this.gridView_Lotes = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.printDialog = new System.Windows.Forms.PrintDialog();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).BeginInit();
			this.SuspendLayout();
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada);
			this.panelControl1.Controls.Add(this.labelControl5);
			this.panelControl1.Controls.Add(this.simpleButton_Atualizar);
			this.panelControl1.Controls.Add(this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida);
			this.panelControl1.Controls.Add(this.uscFiltro_Produto_Persistencia_Simples_Produto);
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Controls.Add(this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado);
			this.panelControl1.Controls.Add(this.labelControl2);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.Location = new System.Drawing.Point(0, 0);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(998, 96);
			this.panelControl1.TabIndex = 0;
			// 
			// uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada
			// 
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Permitir_Opcao_Todos = true;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Tipo_Movimento = null;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.Location = new System.Drawing.Point(578, 69);
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.Margin = new System.Windows.Forms.Padding(2);
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.Name = "uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada";
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.Size = new System.Drawing.Size(300, 20);
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.TabIndex = 1;
			// 
			// labelControl5
			// 
			this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl5.Location = new System.Drawing.Point(579, 51);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(218, 13);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "Tipo de Movimento para Registro de Entrada:";
			// 
			// simpleButton_Atualizar
			// 
			this.simpleButton_Atualizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton_Atualizar.Location = new System.Drawing.Point(884, 6);
			this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
			this.simpleButton_Atualizar.Size = new System.Drawing.Size(108, 41);
			this.simpleButton_Atualizar.TabIndex = 10;
			this.simpleButton_Atualizar.Text = "Atualizar Grid";
			// 
			// uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida
			// 
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Permitir_Opcao_Todos = true;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Tipo_Movimento = null;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.Location = new System.Drawing.Point(274, 69);
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.Margin = new System.Windows.Forms.Padding(2);
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.Name = "uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida";
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.Size = new System.Drawing.Size(300, 20);
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.TabIndex = 1;
			// 
			// uscFiltro_Produto_Persistencia_Simples_Produto
			// 
			this.uscFiltro_Produto_Persistencia_Simples_Produto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Complemento_WHERE = "";
			this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Permitir_Inativos = false;
			this.uscFiltro_Produto_Persistencia_Simples_Produto.Location = new System.Drawing.Point(8, 25);
			this.uscFiltro_Produto_Persistencia_Simples_Produto.Name = "uscFiltro_Produto_Persistencia_Simples_Produto";
			this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto = null;
			this.uscFiltro_Produto_Persistencia_Simples_Produto.Size = new System.Drawing.Size(870, 20);
			this.uscFiltro_Produto_Persistencia_Simples_Produto.TabIndex = 6;
			// 
			// labelControl4
			// 
			this.labelControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl4.Location = new System.Drawing.Point(274, 51);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(206, 13);
			this.labelControl4.TabIndex = 0;
			this.labelControl4.Text = "Tipo de Movimento para Registro de Saída:";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(8, 51);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(79, 13);
			this.labelControl1.TabIndex = 7;
			this.labelControl1.Text = "Almoxarifado:";
			// 
			// uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado
			// 
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado = null;
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Location = new System.Drawing.Point(8, 69);
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Margin = new System.Windows.Forms.Padding(2);
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Name = "uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado";
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Size = new System.Drawing.Size(262, 20);
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.TabIndex = 9;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(8, 7);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(48, 13);
			this.labelControl2.TabIndex = 8;
			this.labelControl2.Text = "Produto:";
			// 
			// panelControl3
			// 
			this.panelControl3.Controls.Add(this.simpleButton_Editar);
			this.panelControl3.Controls.Add(this.simpleButton_Remover);
			this.panelControl3.Controls.Add(this.simpleButton_Adicionar);
			this.panelControl3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelControl3.Location = new System.Drawing.Point(907, 96);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(91, 341);
			this.panelControl3.TabIndex = 19;
			// 
			// simpleButton_Editar
			// 
			this.simpleButton_Editar.Dock = System.Windows.Forms.DockStyle.Top;
			this.simpleButton_Editar.Location = new System.Drawing.Point(2, 86);
			this.simpleButton_Editar.Name = "simpleButton_Editar";
			this.simpleButton_Editar.Size = new System.Drawing.Size(87, 42);
			this.simpleButton_Editar.TabIndex = 1;
			this.simpleButton_Editar.Text = "Alterar";
			// 
			// simpleButton_Remover
			// 
			this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
			this.simpleButton_Remover.Location = new System.Drawing.Point(2, 44);
			this.simpleButton_Remover.Name = "simpleButton_Remover";
			this.simpleButton_Remover.Size = new System.Drawing.Size(87, 42);
			this.simpleButton_Remover.TabIndex = 0;
			this.simpleButton_Remover.Text = "Remover";
			// 
			// simpleButton_Adicionar
			// 
			this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
			this.simpleButton_Adicionar.Location = new System.Drawing.Point(2, 2);
			this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
			this.simpleButton_Adicionar.Size = new System.Drawing.Size(87, 42);
			this.simpleButton_Adicionar.TabIndex = 0;
			this.simpleButton_Adicionar.Text = "Adicionar";
			// 
			// gridControl_Lotes
			// 
			this.gridControl_Lotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Lotes.Location = new System.Drawing.Point(0, 96);
			this.gridControl_Lotes.MainView = this.gridView_Lotes;
			this.gridControl_Lotes.Name = "gridControl_Lotes";
			this.gridControl_Lotes.Size = new System.Drawing.Size(907, 341);
			this.gridControl_Lotes.TabIndex = 17;
			this.gridControl_Lotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Lotes});
			// 
			// gridView_Lotes
			// 
			this.gridView_Lotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn9,
			this.gridColumn8,
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn3,
			this.gridColumn4,
			this.gridColumn5,
			this.gridColumn6,
			this.gridColumn7,
			this.gridColumn10});
			this.gridView_Lotes.GridControl = this.gridControl_Lotes;
			this.gridView_Lotes.Name = "gridView_Lotes";
			// 
			// gridColumn9
			// 
			this.gridColumn9.Caption = "Código";
			this.gridColumn9.FieldName = "prod_bar__code";
			this.gridColumn9.Name = "gridColumn9";
			this.gridColumn9.OptionsColumn.FixedWidth = true;
			this.gridColumn9.Visible = true;
			this.gridColumn9.VisibleIndex = 0;
			this.gridColumn9.Width = 80;
			// 
			// gridColumn8
			// 
			this.gridColumn8.Caption = "Produto";
			this.gridColumn8.FieldName = "prod_desc";
			this.gridColumn8.Name = "gridColumn8";
			this.gridColumn8.Visible = true;
			this.gridColumn8.VisibleIndex = 1;
			this.gridColumn8.Width = 150;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Lote";
			this.gridColumn1.FieldName = "loax_numero";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 2;
			this.gridColumn1.Width = 104;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn2.Caption = "Comprimento";
			this.gridColumn2.DisplayFormat.FormatString = "{0:N3}";
			this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn2.FieldName = "lote_comprimento";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 3;
			this.gridColumn2.Width = 80;
			// 
			// gridColumn3
			// 
			this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn3.Caption = "Largura";
			this.gridColumn3.DisplayFormat.FormatString = "{0:N3}";
			this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn3.FieldName = "lote_largura";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 4;
			this.gridColumn3.Width = 80;
			// 
			// gridColumn4
			// 
			this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.gridColumn4.Caption = "Saldo";
			this.gridColumn4.DisplayFormat.FormatString = "{0:N2}";
			this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.gridColumn4.FieldName = "loax_saldo";
			this.gridColumn4.Name = "gridColumn4";
			this.gridColumn4.OptionsColumn.FixedWidth = true;
			this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
			new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "loax_saldo", "{0:N2}")});
			this.gridColumn4.Visible = true;
			this.gridColumn4.VisibleIndex = 5;
			this.gridColumn4.Width = 78;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Localização";
			this.gridColumn5.FieldName = "lote_localizacao";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 7;
			this.gridColumn5.Width = 147;
			// 
			// gridColumn6
			// 
			this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn6.Caption = "Reservado Até";
			this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumn6.FieldName = "lote_reserva_data_limite";
			this.gridColumn6.Name = "gridColumn6";
			this.gridColumn6.OptionsColumn.FixedWidth = true;
			this.gridColumn6.Visible = true;
			this.gridColumn6.VisibleIndex = 6;
			this.gridColumn6.Width = 85;
			// 
			// gridColumn7
			// 
			this.gridColumn7.Caption = "Usuário";
			this.gridColumn7.FieldName = "cuse_alia";
			this.gridColumn7.Name = "gridColumn7";
			this.gridColumn7.OptionsColumn.FixedWidth = true;
			this.gridColumn7.Visible = true;
			this.gridColumn7.VisibleIndex = 8;
			this.gridColumn7.Width = 85;
			// 
			// gridColumn10
			// 
			this.gridColumn10.Caption = "prod_pkey";
			this.gridColumn10.FieldName = "prod_pkey";
			this.gridColumn10.Name = "gridColumn10";
			// 
			// printDialog
			// 
			this.printDialog.UseEXDialog = true;
			// 
			// uscManutencao_Lotes_Entrada_Saida
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Lotes);
			this.Controls.Add(this.panelControl3);
			this.Controls.Add(this.panelControl1);
			this.Name = "uscManutencao_Lotes_Entrada_Saida";
			this.Size = new System.Drawing.Size(998, 437);
			this.Load += new System.EventHandler(this.uscManutencao_Lotes_Entrada_Saida_Load);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl1;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
		private DevExpress.XtraGrid.GridControl gridControl_Lotes;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lotes;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single uscFiltro_Produto_Persistencia_Simples_Produto;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Editar;
		private System.Windows.Forms.PrintDialog printDialog;
	}
}
