namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    partial class frmMover_Centro_Custo
    {
        /// <summary>
        /// Obrigatório para o funcionamento do Designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Centros;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Centros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Centro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_De;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Para;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Centros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Para;
        private Componentes.CALTARIXValidacao caltarixValidacao;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Para = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_Centros = new DevExpress.XtraGrid.GridControl();
            this.gridView_Centros = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Centro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_De = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Centros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Para = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Para.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Centros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Centros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Para)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Para);
            this.layoutControl1.Controls.Add(this.gridControl_Centros);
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
            // gridControl_Centros
            // 
            this.gridControl_Centros.Location = new System.Drawing.Point(12, 28);
            this.gridControl_Centros.MainView = this.gridView_Centros;
            this.gridControl_Centros.Name = "gridControl_Centros";
            this.gridControl_Centros.Size = new System.Drawing.Size(616, 256);
            this.gridControl_Centros.TabIndex = 4;
            this.gridControl_Centros.TabStop = false;
            this.gridControl_Centros.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Centros});
            // 
            // gridView_Centros
            // 
            this.gridView_Centros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Centro,
            this.gridColumn_De});
            this.gridView_Centros.GridControl = this.gridControl_Centros;
            this.gridView_Centros.Name = "gridView_Centros";
            this.gridView_Centros.OptionsBehavior.Editable = false;
            this.gridView_Centros.OptionsView.ShowGroupPanel = false;
            this.gridView_Centros.OptionsView.ShowIndicator = false;
            // 
            // gridColumn_Centro
            // 
            this.gridColumn_Centro.Caption = "Centro";
            this.gridColumn_Centro.FieldName = "Centro";
            this.gridColumn_Centro.Name = "gridColumn_Centro";
            this.gridColumn_Centro.Visible = true;
            this.gridColumn_Centro.VisibleIndex = 0;
            this.gridColumn_Centro.Width = 300;
            // 
            // gridColumn_De
            // 
            this.gridColumn_De.Caption = "De (centro superior atual)";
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
            this.layoutControlItem_Centros,
            this.layoutControlItem_Para});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(640, 320);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Centros
            // 
            this.layoutControlItem_Centros.Control = this.gridControl_Centros;
            this.layoutControlItem_Centros.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Centros.Name = "layoutControlItem_Centros";
            this.layoutControlItem_Centros.Size = new System.Drawing.Size(620, 276);
            this.layoutControlItem_Centros.Text = "Centros a mover (levam junto os centros de baixo):";
            this.layoutControlItem_Centros.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Centros.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem_Para
            // 
            this.layoutControlItem_Para.Control = this.comboBoxEdit_Para;
            this.layoutControlItem_Para.Location = new System.Drawing.Point(0, 276);
            this.layoutControlItem_Para.Name = "layoutControlItem_Para";
            this.layoutControlItem_Para.Size = new System.Drawing.Size(620, 24);
            this.layoutControlItem_Para.Text = "Para dentro de:";
            this.layoutControlItem_Para.TextSize = new System.Drawing.Size(86, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmMover_Centro_Custo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 320);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmMover_Centro_Custo";
            this.Text = "Centros de Custo - Mover";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Para.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Centros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Centros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Para)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
