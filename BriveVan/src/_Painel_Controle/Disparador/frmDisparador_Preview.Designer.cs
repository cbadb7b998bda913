namespace BriveVan._Painel_Controle.Disparador
{
    partial class frmDisparador_Preview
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_CCO = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_CC = new DevExpress.XtraEditors.TextEdit();
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.textEdit_Assunto = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Email = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl_Qry = new DevExpress.XtraGrid.GridControl();
            this.gridView_Qry = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_TO = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CCO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Email)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Qry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Qry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_TO);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Qry);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CCO);
            this.layoutControl_Principal.Controls.Add(this.textEdit_CC);
            this.layoutControl_Principal.Controls.Add(this.webBrowser);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Assunto);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(564, 157, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1093, 600);
            this.layoutControl_Principal.TabIndex = 2;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_CCO
            // 
            this.textEdit_CCO.Location = new System.Drawing.Point(578, 74);
            this.textEdit_CCO.Name = "textEdit_CCO";
            this.textEdit_CCO.Properties.ReadOnly = true;
            this.textEdit_CCO.Size = new System.Drawing.Size(513, 20);
            this.textEdit_CCO.StyleController = this.layoutControl_Principal;
            this.textEdit_CCO.TabIndex = 11;
            // 
            // textEdit_CC
            // 
            this.textEdit_CC.Location = new System.Drawing.Point(578, 50);
            this.textEdit_CC.Name = "textEdit_CC";
            this.textEdit_CC.Properties.ReadOnly = true;
            this.textEdit_CC.Size = new System.Drawing.Size(513, 20);
            this.textEdit_CC.StyleController = this.layoutControl_Principal;
            this.textEdit_CC.TabIndex = 10;
            // 
            // webBrowser
            // 
            this.webBrowser.Location = new System.Drawing.Point(523, 98);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(568, 500);
            this.webBrowser.TabIndex = 8;
            // 
            // textEdit_Assunto
            // 
            this.textEdit_Assunto.Location = new System.Drawing.Point(578, 2);
            this.textEdit_Assunto.Name = "textEdit_Assunto";
            this.textEdit_Assunto.Properties.ReadOnly = true;
            this.textEdit_Assunto.Size = new System.Drawing.Size(513, 20);
            this.textEdit_Assunto.StyleController = this.layoutControl_Principal;
            this.textEdit_Assunto.TabIndex = 6;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Email});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1093, 600);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Email
            // 
            this.layoutControlGroup_Email.GroupBordersVisible = false;
            this.layoutControlGroup_Email.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.splitterItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem1});
            this.layoutControlGroup_Email.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Email.Name = "layoutControlGroup_Email";
            this.layoutControlGroup_Email.Size = new System.Drawing.Size(1093, 600);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Assunto;
            this.layoutControlItem3.Location = new System.Drawing.Point(521, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(572, 24);
            this.layoutControlItem3.Text = "Assunto:";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(43, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(511, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 600);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.webBrowser;
            this.layoutControlItem2.Location = new System.Drawing.Point(521, 96);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(572, 504);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_CC;
            this.layoutControlItem4.Location = new System.Drawing.Point(521, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(572, 24);
            this.layoutControlItem4.Text = "CC:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(43, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.textEdit_CCO;
            this.layoutControlItem5.Location = new System.Drawing.Point(521, 72);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(572, 24);
            this.layoutControlItem5.Text = "CCO:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(43, 13);
            // 
            // gridControl_Qry
            // 
            this.gridControl_Qry.Location = new System.Drawing.Point(2, 2);
            this.gridControl_Qry.MainView = this.gridView_Qry;
            this.gridControl_Qry.Name = "gridControl_Qry";
            this.gridControl_Qry.Size = new System.Drawing.Size(507, 596);
            this.gridControl_Qry.TabIndex = 13;
            this.gridControl_Qry.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Qry});
            // 
            // gridView_Qry
            // 
            this.gridView_Qry.GridControl = this.gridControl_Qry;
            this.gridView_Qry.Name = "gridView_Qry";
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gridControl_Qry;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(511, 600);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // textEdit_TO
            // 
            this.textEdit_TO.Location = new System.Drawing.Point(578, 26);
            this.textEdit_TO.Name = "textEdit_TO";
            this.textEdit_TO.Properties.ReadOnly = true;
            this.textEdit_TO.Size = new System.Drawing.Size(513, 20);
            this.textEdit_TO.StyleController = this.layoutControl_Principal;
            this.textEdit_TO.TabIndex = 14;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_TO;
            this.layoutControlItem1.Location = new System.Drawing.Point(521, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(572, 24);
            this.layoutControlItem1.Text = "Para:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(43, 13);
            // 
            // frmDisparador_Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1093, 600);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmDisparador_Preview";
            this.Text = "Disparador - Preview";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CCO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Email)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Qry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Qry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Qry;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Qry;
        private DevExpress.XtraEditors.TextEdit textEdit_CCO;
        private DevExpress.XtraEditors.TextEdit textEdit_CC;
        private System.Windows.Forms.WebBrowser webBrowser;
        private DevExpress.XtraEditors.TextEdit textEdit_Assunto;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Email;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_TO;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
