namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
   partial class uscNota_Fiscal_Propria_Outros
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
         this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
         this.panelControl_Origem = new DevExpress.XtraEditors.PanelControl();
         this.panelControl_Diversos = new DevExpress.XtraEditors.PanelControl();
         this.panelControl_Romaneios = new DevExpress.XtraEditors.PanelControl();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Diversos = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem_Diversos = new DevExpress.XtraLayout.EmptySpaceItem();
         this.layoutControlItem_Romaneios = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem_Demais = new DevExpress.XtraLayout.EmptySpaceItem();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
         this.layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Origem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Diversos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Romaneios)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diversos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Diversos)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneios)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Demais)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl1
         // 
         this.layoutControl1.Controls.Add(this.panelControl_Origem);
         this.layoutControl1.Controls.Add(this.panelControl_Diversos);
         this.layoutControl1.Controls.Add(this.panelControl_Romaneios);
         this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl1.Location = new System.Drawing.Point(0, 0);
         this.layoutControl1.Name = "layoutControl1";
         this.layoutControl1.Root = this.Root;
         this.layoutControl1.Size = new System.Drawing.Size(1000, 460);
         this.layoutControl1.TabIndex = 0;
         this.layoutControl1.Text = "layoutControl1";
         // 
         // panelControl_Origem
         // 
         this.panelControl_Origem.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl_Origem.Location = new System.Drawing.Point(0, 0);
         this.panelControl_Origem.Name = "panelControl_Origem";
         this.panelControl_Origem.Size = new System.Drawing.Size(300, 200);
         this.panelControl_Origem.TabIndex = 4;
         // 
         // panelControl_Diversos
         // 
         this.panelControl_Diversos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl_Diversos.Location = new System.Drawing.Point(300, 0);
         this.panelControl_Diversos.Name = "panelControl_Diversos";
         this.panelControl_Diversos.Size = new System.Drawing.Size(700, 98);
         this.panelControl_Diversos.TabIndex = 5;
         // 
         // panelControl_Romaneios
         // 
         this.panelControl_Romaneios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this.panelControl_Romaneios.Location = new System.Drawing.Point(0, 200);
         this.panelControl_Romaneios.Name = "panelControl_Romaneios";
         this.panelControl_Romaneios.Size = new System.Drawing.Size(500, 260);
         this.panelControl_Romaneios.TabIndex = 6;
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.layoutControlItem_Diversos,
            this.emptySpaceItem_Diversos,
            this.layoutControlItem_Romaneios,
            this.emptySpaceItem_Demais});
         this.Root.Name = "Root";
         this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.Root.Size = new System.Drawing.Size(1000, 460);
         this.Root.TextVisible = false;
         // 
         // layoutControlItem_Origem
         // 
         this.layoutControlItem_Origem.Control = this.panelControl_Origem;
         this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Origem.MaxSize = new System.Drawing.Size(300, 200);
         this.layoutControlItem_Origem.MinSize = new System.Drawing.Size(300, 200);
         this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
         this.layoutControlItem_Origem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.layoutControlItem_Origem.Size = new System.Drawing.Size(300, 200);
         this.layoutControlItem_Origem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem_Origem.TextVisible = false;
         // 
         // layoutControlItem_Diversos
         // 
         this.layoutControlItem_Diversos.Control = this.panelControl_Diversos;
         this.layoutControlItem_Diversos.Location = new System.Drawing.Point(300, 0);
         this.layoutControlItem_Diversos.MaxSize = new System.Drawing.Size(0, 98);
         this.layoutControlItem_Diversos.MinSize = new System.Drawing.Size(100, 98);
         this.layoutControlItem_Diversos.Name = "layoutControlItem_Diversos";
         this.layoutControlItem_Diversos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.layoutControlItem_Diversos.Size = new System.Drawing.Size(700, 98);
         this.layoutControlItem_Diversos.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Diversos.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem_Diversos.TextVisible = false;
         // 
         // emptySpaceItem_Diversos
         // 
         this.emptySpaceItem_Diversos.Location = new System.Drawing.Point(300, 98);
         this.emptySpaceItem_Diversos.Name = "emptySpaceItem_Diversos";
         this.emptySpaceItem_Diversos.Size = new System.Drawing.Size(700, 102);
         // 
         // layoutControlItem_Romaneios
         // 
         this.layoutControlItem_Romaneios.Control = this.panelControl_Romaneios;
         this.layoutControlItem_Romaneios.Location = new System.Drawing.Point(0, 200);
         this.layoutControlItem_Romaneios.MaxSize = new System.Drawing.Size(500, 0);
         this.layoutControlItem_Romaneios.MinSize = new System.Drawing.Size(500, 1);
         this.layoutControlItem_Romaneios.Name = "layoutControlItem_Romaneios";
         this.layoutControlItem_Romaneios.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.layoutControlItem_Romaneios.Size = new System.Drawing.Size(500, 260);
         this.layoutControlItem_Romaneios.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this.layoutControlItem_Romaneios.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem_Romaneios.TextVisible = false;
         // 
         // emptySpaceItem_Demais
         // 
         this.emptySpaceItem_Demais.Location = new System.Drawing.Point(500, 200);
         this.emptySpaceItem_Demais.Name = "emptySpaceItem_Demais";
         this.emptySpaceItem_Demais.Size = new System.Drawing.Size(500, 260);
         // 
         // uscNota_Fiscal_Propria_Outros
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.layoutControl1);
         this.Name = "uscNota_Fiscal_Propria_Outros";
         this.Size = new System.Drawing.Size(1000, 460);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
         this.layoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Origem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Diversos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.panelControl_Romaneios)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Diversos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Diversos)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneios)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Demais)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraEditors.PanelControl panelControl_Origem;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
      private DevExpress.XtraEditors.PanelControl panelControl_Diversos;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Diversos;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Diversos;
      private DevExpress.XtraEditors.PanelControl panelControl_Romaneios;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Romaneios;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Demais;
   }
}
