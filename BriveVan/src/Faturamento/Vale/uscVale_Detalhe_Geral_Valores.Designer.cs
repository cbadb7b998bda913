namespace BriveVan.Faturamento.Vale
{
   partial class uscVale_Detalhe_Geral_Valores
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
         this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
         this.textEdit_Total = new DevExpress.XtraEditors.TextEdit();
         this.textEdit_Pendente = new DevExpress.XtraEditors.TextEdit();
         this.textEdit_Faturado = new DevExpress.XtraEditors.TextEdit();
         this.textEdit_Cancelado = new DevExpress.XtraEditors.TextEdit();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlGroup_Bloco = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem_Total = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Pendente = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Faturado = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem_Cancelado = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem_Bloco = new DevExpress.XtraLayout.EmptySpaceItem();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
         this.layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faturado.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelado.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturado)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelado)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl1
         // 
         this.layoutControl1.Controls.Add(this.textEdit_Total);
         this.layoutControl1.Controls.Add(this.textEdit_Pendente);
         this.layoutControl1.Controls.Add(this.textEdit_Faturado);
         this.layoutControl1.Controls.Add(this.textEdit_Cancelado);
         this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl1.Location = new System.Drawing.Point(0, 0);
         this.layoutControl1.Name = "layoutControl1";
         this.layoutControl1.Root = this.Root;
         this.layoutControl1.Size = new System.Drawing.Size(360, 140);
         this.layoutControl1.TabIndex = 0;
         this.layoutControl1.Text = "layoutControl1";
         // 
         // textEdit_Total
         // 
         this.textEdit_Total.Location = new System.Drawing.Point(85, 28);
         this.textEdit_Total.Name = "textEdit_Total";
         this.textEdit_Total.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Total.Properties.ReadOnly = true;
         this.textEdit_Total.Size = new System.Drawing.Size(268, 20);
         this.textEdit_Total.StyleController = this.layoutControl1;
         this.textEdit_Total.TabIndex = 0;
         this.textEdit_Total.TabStop = false;
         // 
         // textEdit_Pendente
         // 
         this.textEdit_Pendente.Location = new System.Drawing.Point(85, 52);
         this.textEdit_Pendente.Name = "textEdit_Pendente";
         this.textEdit_Pendente.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Pendente.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Pendente.Properties.ReadOnly = true;
         this.textEdit_Pendente.Size = new System.Drawing.Size(268, 20);
         this.textEdit_Pendente.StyleController = this.layoutControl1;
         this.textEdit_Pendente.TabIndex = 1;
         this.textEdit_Pendente.TabStop = false;
         // 
         // textEdit_Faturado
         // 
         this.textEdit_Faturado.Location = new System.Drawing.Point(85, 76);
         this.textEdit_Faturado.Name = "textEdit_Faturado";
         this.textEdit_Faturado.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Faturado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Faturado.Properties.ReadOnly = true;
         this.textEdit_Faturado.Size = new System.Drawing.Size(268, 20);
         this.textEdit_Faturado.StyleController = this.layoutControl1;
         this.textEdit_Faturado.TabIndex = 2;
         this.textEdit_Faturado.TabStop = false;
         // 
         // textEdit_Cancelado
         // 
         this.textEdit_Cancelado.Location = new System.Drawing.Point(85, 100);
         this.textEdit_Cancelado.Name = "textEdit_Cancelado";
         this.textEdit_Cancelado.Properties.Appearance.Options.UseTextOptions = true;
         this.textEdit_Cancelado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
         this.textEdit_Cancelado.Properties.ReadOnly = true;
         this.textEdit_Cancelado.Size = new System.Drawing.Size(268, 20);
         this.textEdit_Cancelado.StyleController = this.layoutControl1;
         this.textEdit_Cancelado.TabIndex = 3;
         this.textEdit_Cancelado.TabStop = false;
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Bloco});
         this.Root.Name = "Root";
         this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.Root.Size = new System.Drawing.Size(360, 140);
         this.Root.TextVisible = false;
         // 
         // layoutControlGroup_Bloco
         // 
         this.layoutControlGroup_Bloco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.layoutControlGroup_Bloco.AppearanceGroup.Options.UseFont = true;
         this.layoutControlGroup_Bloco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Total,
            this.layoutControlItem_Pendente,
            this.layoutControlItem_Faturado,
            this.layoutControlItem_Cancelado,
            this.emptySpaceItem_Bloco});
         this.layoutControlGroup_Bloco.Location = new System.Drawing.Point(0, 0);
         this.layoutControlGroup_Bloco.Name = "layoutControlGroup_Bloco";
         this.layoutControlGroup_Bloco.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
         this.layoutControlGroup_Bloco.Size = new System.Drawing.Size(360, 140);
         this.layoutControlGroup_Bloco.Text = "Valores";
         // 
         // layoutControlItem_Total
         // 
         this.layoutControlItem_Total.Control = this.textEdit_Total;
         this.layoutControlItem_Total.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Total.Name = "layoutControlItem_Total";
         this.layoutControlItem_Total.Size = new System.Drawing.Size(350, 24);
         this.layoutControlItem_Total.Text = "Total do Vale:";
         this.layoutControlItem_Total.TextSize = new System.Drawing.Size(66, 13);
         // 
         // layoutControlItem_Pendente
         // 
         this.layoutControlItem_Pendente.Control = this.textEdit_Pendente;
         this.layoutControlItem_Pendente.Location = new System.Drawing.Point(0, 24);
         this.layoutControlItem_Pendente.Name = "layoutControlItem_Pendente";
         this.layoutControlItem_Pendente.Size = new System.Drawing.Size(350, 24);
         this.layoutControlItem_Pendente.Text = "Pendente:";
         this.layoutControlItem_Pendente.TextSize = new System.Drawing.Size(66, 13);
         // 
         // layoutControlItem_Faturado
         // 
         this.layoutControlItem_Faturado.Control = this.textEdit_Faturado;
         this.layoutControlItem_Faturado.Location = new System.Drawing.Point(0, 48);
         this.layoutControlItem_Faturado.Name = "layoutControlItem_Faturado";
         this.layoutControlItem_Faturado.Size = new System.Drawing.Size(350, 24);
         this.layoutControlItem_Faturado.Text = "Faturado:";
         this.layoutControlItem_Faturado.TextSize = new System.Drawing.Size(66, 13);
         // 
         // layoutControlItem_Cancelado
         // 
         this.layoutControlItem_Cancelado.Control = this.textEdit_Cancelado;
         this.layoutControlItem_Cancelado.Location = new System.Drawing.Point(0, 72);
         this.layoutControlItem_Cancelado.Name = "layoutControlItem_Cancelado";
         this.layoutControlItem_Cancelado.Size = new System.Drawing.Size(350, 24);
         this.layoutControlItem_Cancelado.Text = "Cancelado:";
         this.layoutControlItem_Cancelado.TextSize = new System.Drawing.Size(66, 13);
         // 
         // emptySpaceItem_Bloco
         // 
         this.emptySpaceItem_Bloco.Location = new System.Drawing.Point(0, 96);
         this.emptySpaceItem_Bloco.Name = "emptySpaceItem_Bloco";
         this.emptySpaceItem_Bloco.Size = new System.Drawing.Size(350, 13);
         // 
         // uscVale_Detalhe_Geral_Valores
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.layoutControl1);
         this.Name = "uscVale_Detalhe_Geral_Valores";
         this.Size = new System.Drawing.Size(360, 140);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
         this.layoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Total.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pendente.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Faturado.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cancelado.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Total)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pendente)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Faturado)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cancelado)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Bloco)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraEditors.TextEdit textEdit_Total;
      private DevExpress.XtraEditors.TextEdit textEdit_Pendente;
      private DevExpress.XtraEditors.TextEdit textEdit_Faturado;
      private DevExpress.XtraEditors.TextEdit textEdit_Cancelado;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Bloco;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Total;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pendente;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Faturado;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cancelado;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Bloco;
   }
}
