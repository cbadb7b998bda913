namespace BriveVan.Cadastros.Financeiro.Manutencao_Plano_Contas
{
    partial class frmMover_Conta_Plano_Conta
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
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Para = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Natureza = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Contas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Contas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_De = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Natureza = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Para = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Para.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Para)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Para);
            this.layoutControl1.Controls.Add(this.textEdit_Natureza);
            this.layoutControl1.Controls.Add(this.gridControl_Contas);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(640, 320);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Para
            // 
            this.comboBoxEdit_Para.Location = new System.Drawing.Point(110, 288);
            this.comboBoxEdit_Para.Name = "comboBoxEdit_Para";
            this.comboBoxEdit_Para.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Para.Size = new System.Drawing.Size(518, 20);
            this.comboBoxEdit_Para.StyleController = this.layoutControl1;
            this.comboBoxEdit_Para.TabIndex = 6;
            // 
            // textEdit_Natureza
            // 
            this.textEdit_Natureza.Location = new System.Drawing.Point(110, 264);
            this.textEdit_Natureza.Name = "textEdit_Natureza";
            this.textEdit_Natureza.Properties.ReadOnly = true;
            this.textEdit_Natureza.Size = new System.Drawing.Size(518, 20);
            this.textEdit_Natureza.StyleController = this.layoutControl1;
            this.textEdit_Natureza.TabIndex = 5;
            this.textEdit_Natureza.TabStop = false;
            // 
            // gridControl_Contas
            // 
            this.gridControl_Contas.Location = new System.Drawing.Point(12, 28);
            this.gridControl_Contas.MainView = this.gridView_Contas;
            this.gridControl_Contas.Name = "gridControl_Contas";
            this.gridControl_Contas.Size = new System.Drawing.Size(616, 232);
            this.gridControl_Contas.TabIndex = 4;
            this.gridControl_Contas.TabStop = false;
            this.gridControl_Contas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Contas});
            // 
            // gridView_Contas
            // 
            this.gridView_Contas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Conta,
            this.gridColumn_De});
            this.gridView_Contas.GridControl = this.gridControl_Contas;
            this.gridView_Contas.Name = "gridView_Contas";
            this.gridView_Contas.OptionsBehavior.Editable = false;
            this.gridView_Contas.OptionsView.ShowGroupPanel = false;
            this.gridView_Contas.OptionsView.ShowIndicator = false;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 0;
            this.gridColumn_Conta.Width = 300;
            // 
            // gridColumn_De
            // 
            this.gridColumn_De.Caption = "De (grupo atual)";
            this.gridColumn_De.FieldName = "De";
            this.gridColumn_De.Name = "gridColumn_De";
            this.gridColumn_De.Visible = true;
            this.gridColumn_De.VisibleIndex = 1;
            this.gridColumn_De.Width = 300;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Contas,
            this.layoutControlItem_Natureza,
            this.layoutControlItem_Para});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 320);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Contas
            // 
            this.layoutControlItem_Contas.Control = this.gridControl_Contas;
            this.layoutControlItem_Contas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Contas.Name = "layoutControlItem_Contas";
            this.layoutControlItem_Contas.Size = new System.Drawing.Size(620, 252);
            this.layoutControlItem_Contas.Text = "Contas a mover:";
            this.layoutControlItem_Contas.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Contas.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Natureza
            // 
            this.layoutControlItem_Natureza.Control = this.textEdit_Natureza;
            this.layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
            this.layoutControlItem_Natureza.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Natureza.Text = "Natureza:";
            this.layoutControlItem_Natureza.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Para
            // 
            this.layoutControlItem_Para.Control = this.comboBoxEdit_Para;
            this.layoutControlItem_Para.Location = new System.Drawing.Point(0, 276);
            this.layoutControlItem_Para.Name = "layoutControlItem_Para";
            this.layoutControlItem_Para.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Para.Text = "Para o grupo:";
            this.layoutControlItem_Para.TextSize = new System.Drawing.Size(86, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmMover_Conta_Plano_Conta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 320);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmMover_Conta_Plano_Conta";
            this.Text = "Plano de Contas - Mover para outro Grupo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Para.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Para)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Contas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Contas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_De;
        private DevExpress.XtraEditors.TextEdit textEdit_Natureza;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Para;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Para;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
    }
}
