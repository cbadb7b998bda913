namespace BriveVan.Componentes.Filtros
{
	partial class CALTARIXFiltro_UsuarioGrupo_Grid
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_UsuarioGrupo_Grid));
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.gridControl_Usuario_Grupo = new DevExpress.XtraGrid.GridControl();
			this.gridView_Usuario_Grupo = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.simpleButton_Usuario_Remover = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton_Usuario_Adicionar = new DevExpress.XtraEditors.SimpleButton();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario_Grupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario_Grupo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.gridControl_Usuario_Grupo);
			this.layoutControl_Principal.Controls.Add(this.panelControl2);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(946, 282, 650, 400);
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(620, 593);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// gridControl_Usuario_Grupo
			// 
			this.gridControl_Usuario_Grupo.Location = new System.Drawing.Point(2, 2);
			this.gridControl_Usuario_Grupo.MainView = this.gridView_Usuario_Grupo;
			this.gridControl_Usuario_Grupo.Name = "gridControl_Usuario_Grupo";
			this.gridControl_Usuario_Grupo.Size = new System.Drawing.Size(504, 589);
			this.gridControl_Usuario_Grupo.TabIndex = 9;
			this.gridControl_Usuario_Grupo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView_Usuario_Grupo});
			// 
			// gridView_Usuario_Grupo
			// 
			this.gridView_Usuario_Grupo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.gridColumn3,
			this.gridColumn1,
			this.gridColumn2,
			this.gridColumn4});
			this.gridView_Usuario_Grupo.GridControl = this.gridControl_Usuario_Grupo;
			this.gridView_Usuario_Grupo.Name = "gridView_Usuario_Grupo";
			this.gridView_Usuario_Grupo.OptionsView.ShowColumnHeaders = false;
			this.gridView_Usuario_Grupo.OptionsView.ShowViewCaption = true;
			this.gridView_Usuario_Grupo.ViewCaption = "#Titulo";
			// 
			// gridColumn3
			// 
			this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.gridColumn3.Caption = "Icone";
			this.gridColumn3.FieldName = "Icone";
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.OptionsColumn.FixedWidth = true;
			this.gridColumn3.Visible = true;
			this.gridColumn3.VisibleIndex = 0;
			this.gridColumn3.Width = 40;
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = "Nome";
			this.gridColumn1.FieldName = "Nome";
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Visible = true;
			this.gridColumn1.VisibleIndex = 1;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = "ID";
			this.gridColumn2.FieldName = "ID";
			this.gridColumn2.Name = "gridColumn2";
			// 
			// gridColumn4
			// 
			this.gridColumn4.Caption = "Tipo";
			this.gridColumn4.FieldName = "Tipo";
			this.gridColumn4.Name = "gridColumn4";
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.simpleButton_Usuario_Remover);
			this.panelControl2.Controls.Add(this.simpleButton_Usuario_Adicionar);
			this.panelControl2.Location = new System.Drawing.Point(510, 2);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(108, 589);
			this.panelControl2.TabIndex = 8;
			// 
			// simpleButton_Usuario_Remover
			// 
			this.simpleButton_Usuario_Remover.Dock = System.Windows.Forms.DockStyle.Top;
			this.simpleButton_Usuario_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Usuario_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Usuario_Remover.ImageOptions.SvgImage")));
			this.simpleButton_Usuario_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_Usuario_Remover.Location = new System.Drawing.Point(2, 32);
			this.simpleButton_Usuario_Remover.Name = "simpleButton_Usuario_Remover";
			this.simpleButton_Usuario_Remover.Size = new System.Drawing.Size(104, 30);
			this.simpleButton_Usuario_Remover.TabIndex = 1;
			this.simpleButton_Usuario_Remover.Text = "Remover";
			// 
			// simpleButton_Usuario_Adicionar
			// 
			this.simpleButton_Usuario_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
			this.simpleButton_Usuario_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Usuario_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Usuario_Adicionar.ImageOptions.SvgImage")));
			this.simpleButton_Usuario_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			this.simpleButton_Usuario_Adicionar.Location = new System.Drawing.Point(2, 2);
			this.simpleButton_Usuario_Adicionar.Name = "simpleButton_Usuario_Adicionar";
			this.simpleButton_Usuario_Adicionar.Size = new System.Drawing.Size(104, 30);
			this.simpleButton_Usuario_Adicionar.TabIndex = 0;
			this.simpleButton_Usuario_Adicionar.Text = "Adicionar";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.Root.Size = new System.Drawing.Size(620, 593);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.panelControl2;
			this.layoutControlItem1.Location = new System.Drawing.Point(508, 0);
			this.layoutControlItem1.MaxSize = new System.Drawing.Size(112, 0);
			this.layoutControlItem1.MinSize = new System.Drawing.Size(112, 5);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(112, 593);
			this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.gridControl_Usuario_Grupo;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(508, 593);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// CALTARIXFiltro_UsuarioGrupo_Grid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "CALTARIXFiltro_UsuarioGrupo_Grid";
			this.Size = new System.Drawing.Size(620, 593);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuario_Grupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView_Usuario_Grupo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Usuario_Remover;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Usuario_Adicionar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraGrid.GridControl gridControl_Usuario_Grupo;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView_Usuario_Grupo;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	}
}
