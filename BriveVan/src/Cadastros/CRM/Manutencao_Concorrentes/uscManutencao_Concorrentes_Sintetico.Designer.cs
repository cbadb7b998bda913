namespace BriveVan.Cadastros.CRM.Manutencao_Concorrentes
{
	partial class uscManutencao_Concorrentes_Sintetico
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
			this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
			this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
			this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
			this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
			this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
			this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
			this.panelControl_Opcoes_Grid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
			this.SuspendLayout();
			// 
			// uscMenu_Navegacao_Filtro_Container_Principal
			// 
			this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(636, 92);
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(735, 96);
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(636, 92);
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
			this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
			this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
			this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(735, 96);
			this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
			// 
			// panelControl_Opcoes_Grid
			// 
			this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
			this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
			this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
			this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(735, 36);
			this.panelControl_Opcoes_Grid.TabIndex = 5;
			// 
			// evranoOpcoesGridView_Principal
			// 
			this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
			this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
			this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(415, 2);
			this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
			this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
			this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(318, 32);
			this.evranoOpcoesGridView_Principal.TabIndex = 0;
			this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
			// 
			// gridControl_Sintetico
			// 
			this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
			this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
			this.gridControl_Sintetico.Name = "gridControl_Sintetico";
			this.gridControl_Sintetico.Size = new System.Drawing.Size(735, 283);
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
			this.gridColumn3});
			this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
			this.gridView_Sintetico.Name = "gridView_Sintetico";
			this.gridView_Sintetico.OptionsView.ShowFooter = true;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "ID";
			this.gridColumn1.FieldName = "cconc_id";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.OptionsColumn.FixedWidth = true;
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 0;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "Código";
			this.gridColumn2.FieldName = "cconc_codigo";
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.OptionsColumn.FixedWidth = true;
			this.gridColumn2.Visible = true;
			this.gridColumn2.VisibleIndex = 1;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = "Nome";
			this.gridColumn3.FieldName = "cconc_nome";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 2;
			// 
			// uscManutencao_Concorrentes_Sintetico
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl_Sintetico);
			this.Controls.Add(this.panelControl_Opcoes_Grid);
			this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
			this.Name = "uscManutencao_Concorrentes_Sintetico";
			this.Size = new System.Drawing.Size(735, 415);
			((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
			this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
			this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
			this.panelControl_Opcoes_Grid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
			this.ResumeLayout(false);
		}

		private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
		private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
		private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
		private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
	}
}
