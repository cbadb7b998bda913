namespace BriveVan.Componentes.CALTARIXFormularios.Busca
{
    partial class frmBuscar_Conta_Bancaria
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixFiltro_Conta_Corrente_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkButton_Venda = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkButton1 = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkButton2 = new DevExpress.XtraEditors.CheckButton();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkButton2);
            this.layoutControl_Principal.Controls.Add(this.checkButton1);
            this.layoutControl_Principal.Controls.Add(this.checkButton_Venda);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Conta_Corrente_searchLookUpEdit);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(703, 89);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem3,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(703, 89);
            this.Root.TextVisible = false;
            // 
            // caltarixFiltro_Conta_Corrente_searchLookUpEdit
            // 
            this.caltarixFiltro_Conta_Corrente_searchLookUpEdit.Location = new System.Drawing.Point(57, 38);
            this.caltarixFiltro_Conta_Corrente_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Corrente_searchLookUpEdit.Name = "caltarixFiltro_Conta_Corrente_searchLookUpEdit";
            this.caltarixFiltro_Conta_Corrente_searchLookUpEdit.Size = new System.Drawing.Size(634, 20);
            this.caltarixFiltro_Conta_Corrente_searchLookUpEdit.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixFiltro_Conta_Corrente_searchLookUpEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(683, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Conta:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(33, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 50);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(683, 19);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkButton_Venda
            // 
            this.checkButton_Venda.Appearance.Options.UseTextOptions = true;
            this.checkButton_Venda.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkButton_Venda.Checked = true;
            this.checkButton_Venda.GroupIndex = 0;
            this.checkButton_Venda.Location = new System.Drawing.Point(57, 12);
            this.checkButton_Venda.Name = "checkButton_Venda";
            this.checkButton_Venda.Size = new System.Drawing.Size(152, 22);
            this.checkButton_Venda.StyleController = this.layoutControl_Principal;
            this.checkButton_Venda.TabIndex = 16;
            this.checkButton_Venda.Text = "De Movimentação";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkButton_Venda;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(201, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(201, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(201, 26);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Tipo:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(33, 13);
            // 
            // checkButton1
            // 
            this.checkButton1.Appearance.Options.UseTextOptions = true;
            this.checkButton1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkButton1.Enabled = false;
            this.checkButton1.GroupIndex = 0;
            this.checkButton1.Location = new System.Drawing.Point(381, 12);
            this.checkButton1.Name = "checkButton1";
            this.checkButton1.Size = new System.Drawing.Size(150, 22);
            this.checkButton1.StyleController = this.layoutControl_Principal;
            this.checkButton1.TabIndex = 17;
            this.checkButton1.TabStop = false;
            this.checkButton1.Text = "De Crédito de Cliente";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkButton1;
            this.layoutControlItem3.Location = new System.Drawing.Point(369, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(154, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(154, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // checkButton2
            // 
            this.checkButton2.Appearance.Options.UseTextOptions = true;
            this.checkButton2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkButton2.Enabled = false;
            this.checkButton2.GroupIndex = 0;
            this.checkButton2.Location = new System.Drawing.Point(213, 12);
            this.checkButton2.Name = "checkButton2";
            this.checkButton2.Size = new System.Drawing.Size(164, 22);
            this.checkButton2.StyleController = this.layoutControl_Principal;
            this.checkButton2.TabIndex = 18;
            this.checkButton2.TabStop = false;
            this.checkButton2.Text = "De Crédito de Fornecedor";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkButton2;
            this.layoutControlItem4.Location = new System.Drawing.Point(201, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(168, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(168, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(168, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(523, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(160, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // frmBuscar_Conta_Bancaria
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 89);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmBuscar_Conta_Bancaria";
            this.Text = "Buscar Conta Bancária";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Corrente_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckButton checkButton2;
        private DevExpress.XtraEditors.CheckButton checkButton1;
        private DevExpress.XtraEditors.CheckButton checkButton_Venda;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    }
}
