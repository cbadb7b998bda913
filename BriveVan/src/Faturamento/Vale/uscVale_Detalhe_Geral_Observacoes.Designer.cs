namespace BriveVan.Faturamento.Vale
{
   partial class uscVale_Detalhe_Geral_Observacoes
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
         this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
         this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlGroup_Bloco = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
         this.layoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
         this.SuspendLayout();
         // 
         // layoutControl1
         // 
         this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
         this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.layoutControl1.Location = new System.Drawing.Point(0, 0);
         this.layoutControl1.Name = "layoutControl1";
         this.layoutControl1.Root = this.Root;
         this.layoutControl1.Size = new System.Drawing.Size(1000, 150);
         this.layoutControl1.TabIndex = 0;
         this.layoutControl1.Text = "layoutControl1";
         // 
         // memoEdit_Observacoes
         // 
         this.memoEdit_Observacoes.Location = new System.Drawing.Point(7, 25);
         this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
         this.memoEdit_Observacoes.Size = new System.Drawing.Size(986, 118);
         this.memoEdit_Observacoes.StyleController = this.layoutControl1;
         this.memoEdit_Observacoes.TabIndex = 0;
         // 
         // Root
         // 
         this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.Root.GroupBordersVisible = false;
         this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Bloco});
         this.Root.Name = "Root";
         this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.Root.Size = new System.Drawing.Size(1000, 150);
         this.Root.TextVisible = false;
         // 
         // layoutControlGroup_Bloco
         // 
         this.layoutControlGroup_Bloco.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
         this.layoutControlGroup_Bloco.AppearanceGroup.Options.UseFont = true;
         this.layoutControlGroup_Bloco.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Observacoes});
         this.layoutControlGroup_Bloco.Location = new System.Drawing.Point(0, 0);
         this.layoutControlGroup_Bloco.Name = "layoutControlGroup_Bloco";
         this.layoutControlGroup_Bloco.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
         this.layoutControlGroup_Bloco.Size = new System.Drawing.Size(1000, 150);
         this.layoutControlGroup_Bloco.Text = "Observações";
         // 
         // layoutControlItem_Observacoes
         // 
         this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
         this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
         this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(990, 122);
         this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem_Observacoes.TextVisible = false;
         // 
         // uscVale_Detalhe_Geral_Observacoes
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.layoutControl1);
         this.Name = "uscVale_Detalhe_Geral_Observacoes";
         this.Size = new System.Drawing.Size(1000, 150);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
         this.layoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Bloco)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private DevExpress.XtraLayout.LayoutControl layoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup Root;
      private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Bloco;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
   }
}
