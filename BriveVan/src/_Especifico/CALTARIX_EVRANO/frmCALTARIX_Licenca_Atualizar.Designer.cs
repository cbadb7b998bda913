namespace BriveVan._Especifico.CALTARIX_EVRANO
{
	partial class frmCALTARIX_Licenca_Atualizar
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.layoutControl_Licenca = new DevExpress.XtraLayout.LayoutControl();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.dateEdit_Licenca = new DevExpress.XtraEditors.DateEdit();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Licenca)).BeginInit();
			this.layoutControl_Licenca.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Licenca.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Licenca.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Licenca
			// 
			this.layoutControl_Licenca.Controls.Add(this.dateEdit_Licenca);
			this.layoutControl_Licenca.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Licenca.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Licenca.Name = "layoutControl_Licenca";
			this.layoutControl_Licenca.Root = this.Root;
			this.layoutControl_Licenca.Size = new System.Drawing.Size(236, 83);
			this.layoutControl_Licenca.TabIndex = 0;
			this.layoutControl_Licenca.Text = "layoutControl1";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.emptySpaceItem1});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(236, 83);
			this.Root.TextVisible = false;
			// 
			// dateEdit_Licenca
			// 
			this.dateEdit_Licenca.EditValue = new System.DateTime(2019, 7, 17, 8, 49, 37, 0);
			this.dateEdit_Licenca.Location = new System.Drawing.Point(12, 28);
			this.dateEdit_Licenca.Name = "dateEdit_Licenca";
			this.dateEdit_Licenca.Properties.Appearance.Options.UseTextOptions = true;
			this.dateEdit_Licenca.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.dateEdit_Licenca.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit_Licenca.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit_Licenca.Size = new System.Drawing.Size(212, 20);
			this.dateEdit_Licenca.StyleController = this.layoutControl_Licenca;
			this.dateEdit_Licenca.TabIndex = 4;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.layoutControlItem1.Control = this.dateEdit_Licenca;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(216, 40);
			this.layoutControlItem1.Text = "Validade";
			this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
			this.layoutControlItem1.TextSize = new System.Drawing.Size(40, 13);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 40);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(216, 23);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// frmCALTARIX_Licenca_Atualizar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(236, 83);
			this.Controls.Add(this.layoutControl_Licenca);
			this.Name = "frmCALTARIX_Licenca_Atualizar";
			this.Text = "Licença";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Licenca)).EndInit();
			this.layoutControl_Licenca.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Licenca.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit_Licenca.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraLayout.LayoutControl layoutControl_Licenca;
		private DevExpress.XtraEditors.DateEdit dateEdit_Licenca;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
	}
}
