namespace BriveVan.Servicos.Manutencao_Ordem_Servico
{
    partial class uscOS_Gerar_Orcamento_OS
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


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


        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_OS = new DevExpress.XtraGrid.GridControl();
            this.gridView_OS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aviso = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Origem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_Cliente);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Origem);
            this.layoutControl1.Controls.Add(this.gridControl_OS);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(900, 150);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_Cliente
            // 
            this.textEdit_Cliente.Location = new System.Drawing.Point(496, 2);
            this.textEdit_Cliente.Name = "textEdit_Cliente";
            this.textEdit_Cliente.Properties.ReadOnly = true;
            this.textEdit_Cliente.Size = new System.Drawing.Size(402, 20);
            this.textEdit_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Cliente.TabIndex = 1;
            this.textEdit_Cliente.TabStop = false;
            // 
            // comboBoxEdit_Origem
            // 
            this.comboBoxEdit_Origem.Location = new System.Drawing.Point(118, 2);
            this.comboBoxEdit_Origem.Name = "comboBoxEdit_Origem";
            this.comboBoxEdit_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Origem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Origem.Size = new System.Drawing.Size(332, 20);
            this.comboBoxEdit_Origem.StyleController = this.layoutControl1;
            this.comboBoxEdit_Origem.TabIndex = 0;
            // 
            // gridControl_OS
            // 
            this.gridControl_OS.Location = new System.Drawing.Point(2, 26);
            this.gridControl_OS.MainView = this.gridView_OS;
            this.gridControl_OS.Name = "gridControl_OS";
            this.gridControl_OS.Size = new System.Drawing.Size(896, 122);
            this.gridControl_OS.TabIndex = 2;
            this.gridControl_OS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_OS});
            // 
            // gridView_OS
            // 
            this.gridView_OS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Numero,
            this.gridColumn_Filial,
            this.gridColumn_Aviso});
            this.gridView_OS.GridControl = this.gridControl_OS;
            this.gridView_OS.Name = "gridView_OS";
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.Caption = "OS";
            this.gridColumn_Numero.FieldName = "Numero";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 0;
            this.gridColumn_Numero.Width = 110;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial da OS";
            this.gridColumn_Filial.FieldName = "Filial_Nome";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 1;
            this.gridColumn_Filial.Width = 220;
            // 
            // gridColumn_Aviso
            // 
            this.gridColumn_Aviso.Caption = "Aviso";
            this.gridColumn_Aviso.FieldName = "Aviso";
            this.gridColumn_Aviso.Name = "gridColumn_Aviso";
            this.gridColumn_Aviso.Visible = true;
            this.gridColumn_Aviso.VisibleIndex = 2;
            this.gridColumn_Aviso.Width = 520;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Origem,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Grid});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(900, 150);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Origem
            // 
            this.layoutControlItem_Origem.Control = this.comboBoxEdit_Origem;
            this.layoutControlItem_Origem.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Origem.Name = "layoutControlItem_Origem";
            this.layoutControlItem_Origem.Size = new System.Drawing.Size(452, 24);
            this.layoutControlItem_Origem.Text = "Origem dos produtos:";
            this.layoutControlItem_Origem.TextSize = new System.Drawing.Size(104, 13);
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.textEdit_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(452, 0);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(448, 24);
            this.layoutControlItem_Cliente.Text = "Cliente:";
            this.layoutControlItem_Cliente.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Cliente.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem_Cliente.TextToControlDistance = 5;
            // 
            // layoutControlItem_Grid
            // 
            this.layoutControlItem_Grid.Control = this.gridControl_OS;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(900, 126);
            this.layoutControlItem_Grid.TextVisible = false;
            // 
            // uscOS_Gerar_Orcamento_OS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscOS_Gerar_Orcamento_OS";
            this.Size = new System.Drawing.Size(900, 150);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_OS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Origem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem;
        private DevExpress.XtraEditors.TextEdit textEdit_Cliente;
        private DevExpress.XtraGrid.GridControl gridControl_OS;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_OS;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Origem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
    }
}
