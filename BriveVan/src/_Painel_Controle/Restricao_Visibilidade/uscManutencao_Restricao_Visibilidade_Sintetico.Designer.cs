namespace BriveVan._Painel_Controle.Restricao_Visibilidade
{
	partial class uscManutencao_Restricao_Visibilidade_Sintetico
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
			this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Regra = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Valores = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Para_Quem = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Usuarios_Atingidos = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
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
			this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Descricao,
            this.gridColumn_Regra,
            this.gridColumn_Valores,
            this.gridColumn_Grupo,
            this.gridColumn_Para_Quem,
            this.gridColumn_Usuarios_Atingidos,
            this.gridColumn_Ativo,
            this.gridColumn_ID});
			this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
			this.gridView_Sintetico.Name = "gridView_Sintetico";
			// 
			// gridColumn_Descricao
			// 
			this.gridColumn_Descricao.Caption = "Descrição";
			this.gridColumn_Descricao.FieldName = "revi_descricao";
			this.gridColumn_Descricao.Name = "gridColumn_Descricao";
			this.gridColumn_Descricao.Visible = true;
			this.gridColumn_Descricao.VisibleIndex = 0;
			this.gridColumn_Descricao.Width = 200;
			// 
			// gridColumn_Regra
			// 
			this.gridColumn_Regra.Caption = "O que a regra faz";
			this.gridColumn_Regra.FieldName = "Regra";
			this.gridColumn_Regra.Name = "gridColumn_Regra";
			this.gridColumn_Regra.Visible = true;
			this.gridColumn_Regra.VisibleIndex = 1;
			this.gridColumn_Regra.Width = 230;
			// 
			// gridColumn_Valores
			// 
			this.gridColumn_Valores.Caption = "Itens";
			this.gridColumn_Valores.FieldName = "Valores";
			this.gridColumn_Valores.Name = "gridColumn_Valores";
			this.gridColumn_Valores.Visible = true;
			this.gridColumn_Valores.VisibleIndex = 2;
			this.gridColumn_Valores.Width = 260;
			// 
			// gridColumn_Grupo
			// 
			this.gridColumn_Grupo.Caption = "Grupo";
			this.gridColumn_Grupo.FieldName = "Grupo";
			this.gridColumn_Grupo.Name = "gridColumn_Grupo";
			this.gridColumn_Grupo.Visible = true;
			this.gridColumn_Grupo.VisibleIndex = 3;
			this.gridColumn_Grupo.Width = 180;
			// 
			// gridColumn_Para_Quem
			// 
			this.gridColumn_Para_Quem.Caption = "Vale para";
			this.gridColumn_Para_Quem.FieldName = "Para_Quem";
			this.gridColumn_Para_Quem.Name = "gridColumn_Para_Quem";
			this.gridColumn_Para_Quem.OptionsColumn.FixedWidth = true;
			this.gridColumn_Para_Quem.Visible = true;
			this.gridColumn_Para_Quem.VisibleIndex = 4;
			this.gridColumn_Para_Quem.Width = 160;
			// 
			// gridColumn_Usuarios_Atingidos
			// 
			this.gridColumn_Usuarios_Atingidos.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Usuarios_Atingidos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Usuarios_Atingidos.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Usuarios_Atingidos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Usuarios_Atingidos.Caption = "Usuários atingidos";
			this.gridColumn_Usuarios_Atingidos.FieldName = "Usuarios_Atingidos";
			this.gridColumn_Usuarios_Atingidos.Name = "gridColumn_Usuarios_Atingidos";
			this.gridColumn_Usuarios_Atingidos.OptionsColumn.FixedWidth = true;
			this.gridColumn_Usuarios_Atingidos.Visible = true;
			this.gridColumn_Usuarios_Atingidos.VisibleIndex = 5;
			this.gridColumn_Usuarios_Atingidos.Width = 80;
			// 
			// gridColumn_Ativo
			// 
			this.gridColumn_Ativo.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn_Ativo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Ativo.AppearanceHeader.Options.UseTextOptions = true;
			this.gridColumn_Ativo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn_Ativo.Caption = "Ativa";
			this.gridColumn_Ativo.FieldName = "revi_ativo";
			this.gridColumn_Ativo.Name = "gridColumn_Ativo";
			this.gridColumn_Ativo.OptionsColumn.FixedWidth = true;
			this.gridColumn_Ativo.Visible = true;
			this.gridColumn_Ativo.VisibleIndex = 6;
			this.gridColumn_Ativo.Width = 50;
			// 
			// gridColumn_ID
			// 
			this.gridColumn_ID.Caption = "ID";
			this.gridColumn_ID.FieldName = "revi_id";
			this.gridColumn_ID.Name = "gridColumn_ID";
			// 
			// uscManutencao_Restricao_Visibilidade_Sintetico
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Sintetico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Name = "uscManutencao_Restricao_Visibilidade_Sintetico";
			this.Size = new System.Drawing.Size(909, 488);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Regra;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valores;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Grupo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Para_Quem;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuarios_Atingidos;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ativo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
	}
}
