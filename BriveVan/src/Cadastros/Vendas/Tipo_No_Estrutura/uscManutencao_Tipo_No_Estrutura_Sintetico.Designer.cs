namespace BriveVan.Cadastros.Vendas.Tipo_No_Estrutura
{
	partial class uscManutencao_Tipo_No_Estrutura_Sintetico
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
			this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.GridCol_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridCol_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridCol_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridCol_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridCol_Em_Uso = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridCol_Data_Criacao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.GridCol_Codigo_Interno = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
			this.SuspendLayout();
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
            this.GridCol_Codigo,
            this.GridCol_Nome,
            this.GridCol_Ordem,
            this.GridCol_Situacao,
            this.GridCol_Em_Uso,
            this.GridCol_Data_Criacao,
            this.GridCol_Codigo_Interno});
			this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
			this.gridView_Sintetico.Name = "gridView_Sintetico";
			// 
			// GridCol_Codigo
			// 
			this.GridCol_Codigo.Caption = "Código";
			this.GridCol_Codigo.FieldName = "Codigo";
			this.GridCol_Codigo.Name = "GridCol_Codigo";
			this.GridCol_Codigo.OptionsColumn.FixedWidth = true;
			this.GridCol_Codigo.Visible = true;
			this.GridCol_Codigo.VisibleIndex = 0;
			this.GridCol_Codigo.Width = 130;
			// 
			// GridCol_Nome
			// 
			this.GridCol_Nome.Caption = "Nome";
			this.GridCol_Nome.FieldName = "Nome";
			this.GridCol_Nome.Name = "GridCol_Nome";
			this.GridCol_Nome.Visible = true;
			this.GridCol_Nome.VisibleIndex = 1;
			this.GridCol_Nome.Width = 260;
			// 
			// GridCol_Ordem
			// 
			this.GridCol_Ordem.AppearanceCell.Options.UseTextOptions = true;
			this.GridCol_Ordem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Ordem.AppearanceHeader.Options.UseTextOptions = true;
			this.GridCol_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Ordem.Caption = "Ordem";
			this.GridCol_Ordem.FieldName = "Ordem";
			this.GridCol_Ordem.Name = "GridCol_Ordem";
			this.GridCol_Ordem.OptionsColumn.FixedWidth = true;
			this.GridCol_Ordem.Visible = true;
			this.GridCol_Ordem.VisibleIndex = 2;
			this.GridCol_Ordem.Width = 70;
			// 
			// GridCol_Situacao
			// 
			this.GridCol_Situacao.AppearanceCell.Options.UseTextOptions = true;
			this.GridCol_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Situacao.AppearanceHeader.Options.UseTextOptions = true;
			this.GridCol_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Situacao.Caption = "Situação";
			this.GridCol_Situacao.FieldName = "Situacao";
			this.GridCol_Situacao.Name = "GridCol_Situacao";
			this.GridCol_Situacao.OptionsColumn.FixedWidth = true;
			this.GridCol_Situacao.Visible = true;
			this.GridCol_Situacao.VisibleIndex = 3;
			this.GridCol_Situacao.Width = 80;
			// 
			// GridCol_Em_Uso
			// 
			this.GridCol_Em_Uso.AppearanceCell.Options.UseTextOptions = true;
			this.GridCol_Em_Uso.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Em_Uso.AppearanceHeader.Options.UseTextOptions = true;
			this.GridCol_Em_Uso.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Em_Uso.Caption = "Nós";
			this.GridCol_Em_Uso.FieldName = "Em_Uso";
			this.GridCol_Em_Uso.Name = "GridCol_Em_Uso";
			this.GridCol_Em_Uso.OptionsColumn.FixedWidth = true;
			this.GridCol_Em_Uso.Visible = true;
			this.GridCol_Em_Uso.VisibleIndex = 4;
			this.GridCol_Em_Uso.Width = 70;
			// 
			// GridCol_Data_Criacao
			// 
			this.GridCol_Data_Criacao.AppearanceCell.Options.UseTextOptions = true;
			this.GridCol_Data_Criacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Data_Criacao.AppearanceHeader.Options.UseTextOptions = true;
			this.GridCol_Data_Criacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.GridCol_Data_Criacao.Caption = "Criado em";
			this.GridCol_Data_Criacao.DisplayFormat.FormatString = "dd/MM/yyyy";
			this.GridCol_Data_Criacao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.GridCol_Data_Criacao.FieldName = "Data_Criacao";
			this.GridCol_Data_Criacao.Name = "GridCol_Data_Criacao";
			this.GridCol_Data_Criacao.OptionsColumn.FixedWidth = true;
			this.GridCol_Data_Criacao.Visible = true;
			this.GridCol_Data_Criacao.VisibleIndex = 5;
			this.GridCol_Data_Criacao.Width = 90;
			// 
			// GridCol_Codigo_Interno
			// 
			this.GridCol_Codigo_Interno.Caption = "ID";
			this.GridCol_Codigo_Interno.FieldName = "Codigo_Interno";
			this.GridCol_Codigo_Interno.Name = "GridCol_Codigo_Interno";
			// 
			// uscManutencao_Tipo_No_Estrutura_Sintetico
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Sintetico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Name = "uscManutencao_Tipo_No_Estrutura_Sintetico";
			this.Size = new System.Drawing.Size(909, 488);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		private DevExpress.XtraGrid.Columns.GridColumn GridCol_Codigo;
		private DevExpress.XtraGrid.Columns.GridColumn GridCol_Nome;
		private DevExpress.XtraGrid.Columns.GridColumn GridCol_Ordem;
		private DevExpress.XtraGrid.Columns.GridColumn GridCol_Situacao;
		private DevExpress.XtraGrid.Columns.GridColumn GridCol_Em_Uso;
		private DevExpress.XtraGrid.Columns.GridColumn GridCol_Data_Criacao;
		private DevExpress.XtraGrid.Columns.GridColumn GridCol_Codigo_Interno;
	}
}
