namespace BriveVan._Painel_Controle
{
    partial class frmDatabase_Change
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDatabase_Change));
            this.labelControl_Toast = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Database = new DevExpress.XtraGrid.GridControl();
            this.gridView_Database = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.checkEdit_Keep_User = new DevExpress.XtraEditors.CheckEdit();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Database)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Database)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Keep_User.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Toast
            // 
            this.labelControl_Toast.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Toast.Appearance.Options.UseBackColor = true;
            this.labelControl_Toast.Appearance.Options.UseTextOptions = true;
            this.labelControl_Toast.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Toast.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Toast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Toast.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Toast.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Toast.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Toast.ImageOptions.SvgImage")));
            this.labelControl_Toast.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Toast.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Toast.Name = "labelControl_Toast";
            this.labelControl_Toast.Size = new System.Drawing.Size(610, 54);
            this.labelControl_Toast.TabIndex = 24;
            this.labelControl_Toast.Text = "\r\nA lista abaixo apresenta os demais bancos de dados disponíveis no pool da aplicação ValnoTra 6.0. Clique duas vezes sobre um item para alterar a conexão atual para o banco de dados selecionado.\r\n ";
            // 
            // gridControl_Database
            // 
            this.gridControl_Database.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Database.Location = new System.Drawing.Point(0, 54);
            this.gridControl_Database.MainView = this.gridView_Database;
            this.gridControl_Database.Name = "gridControl_Database";
            this.gridControl_Database.Size = new System.Drawing.Size(610, 230);
            this.gridControl_Database.TabIndex = 25;
            this.gridControl_Database.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Database});
            // 
            // gridView_Database
            // 
            this.gridView_Database.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Database.GridControl = this.gridControl_Database;
            this.gridView_Database.Name = "gridView_Database";
            // 
            // checkEdit_Keep_User
            // 
            this.checkEdit_Keep_User.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkEdit_Keep_User.EditValue = true;
            this.checkEdit_Keep_User.Location = new System.Drawing.Point(0, 284);
            this.checkEdit_Keep_User.Name = "checkEdit_Keep_User";
            this.checkEdit_Keep_User.Properties.Caption = "Utilizar as credenciais do logon atual para acessar o banco de dados selecionado.";
            this.checkEdit_Keep_User.Size = new System.Drawing.Size(610, 20);
            this.checkEdit_Keep_User.TabIndex = 26;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Perfil";
            this.gridColumn1.FieldName = "Nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Banco de Dados";
            this.gridColumn2.FieldName = "BancoDados";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // frmDatabase_Change
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(610, 304);
            this.Controls.Add(this.gridControl_Database);
            this.Controls.Add(this.checkEdit_Keep_User);
            this.Controls.Add(this.labelControl_Toast);
            this.Name = "frmDatabase_Change";
            this.Text = "Alternar entre Bancos de Dados disponíveis";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Database)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Database)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Keep_User.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Toast;
        private DevExpress.XtraGrid.GridControl gridControl_Database;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Database;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Keep_User;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
