namespace BriveVan._Especifico.CALTARIX_EVRANO.Updater
{
	partial class uscCALTARIX_Manutencao_Scripts_Principal
	{
		/// <summary> 
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código gerado pelo Designer de Componentes

		/// <summary> 
		/// Método necessário para suporte ao Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue1 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
			DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue2 = new DevExpress.XtraEditors.FormatConditionRuleValue();
			this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
			this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
			this.SuspendLayout();
			// 
			// gridColumn_Situacao
			// 
			this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Situacao.Caption = "Situação";
			this.gridColumn_Situacao.FieldName = "Publicado";
			this.gridColumn_Situacao.Name = "gridColumn_Situacao";
			this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
			this.gridColumn_Situacao.Visible = true;
			this.gridColumn_Situacao.VisibleIndex = 3;
			this.gridColumn_Situacao.Width = 120;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Publicador";
			this.gridColumn3.FieldName = "cuse_alia";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			this.gridColumn3.Width = 200;
			// 
			// panelControl_Opcoes_Grid
			// 
			this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
			this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
			this.panelControl_Opcoes_Grid.TabIndex = 5;
			// 
			// caltarixOpcoesGridView_Principal
			// 
			this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
			this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
			this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
			this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
			this.caltarixOpcoesGridView_Principal.TabIndex = 0;
			// 
			// gridControl_Sintetico
			// 
			this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
			this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
			this.gridControl_Sintetico.Name = "gridControl_Sintetico";
			this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
			this.gridControl_Sintetico.TabIndex = 6;
			this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
			// 
			// gridView_Sintetico
			// 
			this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
			this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn_Situacao,
            this.gridColumn5});
			gridFormatRule1.Column = this.gridColumn_Situacao;
			gridFormatRule1.Name = "Publicado_Sim";
			formatConditionRuleValue1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			formatConditionRuleValue1.Appearance.Options.UseFont = true;
			formatConditionRuleValue1.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
			formatConditionRuleValue1.Expression = "[Publicado] = \'PUBLICADO\'";
			formatConditionRuleValue1.PredefinedName = "Green Fill, Green Text";
			gridFormatRule1.Rule = formatConditionRuleValue1;
			gridFormatRule2.Column = this.gridColumn_Situacao;
			gridFormatRule2.Name = "Publicado_Nao";
			formatConditionRuleValue2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			formatConditionRuleValue2.Appearance.Options.UseFont = true;
			formatConditionRuleValue2.Condition = DevExpress.XtraEditors.FormatCondition.Expression;
			formatConditionRuleValue2.Expression = "[Publicado] = \'NÃO PUBLICADO\'";
			formatConditionRuleValue2.PredefinedName = "Red Fill, Red Text";
			gridFormatRule2.Rule = formatConditionRuleValue2;
			this.gridView_Sintetico.FormatRules.Add(gridFormatRule1);
			this.gridView_Sintetico.FormatRules.Add(gridFormatRule2);
			this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
			this.gridView_Sintetico.Name = "gridView_Sintetico";
			this.gridView_Sintetico.OptionsView.ShowFooter = true;
			// 
			// gridColumn1
			// 
			this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn1.Caption = "ID";
			this.gridColumn1.FieldName = "cupds_id";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			// 
			// gridColumn2
			// 
			this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn2.Caption = "Data";
			this.gridColumn2.FieldName = "cupds_data";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			this.gridColumn2.Width = 120;
			// 
			// gridColumn5
			// 
			this.gridColumn5.Caption = "Observações";
			this.gridColumn5.FieldName = "cupds_observacoes";
			this.gridColumn5.Name = "gridColumn5";
			this.gridColumn5.Visible = true;
			this.gridColumn5.VisibleIndex = 4;
			this.gridColumn5.Width = 369;
			// 
			// uscCALTARIX_Manutencao_Scripts_Principal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Sintetico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Name = "uscCALTARIX_Manutencao_Scripts_Principal";
			this.Size = new System.Drawing.Size(909, 488);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
	}
}
