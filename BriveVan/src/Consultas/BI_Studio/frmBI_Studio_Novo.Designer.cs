namespace BriveVan.Consultas.BI_Studio
{
    partial class frmBI_Studio_Novo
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.memoEdit_Memo = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl_Fonte = new DevExpress.XtraGrid.GridControl();
            this.gridView_Fonte = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_Memo);
            this.layoutControl1.Controls.Add(this.gridControl_Fonte);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(787, 568);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // memoEdit_Memo
            // 
            this.memoEdit_Memo.Location = new System.Drawing.Point(91, 36);
            this.memoEdit_Memo.Name = "memoEdit_Memo";
            this.memoEdit_Memo.Size = new System.Drawing.Size(684, 141);
            this.memoEdit_Memo.StyleController = this.layoutControl1;
            this.memoEdit_Memo.TabIndex = 6;
            // 
            // gridControl_Fonte
            // 
            this.gridControl_Fonte.Location = new System.Drawing.Point(12, 181);
            this.gridControl_Fonte.MainView = this.gridView_Fonte;
            this.gridControl_Fonte.Name = "gridControl_Fonte";
            this.gridControl_Fonte.Size = new System.Drawing.Size(763, 375);
            this.gridControl_Fonte.TabIndex = 5;
            this.gridControl_Fonte.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Fonte});
            // 
            // gridView_Fonte
            // 
            this.gridView_Fonte.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Fonte.GridControl = this.gridControl_Fonte;
            this.gridView_Fonte.Name = "gridView_Fonte";
            this.gridView_Fonte.OptionsView.ShowViewCaption = true;
            this.gridView_Fonte.ViewCaption = "Fonte de Dados";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Consulta";
            this.gridColumn1.FieldName = "sqlqr_nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "ID";
            this.gridColumn2.FieldName = "sqlqr_id";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(91, 12);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(684, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(787, 568);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Nome;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(767, 24);
            this.layoutControlItem1.Text = "Nome:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Fonte;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 169);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(767, 379);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit_Memo;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(767, 145);
            this.layoutControlItem3.Text = "Observações:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            // 
            // frmBI_Studio_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 568);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmBI_Studio_Novo";
            this.Text = "Dashboard";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Memo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BriveVan.Objetos.clsDashboard myDashboard;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Memo;
        private DevExpress.XtraGrid.GridControl gridControl_Fonte;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fonte;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
