namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class frmCompensar_Movimento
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Valor_Total = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Compensacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Quantidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valor_Total = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Compensacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.textEdit_Quantidade);
            this.layoutControl_Main.Controls.Add(this.textEdit_Valor_Total);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Data);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(380, 200);
            this.layoutControl_Main.TabIndex = 0;
            this.layoutControl_Main.Text = "layoutControl_Main";
            // 
            // textEdit_Quantidade
            // 
            this.textEdit_Quantidade.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Quantidade.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Quantidade.Properties.ReadOnly = true;
            this.textEdit_Quantidade.StyleController = this.layoutControl_Main;
            this.textEdit_Quantidade.Location = new System.Drawing.Point(149, 33);
            this.textEdit_Quantidade.Name = "textEdit_Quantidade";
            this.textEdit_Quantidade.Size = new System.Drawing.Size(207, 20);
            this.textEdit_Quantidade.TabIndex = 0;
            this.textEdit_Quantidade.TabStop = false;
            // 
            // textEdit_Valor_Total
            // 
            this.textEdit_Valor_Total.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Valor_Total.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_Valor_Total.Properties.ReadOnly = true;
            this.textEdit_Valor_Total.StyleController = this.layoutControl_Main;
            this.textEdit_Valor_Total.Location = new System.Drawing.Point(149, 57);
            this.textEdit_Valor_Total.Name = "textEdit_Valor_Total";
            this.textEdit_Valor_Total.Size = new System.Drawing.Size(207, 20);
            this.textEdit_Valor_Total.TabIndex = 1;
            this.textEdit_Valor_Total.TabStop = false;
            // 
            // dateEdit_Data
            // 
            this.dateEdit_Data.EditValue = null;
            this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data.StyleController = this.layoutControl_Main;
            this.dateEdit_Data.Location = new System.Drawing.Point(149, 81);
            this.dateEdit_Data.Name = "dateEdit_Data";
            this.dateEdit_Data.Size = new System.Drawing.Size(207, 20);
            this.dateEdit_Data.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Compensacao});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(380, 200);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Compensacao
            // 
            this.layoutControlGroup_Compensacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Quantidade,
            this.layoutControlItem_Valor_Total,
            this.layoutControlItem_Data});
            this.layoutControlGroup_Compensacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Compensacao.Name = "layoutControlGroup_Compensacao";
            this.layoutControlGroup_Compensacao.Size = new System.Drawing.Size(360, 115);
            this.layoutControlGroup_Compensacao.Text = "Compensação";
            // 
            // layoutControlItem_Quantidade
            // 
            this.layoutControlItem_Quantidade.Control = this.textEdit_Quantidade;
            this.layoutControlItem_Quantidade.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Quantidade.Name = "layoutControlItem_Quantidade";
            this.layoutControlItem_Quantidade.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem_Quantidade.Text = "Movimentos:";
            this.layoutControlItem_Quantidade.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Valor_Total
            // 
            this.layoutControlItem_Valor_Total.Control = this.textEdit_Valor_Total;
            this.layoutControlItem_Valor_Total.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Valor_Total.Name = "layoutControlItem_Valor_Total";
            this.layoutControlItem_Valor_Total.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem_Valor_Total.Text = "Valor total:";
            this.layoutControlItem_Valor_Total.TextSize = new System.Drawing.Size(120, 13);
            // 
            // layoutControlItem_Data
            // 
            this.layoutControlItem_Data.Control = this.dateEdit_Data;
            this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Data.Name = "layoutControlItem_Data";
            this.layoutControlItem_Data.Size = new System.Drawing.Size(336, 24);
            this.layoutControlItem_Data.Text = "Data da compensação:";
            this.layoutControlItem_Data.TextSize = new System.Drawing.Size(120, 13);
            // 
            // frmCompensar_Movimento
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 200);
            this.Controls.Add(this.layoutControl_Main);
            this.Name = "frmCompensar_Movimento";
            this.Text = "Compensar Movimento";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Valor_Total.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Compensacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valor_Total)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Valor_Total;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Compensacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Quantidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valor_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
        private Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
